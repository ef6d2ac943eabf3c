using UnityEngine;
using System.Collections.Generic;

public class Panel_Tuto : MonoBehaviour {
	/// <summary>
	/// Supplies font setup, menu opening, monster spawning, item handling and the item, armor, shop
	/// and soul panels that the sequences drive.
	/// </summary>
	public GameManager manager;
	public UITexture txtBg;
	public UILabel txt;
	public GameObject arrow;
	public GameObject bg;
	/// <summary>
	/// Each later init method rewrites this button's UIButtonMessage functionName so a tap calls
	/// the step method of the running sequence; init_1 and init_2 leave it as it is.
	/// </summary>
	public GameObject nextBtn;
	/// <summary>
	/// Index into script, script_jp and script_en, shared by both halves of the opening sequence:
	/// next stops at 6, init_2 resumes from 6, and the sequence ends at 11.
	/// </summary>
	int txtNum = 0;
	/// <summary>
	/// One counter per later sequence; each starts at 0 and is only ever incremented, so each
	/// sequence plays once per lifetime of this component.
	/// </summary>
	int heroTxtNum = 0;
	int weaponTxtNum = 0;
	int armorTxtNum = 0;
	int heroHireTxtNum = 0;
	int returnTxtNum = 0;
	/// <summary>
	/// Indexed by txtNum; the three language arrays must stay the same length and line-aligned,
	/// because one index reads whichever of them Vars.fontValue selects.
	/// </summary>
	string[] script = new string[11]{
		"반갑군 친구!!\n나와 함께 모험을 하는걸 영광으로 알라구...",
		"이제부터 내가 하는 말을 잘 듣고 따르도록 해!",
		"먼저 나는 알아서 공격을 할테지만 자네가 화면은 두드린다면 더욱 빠르고 강하게 공격할수 있지.",
		"저기 탭파워가 보이나?\n자네가 두드린만큼 차 오른다네.",
		"더 많이 차 오를수록 더 강하게 공격하지.",
		"한번 해보자구..\n화면을 겁나게 두드리는거야!!",
		"잘했어!!\n몬스터가 상자를 흘리고 죽었군.",
		"상자는 시간이 지나면 자동으로 열리지만 자네가 두드려서 바로 열어볼수 있다네.",
		"상자에는 금화나 각종 아이템들이 들어있을걸세.",
		"운이 좋다면 질 높은 장비나 심지어 소울스톤도 얻을수 있지.",
		"소울스톤은 나중에 얘기해주기로 하고 일단 몬스터나 더 때려잡자구.."
	};
	string[] script_jp = new string[11]{
		"うれしいね! 友達!\n私とともに冒険するのを光栄に思いなさい。",
		"これから私がする言葉をよく聞いて従うようにしろ!",
		"先ずは私が分かって攻撃するだろうが君が画面をたたくならばより一層はやくて強く攻撃することができる。",
		"あそこにある'テプ-パワー'が見えるのか?\n君がたたいただけ上がるよ。",
		"さらに多く上がるほどさらに強く攻撃をするようになるだろう。",
		"一度してみよう。\n画面を熱心にたたくの!!",
		"よくやった!!\nモンスターが箱を落として死んだよ。",
		"箱は時間が過ぎれば自動で開かれるが君がたたいて直ちに開けてみることもできて。",
		"箱には金貨や各種アイテムが入っているだろう。",
		"運が良ければ質が高い装備や、'ソウル・ストーン'も得られる.",
		"'ソウル・ストーン'は後に話することにして一応モンスターやもっと打ちとらえよう."
	};
	string[] script_en = new string[11]{
		"What’s up!\nYou should be honored that you are coming with me on an adventure.",
		"From now on you must listen carefully!",
		"First, I’ll be attacking automatically. If you tap on the screen I’ll attack faster and stronger.",
		"Can you see the power tab?\nIt gains as you tap.",
		"The more it fills the more I get stronger.",
		"Let’s try it…\nTap on the screen!!",
		"Good job!!\nThe monster has dropped a chest.",
		"The chest gets opened after a while but you can open it instantly by tapping on it.",
		"In the chest there will be gold and items.",
		"If you get lucky you may get high quality items and even get ‘Soul Stone’.",
		"I’ll tell you about ‘Soul Stone’ later, let’s knock down some more monsters shell we?"
	};

