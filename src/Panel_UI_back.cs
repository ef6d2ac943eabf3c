/*
 * Holds the five hero skill portrait slots and routes per-hero calls to them by a 1-based hero
 * number. Start hides slots 2 to 5 whose Vars.hero_N_enable is 0, and heroShow reveals one of them
 * later; slot 1 is never hidden here.
 */
using UnityEngine;

public class Panel_UI_back : MonoBehaviour {
	public HeroSkill face_1;
	public HeroSkill face_2;
	public HeroSkill face_3;
	public HeroSkill face_4;
	public HeroSkill face_5;

	void Start(){
		if (Vars.hero_2_enable == 0) {
			face_2.hide ();
		}
		if (Vars.hero_3_enable == 0) {
			face_3.hide ();
		}
		if (Vars.hero_4_enable == 0) {
			face_4.hide ();
		}
		if (Vars.hero_5_enable == 0) {
			face_5.hide ();
		}
	}

	public void heroShow(int num){
		if (num == 2) {
			face_2.show ();
		}
		if (num == 3) {
			face_3.show ();
		}
		if (num == 4) {
			face_4.show ();
		}
		if (num == 5) {
			face_5.show ();
		}
	}
	/// <summary>
	/// Numbers outside 1 to 5 match no branch and are ignored; setFace behaves the same way.
	/// </summary>
	public void setSkillFill(int charNum){
		if(charNum==1){
			face_1.fill ();
		}
		if(charNum==2){
			face_2.fill ();
		}
		if(charNum==3){
			face_3.fill ();
		}
		if(charNum==4){
			face_4.fill ();
		}
		if(charNum==5){
			face_5.fill ();
		}
	}

	public void setFace(int charNum, int armorNum){
		if(charNum==1){
			face_1.setFace (armorNum);
		}
		if(charNum==2){
			face_2.setFace (armorNum);
		}
		if(charNum==3){
			face_3.setFace (armorNum);
		}
		if(charNum==4){
			face_4.setFace (armorNum);
		}
		if(charNum==5){
			face_5.setFace (armorNum);
		}
	}
}
