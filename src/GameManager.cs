using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.Advertisements;


public class GameManager : MonoBehaviour {

    public GameObject[] sizeObj;
    public GameObject[] posObj;
    public UISprite[] sizeSprite;
    
	public Panel_Quest quest;
	public Panel_UI_back UIBack;
	
	public UILabel goldTxt, stageTxt;
	public UILabel speedUpTxt, criUpTxt;

	public UITexture gameBg;
	
	Vector3 startPoint = new Vector3(0, 0, 0);
	public Monster_Script monster;
	public GameObject bossEff;

	public GameObject monster_Spwan;
	public GameObject monster_Spwan_Effect;
	
	public GameObject levelUpEffect;
	public GameObject getEffect;
	public GameObject earthQueke;
	public GameObject iceBall;
	public GameObject getGoldCount;
	public GameObject thief;
	public GameObject thiefItem;

	public GameObject hero2;
	public GameObject hero3;
	public GameObject hero4;
	public GameObject hero5;

	public GameObject HeroPanel;
	public GameObject itemBox;

	public GameObject getGoldPrefab;
	public GameObject getItemPrefab;
	public GameObject getItemEffect;
	public GameObject effectPanel;
	public GameObject touchEff;

	// 영웅
	public Hero_script hero_1, hero_2, hero_3, hero_4, hero_5;
	
	// 메뉴 창
	public GameObject heroPanel;
	public GameObject itemPanel;
	public GameObject armorPanel;
	public GameObject soulPanel;
	public GameObject shopPanel;
	public GameObject getItemPanel;
	public GameObject nextPanel;
	public GameObject pausePanel;
	public GameObject collectPanel;
	public GameObject buyCompletePanel;

	public bool monsterReady;


	// Material 세팅
	public Material[] mat;

	// 튜토리얼
	int heroTuto = 0;
	int weaponTuto = 0;
	int armorTuto = 0;
	int soulTuto = 0;
	int shopTuto = 0;
	int heroHireTuto = 0;
	
	float thiefTime = 0f;
	public GameObject gift, giftPrefab;
	public Panel_Tuto tutorial;

	bool isItemBox = false;
	public TapPower tap;
	public UISprite[] menuBtns;
	
	public bool isSpeedUp = false;
	public float speedUpTime = 10f;
	
	// cri
	public bool isCriUp = false;
	float criUpTime = 0f;
	public int criUpValue = 0;
	
	// quest
	bool isOpenQuest = false;
	
	public GameObject exitPanel;
	public GameObject ads;

	void Awake(){
		if(!GameObject.Find("soundSource")){
			var obj = Instantiate(Resources.Load("soundSource",typeof(GameObject))) as GameObject;
			obj.name = "soundSource";

			GameObject gpgManager = new GameObject();
			gpgManager.AddComponent<GPGManager>();

			var vars = Instantiate(Resources.Load("LoadVars",typeof(GameObject))) as GameObject;
			vars.name = "LoadVars";
		}
	}
	
	public void buyComplete(){
		buyCompletePanel.SetActive(true);
		buyCompletePanel.transform.localPosition = new Vector3(0,0,0);
	}

	public void buyCompleteConfirm(){
		buyCompletePanel.transform.localPosition = new Vector3(1000,2000,0);
		buyCompletePanel.SetActive(false);
	}

	void getGift(){
		gift.SetActive(false);
		Vars.dailyEvent = 1;
		PlayerPrefs.SetInt("dailyEvent", Vars.dailyEvent);

		GameObject obj = NGUITools.AddChild(effectPanel, giftPrefab);
		obj.transform.localPosition = gift.transform.localPosition;
		
		GameObject obj2 = NGUITools.AddChild(effectPanel, getEffect);
		obj2.transform.localPosition = gift.transform.localPosition;
	}

