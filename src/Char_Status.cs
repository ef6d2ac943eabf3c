/*
 * Shows one hero's attack and skill upgrades and sells them for gold. init copies that hero's
 * armor, attack and levels from the per-hero Vars fields into local fields and draws the panel.
 * The click handlers spend Vars.gold, write the new values back to Vars and PlayerPrefs, and
 * redraw. A check repeating every half second dims and disables each upgrade button while gold is
 * below its cost. The hero number chosen in init decides which Vars fields and which manager hero
 * every later call touches.
 */
using UnityEngine;
using System.Collections.Generic;


public class Char_Status : MonoBehaviour {
	public GameManager manager;

	public UISprite attUpBtn;
	public UISprite skillUpBtn;
	public UITexture face;
	public UILabel charName;
	public UILabel att;
	public UILabel addAtt;
	public UILabel addAttCost;

	public UILabel skillDiscript;
	public UILabel skillUpCost;

	public UILabel attLevelTxt;
	public UILabel skillLevelTxt;

	public UISprite attType;
	public UISprite skill;

	public UISprite addAttIcon;
	public UISprite costIcon;
	public UISprite skillCostIcon;

	/// <summary>
	/// Hero 1 to 5, set by init; any other value leaves the fields below at zero and makes every
	/// switch statement do nothing.
	/// </summary>
	int heroNum;
	int armorNum;
	int charAtt;
	int addAttLevel;
	int addSkillLevel;


	/// <summary>
	/// Labels passed to manager.fontCheck in init.
	/// </summary>
	List<UILabel> labels = new List<UILabel> ();

	/// <summary>
	/// Both start true, so the first check dims a button whenever gold is short; later checks touch
	/// the UI only when affordability changes.
	/// </summary>
	bool isAttEnable=true;
	bool isSkillEnable=true;

