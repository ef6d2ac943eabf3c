/*
 * Drives one of five heroes in a UI-rendered battle. The digit in the GameObject's name picks the
 * hero, and that number selects its stats, equipment textures, sounds, draw layering and clip
 * names ("Hero_N_Run", "_Idle", "_Attack", "_Skill"). Start loads armor and weapon, which
 * recomputes power, crit and speed from ItemData, then sets the per-hero attack interval.
 * moveAttackPosition runs the hero in by tween, attackReady arms a countdown that Update
 * decrements, attack plays the attack clip, attackEffect sends damage to the GameManager, and
 * attackEnd re-arms the countdown. Equipment changes persist to Vars and PlayerPrefs, and skills
 * come as useSkill/useSkillN and useSkill_N_End pairs.
 */
using UnityEngine;

public class Hero_script : MonoBehaviour
{
	/// <summary>
	/// Looked up by name in Awake; it gates attacks through monsterReady, receives damage and hosts
	/// the UI and skill hooks.
	/// </summary>
	GameManager manager;
	public UITexture head;
	public UITexture[] bodys;
	public UITexture weapon;
	public UITexture weapon2;
	public UITexture effect;
	public GameObject skillEffect;		
	public GameObject changeEffect;

	
	public UILabel heroLevel;

	/// <summary>
	/// Hero number 1 to 5. No switch below has a default, so any other value leaves stats,
	/// interval, armor and weapon at their previous values.
	/// </summary>
	int charNum;

	public UISprite selectImg;


	public int power = 10;
	/// <summary>
	/// Body texture set shared between heroes: set 2 for heroes 2 and 5, set 1 for the rest.
	/// </summary>
	int bodyNum = 1;
	public bool isReady;
	/// <summary>
	/// Seconds left before Update calls attack; at 0 or below nothing counts down.
	/// </summary>
	float attackDelayTime;
	int weaponNum;

	public int cri = 5;
	public float criPower = 1f;

	public bool isUseSkill;

	/// <summary>
	/// Divisor of the attack interval, 1 + weapon speed / 100, written by statusChange.
	/// </summary>
	float delay = 1f;

	float attackDelayTimeFull = 2f;

	bool isSpeedUp;

	void Awake()
	{
		selectImg.enabled = false;
		// The name needs a digit at index 5, e.g. "Hero_3" gives 3; a shorter name or a non-digit
		// there throws.
		charNum = int.Parse(gameObject.name.Substring(5,1));

		if (charNum == 2 || charNum == 5)
						bodyNum = 2;

		manager = GameObject.Find ("GameManager").GetComponent<GameManager> ();

		int depth = 0;
		

		// Offsets layer the heroes so hero 5 draws above 4, then 1, 2 and 3. They are added to the
		// inspector depths, so applying them twice would shift the widgets again.
		if(charNum == 5)
		{
			depth = 50;
		}
		if(charNum == 4)
		{
			depth = 40;
		}
		if(charNum == 1)
		{
			depth = 30;
		}
		if(charNum == 2)
		{
			depth = 20;
		}
		if(charNum == 3)
		{
			depth = 10;
		}
		
		head.depth += depth;
		for(int i=0; i<bodys.Length; i++)
			bodys[i].depth += depth;
		
		weapon.depth += depth;
		effect.depth += depth;
	}

	// Use this for initialization
	void Start () {

		// setPower sets base power, then changeWeaponDefault calls statusChange, which overwrites
		// power with the weapon-boosted value.
		changeBody ();

		effect.enabled = false;

		setPower ();
		
		setDelayTime ();
	}

	public void setPower(){
		
				switch (charNum) {
				case 1:
						power = Vars.hero_1_att;
						weaponNum = Vars.hero_1_weaponNum;
						break;
				case 2:
						power = Vars.hero_2_att;
						weaponNum = Vars.hero_2_weaponNum;
						break;				
				case 3:
						power = Vars.hero_3_att;
						weaponNum = Vars.hero_3_weaponNum;
						break;
				case 4:
						power = Vars.hero_4_att;
						weaponNum = Vars.hero_4_weaponNum;
						break;				
				case 5:
						power = Vars.hero_5_att;
						weaponNum = Vars.hero_5_weaponNum;
						break;
				}

		changeWeaponDefault (weaponNum);
	}

