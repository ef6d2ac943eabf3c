/*
 * Fills an armor row: icon from the full number, bonus labels and level from its last two digits
 * (207 gives 7).
 */
using UnityEngine;

public class ArmorList : MonoBehaviour {
	public int itemNum;
	public UISprite icon;
	public UISprite bg;
	public UILabel att;
	public UILabel speed;
	public UILabel level;
	
	public void setItem(int num){
		int idx = num%100;
		itemNum=idx;
		icon.spriteName="icon_a_"+num;
		att.text = "+"+ItemData.getCri(idx)+"%";
		speed.text = "+"+ItemData.getCriPow(idx)+"%";
		level.text = "Lv."+num%100;
	}

}