	void Awake () {
		manager=GameObject.Find("GameManager").GetComponent<GameManager>();
		// Polls every half second, starting half a second after Awake, because gold also changes
		// elsewhere, for example when a GetGold pickup lands.
		InvokeRepeating ("checkEnable", 0.5F, 0.5F);
	}
	void checkEnable () {
		// The cost comes from ItemData as a string for the current level and is parsed here; a
		// button is enabled again only once gold reaches it.
		int cost=int.Parse(ItemData.getAddAttackCost(addAttLevel));
		if(Vars.gold >=cost && !isAttEnable){
			isAttEnable=true;
			attUpBtn.alpha=1f;
			attUpBtn.GetComponent<UIButtonMessage>().enabled=true;
		}
		else if(Vars.gold <cost && isAttEnable){
			isAttEnable=false;
			attUpBtn.alpha=0.5f;
			attUpBtn.GetComponent<UIButtonMessage>().enabled=false;
		}
		cost=int.Parse(ItemData.getSkillUpkCost(addSkillLevel));
		if(Vars.gold >=cost && !isSkillEnable){
			isSkillEnable=true;
			skillUpBtn.alpha=1f;
			skillUpBtn.GetComponent<UIButtonMessage>().enabled=true;
		}
		else if(Vars.gold <cost && isSkillEnable){
			isSkillEnable=false;
			skillUpBtn.alpha=0.5f;
			skillUpBtn.GetComponent<UIButtonMessage>().enabled=false;
		}
	}
	/// <summary>
	/// Must run before any click uses heroNum or the levels, since those fields stay zero until
	/// then.
	/// </summary>
	public void init(int nNum){
		labels.Add(charName);
		labels.Add(att);
		labels.Add(skillDiscript);
		labels.Add(attLevelTxt);
		labels.Add(skillLevelTxt);
		manager.fontCheck(labels);

		heroNum=nNum;
		switch (heroNum) {
		case 1:
			armorNum = Vars.hero_1_armorNum;
			charAtt=Vars.hero_1_att;
			addAttLevel=Vars.hero_1_addAttLevel;
			addSkillLevel=Vars.hero_1_addSkillLevel;
			skill.spriteName="itemShop_skill_1-hd";
			break;
		case 2:
			armorNum = Vars.hero_2_armorNum;
			charAtt=Vars.hero_2_att;
			addAttLevel=Vars.hero_2_addAttLevel;
			addSkillLevel=Vars.hero_2_addSkillLevel;
			skill.spriteName="itemShop_skill_4-hd";
			break;
		case 3:
			armorNum = Vars.hero_3_armorNum;
			charAtt=Vars.hero_3_att;
			addAttLevel=Vars.hero_3_addAttLevel;
			addSkillLevel=Vars.hero_3_addSkillLevel;
			skill.spriteName="itemShop_skill_2-hd";
			break;
		case 4:
			armorNum = Vars.hero_4_armorNum;
			charAtt=Vars.hero_4_att;
			addAttLevel=Vars.hero_4_addAttLevel;
			addSkillLevel=Vars.hero_4_addSkillLevel;
			skill.spriteName="itemShop_skill_104-hd";
			break;
		case 5:
			armorNum = Vars.hero_5_armorNum;
			charAtt=Vars.hero_5_att;
			addAttLevel=Vars.hero_5_addAttLevel;
			addSkillLevel=Vars.hero_5_addSkillLevel;
			skill.spriteName="itemShop_skill_102-hd";
			break;
		}
		// The face path joins hero and armor number: hero 2 with armor 3 loads hero_2/head_2_3
		// from Resources.
		Texture bgTex = Resources.Load ("hero_" + heroNum + "/head_" + heroNum + "_" + armorNum, typeof(Texture)) as Texture;		
		face.mainTexture=bgTex;
		attType.spriteName="gameHeroBtn_wIcon"+heroNum+"-hd";
		charName.text=ItemData.getName(heroNum);

		// Both draws read the fields just loaded, so they must come after the switch.
		setAddAttack ();
		setSkill ();
	}
	/// <summary>
	/// The cost label drawn here is also the price addAttckClick parses, so it has to be redrawn
	/// after every level change.
	/// </summary>
	void setAddAttack(){
		att.text=charAtt.ToString();
		attLevelTxt.text="Lv."+addAttLevel.ToString();
		addAtt.text="+"+ItemData.getAddAttack(addAttLevel);
		addAttCost.text="+"+ItemData.getAddAttackCost(addAttLevel);
		// Puts the icon 15 units left of a centred label's left edge: label x 40 and width 60 give
		// 40 - 30 - 15 = -5.
		int x=(int)addAtt.transform.localPosition.x-addAtt.width/2-15;
		addAttIcon.transform.localPosition=new Vector3(x,10,0);
		x=(int)addAttCost.transform.localPosition.x-addAttCost.width/2-15;
		costIcon.transform.localPosition=new Vector3(x,-18f,0f);
		// At level 100 the cost label reads MAX; addAttckClick returns on its level check before
		// it would parse that text.
		if(addAttLevel==100){
			attLevelTxt.text="Lv.MAX";
			addAttCost.text="MAX";
		}
	}
	void setSkill(){
		skillLevelTxt.text="Lv."+addSkillLevel.ToString();

		skillUpCost.text="+"+ItemData.getSkillUpkCost(addSkillLevel);
		int x=(int)skillUpCost.transform.localPosition.x-skillUpCost.width/2-15;
		skillCostIcon.transform.localPosition=new Vector3(x,-18f,0f);
		skillDiscript.text=ItemData.getSkillDiscript(heroNum,addSkillLevel);
		// At level 50 the cost label reads MAX; addSkillClick checks the level before parsing it.
		if(addSkillLevel==50){
			skillLevelTxt.text="Lv.MAX";
			skillUpCost.text="MAX";
		}
	}
	void addAttckClick(){
		Debug.Log ("addAttLevel:" + addAttLevel);
		if(addAttLevel>=100){
			return;
		}
		// The price is the shown cost text; int.Parse accepts its leading plus, so "+250" reads as
		// 250.
		if(Vars.gold < int.Parse(addAttCost.text)){
			return;
		}
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("levelUp"), 0.1f);
		Vars.gold = Vars.gold - int.Parse(addAttCost.text);
		PlayerPrefs.SetInt("gold", Vars.gold);
		// The gain is parsed from the addAtt label the same way; the level then rises, so
		// setAddAttack below shows the next level's gain and cost.
		charAtt += int.Parse(addAtt.text);
		addAttLevel ++;
		// Stores attack and level in the matching hero's Vars fields and PlayerPrefs keys,
		// refreshes that hero on the manager and plays the level-up effect at its position and
		// depth.
		switch (heroNum) {
		case 1:
			Vars.hero_1_att=charAtt;
			Vars.hero_1_addAttLevel=addAttLevel;
			PlayerPrefs.SetInt("hero_1_att",Vars.hero_1_att);
			PlayerPrefs.SetInt("hero_1_addAttLevel",Vars.hero_1_addAttLevel);
			manager.hero_1.statusChange();
			manager.heroLevelUp(manager.hero_1.transform.localPosition, manager.hero_1.effect.depth);
			break;
		case 2:
			Vars.hero_2_att=charAtt;
			Vars.hero_2_addAttLevel=addAttLevel;
			PlayerPrefs.SetInt("hero_2_att",Vars.hero_2_att);
			PlayerPrefs.SetInt("hero_2_addAttLevel",Vars.hero_2_addAttLevel);
			manager.hero_2.statusChange();
			manager.heroLevelUp(manager.hero_2.transform.localPosition, manager.hero_2.effect.depth);
			break;
		case 3:
			Vars.hero_3_att=charAtt;
			Vars.hero_3_addAttLevel=addAttLevel;
			PlayerPrefs.SetInt("hero_3_att",Vars.hero_3_att);
			PlayerPrefs.SetInt("hero_3_addAttLevel",Vars.hero_3_addAttLevel);
			manager.hero_3.statusChange();
			manager.heroLevelUp(manager.hero_3.transform.localPosition, manager.hero_3.effect.depth);
			break;
		case 4:
			Vars.hero_4_att=charAtt;
			Vars.hero_4_addAttLevel=addAttLevel;
			PlayerPrefs.SetInt("hero_4_att",Vars.hero_4_att);
			PlayerPrefs.SetInt("hero_4_addAttLevel",Vars.hero_4_addAttLevel);
			manager.hero_4.statusChange();
			manager.heroLevelUp(manager.hero_4.transform.localPosition, manager.hero_4.effect.depth);
			break;
		case 5:
			Vars.hero_5_att=charAtt;
			Vars.hero_5_addAttLevel=addAttLevel;
			PlayerPrefs.SetInt("hero_5_att",Vars.hero_5_att);
			PlayerPrefs.SetInt("hero_5_addAttLevel",Vars.hero_5_addAttLevel);
			manager.hero_5.statusChange();
			manager.heroLevelUp(manager.hero_5.transform.localPosition, manager.hero_5.effect.depth);
			break;
		}
		setAddAttack();
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);
	}
	void addSkillClick(){
		if(addSkillLevel>=50){
			return;	
		}
		if(Vars.gold < int.Parse(skillUpCost.text)){
			return;
		}
		// Same pattern as the attack upgrade, but only the level changes; gold is deducted and
		// saved before the level is raised.
		Vars.gold = Vars.gold - int.Parse(skillUpCost.text);
		PlayerPrefs.SetInt("gold", Vars.gold);
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("levelUp"), 0.1f);
		addSkillLevel ++;
		switch(heroNum){
		case 1:
			Vars.hero_1_addSkillLevel=addSkillLevel;
			PlayerPrefs.SetInt("hero_1_addSkillLevel",Vars.hero_1_addSkillLevel);
			break;
		case 2:
			Vars.hero_2_addSkillLevel=addSkillLevel;
			PlayerPrefs.SetInt("hero_2_addSkillLevel",Vars.hero_2_addSkillLevel);
			break;
		case 3:
			Vars.hero_3_addSkillLevel=addSkillLevel;
			PlayerPrefs.SetInt("hero_3_addSkillLevel",Vars.hero_3_addSkillLevel);
			break;
		case 4:
			Vars.hero_4_addSkillLevel=addSkillLevel;
			PlayerPrefs.SetInt("hero_4_addSkillLevel",Vars.hero_4_addSkillLevel);
			break;
		case 5:
			Vars.hero_5_addSkillLevel=addSkillLevel;
			PlayerPrefs.SetInt("hero_5_addSkillLevel",Vars.hero_5_addSkillLevel);
			break;
		}
		// Plays the level-up effect at the upgraded hero after its new level has been stored.
		switch(heroNum){
		case 1:		
			manager.heroLevelUp(manager.hero_1.transform.localPosition, manager.hero_1.effect.depth);
			break;
		case 2:
			manager.heroLevelUp(manager.hero_2.transform.localPosition, manager.hero_2.effect.depth);
			break;
		case 3:
			manager.heroLevelUp(manager.hero_3.transform.localPosition, manager.hero_3.effect.depth);
			break;
		case 4:
			manager.heroLevelUp(manager.hero_4.transform.localPosition, manager.hero_4.effect.depth);
			break;
		case 5:
			manager.heroLevelUp(manager.hero_5.transform.localPosition, manager.hero_5.effect.depth);
			break;
		}
		// Redraws so the cost label holds the price for the next click.
		setSkill();
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);
	}
	/// <summary>
	/// Reloads the face from the hero's current armor number in Vars; init reads it only once, so
	/// call this after the armor changes.
	/// </summary>
	public void changeHeroface(){
		switch (heroNum) {
		case 1:
			armorNum = Vars.hero_1_armorNum;
			break;
		case 2:
			armorNum = Vars.hero_2_armorNum;
			break;
		case 3:
			armorNum = Vars.hero_3_armorNum;
			break;
		case 4:
			armorNum = Vars.hero_4_armorNum;
			break;
		case 5:
			armorNum = Vars.hero_5_armorNum;
			break;
		}
		Texture bgTex = Resources.Load ("hero_" + heroNum + "/head_" + heroNum + "_" + armorNum, typeof(Texture)) as Texture;		
		face.mainTexture=bgTex;
	}
	void showStatus(){
		// Sends heroNum to showHeroStatus on Panel_Hero; with DontRequireReceiver nothing fails if
		// no script there handles it.
		GameObject.Find ("Panel_Hero").SendMessage("showHeroStatus", heroNum, SendMessageOptions.DontRequireReceiver);
	}
}