	/// <summary>
	/// Base seconds between attacks before weapon speed; hero 4 is fastest at 1.5 and hero 3
	/// slowest at 2.5.
	/// </summary>
	void setDelayTime()
	{
		switch (charNum) {
		case 1:
			attackDelayTimeFull = 2f;
			break;
		case 2:
			attackDelayTimeFull = 2f;
			break;				
		case 3:
			attackDelayTimeFull = 2.5f;
			break;
		case 4:
			attackDelayTimeFull = 1.5f;
			break;				
		case 5:
			attackDelayTimeFull = 2.3f;
			break;
		}
	}

	// Update is called once per frame
	void Update () {

		// While paused, exiting or waiting for monsters the countdown freezes instead of running
		// on.
		if(Vars.pause)
		return;

		if(Vars.isExit)
						return;

		if(!manager.monsterReady)
						return;


		if(isReady)
		{	

			// Crossing zero calls attack once, which zeroes the timer; counting resumes only when
			// attackEnd or a skill end sets it again.
			if(attackDelayTime > 0){
				attackDelayTime -= Time.deltaTime;
				if(attackDelayTime <= 0){
					attack();
					}
				}
		
		}
	}

	public void moveAttackPosition()
	{

		isReady = false;
		isUseSkill = false;

		animation.Play ("Hero_" + charNum + "_Run");

				// Moves 800 units right over 2 seconds. NGUI calls attackReady by its string name
				// when finished, so renaming that method breaks the callback.
				TweenPosition tween = gameObject.AddComponent<TweenPosition>();
				tween.from = gameObject.transform.localPosition;
				tween.to = gameObject.transform.localPosition + new Vector3(800, 0, 0);
				tween.duration = 2;
				tween.eventReceiver = this.gameObject;
				tween.callWhenFinished = "attackReady";
				tween.enabled = true;
	}

	void attackReady()
	{
		// Rewinds the run clip and samples it so the pose snaps to its first frame before
		// stopping; removing the tween lets the next run add a fresh one.
		animation ["Hero_" + charNum + "_Run"].time = 0;
		animation.Sample();
		animation.Stop();
		Destroy(gameObject.GetComponent<TweenPosition>() );

		animation.Play ("Hero_" + charNum + "_Idle");

		// E.g. hero 3 (2.5 s) with weapon speed 25 gives delay 1.25, so the first attack comes
		// after 2 s.
		attackDelayTime = attackDelayTimeFull / delay;
		isReady = true;
		isUseSkill = false;
	}

	public void attack()
	{
		if(!isReady)
						return;

		if(!manager.monsterReady)
			return;

		attackDelayTime = 0;
		animation.Play ("Hero_" + charNum + "_Attack");

		// Update stops counting until attackEnd sets isReady back.
		isReady = false;

		manager.UIBack.setSkillFill (charNum);

		switch (charNum) {
		case 1:
			AudioManager.Instance.Play(Vars.sound.getSnd ("hero_1_attack"), 0.3f);
						break;
		case 2:
			AudioManager.Instance.Play(Vars.sound.getSnd ("hero_2_attack"), 0.3f);
						break;				
		case 3:
			AudioManager.Instance.Play(Vars.sound.getSnd ("hero_3_attack"), 0.3f);
						break;
		case 4:
			AudioManager.Instance.Play(Vars.sound.getSnd ("hero_4_attack"), 0.3f);
						break;				
		case 5:
			AudioManager.Instance.Play(Vars.sound.getSnd ("hero_5_attack"), 0.3f);
						break;
		}

	}
	
	/// <summary>
	/// Damage = power × (1 + rune_level_2 × 5%) + tap.addPower × power. E.g. power 100,
	/// rune_level_2 4 and addPower 0.5 give 120 + 50 = 170.
	/// </summary>
	public void attackEffect()
	{
		effect.enabled = true;

		bool isCri = false;
		
		int totalPower = 0;

		float hero_powerUpRune = power + power * (Vars.rune_level_2 * 5 / 100f);
		float tap_power = (manager.tap.addPower * power);

		totalPower = (int)(hero_powerUpRune + tap_power);
		
		// Integer Range excludes the upper bound, so rolls are 1 to 100 and cri_percent works as a
		// percent chance: 100 or more always crits, 0 or less never.
		int ranPer = Random.Range (1, 101);
		
		int cri_percent = cri;

		cri_percent += Vars.rune_level_3;

		if (manager.isCriUp) {
			cri_percent += manager.criUpValue;
				}


		if (ranPer <= cri_percent) {
			isCri = true;
			// The crit bonus is added on top: power 100, criPower 1.2 and rune_level_4 3 add 100 ×
			// 1.5 = 150.
			float pow = power * (criPower + Vars.rune_level_4 * 10 / 100f);
			totalPower += (int)pow;
				}


		manager.monsterHit (totalPower, isCri);
	}
	
