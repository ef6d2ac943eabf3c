/*
 * Keeps the scrolling list of hero rows, each a Char_Status named Hero_Status_<num>. Start creates
 * the row for hero 1 and addList appends the rest. changeHeroface finds a row by that name, so the
 * naming must stay in step. Opening a hero's status hides the list and calls Panel_Status.init;
 * hideHeroStatus shows the list again and parks the status panel at y -2000.
 */
using UnityEngine;
using LitJson;

public class Panel_Hero : MonoBehaviour {
	
	public GameManager manager;
	public Panel_Status statusPanel;
	
	public GameObject parent;
	public GameObject listPrefab;
	
	public GameObject scroll;
	
	private int addListCount;
	
	void Start() {
		
		// Scrolling starts disabled while the list holds only the first row.
		scroll.GetComponent<UIScrollView>().enabled = false;
		
		int num = 1;
		GameObject o = NGUITools.AddChild(parent, listPrefab);
		o.GetComponent<Char_Status>().init(num);
		o.name = "Hero_Status_" + num;  
	} 
	
	public void addList(int num){
		GameObject o = NGUITools.AddChild(parent, listPrefab);
		o.GetComponent<Char_Status>().init(num);
		o.name = "Hero_Status_" + num;
		
		addListCount ++;
		// The check is for equality, so scrolling is switched on once, when the second added row
		// makes three in total.
		if(addListCount == 2){   
			scroll.GetComponent<UIScrollView>().enabled = true;
		} 
		
		parent.GetComponent<UIGrid>().repositionNow = true;
	}
	
	void init(){  
		scroll.SetActive(true);
		statusPanel.transform.localPosition = new Vector3(0, -2000, 0);
	}
	
	public void changeHeroface(int heroNum){
		GameObject o = parent.transform.FindChild("Hero_Status_" + heroNum ).gameObject;
		o.GetComponent<Char_Status>().changeHeroface();
	}
	
	void Update () {
		
	}
	
	void close(){ 
		gameObject.transform.localPosition = new Vector3(2000, 0, 0);
	}
	 
	public void showHeroStatus(int num){
		scroll.SetActive(false);
		statusPanel.init(num); 
	}
	
	public void hideHeroStatus(){
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);  
		scroll.SetActive(true);
		statusPanel.transform.localPosition = new Vector3(0, -2000, 0);
	}
	
}