	void Start () {
		ads.SetActive(false);
		Vars.adTime = PlayerPrefs.GetFloat("adTime");

		Debug.Log("adTime : " + Vars.adTime);

		if(Vars.adTime < 1){
			Vars.adTime = 1;
		}

		heroTuto = PlayerPrefs.GetInt("heroTuto");
		weaponTuto = PlayerPrefs.GetInt("weaponTuto");
		armorTuto = PlayerPrefs.GetInt("armorTuto");
		soulTuto = PlayerPrefs.GetInt("soulTuto");
		shopTuto = PlayerPrefs.GetInt("shopTuto");
		heroHireTuto = PlayerPrefs.GetInt("heroHireTuto");
		
		// 퀘스트
		DateTime theTime = DateTime.Now;
		int todayInt = int.Parse( theTime.ToString( "yyyyMMdd" ) );

		gift.SetActive(false);
		if( Vars.date < todayInt ){
			Debug.Log("new date");
			gift.SetActive(true);
			Vars.dailyEvent = 0;
			PlayerPrefs.SetInt("dailyEvent", Vars.dailyEvent);

			Vars.date = todayInt;
			PlayerPrefs.SetInt("date",Vars.date);
			PlayerPrefs.SetString("questCount",string.Empty);
		}else if(Vars.dailyEvent == 0){
			Debug.Log("today but not get gift");
			gift.SetActive(true);

		}
		
		quest.init();
		resetThiefTime();
		
		bossEff.SetActive(false);

		for(int i = 0; i < sizeObj.Length;i++){
			sizeObj[i].transform.localScale = new Vector3(sizeObj[i].transform.localScale.x * Vars.screenWid,sizeObj[i].transform.localScale.y,sizeObj[i].transform.localScale.z);
		}

		for(int i = 0; i < sizeSprite.Length;i++){
			sizeSprite[i].width = (int)(sizeSprite[i].width * Vars.screenWid);
		}
		for(int i = 0; i < posObj.Length;i++){
			posObj[i].transform.localPosition = new Vector3(posObj[i].transform.localPosition.x *Vars.screenWid,posObj[i].transform.localPosition.y,posObj[i].transform.localPosition.z);
		}
		speedUpTxt.enabled = false;
		criUpTxt.enabled = false;
		
		
		Vars.manager = GetComponent<GameManager>();
		loadBg();
		
		// material 설정
		
		mat[0].renderQueue = 3000 + 1997;
		mat[1].renderQueue = 3000 + 1998;
		mat[2].renderQueue = 3000 + 1999;
		mat[3].renderQueue = 3000 + 2000;


		itemBox.SetActive(false);
		isItemBox = false;

		stageTxt.text = "STAGE "+ Vars.stage;

		
		itemPanel.transform.localPosition = new Vector3(3000,0,0);
		soulPanel.transform.localPosition = new Vector3(4000,0,0);
		armorPanel.transform.localPosition = new Vector3(4000,0,0);
		shopPanel.transform.localPosition = new Vector3(5000,0,0);
		
		nextPanel.transform.localPosition = new Vector3(-2000, 0, 0);
		getItemPanel.transform.localPosition = new Vector3(7000,0,0);
		
		hero_1.transform.localPosition -= new Vector3(800,0,0);
		hero_1.moveAttackPosition();
		
		monster.hide();
		monster_Spwan_Effect.SetActive(false);

		changeMenu(1);

		Vars.tutorial = PlayerPrefs.GetInt("tutorial");

		Debug.Log ("Vars.tutorial : " + Vars.tutorial);

		if(Vars.tutorial != 0 ){
			makeFirstMonster();
		}else{
			Invoke("tutoStart",2f);
		}
	}

	void tutoStart(){
		Vars.stage = 0;
		tutorial.init_1();
	}
	
	void loadBg(){
		int tempStage = Vars.stage%100;
		tempStage = (tempStage/10) + 1;

		Texture tex = Resources.Load("GameBg/gameBg_"+tempStage, typeof (Texture)) as Texture;
		gameBg.mainTexture = tex;


		Singleton<AudioManager>.Instance.StopMusic();
		Singleton<AudioManager>.Instance.PlayMusic(Vars.sound.getSnd("bgm_main"), 1f);
		Singleton<AudioManager>.Instance.setMusicVolume(1f);
	}

	public void addHero(int num){

		heroPanel.GetComponent<Panel_Hero>().addList(num);
		UIBack.heroShow(num);

		if(num == 2){
			Vars.hero_2_enable = 1;
			PlayerPrefs.SetInt("hero_2_enable", Vars.hero_2_enable);

			var obj = NGUITools.AddChild(HeroPanel, hero2);
			obj.name = "hero_2";
			hero_2 = obj.GetComponent<Hero_script>();
			hero_2.transform.localPosition = new Vector3(-266,345,0);
			hero_2.transform.localPosition -= new Vector3(800,0,0);
			hero_2.moveAttackPosition();
		}else if(num == 3){
			Vars.hero_3_enable = 1;
			PlayerPrefs.SetInt("hero_3_enable", Vars.hero_3_enable);

			var obj = NGUITools.AddChild(HeroPanel, hero3);
			obj.name = "hero_3";
			hero_3 = obj.GetComponent<Hero_script>();
			hero_3.transform.localPosition = new Vector3(70,375,0);
			hero_3.transform.localPosition -= new Vector3(800,0,0);
			hero_3.moveAttackPosition();
		}else if(num == 4){
			Vars.hero_4_enable = 1;
			PlayerPrefs.SetInt("hero_4_enable", Vars.hero_4_enable);

			var obj = NGUITools.AddChild(HeroPanel, hero4);
			obj.name = "hero_4";
			hero_4 = obj.GetComponent<Hero_script>();
			hero_4.transform.localPosition = new Vector3(110,178,0);
			hero_4.transform.localPosition -= new Vector3(800,0,0);
			hero_4.moveAttackPosition();
		}else if(num == 5){
			Vars.hero_5_enable = 1;
			PlayerPrefs.SetInt("hero_5_enable", Vars.hero_5_enable);

			var obj = NGUITools.AddChild(HeroPanel, hero5);
			obj.name = "hero_5";
			hero_5 = obj.GetComponent<Hero_script>();
			hero_5.transform.localPosition = new Vector3(-288,189,0);
			hero_5.transform.localPosition -= new Vector3(800,0,0);
			hero_5.moveAttackPosition();	
		}

		
	}
	