	public void attackEnd()
	{
		effect.enabled = false;

		animation.Stop ();
		animation.Play ("Hero_" + charNum + "_Idle");

		attackDelayTime = attackDelayTimeFull / delay;


		// During speed-up the interval is a fixed 0.5 s and the attack clip runs at double speed,
		// whatever the weapon.
		if (isSpeedUp) {
						animation ["Hero_" + charNum + "_Attack"].speed = 2;
						attackDelayTime = 0.5f;
				}


		isReady = true;
	}

	/// <summary>
	/// Applies the stored armor's head and body textures and the status face, without saving or
	/// spawning the change effect as changeArmor does.
	/// </summary>
	public void changeBody()
	{
		int armorNum = 0;

		switch (charNum) {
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

		//head
		Texture tex = Resources.Load ("hero_" + charNum + "/head_" + charNum + "_" + armorNum, typeof(Texture)) as Texture;
		head.mainTexture = tex;

		//body
		Texture texBody = Resources.Load ("body_" + bodyNum + "/body_" + bodyNum + "_" + armorNum, typeof(Texture)) as Texture;
		for(int i=0; i< bodys.Length; i++)
			bodys [i].mainTexture = texBody;

		//상황창
		manager.UIBack.setFace (charNum, armorNum);

	}

	/// <summary>
	/// Same as changeWeapon but without the visual change effect; used when loading the stored
	/// weapon.
	/// </summary>
	public void changeWeaponDefault(int num)
	{
		weaponNum = num;

		// E.g. hero 3 with weapon 7 loads "hero_3/w_307".
		Texture texWeapon = Resources.Load ("hero_" + charNum + "/w_" + (charNum * 100 + num), typeof(Texture)) as Texture;
		weapon.mainTexture = texWeapon;

		// Hero 4's second weapon widget mirrors the first.
		if (charNum == 4)
						weapon2.mainTexture = texWeapon;


		switch (charNum) {
		case 1:
			Vars.hero_1_weaponNum = num;
			PlayerPrefs.SetInt ("hero_1_weaponNum", Vars.hero_1_weaponNum);
				break;
		case 2:
			Vars.hero_2_weaponNum = num;
			PlayerPrefs.SetInt ("hero_2_weaponNum", Vars.hero_2_weaponNum);
				break;				
		case 3:
			Vars.hero_3_weaponNum = num;
			PlayerPrefs.SetInt ("hero_3_weaponNum", Vars.hero_3_weaponNum);
				break;
		case 4:
			Vars.hero_4_weaponNum = num;
			PlayerPrefs.SetInt ("hero_4_weaponNum", Vars.hero_4_weaponNum);
				break;				
		case 5:
			Vars.hero_5_weaponNum = num;
			PlayerPrefs.SetInt ("hero_5_weaponNum", Vars.hero_5_weaponNum);
				break;
		}
		
		statusChange ();
	}

	public void changeWeapon(int num)
	{
		weaponNum = num;

		Texture texWeapon = Resources.Load ("hero_" + charNum + "/w_" + (charNum * 100 + num), typeof(Texture)) as Texture;
		weapon.mainTexture = texWeapon;

	
		GameObject effectObj = NGUITools.AddChild (weapon.gameObject, changeEffect);

		// One depth below the weapon so the effect draws behind it.
		effectObj.GetComponent<UITexture>().depth = weapon.depth -1;
	   



		if (charNum == 4) {
						weapon2.mainTexture = texWeapon;

			GameObject effectObj2 = NGUITools.AddChild (weapon2.gameObject, changeEffect);
			effectObj2.GetComponent<UITexture>().depth = weapon2.depth -1;
				}

		switch (charNum) {
		case 1:
			Vars.hero_1_weaponNum = num;
			PlayerPrefs.SetInt ("hero_1_weaponNum", Vars.hero_1_weaponNum);
				break;
		case 2:
			Vars.hero_2_weaponNum = num;
			PlayerPrefs.SetInt ("hero_2_weaponNum", Vars.hero_2_weaponNum);
				break;				
		case 3:
			Vars.hero_3_weaponNum = num;
			PlayerPrefs.SetInt ("hero_3_weaponNum", Vars.hero_3_weaponNum);
				break;
		case 4:
			Vars.hero_4_weaponNum = num;
			PlayerPrefs.SetInt ("hero_4_weaponNum", Vars.hero_4_weaponNum);
				break;				
		case 5:
			Vars.hero_5_weaponNum = num;
			PlayerPrefs.SetInt ("hero_5_weaponNum", Vars.hero_5_weaponNum);
				break;
		}
	
		statusChange ();
	}

	/// <summary>
	/// Applies, saves and recomputes for a new armor, refreshes both face displays, then spawns an
	/// enlarged effect behind the head.
	/// </summary>
	public void changeArmor(int num)
	{
		//head
		Texture tex = Resources.Load ("hero_" + charNum + "/head_" + charNum + "_" + num, typeof(Texture)) as Texture;
		head.mainTexture = tex;

		//body
		Texture texBody = Resources.Load ("body_" + bodyNum + "/body_" + bodyNum + "_" + num, typeof(Texture)) as Texture;
		for(int i=0; i< bodys.Length; i++)
			bodys [i].mainTexture = texBody;


		
		switch (charNum) {
		case 1:
			Vars.hero_1_armorNum = num;
			PlayerPrefs.SetInt ("hero_1_armorNum", Vars.hero_1_armorNum);
				break;
		case 2:
			Vars.hero_2_armorNum = num;
			PlayerPrefs.SetInt ("hero_2_armorNum", Vars.hero_2_armorNum);
				break;				
		case 3:
			Vars.hero_3_armorNum = num;
			PlayerPrefs.SetInt ("hero_3_armorNum", Vars.hero_3_armorNum);
				break;
		case 4:
			Vars.hero_4_armorNum = num;
			PlayerPrefs.SetInt ("hero_4_armorNum", Vars.hero_4_armorNum);
				break;				
		case 5:
			Vars.hero_5_armorNum = num;
			PlayerPrefs.SetInt ("hero_5_armorNum", Vars.hero_5_armorNum);
				break;
		}

		manager.heroPanel.GetComponent<Panel_Hero>().changeHeroface (charNum);

		//상황창
		manager.UIBack.setFace (charNum, num);


		// 능력치 계산
		statusChange ();


		GameObject effectObj = NGUITools.AddChild (head.gameObject, changeEffect);

		effectObj.transform.localScale = new Vector3 (1.5f, 1.5f, 1);
		effectObj.GetComponent<UITexture>().depth = head.depth -1;

	}



	/// <summary>
	/// Reads the equipped items from Vars, not from weaponNum, so Vars must already hold the new
	/// item.
	/// </summary>
	public void statusChange()
	{
		int weaponItemnum = 0;
		int armorItemnum = 0;
		
		switch (charNum) {
		case 1:
			weaponItemnum = Vars.hero_1_weaponNum;
			break;
		case 2:
			weaponItemnum = Vars.hero_2_weaponNum;
			break;				
		case 3:
			weaponItemnum = Vars.hero_3_weaponNum;
			break;
		case 4:
			weaponItemnum = Vars.hero_4_weaponNum;
			break;				
		case 5:
			weaponItemnum = Vars.hero_5_weaponNum;
			break;
		}


		float speed = ItemData.getSpeed (weaponItemnum);

		// E.g. weapon speed 20 gives delay 1.2 (interval ÷ 1.2) and an attack clip at 1.1× speed.
		delay = 1 + (speed/100);
		animation ["Hero_" + charNum + "_Attack"].speed = 1 + (speed / 200f);

		// 공격력

		float defaultPower = 0;

		float weapnAtt = ItemData.getAttack (weaponItemnum);

		switch (charNum) {
		case 1:
			defaultPower = Vars.hero_1_att;
			break;
		case 2:
			defaultPower = Vars.hero_2_att;
			break;				
		case 3:
			defaultPower = Vars.hero_3_att;
			break;
		case 4:
			defaultPower = Vars.hero_4_att;
			break;				
		case 5:
			defaultPower = Vars.hero_5_att;
			break;
		}

		// Weapon attack is a percent bonus: base 50 with weapAtt 30 gives 65, truncated to int.
		defaultPower += defaultPower * (weapnAtt/100);

		power = (int)defaultPower;

		//cri, criPower
		switch (charNum) {
		case 1:
			armorItemnum = Vars.hero_1_armorNum;
			break;
		case 2:
			armorItemnum = Vars.hero_2_armorNum;
			break;				
		case 3:
			armorItemnum = Vars.hero_3_armorNum;
			break;
		case 4:
			armorItemnum = Vars.hero_4_armorNum;
			break;				
		case 5:
			armorItemnum = Vars.hero_5_armorNum;
			break;
		}

		int armorCri = ItemData.getCri (armorItemnum);
		float armorCriPow = ItemData.getCriPow (armorItemnum);

		// Base 5% crit plus the armor's; armorCriPow 50 gives criPower 1.5.
		cri = 5 + armorCri;
		
		criPower = 1 + (armorCriPow / 100f);
	}

	/// <summary>
	/// Texture-only preview: nothing is saved and stats stay unchanged.
	/// </summary>
	public void setWeapon(int num)
	{
		Texture texWeapon = Resources.Load ("hero_" + charNum + "/w_" + (charNum * 100 + num), typeof(Texture)) as Texture;
		weapon.mainTexture = texWeapon;
		
		if (charNum == 4)
			weapon2.mainTexture = texWeapon;

	}

	public void setArmor(int num)
	{

		//head
		Texture tex = Resources.Load ("hero_" + charNum + "/head_" + charNum + "_" + num, typeof(Texture)) as Texture;
		head.mainTexture = tex;
		
		//body
		Texture texBody = Resources.Load ("body_" + bodyNum + "/body_" + bodyNum + "_" + num, typeof(Texture)) as Texture;
		for(int i=0; i< bodys.Length; i++)
			bodys [i].mainTexture = texBody;

	}

	// 스킬발동

	public void useSkill()
	{
		effect.enabled = false;
		isUseSkill = true;
		attackDelayTime = attackDelayTimeFull / delay;



		if (charNum == 1) {
						// Number of extra skill-clip replays useSkill_1_End performs.
						skillAttackCount = Vars.hero_1_addSkillLevel + 2;
				}

		if (charNum == 3) {
			GameObject effect = NGUITools.AddChild (gameObject, skillEffect);
			effect.GetComponent<UITexture>().depth = head.depth -1;
				}


		animation.Stop ();
		animation.Play ("Hero_" + charNum + "_Skill");


	}


	/// <summary>
	/// This initial 3 only holds until useSkill first sets it.
	/// </summary>
	int skillAttackCount = 3;

	public void useSkill_1_End() // 1번영웅 스킬효과 처리후
	{
		
			// With addSkillLevel 0 the count is 2, so the skill clip plays three times in all;
			// then the count resets and the attack clip plays with isReady false, so the hero
			// waits for attackEnd.
			if(skillAttackCount>0)
			{
				attackDelayTime = attackDelayTimeFull / delay;
				skillAttackCount -- ;
				animation.Stop ();
				animation.Play ("Hero_" + charNum + "_Skill");
				
				AudioManager.Instance.Play(Vars.sound.getSnd ("hero_1_skill"), 1f);
			}
			else
			{
				Debug.Log("skillEnd");
				skillAttackCount = Vars.hero_1_addSkillLevel + 2;
				isUseSkill = false;
				animation.Stop ();
                // Zeroed so Update cannot call attack during the follow-up attack clip.
                attackDelayTime = 0;
				animation.Play ("Hero_" + charNum + "_Attack");
				isReady = false;
			}


	}



	// 스킬발동2

	public void useSkill2()
	{
		GameObject effectObj = NGUITools.AddChild (gameObject, skillEffect);
		effectObj.GetComponent<UITexture>().depth = head.depth -1;

		manager.speedUp ();
		AudioManager.Instance.Play(Vars.sound.getSnd ("hero_2_skill"), 1f);
	}


	public void useSkill_2_End() // 2번영웅 스킬효과 처리후
	{
		// Clears the skill flag and re-arms the normal countdown, as the other skill ends do.
		isUseSkill = false;
		isReady = true;
		
		animation.Stop ();
		attackDelayTime = attackDelayTimeFull / delay;
		animation.Play ("Hero_" + charNum + "_Idle");
	}

	public void speedUp()
	{		
		// attackEnd reads this flag to shorten the interval.
		isSpeedUp = true;
		animation ["Hero_" + charNum + "_Attack"].speed = 2.5f;
	}

	/// <summary>
	/// Restores the weapon-based attack clip speed; delay stays as statusChange left it.
	/// </summary>
	public void resetSpeed()
	{
		isSpeedUp = false;

		int weaponItemnum = 0;

		switch (charNum) {
		case 1:
			weaponItemnum = Vars.hero_1_weaponNum;
				break;
		case 2:
			weaponItemnum = Vars.hero_2_weaponNum;
				break;				
		case 3:
			weaponItemnum = Vars.hero_3_weaponNum;
				break;
		case 4:
			weaponItemnum = Vars.hero_4_weaponNum;
				break;				
		case 5:
			weaponItemnum = Vars.hero_5_weaponNum;
				break;
		}


		float speed = ItemData.getSpeed (weaponItemnum);
		animation ["Hero_" + charNum + "_Attack"].speed = 1 + (speed / 200f);

	}

	// 스킬발동3

	public void useSkill3()
	{

		manager.makeEarthQueke ();
		effect.enabled = true;
		
		
		bool isCri = false;
		
		int totalPower = 0;

		float hero_powerUpRune = power + power * (Vars.rune_level_2 * 5 / 100f);
		float tap_power = (manager.tap.addPower * power);
		
		totalPower = (int)(hero_powerUpRune + tap_power);
		
		// Skill level multiplies the damage: level 2 gives ×3, so 170 becomes 510. The crit bonus
		// is added afterwards and is not multiplied.
		totalPower *= Vars.hero_3_addSkillLevel + 1;

		
		int ranPer = Random.Range (1, 101);
		
		int cri_percent = cri;
		
		cri_percent += Vars.rune_level_3;



		
		if (manager.isCriUp) {
						cri_percent += manager.criUpValue;
				}


		if (ranPer <= cri_percent) {
			isCri = true;
			float pow = power * (criPower + Vars.rune_level_4 * 10 / 100f);
			totalPower += (int)pow;
				}





		manager.monsterHit (totalPower, isCri);
		
		AudioManager.Instance.Play(Vars.sound.getSnd ("hero_3_skill"), 1f);

	
	}
	
	
	public void useSkill_3_End() // 3번영웅 스킬효과 처리후
	{
		Debug.Log ("useSkill_3_End");
		
		effect.enabled = false;
		isUseSkill = false;
		isReady = true;
		
		animation.Stop ();
		attackDelayTime = attackDelayTimeFull / delay;
		animation.Play ("Hero_" + charNum + "_Idle");
	}

	// 스킬발동4

	public void useSkill4()
	{
		GameObject effectObj = NGUITools.AddChild (gameObject, skillEffect);
		effectObj.GetComponent<UITexture>().depth = head.depth -1;
		// Red tint sets this skill's effect apart from the others, which use the same prefab.
		effectObj.GetComponent<UITexture>().color = Color.red;
		
		manager.criUp ();

		AudioManager.Instance.Play(Vars.sound.getSnd ("hero_4_skill"), 1f);
	}
	
	
	public void useSkill_4_End() // 4번영웅 스킬효과 처리후
	{
		isUseSkill = false;
		isReady = true;
		
		animation.Stop ();
		attackDelayTime = attackDelayTimeFull / delay;
		animation.Play ("Hero_" + charNum + "_Idle");
	}



	// 스킬발동5

	public void useSkill5()
	{
		GameObject effectObj = NGUITools.AddChild (gameObject, skillEffect);
		effectObj.GetComponent<UITexture>().depth = head.depth -1;

		manager.makeThunder ();

		AudioManager.Instance.Play(Vars.sound.getSnd ("hero_5_skill"), 1f);
	}
	
	
	public void useSkill_5_End() // 5번영웅 스킬효과 처리후
	{
		isUseSkill = false;
		isReady = true;
		
		animation.Stop ();
		attackDelayTime = attackDelayTimeFull / delay;
		animation.Play ("Hero_" + charNum + "_Idle");
	}

}
