/*
 * Plays the reward reveal. init and init2 differ only in where the box sits and in the isPusion
 * flag, which chooses the final animation. getViewItem waits 1 s, swaps the box for an effect and
 * a GetItem object at the box position, plays two sounds 0.5 s and 1.5 s later, starts the fusion
 * or normal animation after another 0.5 s, and then moves the panel to x 7000.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Panel_GetItem : MonoBehaviour {
	
	public UISprite box;
	public GameObject effPanel;
	public GameObject getItemEffect;
	public GameObject getItemPrefab;
	
	/// <summary>
	/// idx is the item code and isArmor tells GetItem which code family it belongs to; both are
	/// read by the coroutine after its first wait.
	/// </summary>
	private int idx;
	private bool isArmor;
	private bool isPusion;
	
	public void init(int type, int itemIdx, bool armor = false){
		isPusion = false;
		isArmor = armor;
		gameObject.transform.localPosition = new Vector3(0, 0, 0);
		
		box.enabled = true;
		box.transform.localPosition = new Vector3(0, -350, 0);
		box.spriteName = "itemBox_" + type;
		idx = itemIdx;  
		StartCoroutine(getViewItem()); 
	}
	
	public void init2(int type, int itemIdx, bool armor = false){
		isPusion = true;
		isArmor = armor;
		gameObject.transform.localPosition = new Vector3(0, 0, 0);
		
		box.enabled = true;
		// The fusion reveal places the box at y -505, the height of the enchant panel's item
		// slots, instead of the normal -350.
		box.transform.localPosition = new Vector3(-89, -505, 0);
		box.spriteName = "itemBox_" + type;
		idx = itemIdx; 
		StartCoroutine(getViewItem()); 
	}
	
	IEnumerator getViewItem(){
		yield return new WaitForSeconds(1.0f);
		box.enabled = false; 
		GameObject effect = NGUITools.AddChild(effPanel, getItemEffect);
		// The effect and the item copy the box position so the reveal appears where the box was.
		effect.transform.localPosition = box.transform.localPosition;
		
		GameObject item = NGUITools.AddChild(effPanel, getItemPrefab);
		item.transform.localPosition = box.transform.localPosition;
		item.GetComponent<GetItem>().setItemIdx(idx, isArmor);
		yield return new WaitForSeconds(0.5f);
		
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("getItem_item"), 1f); 
		yield return new WaitForSeconds(1f);
		
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("itemEquip"), 1f);
		yield return new WaitForSeconds(0.5f);
		
		if(isPusion){
			item.GetComponent<GetItem>().pusionAniStart();
		}else{
			item.GetComponent<GetItem>().aniStart2(); 
		} 
		
		// The panel ends far off to the right; each init moves it back to the origin.
		gameObject.transform.localPosition = new Vector3(7000, 0, 0);
	} 
}