	/// <summary>
	/// Passed to manager.fontCheck in Start; only txt is ever added.
	/// </summary>
	List<UILabel> labels = new List<UILabel>();

	void Start () {
		labels.Add (txt);
		manager.fontCheck(labels);
		// Hides the panel by position: y 2000 is the hidden spot every sequence returns to, and y
		// 0 is shown.
		transform.localPosition = new Vector3(0, 2000, 0);
		txtBg.enabled = false;
		txt.enabled = false;
		arrow.SetActive (false);
		bg.SetActive (false);
		// Stretches the backdrop horizontally by Vars.screenWid and leaves its height alone; for
		// example, an x scale of 2 with screenWid 1.5 becomes 3.
		bg.transform.localScale = new Vector3(bg.transform.localScale.x * Vars.screenWid, bg.transform.localScale.y, 1);
	}

	/// <summary>
	/// Starts the opening sequence at the current txtNum (0 on the first call) and enables the
	/// dialogue widgets that Start switched off.
	/// </summary>
	public void init_1(){
		transform.localPosition = new Vector3(0, 0, 0);
		txtBg.enabled = true;
		txt.enabled = true;
		bg.SetActive (true);
		// Only fontValue 1, 2 and 3 set the text; any other value leaves the label showing its
		// previous content. Every display step below uses the same rule.
		if (Vars.fontValue == 1) {
			txt.text = script [txtNum];
		}
		if (Vars.fontValue == 2) {
			txt.text = script_jp [txtNum];
		}
		if (Vars.fontValue == 3) {
			txt.text = script_en [txtNum];
		}
		Invoke ("next", 5);
	}

	/// <summary>
	/// Advances the opening sequence. CancelInvoke runs first and drops the pending timer, so a tap
	/// and the timer cannot both advance the same line; without it, a line would be skipped five
	/// seconds after a tap.
	/// </summary>
	public void next(){
		CancelInvoke ();
		txtNum++;
		if(txtNum == 3){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(-218 * Vars.screenWid, 167, 0);
		}else{
			arrow.SetActive (false);
		}
		// Indices 6 and 11 are stopping points, not displayed lines. Index 11 is one past the end
		// of the 11-line arrays, so this branch must run before any array read.
		if (txtNum == 6 || txtNum == 11) {
			if(txtNum==6){
				manager.makeFirstMonster();
				transform.localPosition = new Vector3(0, 2000, 0);
			}
			if(txtNum==11){
				manager.getItemInvoke();
				// Finishing stores tutorial stage 1 both in Vars and in PlayerPrefs under
				// "tutorial", so the stage is kept across restarts.
				Vars.tutorial = 1;
				PlayerPrefs.SetInt ("tutorial", Vars.tutorial);
				transform.localPosition = new Vector3(0, 2000, 0);
			}
			Vars.pause = false;
		} else {
			if (Vars.fontValue == 1) {
				txt.text = script [txtNum];
			}
			if (Vars.fontValue == 2) {
				txt.text = script_jp [txtNum];
			}
			if (Vars.fontValue == 3) {
				txt.text = script_en [txtNum];
			}
			Invoke ("next", 5);
		}
	}

	public void init_2(){
		transform.localPosition = new Vector3(0, 0, 0);
		arrow.SetActive (false);
		if (Vars.fontValue == 1) {
			txt.text = script [txtNum];
		}
		if (Vars.fontValue == 2) {
			txt.text = script_jp [txtNum];
		}
		if (Vars.fontValue == 3) {
			txt.text = script_en [txtNum];
		}
		Invoke ("next", 5);
	}

