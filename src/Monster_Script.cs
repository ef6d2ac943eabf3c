/*
 * Drives the single on-screen enemy. makeMonsterAfterTime sets hp for Vars.stage, and 0.3 s later
 * makeMonster picks the texture, scale and any boss multiplier, then raises manager.monsterReady.
 * hit subtracts damage and redraws the bar; on the hit that reaches zero it clears monsterReady
 * and reports quest counts and achievements keyed by monsterNum. The monster texture is a strip of
 * four equal frames. The img* methods pick one frame through uvRect, and imgDie_2 also asks the
 * manager to make an item.
 */
using UnityEngine;

public class Monster_Script : MonoBehaviour
{
	
	public GameObject hitEffect;
	public GameObject demageTxt;
	private GameManager manager;
	
	public UITexture img;
	public UISprite hpBar;
	public UISprite hp_bg;
	
	private int monsterNum;
	/// <summary>
	/// hp is the current health and full is its value at spawn, which is the denominator of the bar
	/// fill; every multiplier below updates both so the bar starts full.
	/// </summary>
	private int hp = 100;
	
	private int full = 100;
	public int getHp(){
		return hp;
	}
	
	void Start()
	{
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
		// A uvRect width of 0.25 shows one quarter of the texture, and the x offset (0, 0.25, 0.5,
		// 0.75) selects the frame.
		img. uvRect = new Rect(0 , 0, 0.25f , 1);
	}
	
	void Update() {}
	
	public void setBoss() {
	}
	
	public void makeMonsterAfterTime() {
		manager.MakeMonsterEffect();
		hp = ItemData.getMonsterHp(Vars.stage); 
		if(Vars.tutorial == 0){
			// While Vars.tutorial is 0, the stage table is ignored and every monster has 1000 hp.
			hp = 1000;
		} 
		full = hp;
		hpBar.fillAmount = (float)hp/(float)full;
		// makeMonster is called by name after 0.3 s, so renaming it breaks the spawn without a
		// compile error.
		Invoke("makeMonster", 0.3f); 
	}
	
	public void makeMonster(){
		string temp = string.Empty;
		
		// Every hundredth stage is a boss with rank stage/100, five times the hp and scale 1.5;
		// for example, stage 300 loads boss_3 with monsterNum 103. Past stage 800, Random.Range(1,
		// 9) excludes 9, so the rank is a random 1 to 8.
		if(Vars.stage%100 == 0){
			int bossRank = Vars.stage/100; 
			if(bossRank > 8 ){
				bossRank = Random.Range(1, 9);
			}
			
			temp = "boss_" + bossRank;
			monsterNum = 100 + bossRank;
			
			hp = hp * 5;
			full = hp;
			img.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		}else{
			img.transform.localScale = new Vector3(1, 1, 1f);
			
			// Both pools widen with the stage: category adds one every 20 stages up to 31, and
			// extension adds one every 50 up to 15. Because the int Random.Range excludes its
			// maximum, stage 120 gives category 6, extension 2 and a monster from 3 to 15.
			int category = Vars.stage/20;
			if(category > 31) category = 31;
			
			int extension = Vars.stage/50;
			if(extension > 15) extension = 15;
			
			int rand = Random.Range(1+extension , 10 + category);
			temp = rand.ToString();
			
			// Stages that are multiples of 10 but not of 100 override the pick with monsters 16 to
			// 40 and three times the hp; monsterNum takes the overridden value.
			if(Vars.stage%10 == 0){
				rand = Random.Range(16 , 41);
				temp = rand.ToString(); 
				hp = hp*3;
				full = hp;
				img.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
			}
		
			monsterNum = rand;
		}
		// The texture is loaded as Monster/monster_ followed by either boss_<rank> or the plain
		// number.
		Texture t = (Texture)Resources.Load("Monster/monster_"+temp, typeof(Texture));
		img.mainTexture = t;
		show(); 
		manager.monsterReady = true;
	}
	
	public void hit(int demage, bool isCri){
		// Hits on a dead monster are ignored, so death effects and quest counts fire only once per
		// kill.
		if(hp <= 0) return;
		
		animation.Play("Monster_Hit");
		hp -= demage;
		
		hpBar.fillAmount = (float)hp/ (float)full;
		if(hp <= 0) {
			//monster die
			manager.monsterReady = false;
			animation.Play("Monster_Die");
			Invoke("dieSound", 0.2f);
			
			// Quest counters and achievements are chosen by monsterNum, and bosses are identified
			// by their 100+rank codes.
			if(monsterNum == 103 || monsterNum == 107){
				//boss monster killed
				Vars.gpgmanager.unlockAchievmnet(5, 0);
				manager.quest.addCount(6);
			}
			
			if(monsterNum == 2){
				manager.quest.addCount(0);
			}
			
			if(monsterNum == 4){
				manager.quest.addCount(1);
			}
			
			if(monsterNum == 8){
				manager.quest.addCount(2);
			}
			
			if(monsterNum == 23){
				manager.quest.addCount(3);
			}
			
			if(monsterNum == 31){
				manager.quest.addCount(4);
			}
			
			if(monsterNum == 32){
				manager.quest.addCount(5);
			}
			
			//무당벌레
			if(monsterNum == 4 || monsterNum == 5 || monsterNum == 6 || monsterNum == 7){
				Vars.gpgmanager.unlockAchievmnet(2, 1);
			}
			
			//벌
			if(monsterNum == 8 || monsterNum == 9 || monsterNum == 10 || monsterNum == 11){
				Vars.gpgmanager.unlockAchievmnet(1, 1);
			}
		}
		
		// The damage label and hit effect are spawned on every hit, including the killing one; a
		// critical hit doubles the label and draws the effect at full size instead of half.
		GameObject d = NGUITools.AddChild(gameObject, demageTxt);
		d.GetComponent<UILabel>().text = demage.ToString();
		
		GameObject o = NGUITools.AddChild(gameObject, hitEffect);
		o.name = "hitEffect";
		o.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		if(isCri) {
			d.transform.localScale = new Vector3(2, 2, 0);
			o.transform.localScale = new Vector3(1, 1, 1);
		}
	}
	
	void dieSound()
	{
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("enemyDie"), 1f);
	}
	
	public void imgHit(){
		img. uvRect = new Rect(0.25f , 0, 0.25f , 1);
	}
	
	public void resetImg(){
		img. uvRect = new Rect(0 , 0, 0.25f , 1);
	}
	
	public void imgDie_1(){
		img. uvRect = new Rect(0.5f , 0, 0.25f , 1);
	}
	public void imgDie_2(){
		img. uvRect = new Rect(0.75f , 0, 0.25f , 1);
		// Showing the last death frame is also the point where the manager is told to make an
		// item.
		manager.makeItem();
	}
	
	public void hide(){
		hpBar.enabled = false;
		hp_bg.enabled = false;
		img.enabled = false;
	}
	
	/// <summary>
	/// show restores visibility and the first frame, which undoes hide and the die frames before
	/// the next monster appears.
	/// </summary>
	public void show(){
		hpBar.enabled = true;
		hp_bg.enabled = true;
		img.enabled = true;
		img.alpha = 1;
		resetImg();
	}

}
