/*
 * Runs one hero's skill gauge: each fill call adds one point until a per-hero full count is
 * reached, then the ready effect shows. Once a second, with Vars.autoSkill at 1, a ready skill is
 * fired through Vars.manager.useSkill and the gauge empties. The hero number is the digit at index
 * 5 of the object's name.
 */
using UnityEngine;

public class HeroSkill : MonoBehaviour {
	public UITexture face;
	public UISprite fillGuage;
	public GameObject effect;
	int charNum;
	float fillCount;
	float fullFill;
	bool isReady;
	float checkTime=1;
	// Use this for initialization
	void Start () {
		if(Vars.screenWid < 1f){
			// A screenWid of 0.8 gives a scale of 1.2.
			transform.localScale = new Vector3(1.5f * Vars.screenWid, 1.5f * Vars.screenWid, 1);
		}
		effect.SetActive (false);
		charNum = int.Parse (gameObject.name.Substring (5, 1));
		// Points needed to fill: hero 4 is full after 5 calls, hero 5 after 100.
		switch(charNum){
		case 1:
			fullFill=30;
			break;
		case 2:
			fullFill=70;
			break;
		case 3:
			fullFill=20;
			break;
		case 4:
			fullFill=5;
			break;
		case 5:
			fullFill=100;
			break;
		}
		setFace(0);
		fillGuage.fillAmount = fillCount / fullFill;
	}

	void Update(){
		checkTime -= Time.deltaTime;
		if (checkTime <= 0) {
			checkTime = 1;
			if(Vars.autoSkill==1 && isReady){
				useSkill();
			}
		}
	}
	public void setFull(){
		// Stops one short so fill raises the ready state and effect itself; while fill is blocked
		// by a boost, the gauge stays one short.
		fillCount = fullFill-1;
		fill ();
	}
	public void setFace(int num){
		Texture bgTex = Resources.Load ("hero_" + charNum + "/head_" + charNum+"_"+num, typeof(Texture)) as Texture;		
		face.mainTexture=bgTex;																		 
	}
	public void fill(){
		if (charNum == 2 && Vars.manager.isSpeedUp) {
			return;
		}
		if (charNum == 4 && Vars.manager.isCriUp) {
			return;
		}
		if(fillCount < fullFill){
			fillCount += 1;
			fillGuage.fillAmount = fillCount / fullFill;
			if(fillCount==fullFill){
				isReady=true;
				effect.SetActive(true);
				animation.Play("SkillReadyOn");
			}
		}
	}
	public void hide(){
		gameObject.SetActive (false);
	}
	public void show(){
		gameObject.SetActive (true);
		setFace (0);
	}
	void useSkill(){
		if(isReady){
			isReady=false;
			effect.SetActive (false);
			fillCount=0;
			fillGuage.fillAmount = fillCount / fullFill;
			Vars.manager.useSkill(charNum);	
		}
	}
}