	public void makeFirstMonster(){
		monster_Spwan.animation.Play("SpwanShow");
		Invoke("makeMonster",1f);
	}

	public void makeEarthQueke(){
		Debug.Log("makeEarthQueke");
		GameObject obj = NGUITools.AddChild(GameObject.Find("Panel_Game"), earthQueke);
		obj.transform.localPosition = itemBox.transform.localPosition;
	}

	public void makeThunder(){
		GameObject obj = NGUITools.AddChild(GameObject.Find("Panel_Game"), iceBall);
		obj.transform.localPosition = itemBox.transform.localPosition;
	}

	void iceAttack(){
		int hp = monster.getHp();
		float damage = 30f + Vars.hero_5_addSkillLevel; 
		float temp = hp * (damage/100);
		monster.hit((int)temp, false);
		
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("hero_5_skill_2"), 1f);
	}

	public void makeItem(){
		itemBox.SetActive(true);
		isItemBox = true;

		if(Vars.tutorial == 0){
			tutorial.init_2();

		}else{

			float fTime = 5f - ((Vars.autoGet/100f) * 10f);
			Invoke("getItem", fTime);

		}
	}

	public void getItemInvoke(){
		
		float fTime = 5f - ((Vars.autoGet/100f) * 10f);
		if(isItemBox){
			Invoke("getItem", fTime);
		}
	}

	public void getItem(){
		CancelInvoke();

		GameObject obj = NGUITools.AddChild(HeroPanel, getItemEffect);
		obj.transform.localPosition = itemBox.transform.localPosition;

		// 골드가 나올지 아이템이 나올지 체크
		int ran = UnityEngine.Random.Range(0,1500);

		// 일반아이템
		// 튜토리얼이 끝나지 않았으면 stage 7 에서 
		if(Vars.stage == 7 && Vars.tutorial == 2 && weaponTuto == 0){
			int itemIdx = 102;

			GameObject obj2 = NGUITools.AddChild(effectPanel, getItemPrefab);
			obj2.transform.localPosition = itemBox.transform.localPosition;
			obj2.GetComponent<GetItem>().setItemIdx(itemIdx, false);	
			obj2.GetComponent<GetItem>().aniStart();

			Invoke("tutorial_weapon", 1.5f);
		}else if(Vars.stage == 12 && Vars.tutorial == 2 && armorTuto == 0){
			int itemIdx = 101;

			GameObject obj2 = NGUITools.AddChild(effectPanel, getItemPrefab);
			obj2.transform.localPosition = itemBox.transform.localPosition;
			obj2.GetComponent<GetItem>().setItemIdx(itemIdx, true);	
			obj2.GetComponent<GetItem>().aniStartArmor();
			
			Invoke("tutorial_armor", 1.5f);
		}else if(ran < 100 + (Vars.lucky * 2)){
			
			int ran2 = UnityEngine.Random.Range(0,1000);

			if(ran2 > 950){
				// 보석
				GameObject obj2 = NGUITools.AddChild(effectPanel, getItemPrefab);
				obj2.transform.localPosition = itemBox.transform.localPosition;
				obj2.GetComponent<GetItem>().setSoul();
			}else if(ran2 > 500){
				// 방어구	
				
				int idx = ItemData.getStageItemArmor(Vars.stage);

				GameObject obj2 = NGUITools.AddChild(effectPanel, getItemPrefab);
				obj2.transform.localPosition = itemBox.transform.localPosition;

				Debug.Log("armor : " + idx);

				obj2.GetComponent<GetItem>().setItemIdx(idx, true);	
				
				obj2.GetComponent<GetItem>().aniStartArmor();
				
				quest.addCount(8);
			}else{
				// 무기
				int idx = ItemData.getStageItem(Vars.stage);
				
				GameObject obj2 = NGUITools.AddChild(effectPanel, getItemPrefab);
				obj2.transform.localPosition = itemBox.transform.localPosition;
				obj2.GetComponent<GetItem>().setItemIdx(idx, false);	
				obj2.GetComponent<GetItem>().aniStart();

				quest.addCount(7);
			}

			Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("getItem_item"), 0.5f);
		}else{
			// 골드
			Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("getItem_gold"), 0.5f);
			
			int gold = ItemData.getStageGold (Vars.stage);
			GameObject temp = NGUITools.AddChild(effectPanel, getGoldPrefab);
			temp.transform.localPosition = itemBox.transform.localPosition ;
			temp.GetComponent<GetGold>().setGoldCount(gold);

			GameObject temp2 = NGUITools.AddChild(effectPanel, getGoldCount);
			temp2.transform.localPosition = itemBox.transform.localPosition ;
			temp2.GetComponent<UILabel>().text = "+" + gold.ToString();
		}
		
		itemBox.SetActive(false);
		isItemBox = false;

		if(Vars.stage%10 == 0){
			StartCoroutine(endStage());
		}else{
			Invoke("makeMonster", 0.3f);
		}
	}

	private void getEffetMotion(Vector3 pos){
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("getItem_gold"), 0.5f);
		GameObject temp = NGUITools.AddChild(effectPanel, getEffect);
		temp.transform.localPosition = pos;
	}
	
	private void getItemMotion(){
		menuBtns[1].animation.Play("AddItemMotion");
		getEffetMotion(menuBtns[1].transform.localPosition);
		
	}
	private void getArmorMotion(){
		menuBtns[4].animation.Play("AddArmorMotion");
		getEffetMotion(menuBtns[4].transform.localPosition);
	}
	private void getSoulMotion(){
		Vars.soul += 10;
		PlayerPrefs.SetInt("soul", Vars.soul);
		
		menuBtns[2].animation.Play("AddSoulMotion");
		getEffetMotion(menuBtns[2].transform.localPosition);
	}
	private void getGemMotion(){
		Vars.gem += 10;
		PlayerPrefs.SetInt("gem", Vars.gem);
		
		menuBtns[3].animation.Play("AddSoulMotion");
		getEffetMotion(menuBtns[3].transform.localPosition);
	}

	public void makeMonster(){
		PlayerPrefs.SetInt("stage", Vars.stage);
		
		Vars.stage ++;
		stageTxt.text = "STAGE "+ Vars.stage;

		if(Vars.stage % 100 == 0){
			monster.setBoss();
		}
		
		if(Vars.stage % 10 == 0){
			bossEff.SetActive(true);
			bossEff.animation.Play("BossEffect");		
			
			Invoke("monsterEffect", 1.5f);
		}else{
			monster.makeMonsterAfterTime();
		}

		if(Vars.stage == 51 && Vars.hero_2_enable == 0 && heroHireTuto == 0){
			tutorial_heroHire();
		}else if(Vars.stage == 101 && Vars.tutorial == 2){
			tutorial_heroReturn();
		}else if(Vars.stage == 5 && Vars.tutorial == 1 && heroTuto == 0){
			Vars.pause = true;
			heroTuto = 1;
			tutorial.init_hero();
		}else if(thiefTime <= 0){
			resetThiefTime();
			makeThief();
		}

		Vars.gpgmanager.submitClearStage();
	}

	public void monsterEffect(){
		bossEff.SetActive(false);
		monster.makeMonsterAfterTime();
	}

	public void MakeMonsterEffect(){
		monster_Spwan_Effect.SetActive(true);
		monster_Spwan_Effect.animation.Play("SpwanEffect");
	}

	public void monsterHit(int demage, bool cri){
		monster.hit(demage, cri);
	}
	
	
	IEnumerator endStage(){
		
		Singleton<AudioManager>.Instance.setMusicVolume(0.3f);
		monster_Spwan.animation.Play("SpwanHide");
		yield return new WaitForSeconds(1f);
		
		hero_1.moveAttackPosition();
		
		if(hero_2 != null){
			hero_2.moveAttackPosition();
		}
		if(hero_3 != null){
			hero_3.moveAttackPosition();
		}
		if(hero_4 != null){
			hero_4.moveAttackPosition();
		}
		if(hero_5 != null){
			hero_5.moveAttackPosition();
		}

		yield return new WaitForSeconds(1.5f);
		nextPanel.SendMessage("init");
		
		yield return new WaitForSeconds(1.5f);
		loadBg();

	}


	public void nextStage(){
		Vars.pause = false;
		monster_Spwan.animation.Play("SpwanShow");
		
		Invoke("makeMonster", 1f);
		
		hero_1.transform.localPosition = new Vector3(-810, 277,0);
		hero_1.moveAttackPosition();
		
		if(hero_2 != null){
			hero_2.transform.localPosition = new Vector3(-266,345,0);
			hero_2.transform.localPosition -= new Vector3(800,0,0);
			hero_2.moveAttackPosition();
		}
		if(hero_3 != null){
			hero_3.transform.localPosition = new Vector3(70,375,0);
			hero_3.transform.localPosition -= new Vector3(800,0,0);
			hero_3.moveAttackPosition();
		}
		if(hero_4 != null){
			hero_4.transform.localPosition = new Vector3(110,178,0);
			hero_4.transform.localPosition -= new Vector3(800,0,0);
			hero_4.moveAttackPosition();
		}
		if(hero_5 != null){
			hero_5.transform.localPosition = new Vector3(-288,189,0);
			hero_5.transform.localPosition -= new Vector3(800,0,0);
			hero_5.moveAttackPosition();
		}
	}
	
	void Update () {
		goldTxt.text = "" + Vars.gold;
		
		// 광고보러가기
		if(Vars.adTime > 0){
			Vars.adTime -= Time.deltaTime;

			if(Vars.adTime <= 0){
				ads.SetActive(true);
				Vars.adTime = 0;
			}
		}
		
		
		if(Input.GetKeyDown (KeyCode.Escape)) {
			if(isOpenQuest){
				closeQuest();
			}
			else if(Vars.pause){
				pausePanel.SendMessage("close");
				collectPanel.SendMessage("close");
				Vars.gpgmanager.banner.Hide();
			}else if(Vars.isExit){
				exitCancel();
			}else{
				exitGame();
			}
		}
		if(speedUpTime > 0){
			speedUpTime -= Time.deltaTime;
			speedUpTxt.text = "" + ((int)speedUpTime).ToString();


			if(speedUpTime <=0){
				speedDown();
			}
		}
		if(criUpTime > 0){
			criUpTime -= Time.deltaTime;
			criUpTxt.text = "" + ((int)criUpTime).ToString();


			if(criUpTime <=0){
				criDown();
			}
		}
		
		if(Vars.pause){
			return;
		}
		if(Vars.isExit){
			return;
		}
		if(isOpenQuest){
			return;
		}
		thiefTime -= Time.deltaTime;

#if UNITY_EDITOR
		if(Input.GetKeyDown (KeyCode.Space)) {
			Vars.soul += 10;
			Vars.gem += 10;
		}
		
		if(Input.GetKeyDown (KeyCode.A)) {
			gift.SetActive(true);
			makeThief();
		}
#endif

		if(Input.GetMouseButton(0)) {
			if(startPoint == Vector3.zero) {
				startPoint = Input.mousePosition;
			}
			
			Vector3 endPoint = Input.mousePosition;
			
			// 몬스터 hit
			float temp = endPoint.y;
			temp = temp - Screen.height/2;
			temp = temp * (1280f/Screen.height);
			
			if(temp < 0){
				return;
			}
			
			checkPos(endPoint);
		} 		
		if(Input.GetMouseButtonUp(0)) {

			startPoint = Vector3.zero;
		}
	}
	
	void attack(GameObject obj){
		obj.GetComponent<Hero_script>().attack();
	}
	
	
	public void heroLevelUp(Vector3 pos, int depth){
		GameObject temp = NGUITools.AddChild(GameObject.Find("Panel_Game"), levelUpEffect);
		temp.transform.localPosition = pos;
		temp.transform.FindChild("LevelUpEffect").GetComponent<UITexture>().depth = depth;
	}

	
	private void stageTouch(){
		startPoint = Input.mousePosition;
		
		GameObject obj = NGUITools.AddChild(effectPanel, touchEff);
		float temp = startPoint.x;
		temp = (temp - (Screen.width/2)) * (768f*Vars.screenWid/Screen.width);
		float temp2 = startPoint.y;
		temp2 = (temp2 - (Screen.height/2)) * (1280f/Screen.height);
		
		obj.transform.localPosition = new Vector3(temp, temp2);
		
		
		tap.tapPower += 0.5f;
		
		if(tap.tapPower > tap.fullPower){
			tap.tapPower = tap.fullPower + 0.1f;
			tap.tapDelay = 0.2f;
		}

		if(!hero_1.isUseSkill){
			attack(hero_1.gameObject);
		}
		if(hero_2 != null){
			if(!hero_2.isUseSkill){
				attack(hero_2.gameObject);
			}
		}
		if(hero_3 != null){
			if(!hero_3.isUseSkill){
				attack(hero_3.gameObject);
			}			
		}
		if(hero_4 != null){
			if(!hero_4.isUseSkill){
				attack(hero_4.gameObject);
			}	
		}
		if(hero_5 != null){
			if(!hero_5.isUseSkill){
				attack(hero_5.gameObject);
			}	
		}
	}
	
	private void checkPos(Vector3 endPoint) {
		
		// 아이템 박스를 먹었을때
		if(isItemBox){
			
			float temp = endPoint.x;
			temp = (temp - (Screen.width/2)) * (768f*Vars.screenWid/Screen.width);
			float temp2 = endPoint.y;
			temp2 = (temp2 - (Screen.height/2)) * (1280f/Screen.height);
			
			if(temp > (itemBox.transform.localPosition.x - 50)){
				if(temp < (itemBox.transform.localPosition.x + 50)){
					if(temp2 > (itemBox.transform.localPosition.y - 50)){
						if(temp2 < (itemBox.transform.localPosition.y + 50)){
							getItem();
						}
					}
				}
			}
			
			return;
		}
		
		if(Math.Sqrt(((startPoint.x - endPoint.x) * (startPoint.x - endPoint.x)) + ((startPoint.y - endPoint.y) * (startPoint.y - endPoint.y))) > 100){
			
			stageTouch();
			
			// 스테이지 클릭에 관한 함수
		}
	}
	
	////////////////////////////////////////////////////////////////////////////
	/// 메뉴버튼 클릭 시
	/// /////////////////////////////////////////////////////////////////////////////
	
	public void menuClick(GameObject obj){
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);
		
		menuBtns[0].spriteName = "menuBtn";
		menuBtns[1].spriteName = "menuBtn";
		menuBtns[2].spriteName = "menuBtn";
		menuBtns[3].spriteName = "menuBtn";
		menuBtns[4].spriteName = "menuBtn";
		
		int idx = System.Int32.Parse(obj.name.Substring(0,1));
		menuBtns[idx-1].spriteName = "menuBtn_on";
		changeMenu(idx);
	}
	
	void changeMenu(int num){
		heroPanel.transform.localPosition = new Vector3(2000,0,0);
		itemPanel.transform.localPosition = new Vector3(3000,0,0);
		soulPanel.transform.localPosition = new Vector3(4000,0,0);
		armorPanel.transform.localPosition = new Vector3(4000,0,0);
		shopPanel.transform.localPosition = new Vector3(5000,0,0);
		
		itemPanel.GetComponent<Panel_Item>().changePanel.transform.localPosition = new Vector3(0,-1000, 0);
		
		// 영웅목록
		if(num == 1){
			heroPanel.transform.localPosition = new Vector3(0,0,0);
			heroPanel.SendMessage("init");
			unselectHero();
		}
		// 아이템
		if(num == 2){
			itemPanel.transform.localPosition = new Vector3(0,0,0);
			unselectHero();
			itemPanel.SendMessage("init");
		}
		// 보물창
		if(num == 3){
			soulPanel.transform.localPosition = new Vector3(0,0,0);
			unselectHero();
			soulPanel.SendMessage("init");
		}
		// 상점
		if(num == 4){
			shopPanel.transform.localPosition = new Vector3(0,0,0);
			unselectHero();
			shopPanel.SendMessage("init");
		}
		// 갑옷
		if(num == 5){
			armorPanel.transform.localPosition = new Vector3(0,0,0);
			armorPanel.SendMessage("init");
		}
	}
	
	public void selectHero(int num){
		unselectHero();
		if(num == 1){ hero_1.selectImg.enabled = true; }
		if(num == 2){ hero_2.selectImg.enabled = true; }
		if(num == 3){ hero_3.selectImg.enabled = true; }
		if(num == 4){ hero_4.selectImg.enabled = true; }
		if(num == 5){ hero_5.selectImg.enabled = true; }
		
	}
	
	public void unselectHero(){
		if(hero_1 != null){ hero_1.selectImg.enabled = false; }
		if(hero_2 != null){ hero_2.selectImg.enabled = false; }
		if(hero_3 != null){ hero_3.selectImg.enabled = false; }
		if(hero_4 != null){ hero_4.selectImg.enabled = false; }
		if(hero_5 != null){ hero_5.selectImg.enabled = false; }	
	}
	
	///////////////////////////////////////////////////////////////////////////////////////////////////////////
	////    아이템창
	///////////////////////////////////////////////////////////////////////////////////////////
	
	public void getBuyItem(int boxType, int itemIdx){
		getItemPanel.GetComponent<Panel_GetItem>().init(boxType, itemIdx, false);
	}
	
	public void getBuyArmor(int boxType, int itemIdx){
		getItemPanel.GetComponent<Panel_GetItem>().init(boxType, itemIdx, true);
	}
	
	///////////////////////////////////////////////////////////////////////////////////////////////////////////
	////    스킬 창 by 영웅
	///////////////////////////////////////////////////////////////////////////////////////////
	
	public void useSkill(int num){
		if(num == 1) { hero_1.useSkill(); }
		if(num == 2) { hero_2.useSkill(); }
		if(num == 3) { hero_3.useSkill(); }
		if(num == 4) { hero_4.useSkill(); }
		if(num == 5) { hero_5.useSkill(); }

		Vars.gpgmanager.unlockAchievmnet(3,1);
	}
	
	
	public void speedUp(){
		isSpeedUp = true;
		speedUpTime = (Vars.hero_2_addSkillLevel * 2) + 10;
		
		speedUpTxt.enabled = true;
		speedUpTxt.text = "" + ((int)speedUpTime).ToString();
		
		if(hero_1 != null){
			hero_1.speedUp();
		}
		if(hero_2 != null){
			hero_2.speedUp();
		}
		if(hero_3 != null){
			hero_3.speedUp();
		}
		if(hero_4 != null){
			hero_4.speedUp();
		}
		if(hero_5 != null){
			hero_5.speedUp();
		}
	}
	
	public void speedDown(){
		isSpeedUp = false;
		speedUpTxt.enabled = false;
		speedUpTime = 0;
		
		if(hero_1 != null){
			hero_1.resetSpeed();
		}
		if(hero_2 != null){
			hero_2.resetSpeed();
		}
		if(hero_3 != null){
			hero_3.resetSpeed();
		}
		if(hero_4 != null){
			hero_4.resetSpeed();
		}
		if(hero_5 != null){
			hero_5.resetSpeed();
		}
	}
	
	public void criUp(){
		criUpTime = 30;
		isCriUp = true;
		criUpValue = Vars.hero_4_addSkillLevel + 10;
		
		
		criUpTxt.enabled = true;
		criUpTxt.text = "" + ((int)criUpTime).ToString();
		
	}
	public void criDown(){
		isCriUp = false;
		criUpTxt.enabled = false;
		criUpTime = 0;
	}
	
	
	
	///////////////////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// 훔치러 도둑이 출동
	/// </summary>
	
	private void makeThief(){
		GameObject obj = NGUITools.AddChild(HeroPanel, thief);
		obj.transform.localPosition = new Vector3(500,472,0);
	}
	
	private void resetThiefTime(){
		thiefTime = UnityEngine.Random.Range(100,500);
	}
	
	private void getThief(Vector3 pos){
		resetThiefTime();
		
		GameObject obj = NGUITools.AddChild(effectPanel, thiefItem);
		obj.transform.localPosition = pos;
		obj.GetComponent<ThiefItem>().init(UnityEngine.Random.Range(1,3));

		quest.addCount(10);
	}

	public void giftGem(){
		GameObject obj = NGUITools.AddChild(effectPanel, thiefItem);
		obj.transform.localPosition = gift.transform.localPosition;
		obj.GetComponent<ThiefItem>().init(1);
	}
	public void giftSoul(){
		GameObject obj = NGUITools.AddChild(effectPanel, thiefItem);
		obj.transform.localPosition = gift.transform.localPosition;
		obj.GetComponent<ThiefItem>().init(2);
	}
	public void giftWeapon(int itemNum){
		
		GameObject temp = NGUITools.AddChild(effectPanel, getItemPrefab);
		temp.transform.localPosition = gift.transform.localPosition ;
		temp.GetComponent<GetItem>().setItemIdx(itemNum, false);
		temp.animation.Play("GiftWeaponAnim");
		
		
	}
	public void giftArmor(int itemNum){
		
		GameObject temp = NGUITools.AddChild(effectPanel, getItemPrefab);
		temp.transform.localPosition = gift.transform.localPosition ;
		temp.GetComponent<GetItem>().setItemIdx(itemNum, true);
		temp.animation.Play("GiftArmorAnim");
	}

	void backToMenu(){
		Vars.gpgmanager.banner.Show();
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);
		Vars.pause = true;
		pausePanel.transform.localPosition = new Vector3(0,0,0);
	}

	//////////////////////////////////////////////////////////////////////////////////////////////////////////
	
	public void saveData(string saveName){
		
		
		string saveString = string.Empty;
		var temp = new List<int>();
		
		if(saveName.Contains("items_1")){
			temp = Vars.items_1;
		}
		if(saveName.Contains("items_2")){
			temp = Vars.items_2;
		}
		if(saveName.Contains("items_3")){
			temp = Vars.items_3;
		}
		if(saveName.Contains("items_4")){
			temp = Vars.items_4;
		}
		if(saveName.Contains("items_5")){
			temp = Vars.items_5;
		}
		if(saveName.Contains("armor_1")){
			temp = Vars.armor_1;
		}
		if(saveName.Contains("armor_2")){
			temp = Vars.armor_2;
		}
		
		for(int i = 0; i < temp.Count; i++){
			saveString +=	temp[i] + ",";
		}
		if(saveName.Contains("items_1")){
			PlayerPrefs.SetString("items_1", saveString);
		}
		if(saveName.Contains("items_2")){
			PlayerPrefs.SetString("items_2", saveString);
		}
		if(saveName.Contains("items_3")){
			PlayerPrefs.SetString("items_3", saveString);
		}
		if(saveName.Contains("items_4")){
			PlayerPrefs.SetString("items_4", saveString);
		}
		if(saveName.Contains("items_5")){
			PlayerPrefs.SetString("items_5", saveString);
		}
		if(saveName.Contains("armor_1")){
			PlayerPrefs.SetString("armor_1", saveString);
		}
		if(saveName.Contains("armor_2")){
			PlayerPrefs.SetString("armor_2", saveString);
		}
	}
	
	public void saveCollect(string saveName){
		int[] collect_temp = new int[0];
		if(saveName.Contains("weapon1")){
			collect_temp = new int[Vars.weaponCollect_1.Length];
			collect_temp = Vars.weaponCollect_1;
		}
		if(saveName.Contains("weapon2")){
			collect_temp = new int[Vars.weaponCollect_1.Length];
			collect_temp = Vars.weaponCollect_2;
		}
		if(saveName.Contains("weapon3")){
			collect_temp = new int[Vars.weaponCollect_1.Length];
			collect_temp = Vars.weaponCollect_3;
		}
		if(saveName.Contains("weapon4")){
			collect_temp = new int[Vars.weaponCollect_1.Length];
			collect_temp = Vars.weaponCollect_4;
		}
		if(saveName.Contains("weapon5")){
			collect_temp = new int[Vars.weaponCollect_1.Length];
			collect_temp = Vars.weaponCollect_5;
		}
		if(saveName.Contains("armor1")){
			collect_temp = new int[Vars.armorCollect_1.Length];
			collect_temp = Vars.armorCollect_1;
		}
		if(saveName.Contains("armor2")){
			collect_temp = new int[Vars.armorCollect_1.Length];
			collect_temp = Vars.armorCollect_2;
		}
		
		string saveString = string.Empty;
		for(int i = 0; i <collect_temp.Length; i++){
			saveString+=collect_temp[i] + ",";
		}	
		
		if(saveName.Contains("weapon1")){
			PlayerPrefs.SetString("w_collect_1", saveString);
		}
		if(saveName.Contains("weapon2")){
			PlayerPrefs.SetString("w_collect_2", saveString);
		}
		if(saveName.Contains("weapon3")){
			PlayerPrefs.SetString("w_collect_3", saveString);
		}
		if(saveName.Contains("weapon4")){
			PlayerPrefs.SetString("w_collect_4", saveString);
		}
		if(saveName.Contains("weapon5")){
			PlayerPrefs.SetString("w_collect_5", saveString);
		}
		if(saveName.Contains("armor1")){
			PlayerPrefs.SetString("a_collect_1", saveString);
		}
		if(saveName.Contains("armor2")){
			PlayerPrefs.SetString("a_collect_2", saveString);
		}
	}
	
	//////////////////////////////////////////////////////////////////////////////////////////////////////////
	
	// 퀘스트/컬렉션 화면 오픈
	private void openCollection(){
		Vars.pause = true;
		Vars.gpgmanager.banner.Show();
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);
		collectPanel.transform.localPosition = new Vector3(0, 0, 0);
		collectPanel.SendMessage("init");
	}
	
	
	private void openQuest(){
		Vars.pause = true;
		
		isOpenQuest = true;
		quest.show();
	}
	
	public void closeQuest(){
		isOpenQuest = false;
		
		Vars.pause = false;
		quest.hide();
		
	}
	///////////////////////////////////////////////////////////////////////////////////
	///    튜토리얼
	
	void tutorial_weapon(){
		Vars.pause = true;
		weaponTuto = 1;
		tutorial.init_weapon();
	}
	
	void tutorial_armor(){
		Vars.pause = true;
		armorTuto = 1;
		tutorial.init_armor();
	}
	
	
	void tutorial_heroHire(){
		Vars.pause = true;
		heroHireTuto = 1;
		tutorial.init_heroHire();
	}
	
	void tutorial_heroReturn(){
		Vars.pause = true;
		Vars.tutorial = 3;
		PlayerPrefs.SetInt("tutorial",Vars.tutorial);
		tutorial.init_heroReturn();
	}
	
	///////////////////////////////////////////////////////////////////////////////////
	///    나가기
	
	private void exitGame(){
		Vars.isExit = true;
		exitPanel.transform.localPosition = new Vector3(0,0,0);
		Vars.gpgmanager.banner.Show();
	}
	
	private void exit(){
		
		Debug.Log ("exit");
		
		Vars.gpgmanager.saveAdTime();
		Application.Quit();
	}
	
	private void exitCancel(){
		
		Vars.gpgmanager.banner.Hide();
		Vars.isExit = false;
		exitPanel.transform.localPosition = new Vector3(0,2000,0);
	}
	
	
	
	public void fontCheck(List<UILabel> labels){
		for(int i = 0; i < labels.Count; i++){
			labels[i].trueTypeFont = Vars.font;
		}
	}

	
	
	public void viewAds(){
		#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IPHONE 
		if(Advertisement.IsReady()){
			Vars.gem += 10;
			PlayerPrefs.SetInt("gem",Vars.gem);
			ads.SetActive(false);
			Advertisement.Show();
		}else{
			AndroidToast.ShowToastNotification("Unable to play the ads!");
			ads.SetActive(false);
		}
		#endif

		Vars.adTime = 1200;
		Vars.gpgmanager.saveAdTime();
	}
}