	/// <summary>
	/// Seven lines; nextHero ends the sequence when heroTxtNum reaches 7, one past the last index.
	/// </summary>
	string[] script_hero = new string[7]{
		"힘든가 친구? 그럼 내가 더욱 강해지는 법을 알려주지.",
		"여기서 내 능력을 향상시킬 수 있지.",
		"이 버튼은 나의 공격력을 강하게 해주고,",
		"이 버튼은 나의 스킬을 강하게 해주지.",
		"스킬은 내가 일정한 경험치를 얻으면 활성화가 된다네.",
		"스킬이 활성화가 되면 이 버튼을 눌러서 사용할수 있지.",
		"한번 해보겠나?"
	};
	string[] script_hero_jp = new string[7]{
		"大変なのか?\nそれでは私がより一層強くなる方法を教えるだろう。",
		"ここで私の能力を向上させることができるだろう。",
		"このボタンは私の攻撃力を強くして、",
		"このボタンは私のスキルを強くするだろう。",
		"スキルは私が一定の経験分を得れば活性化されるよ。",
		"スキルが活性化になればこのボタンを押して使用できるだろう。",
		"一度してみるか?"
	};
	string[] script_hero_en = new string[7]{
		"You getting tired?\nThen I’ll tell you how you can get stronger.",
		"Here’s where you can improve my ability.",
		"This button increases my ATK,",
		"This button increases my skills.",
		"Skills get activated when I gain certain amount of EXP.",
		"You can use the skill by tapping one this button when activated.",
		"Want to try it?"
	};

	/// <summary>
	/// Records "heroTuto" as 1 in PlayerPrefs when the sequence starts rather than when it ends, so
	/// leaving partway still counts it as seen.
	/// </summary>
	public void init_hero(){
		PlayerPrefs.SetInt ("heroTuto", 1);
		nextBtn.GetComponent<UIButtonMessage> ().functionName = "nextHero";
		transform.localPosition = new Vector3(0, 0, 0);
		arrow.SetActive (false);
		txtBg.enabled = true;
		txt.enabled = true;
		bg.SetActive (true);
		if (Vars.fontValue == 1) {
			txt.text = script_hero [heroTxtNum];
		}
		if (Vars.fontValue == 2) {
			txt.text = script_hero_jp [heroTxtNum];
		}
		if (Vars.fontValue == 3) {
			txt.text = script_hero_en [heroTxtNum];
		}
		Invoke ("nextHero", 5);
	}
	/// <summary>
	/// Each step number applies its own arrow placement and menu action before that line is shown.
	/// Step 1 opens the menu via the object named "1_HeroBtn"; steps 2 and 3 point at x 244, y -32
	/// and y -126; step 5 points top-left, with x scaled by screenWid; steps 4 and 6 hide the
	/// arrow.
	/// </summary>
	void nextHero(){
		CancelInvoke ();
		heroTxtNum++;
		if(heroTxtNum==1){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(-304 * Vars.screenWid, 92, 0);
			GameObject heroMenu = GameObject.Find ("1_HeroBtn");
			manager.menuClick(heroMenu);
		}
		if(heroTxtNum==2){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(244, -32, 0);
		}
		if(heroTxtNum==3){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(244, -126, 0);
		}
		if(heroTxtNum==4 || heroTxtNum == 6){
			arrow.SetActive (false);
		}
		if(heroTxtNum==5){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(-328 * Vars.screenWid, 594, 0);
		}
		// Index 7 is one past the last line: the sequence unpauses, calls setFull on the first
		// hero's skill slot, hides the panel and stores tutorial stage 2.
		if (heroTxtNum == 7) {
			Vars.pause = false;
			manager.UIBack.face_1.setFull ();
			transform.localPosition = new Vector3(0, 2000, 0);
			Vars.tutorial = 2;
			PlayerPrefs.SetInt ("tutorial", Vars.tutorial);
		} else {
			if (Vars.fontValue == 1) {
				txt.text = script_hero [heroTxtNum];
			}
			if (Vars.fontValue == 2) {
				txt.text = script_hero_jp [heroTxtNum];
			}
			if (Vars.fontValue == 3) {
				txt.text = script_hero_en [heroTxtNum];
			}
			Invoke ("nextHero", 5);
		}
	}

