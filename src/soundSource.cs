/*
 * Holds the game's audio clips, assigned in the inspector, and registers itself in Vars.sound when
 * it wakes, staying alive across scene loads so other scripts can fetch clips by name through
 * getSnd.
 */
using UnityEngine;


public class soundSource : MonoBehaviour
{
	public AudioClip bgm_main;
	public AudioClip intro;
	public AudioClip btn;
	public AudioClip getItem_gold;
	public AudioClip getItem_item;
	public AudioClip itemSell;
	public AudioClip itemEquip;
	public AudioClip hero_1_attack;
	public AudioClip hero_2_attack;
	public AudioClip hero_3_attack;
	public AudioClip hero_4_attack;
	public AudioClip hero_5_attack;
	public AudioClip enemyHit;
	public AudioClip enemyDie;
	public AudioClip hero_1_skill;
	public AudioClip hero_2_skill;
	public AudioClip hero_3_skill;
	public AudioClip hero_4_skill;
	public AudioClip hero_5_skill;
	public AudioClip hero_5_skill_2;
	public AudioClip levelUp;
	public AudioClip thief;

	void Awake(){
		
						// Vars.sound points to whichever instance woke last; DontDestroyOnLoad
						// keeps that object and its clips alive across scene changes.
						Vars.sound = GetComponent<soundSource> ();
						DontDestroyOnLoad (gameObject);
				}

	// Use this for initialization
	void Start ()
	{
				
	}
	
	// Update is called once per frame
	void Update ()
	{
				
	}
	
	/// <summary>
	/// Each name is compared in turn by exact, case-sensitive match against the field names. A name
	/// that matches nothing, such as "HeroHit", returns hero_1_attack, the starting value.
	/// </summary>
	public AudioClip getSnd (string name)
	{
		AudioClip snd = hero_1_attack;

				if (name == "levelUp") {
						snd = levelUp;
				}
				
				if (name == "thief") {
						snd = thief;
				}
				
				if (name == "intro") {
						snd = intro;
				}

				if (name == "bgm_main") {
			snd = bgm_main;
				}

		if (name == "btn") {
						snd = btn;
				}
				
				if (name == "getItem_gold") {
						snd = getItem_gold;
				}
				if (name == "getItem_item") {
						snd = getItem_item;
				}
				if (name == "itemSell") {
						snd = itemSell;
				}
				if (name == "itemEquip") {
						snd = itemEquip;
				}
				if (name == "hero_1_attack") {
						snd = hero_1_attack;
				}
				if (name == "hero_2_attack") {
						snd = hero_2_attack;
				}
				if (name == "hero_3_attack") {
						snd = hero_3_attack;
				}
				if (name == "hero_4_attack") {
						snd = hero_4_attack;
				}
				if (name == "hero_5_attack") {
						snd = hero_5_attack;
				}
				
				if (name == "enemyHit") {
						snd = enemyHit;
				}
				if (name == "enemyDie") {
						snd = enemyDie;
				}

				if (name == "hero_1_skill") {
						snd = hero_1_skill;
				}
				if (name == "hero_2_skill") {
						snd = hero_2_skill;
				}
				if (name == "hero_3_skill") {
						snd = hero_3_skill;
				}
				if (name == "hero_4_skill") {
						snd = hero_4_skill;
				}
				if (name == "hero_5_skill") {
						snd = hero_5_skill;
				}
				if (name == "hero_5_skill_2") {
						snd = hero_5_skill_2;
				}

		return snd;
	}
}
