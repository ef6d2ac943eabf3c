/*
 * Fills one weapon list row from a full item number: its last two digits select the stats and
 * level, and the full number names the icon.
 */
using UnityEngine;

public class WeaponList : MonoBehaviour{

	public int itemNum;
	public int itemFullNum;
	public UISprite icon;
	public UISprite bg;
	public UILabel att;
	public UILabel speed;
	public UILabel level;
	
	public void setItem(int num){

		itemFullNum = num;
		// For example, 312 gives n = 12, icon "icon_312" and the label "Lv.12".
		int n = num%100;
		itemNum = n;
		icon.spriteName = "icon_"+num;

		att.text = "+"+ItemData.getAttack(n)+"%";
		speed.text = "+"+ItemData.getSpeed(n)+"%";
		level.text = "Lv."+num%100;
	}
}	