	/// <summary>
	/// Nine lines; nextWeapon ends the sequence at index 9.
	/// </summary>
	string[] script_weapon = new string[9]{
		"오! 무기를 획득했군! 운이 좋은 친구로군!",
		"획득한 무기는 이곳에서 착용할수 있지.",
		"좋은 무기는 공격력과 공격속도를 대폭 향상시켜준다네.",
		"먼저 사용할 무기를 선택하고",
		"이 버튼을 눌러 착용을 하는거지.",
		"획득한 무기가 필요가 없다면 팔아서 골드를 얻을수도 있고",
		"같은 무기를 두개 이상 획득한다면 ",
		"여기서 두 무기를 합쳐서 더욱 강한 무기를 만들수도 있네.",
		"그럼 무기를 한번 착용해보겠나?" 
	};
	string[] script_weapon_jp = new string[9]{
		"わぁぁぁ！ 武器を取得したよ!\n運が良いな!",
		"取得した武器はこちらで着用できるだろう。",
		"良い武器は攻撃力と攻撃速度を大きく向上させるよ。",
		"まず使う武器を選択して",
		"このボタンを押して着用をすることだね。",
		"取得した武器が必要ないならば売ってゴールドを得る事もできし、",
		"同じ武器を二個以上取得すれば",
		"ここで二つの武器を合わせてより一層強力な武器を作ることもできるよ。",
		"それでは武器を一度着用してみるか?" 
	};
	string[] script_weapon_en = new string[9]{
		"Wow! You got a weapon!\nLucky lad!",
		"This is where you can put on your weapons.",
		"Better weapons increases ATK and attack speed.",
		"First choose which weapon you will use ",
		"and click this button to wear it.",
		"If you don’t need your weapon any more you can gain gold by selling it",
		"Also if you gain two or more same weapons ",
		"you can synthesize two weapons and get a potent weapon.",
		"Let’s put on the weapon shell we?"
	};

	/// <summary>
	/// Same start-up as init_hero, with the "weaponTuto" flag and nextWeapon as the button target;
	/// this sequence never changes Vars.tutorial.
	/// </summary>
	public void init_weapon(){
		PlayerPrefs.SetInt ("weaponTuto", 1);
		nextBtn.GetComponent<UIButtonMessage> ().functionName = "nextWeapon";
		transform.localPosition = new Vector3(0, 0, 0);
		arrow.SetActive (false);
		txtBg.enabled = true;
		txt.enabled = true;
		bg.SetActive (true);
		if (Vars.fontValue == 1) {
			txt.text = script_weapon [weaponTxtNum];
		}
		if (Vars.fontValue == 2) {
			txt.text = script_weapon_jp [weaponTxtNum];
		}
		if (Vars.fontValue == 3) {
			txt.text = script_weapon_en [weaponTxtNum];
		}
		Invoke ("nextWeapon", 5);
	}
	/// <summary>
	/// The arrow is made active only at steps 1 and 7. Step 2 leaves it where step 1 put it, and
	/// steps 3 to 5 only move it, relying on it still being active from step 1.
	/// </summary>
	void nextWeapon(){
		CancelInvoke ();
		weaponTxtNum++;
		if(weaponTxtNum==1){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(-151 * Vars.screenWid, 93, 0);
			GameObject weaponMenu = GameObject.Find ("2_WeaponBtn");
			manager.menuClick(weaponMenu);
		}
		if(weaponTxtNum==3){
			arrow.transform.localPosition = new Vector3(-261, -156, 0);
			// Step 3 selects the object named "WeaponList_0" through Panel_Item.selectWeapon, so
			// the following lines about equipping have a selected weapon on screen.
			GameObject item = GameObject.Find ("WeaponList_0");
			manager.itemPanel.GetComponent<Panel_Item>().selectWeapon(item);
		}
		if(weaponTxtNum==4){
			arrow.transform.localPosition = new Vector3(257, -358, 0);
		}
		if(weaponTxtNum==5){
			arrow.transform.localPosition = new Vector3(257, -493, 0);
		}
		if(weaponTxtNum==6){
			arrow.SetActive (false);
		}
		if(weaponTxtNum==7){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(257, -436, 0);
		}
		if(weaponTxtNum==8){
			arrow.SetActive (false);
		}
		// Index 9 is one past the last line, so the sequence ends before any array read.
		if (weaponTxtNum == 9) {
			Vars.pause = false;
			transform.localPosition = new Vector3(0, 2000, 0);
		} else {
			if (Vars.fontValue == 1) {
				txt.text = script_weapon [weaponTxtNum];
			}
			if (Vars.fontValue == 2) {
				txt.text = script_weapon_jp [weaponTxtNum];
			}
			if (Vars.fontValue == 3) {
				txt.text = script_weapon_en [weaponTxtNum];
			}
			Invoke ("nextWeapon", 5);
		}
	}

