/*
 * Drives a pickup icon for a weapon, armor piece or soul gem. setItemIdx records the item number,
 * picks the sprite and marks the item as collected the first time it is seen; one of the anim
 * methods then plays the flight. remove banks the item into the matching Vars list, saves it, has
 * GameManager play the matching motion, refreshes the weapon or armor panel and destroys the
 * pickup. An item number keeps its group in the hundreds and a 1-based index in the last two
 * digits.
 */
using UnityEngine;

public class GetItem : MonoBehaviour {
	int itemIdx;
	bool armor;
	bool isSoul;

	public void setItemIdx(int cnt, bool isArmor = false){
		itemIdx = cnt;
		armor = isArmor;
		// Example: 305 gives group 3 and index 5, which maps to slot 4 of weaponCollect_3.
		int div = itemIdx / 100;
		int idx = itemIdx % 100;
		// For armor, group 1 uses armorCollect_1 and every other group uses armorCollect_2.
		if (isArmor == true) {
			GetComponent<UISprite>().spriteName = "icon_a_"+cnt;
			if (div == 1) {				
				// The flag is set and saved only while the slot is still 0, so a repeat pickup
				// saves nothing.
				if (Vars.armorCollect_1 [idx - 1] == 0) {
					Vars.armorCollect_1 [idx - 1] = 1;
					GameObject.Find ("GameManager").GetComponent<GameManager> ().saveCollect ("armor1");
				}
			} else {
				if (Vars.armorCollect_2 [idx - 1] == 0) {
					Vars.armorCollect_2 [idx - 1] = 1;
					GameObject.Find ("GameManager").GetComponent<GameManager> ().saveCollect ("armor2");
				}					
			}
		}
		else {
			GetComponent<UISprite>().spriteName = "icon_"+cnt;
			// Weapon groups 1 to 5 each have their own collection array; a group outside that
			// range marks nothing.
			if (div == 1) {
				if (Vars.weaponCollect_1 [idx - 1] == 0) {
					Vars.weaponCollect_1 [idx - 1] = 1;
					GameObject.Find ("GameManager").GetComponent<GameManager> ().saveCollect ("weapon1");
				}
			}
			if (div == 2) {
				if (Vars.weaponCollect_2 [idx - 1] == 0) {
					Vars.weaponCollect_2 [idx - 1] = 1;
					GameObject.Find ("GameManager").GetComponent<GameManager> ().saveCollect ("weapon2");
				}	
			}
			if (div == 3) {
				if (Vars.weaponCollect_3 [idx - 1] == 0) {
					Vars.weaponCollect_3 [idx - 1] = 1;
					GameObject.Find ("GameManager").GetComponent<GameManager> ().saveCollect ("weapon3");
				}
			}
			if (div == 4) {
				if (Vars.weaponCollect_4 [idx - 1] == 0) {
					Vars.weaponCollect_4 [idx - 1] = 1;
					GameObject.Find ("GameManager").GetComponent<GameManager> ().saveCollect ("weapon4");
				}				
			}
			if (div == 5) {
				if (Vars.weaponCollect_5 [idx - 1] == 0) {
					Vars.weaponCollect_5 [idx - 1] = 1;
					GameObject.Find ("GameManager").GetComponent<GameManager> ().saveCollect ("weapon5");
				}
			}
		}
	}
	/// <summary>
	/// A soul pickup skips the inventory in remove and only triggers getSoulMotion.
	/// </summary>
	public void setSoul(){
		isSoul=true;
		GetComponent<UISprite> ().spriteName = "gem";
		GetComponent<UISprite> ().color = Color.red;
		animation.Play ("GetSoulAnim");
	}
	// Use this for initialization
	void Start () {

	}

	public void aniStart(){
		animation.Play ("GetWeaponAnim");
	}
	public void aniStartArmor(){
		animation.Play ("GetArmorAnim");
	}
	
	/// <summary>
	/// aniStart2 and pusionAniStart read the armor flag, so setItemIdx must run before them.
	/// </summary>
	public void aniStart2(){
		if (armor == true) {
			animation.Play ("GetShopToArmor");
		} else {			
			animation.Play ("GetShopToWeapon");			
		}
	}
	public void pusionAniStart(){
		if (armor == true) {
			animation.Play ("GetPusionToArmor");
		} else {			
			animation.Play ("GetPusionToWeapon");			
		}
	}
	/// <summary>
	/// Reads itemIdx, armor and isSoul set earlier; the item reaches the inventory lists only here,
	/// not in setItemIdx.
	/// </summary>
	void remove(){
		
		if(isSoul){
			GameObject.Find ("GameManager").SendMessage("getSoulMotion");
		}
		else if (armor == false) {
			// Weapon groups 1 to 5 go to items_1 to items_5 and are saved under the same key; any
			// other group is not stored, but the motion still plays.
			int div = itemIdx / 100;
			if (div == 1) {
				Vars.items_1.Add (itemIdx);
				GameObject.Find ("GameManager").GetComponent<GameManager> ().saveData ("items_1");
			}
			if (div == 2) {
				Vars.items_2.Add (itemIdx);
				GameObject.Find ("GameManager").GetComponent<GameManager> ().saveData ("items_2");
			}
			if (div == 3) {
				Vars.items_3.Add (itemIdx);
				GameObject.Find ("GameManager").GetComponent<GameManager> ().saveData ("items_3");
			}
			if (div == 4) {
				Vars.items_4.Add (itemIdx);
				GameObject.Find ("GameManager").GetComponent<GameManager> ().saveData ("items_4");
			}	
			if (div == 5) {
				Vars.items_5.Add (itemIdx);
				GameObject.Find ("GameManager").GetComponent<GameManager> ().saveData ("items_5");
			}
			GameObject.Find ("GameManager").SendMessage("getItemMotion");
		} else {				
			// Only armor groups 1 and 2 are stored; any other group adds nothing.
			int div = itemIdx / 100;
			if (div == 1) {
				Vars.armor_1.Add (itemIdx);
				GameObject.Find ("GameManager").GetComponent<GameManager> ().saveData ("armor_1");
			}
			if (div == 2) {
				Vars.armor_2.Add (itemIdx);
				GameObject.Find ("GameManager").GetComponent<GameManager> ().saveData ("armor_2");
			}
			GameObject.Find ("GameManager").SendMessage("getArmorMotion");
		}
		// This also runs for souls; a soul leaves armor false unless it was set earlier, so it
		// refreshes Panel_Item.
		if(armor==true){
			GameObject.Find ("Panel_Item_armor").SendMessage ("init");
		}
		else{
			GameObject.Find ("Panel_Item").SendMessage ("init");
		}
		Destroy (gameObject);
	}
}