	string[] script_armor = new string[9]{
		"오! 갑옷을 획득했군! 운이 좋은 친구로군!",
		"획득한 갑옷은 이곳에서 착용할수 있지.",
		"좋은 갑옷은 치명적인 공격을 하는데 도움을 주지.",
		"먼저 착용할 갑옷을 선택하고",
		"이 버튼을 눌러 착용을 하는거지.",
		"획득한 갑옷이 필요가 없다면 팔아서 골드를 얻을수도 있고",
		"같은 갑옷을 두개 이상 획득한다면 ",
		"여기서 두 갑옷을 합쳐서 더욱 강한 갑옷을 만들수도 있네.",
		"그럼 갑옷을 한번 착용해보겠나?" 
	};
	string[] script_armor_jp = new string[9]{
		"わぁぁぁ！ 鎧を取得したよ!\n運が良いな!",
		"取得した鎧はこちらで着用できるだろう。",
		"良い鎧は致命的な攻撃を助けをくれるそう。",
		"まず着用する鎧を選択して、",
		"このボタンを押して着用するのよ。",
		"取得した鎧が必要なければ売ってゴールドを得る事もできし、",
		"同じ鎧を二個以上取得するならば ",
		"ここで二つの鎧を合わせてより一層強力な鎧を作ることもできるよ。",
		"それでは鎧を一度着用してみるか?" 
	};
	string[] script_armor_en = new string[9]{
		"Wow! You got an armor!\nLucky lad!",
		"This is where you can put on your armor.",
		"Good armor helps you to give fatal attack.",
		"First choose the armor you want to wear",
		"Tap on this button to wear",
		"If you don’t need your armor any more you can gain gold by selling it ",
		"If you gain two or more armor ",
		"You can synthesize two armor to get a stronger armor.",
		"Lets put on the armor shell we?"
	};

	/// <summary>
	/// Mirrors init_weapon, using the "armorTuto" flag, the armor script arrays and nextArmor as
	/// the button target.
	/// </summary>
	public void init_armor(){
		PlayerPrefs.SetInt ("armorTuto", 1);
		nextBtn.GetComponent<UIButtonMessage> ().functionName = "nextArmor";
		transform.localPosition = new Vector3(0, 0, 0);
		arrow.SetActive (false);
		txtBg.enabled = true;
		txt.enabled = true;
		bg.SetActive (true);
		if (Vars.fontValue == 1) {
			txt.text = script_armor [armorTxtNum];
		}
		if (Vars.fontValue == 2) {
			txt.text = script_armor_jp [armorTxtNum];
		}
		if (Vars.fontValue == 3) {
			txt.text = script_armor_en [armorTxtNum];
		}
		Invoke ("nextArmor", 5);
	}
	/// <summary>
	/// Same step layout as nextWeapon, including the arrow positions for steps 3 to 7. Only three
	/// things differ: the step 1 arrow x is 0 and unscaled, the menu is "5_ArmorBtn", and
	/// "ArmorList_0" is selected through Panel_Item_Armor.
	/// </summary>
	void nextArmor(){
		CancelInvoke ();
		armorTxtNum++;
		if(armorTxtNum==1){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(0, 93, 0);
			GameObject armorMenu = GameObject.Find ("5_ArmorBtn");
			manager.menuClick(armorMenu);
		}
		if(armorTxtNum==3){
			arrow.transform.localPosition = new Vector3(-261, -156, 0);
			GameObject item = GameObject.Find ("ArmorList_0");
			manager.armorPanel.GetComponent<Panel_Item_Armor>().selectWeapon(item);
		}
		if(armorTxtNum==4){
			arrow.transform.localPosition = new Vector3(257, -358, 0);
		}
		if(armorTxtNum==5){
			arrow.transform.localPosition = new Vector3(257, -493, 0);
		}
		if(armorTxtNum==6){
			arrow.SetActive (false);
		}
		if(armorTxtNum==7){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(257, -436, 0);
		}
		if(armorTxtNum==8){
			arrow.SetActive (false);
		}
		if (armorTxtNum == 9) {
			Vars.pause = false;
			transform.localPosition = new Vector3(0, 2000, 0);
		} else {
			if (Vars.fontValue == 1) {
				txt.text = script_armor [armorTxtNum];
			}
			if (Vars.fontValue == 2) {
				txt.text = script_armor_jp [armorTxtNum];
			}
			if (Vars.fontValue == 3) {
				txt.text = script_armor_en [armorTxtNum];
			}
			Invoke ("nextArmor", 5);
		}
	}

	string[] script_heroHire = new string[6]{
		"혼자서 싸우려니 심심하구만. 내 친구를 고용해주겠나?",
		"내 친구들은 이곳에서 고용할수 있지.",
		"이친구는 카메론이라는 친구인데 활을 아주 잘 쏘지.",
		"원래는 아주 비싼 친구지만 나와 친분이 깊어 무료로 도와줄걸세.",
		"이 버튼을 눌러 카메론은 고용해주게.",
		"자! 이제 신나게 몬스터를 때려잡아볼까?" 
	};
	string[] script_heroHire_jp = new string[6]{
		"一人で戦ったら退屈だね。\n私の友達を雇用してみないか。",
		"私の友達はこちらで雇用できるだろう。",
		"この友達は‘キャメロン’という友達なのに弓をとてもよく撃つよ。",
		"本来はとても高いが私と非常に親しくて無料で助けてくれるだろう。",
		"このボタンを押して‘キャメロン’を雇用しろ。",
		"さぁ！楽しくモンスターを殺してみるか?" 
	};
	string[] script_heroHire_en = new string[6]{
		"It’s lonely to fight alone.\nCan you employ my friend?",
		"You can employ my friends here.",
		"This friend is ‘Cameron’ and he shoots a bow very well.",
		"He is highly paid but he’ll help for free because he and I are close friends.",
		"Tap on this button and employ ‘Cameron’.",
		"Well, let’s hunt down some monsters shell we?"
	};

	/// <summary>
	/// Starts the companion hiring sequence with the "heroHireTuto" flag; both the button target
	/// and the timer name heroHire, the step method.
	/// </summary>
	public void init_heroHire(){
		PlayerPrefs.SetInt ("heroHireTuto", 1);
		nextBtn.GetComponent<UIButtonMessage> ().functionName = "heroHire";
		transform.localPosition = new Vector3(0, 0, 0);
		arrow.SetActive (false);
		txtBg.enabled = true;
		txt.enabled = true;
		bg.SetActive (true);
		if (Vars.fontValue == 1) {
			txt.text = script_heroHire [heroHireTxtNum];
		}
		if (Vars.fontValue == 2) {
			txt.text = script_heroHire_jp [heroHireTxtNum];
		}
		if (Vars.fontValue == 3) {
			txt.text = script_heroHire_en [heroHireTxtNum];
		}
		Invoke ("heroHire", 5);
	}
	/// <summary>
	/// Step 1 sends changeCost to the object "0_Char2_Hire", then opens the shop menu and calls
	/// Panel_Shop.reposition. Step 2 calls menuClick on the shop button a second time, and step 3
	/// keeps the arrow where step 2 left it.
	/// </summary>
	void heroHire(){
		CancelInvoke ();
		heroHireTxtNum++;
		if(heroHireTxtNum==1){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(295 * Vars.screenWid, 93, 0);
			if(GameObject.Find("0_Char2_Hire")){
				GameObject.Find("0_Char2_Hire").SendMessage("changeCost");
			}
			GameObject shopMenu = GameObject.Find ("4_ShopBtn");
			manager.menuClick(shopMenu);
			manager.shopPanel.GetComponent<Panel_Shop>().reposition();
		}
		if(heroHireTxtNum==2){
			arrow.transform.localPosition = new Vector3(-253, -106, 0);
			GameObject shopMenu = GameObject.Find ("4_ShopBtn");
			manager.menuClick(shopMenu);
		}
		if(heroHireTxtNum==4){
			arrow.transform.localPosition = new Vector3(244, -106, 0);
		}
		if(heroHireTxtNum==5){
			// Step 5 hires through the same object. Both SendMessage calls are guarded by a Find,
			// so if the object is absent they are skipped while the dialogue continues.
			if(GameObject.Find("0_Char2_Hire")){
				GameObject.Find("0_Char2_Hire").SendMessage("hire");
			}
		}
		// Index 6 is one past the last line; hiring already happened at step 5, so ending only
		// unpauses and hides the panel.
		if (heroHireTxtNum == 6) {
			Vars.pause = false;
			transform.localPosition = new Vector3(0, 2000, 0);
		} else {
			if (Vars.fontValue == 1) {
				txt.text = script_heroHire [heroHireTxtNum];
			}
			if (Vars.fontValue == 2) {
				txt.text = script_heroHire_jp [heroHireTxtNum];
			}
			if (Vars.fontValue == 3) {
				txt.text = script_heroHire_en [heroHireTxtNum];
			}
			Invoke ("heroHire", 5);
		}
	}

	string[] script_return = new string[6]{
		"이제 슬슬 힘들지 않나 친구?",
		"힘들면 지금까지 처치한 몬스터들로부터 소울스톤을 얻고 그 소울스톤을 이용해 더욱 강해지는 거야!",
		"운이 좋다면 굉장한 무기를 얻을 수도 있지.",
		"단, 지금까지 획득한 골드와 골드를 이용해서 강화된 너의 능력은 잃게 되겠지.....",
		"소울스톤을 얻을 텐가? 아니면 계속 전투를 할 텐가?",
		"선택은 자네의 몫이라네."
	};
	string[] script_return_jp = new string[6]{
		"もうそろそろ疲れないか?",
		"大変ならば今まで殴ったモンスターたちから'ソウル・ストーン'を得てその'ソウル・ストーン'を利用してさらに強まるの!",
		"運が良いならばものすごい武器を得ることもできるだろう。",
		"ただ、今まで取得したゴールドとゴールドを利用して強化された君の能力は失うことになるのだ。",
		"'ソウル・ストーン'を得るのか?ないと、続けて戦闘をするつもりか。",
		"選択は君の役目だよ"
	};
	string[] script_return_en = new string[6]{
		"Starting to get tired?",
		"If you are tired, you can get stronger by using the ‘Soul Stone’ you gained by hunting monsters!",
		"If you are lucky you can get great weapons too.",
		"But, you will lose your gold and also lose your ability consolidated with gold.....",
		"You want to get ‘Soul Stone’? Or just continue the battle?",
		"It’s up to you."
	};

	/// <summary>
	/// Unlike the other later sequences, this one writes no PlayerPrefs flag, so nothing here
	/// records that it has been shown.
	/// </summary>
	public void init_heroReturn(){
		nextBtn.GetComponent<UIButtonMessage> ().functionName = "heroReturn";
		transform.localPosition = new Vector3(0, 0, 0);
		arrow.SetActive (false);
		txtBg.enabled = true;
		txt.enabled = true;
		bg.SetActive (true);
		if (Vars.fontValue == 1) {
			txt.text = script_return [returnTxtNum];
		}
		if (Vars.fontValue == 2) {
			txt.text = script_return_jp [returnTxtNum];
		}
		if (Vars.fontValue == 3) {
			txt.text = script_return_en [returnTxtNum];
		}
		Invoke ("heroReturn", 5);
	}
	/// <summary>
	/// Step 1 points the arrow at the menu named "3_SoulBtn", opens it and calls
	/// Panel_Soul.reposition. The arrow is hidden at step 2, shown again at step 4 and hidden at
	/// step 5; the sequence ends at 6.
	/// </summary>
	void heroReturn(){
		CancelInvoke ();
		returnTxtNum++;
		if(returnTxtNum==1){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(156 * Vars.screenWid, 111, 0);
			GameObject soulMenu = GameObject.Find ("3_SoulBtn");
			manager.menuClick(soulMenu);
			manager.soulPanel.GetComponent<Panel_Soul>().reposition();
		}
		if(returnTxtNum==2){
			arrow.SetActive (false);
		}
		if(returnTxtNum==4){
			arrow.SetActive (true);
			arrow.transform.localPosition = new Vector3(244, -106, 0);
		}
		if(returnTxtNum==5){
			arrow.SetActive (false);
		}
		if (returnTxtNum == 6) {
			Vars.pause = false;
			transform.localPosition = new Vector3(0, 2000, 0);
		} else {
			if (Vars.fontValue == 1) {
				txt.text = script_return [returnTxtNum];
			}
			if (Vars.fontValue == 2) {
				txt.text = script_return_jp [returnTxtNum];
			}
			if (Vars.fontValue == 3) {
				txt.text = script_return_en [returnTxtNum];
			}
			Invoke ("heroReturn", 5);
		}
	}
}
