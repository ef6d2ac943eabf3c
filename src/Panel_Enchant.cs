/*
 * Fuses two owned items of the same type and level into one item a level higher. init clears both
 * slots, takes the owned-code list from Vars (items_1 to items_5 for weapons, armor_1 or armor_2
 * for armour) and lists the codes whose value modulo 100 equals the chosen level. Each row's
 * UIButtonMessage targets this panel, so a tap calls selectWeapon. Two picks enable the button;
 * enchant then removes two copies of the code, rebuilds the rows, writes the list back to Vars and
 * saves it, marks the next level as collected, and after 0.5 s pusion passes the new code to
 * Panel_GetItem.init2. Item codes are type*100 + level.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_Enchant : MonoBehaviour {
	
	public Panel_Item weaponPanel;
	public Panel_Item_Armor armorPanel;
	public Panel_GetItem getItem;
	public GameManager manager;
	
	public GameObject item_1;
	public GameObject item_2;
	
	public GameObject item_1_bg;
	public GameObject item_2_bg;
	public GameObject plusImg;
	
	/// <summary>
	/// The slots fill in order. Once both are set the button is enabled and further picks are
	/// ignored.
	/// </summary>
	private GameObject selectItem_1; 
	private GameObject selectItem_2;  
	
	public UISprite enchantBtn;
	
	/// <summary>
	/// panelType is 1 for weapons and 2 for armour, item is the type chosen in init, and itemNum is
	/// the level being fused.
	/// </summary>
	private int panelType;
	private int item;
	private int itemNum;
	
	private int newItemIdx;
	
	//info
	public UISprite icon1;
	public UISprite stat1_1;
	public UISprite stat1_2; 
	
	public UISprite icon2;
	public UISprite stat2_1;
	public UISprite stat2_2;
	
	public UILabel level_1;
	public UILabel value1_1; 
	public UILabel value1_2;
	
	public UILabel level_2;
	public UILabel value2_1;
	public UILabel value2_2;
	
	/// <summary>
	/// After init, arr refers to one of the Vars lists rather than a copy, so Sort and Remove
	/// change the stored inventory directly.
	/// </summary>
	private List<int> arr = new List<int>();
	
	void Start () {
		// The panel starts parked 3000 units below the screen; init moves it to the origin and
		// close parks it again.
		transform.localPosition = new Vector3(0, -3000, 0);
	}
	
	void Update () {}
	
	public void init(int panel, int itemType, int num){
		item_1_bg.SetActive(true);
		item_1_bg.transform.localPosition = new Vector3(-230, -505, 0);
		item_2_bg.SetActive(true);
		item_2_bg.transform.localPosition = new Vector3(50, -505, 0);
		plusImg.SetActive(true);
		
		item_1.SetActive(false);
		item_2.SetActive(false);
		selectItem_1 = null;
		selectItem_2 = null;
		enchantBtn.GetComponent<UISprite>().alpha = 0.5f;
		enchantBtn.GetComponent<BoxCollider>().enabled = false;
		panelType = panel; 
		item = itemType;
		itemNum = num;
		gameObject.transform.localPosition = new Vector3(0, 0, 0); 
	
		//init panel
		//weapon
		if(panelType == 1){
			foreach(Transform child in weaponPanel.itemList.transform){
				Destroy(child.gameObject);
			}
			int idx = 0;
			// If item is not between 1 and 5, arr stays this empty list and no rows are built.
			arr = new List<int>();
			
			if(item == 1) arr = Vars.items_1;
			if(item == 2) arr = Vars.items_2;
			if(item == 3) arr = Vars.items_3;
			if(item == 4) arr = Vars.items_4;
			if(item == 5) arr = Vars.items_5;
			
			arr.Sort();
			
			for(int i =0;  i<arr.Count; i++){
				// Code modulo 100 is the level; for example, code 307 is weapon type 3 at level 7.
				if(arr[i]%100 == itemNum) {
					idx++;
					GameObject o = NGUITools.AddChild(weaponPanel.itemList, weaponPanel.itemPrefab);
					o.GetComponent<WeaponList>().setItem(arr[i]);
					o.GetComponent<UIButtonMessage>().target = gameObject;
				}
			}
			
			weaponPanel.scroll.GetComponent<SpringPanel>().target.x = 0;
			weaponPanel.scroll.GetComponent<SpringPanel>().enabled = true;
			// Scrolling is enabled only when more than four rows are listed.
			if(idx > 4){
				weaponPanel.scroll.enabled = true;
			}else{
				weaponPanel.scroll.enabled = false;
			} 
			weaponPanel.itemList.GetComponent<UIGrid>().repositionNow = true;
		}
		
		//armor
		if(panelType == 2){ 
			foreach(Transform child in armorPanel.itemList.transform){
				Destroy(child.gameObject);
			}
			int idx = 0;
			
			arr = new List<int>();
			
			// Armour types 1, 3 and 4 share armor_1 and types 2 and 5 share armor_2; setItem and
			// pusion use the same mapping for the armour code prefix.
			if(item == 1 || item == 3 || item == 4) arr = Vars.armor_1;
			if(item == 2|| item == 5) arr = Vars.armor_2;
			 
			arr.Sort();
			
			for(int i =0; i<arr.Count; i++){
					if(arr[i]%100 == itemNum) {
						idx++;
						GameObject o = NGUITools.AddChild(armorPanel.itemList, armorPanel.itemPrefab);
						o.GetComponent<ArmorList>().setItem(arr[i]);
						o.GetComponent<UIButtonMessage>().target = gameObject;
					}
			}
			
			armorPanel.scroll.GetComponent<SpringPanel>().target.x = 0;
			armorPanel.scroll.GetComponent<SpringPanel>().enabled = true;
			if(idx > 4){
				armorPanel.scroll.enabled = true;
			}else{
				armorPanel.scroll.enabled = false;
			} 
			armorPanel.itemList.GetComponent<UIGrid>().repositionNow = true;
		}
	}
	
	/// <summary>
	/// Rows call this through UIButtonMessage with the row's GameObject, for weapon and armour rows
	/// alike. The picked row's background is switched to the on sprite.
	/// </summary>
	public void selectWeapon(GameObject obj){ 	
		if(selectItem_1 == null){
			selectItem_1 = obj;
			item_1.SetActive(true);
			setItem(1);
		}else if(selectItem_2 == null){
			selectItem_2 = obj;
			item_2.SetActive(true);
			setItem(2);
			enchantBtn.GetComponent<UISprite>().alpha = 1; 
			enchantBtn.GetComponent<BoxCollider>().enabled = true;
		}else{
			return;
		}
		
		if(panelType == 1) obj.GetComponent<WeaponList>().bg.spriteName = "menuBtn_on";
		if(panelType == 2) obj.GetComponent<ArmorList>().bg.spriteName = "menuBtn_on";
		
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);  
	}
	
	public void enchant(){
		// The code is rebuilt as it is stored: weapon type 3 at level 7 gives 307, and armour type
		// 5 at level 7 gives 207.
		int itemIdx = itemNum+ item*100;
		if(panelType == 2) {
			itemIdx = itemNum + 100;
			if(item == 2 || item == 5) itemIdx = itemNum + 200; 
		}
		
		// List.Remove deletes only the first match, so two calls consume the two items being
		// fused; a call that finds nothing returns false and leaves the list unchanged.
		arr.Remove(itemIdx);
		arr.Remove(itemIdx);
		arr.Sort();
		
		if(panelType == 1){
			foreach(Transform child in weaponPanel.itemList.transform){
				Destroy(child.gameObject);
			}
		}else{
			foreach(Transform child in armorPanel.itemList.transform){
				Destroy(child.gameObject);
			}
		}
		
		Debug.Log("itemNum : " + itemNum);
		// The rebuilt rows show only the same-level items that are still owned.
		for(int i =0;  i<arr.Count; i++){ 
			if(arr[i]%100 == itemNum) {
				Debug.Log("arr[i] : " + arr[i]);
				if(panelType == 1){
					GameObject o = NGUITools.AddChild(weaponPanel.itemList, weaponPanel.itemPrefab);
					o.GetComponent<WeaponList>().setItem(arr[i]);
					o.GetComponent<UIButtonMessage>().target = gameObject; 
				}else{
					GameObject o = NGUITools.AddChild(armorPanel.itemList, armorPanel.itemPrefab);
					o.GetComponent<ArmorList>().setItem(arr[i]);
					o.GetComponent<UIButtonMessage>().target = gameObject; 
				}
			}
		} 
		
		if(panelType == 1){
			weaponPanel.scroll.GetComponent<SpringPanel>().target.x = 0;
			weaponPanel.scroll.GetComponent<SpringPanel>().enabled = true;
			weaponPanel.itemList.GetComponent<UIGrid>().repositionNow = true;
		}else{
			armorPanel.scroll.GetComponent<SpringPanel>().target.x = 0;
			armorPanel.scroll.GetComponent<SpringPanel>().enabled = true;
			armorPanel.itemList.GetComponent<UIGrid>().repositionNow = true; 
		}
		
		// The result is one level higher. The collection arrays are indexed by level minus one, so
		// fusing level 7 gives newItemIdx 8 and sets index 7.
		newItemIdx = itemNum + 1;
		
		Debug.Log("newItemIdx : " + newItemIdx);
		
		
		// For each type, the list is stored back under its Vars field and saved. The collection
		// flag and its save are touched only the first time that level is obtained.
		if(panelType == 1){ 
			if(item == 1) {
				Vars.items_1 = arr;
				weaponPanel.manager.saveData("items_1");
				if(Vars.weaponCollect_1[newItemIdx-1] == 0){
					Vars.weaponCollect_1[newItemIdx-1] = 1;
					GameObject.Find("GameManager").GetComponent<GameManager>().saveCollect("weapon1");
				} 
			}
			
			if(item == 2) { 
				Vars.items_2 = arr;
				weaponPanel.manager.saveData("items_2");
				if(Vars.weaponCollect_2[newItemIdx-1] == 0){
					Vars.weaponCollect_2[newItemIdx-1] = 1;
					GameObject.Find("GameManager").GetComponent<GameManager>().saveCollect("weapon2");
				}
			}
			
			if(item == 3) {
				Vars.items_3 = arr;
				weaponPanel.manager.saveData("items_3");
				if(Vars.weaponCollect_3[newItemIdx-1] == 0){
					Vars.weaponCollect_3[newItemIdx-1] = 1;
					GameObject.Find("GameManager").GetComponent<GameManager>().saveCollect("weapon3");
				}
			}
			
			if(item == 4) {
				Vars.items_4 = arr;
				weaponPanel.manager.saveData("items_4");
				if(Vars.weaponCollect_4[newItemIdx-1] == 0){
					Vars.weaponCollect_4[newItemIdx-1] = 1;
					GameObject.Find("GameManager").GetComponent<GameManager>().saveCollect("weapon4");
				}
			}
			
			if(item == 5) {
				Vars.items_5 = arr;
				weaponPanel.manager.saveData("items_5");
				if(Vars.weaponCollect_5[newItemIdx-1] == 0){
					Vars.weaponCollect_5[newItemIdx-1] = 1;
					GameObject.Find("GameManager").GetComponent<GameManager>().saveCollect("weapon5");
				}
			}
		}
		
		if(panelType == 2){
			if(item == 1 || item == 3 || item == 4) {
				Vars.armor_1 = arr;
				armorPanel.manager.saveData("armor_1");
				if(Vars.armorCollect_1[newItemIdx-1]==0){
					Vars.armorCollect_1[newItemIdx-1] = 1;
					GameObject.Find("GameManager").GetComponent<GameManager>().saveCollect("armor1");
				}
			} 
			
			if(item == 2 || item == 5) {
				Vars.armor_2 = arr;
				armorPanel.manager.saveData("armor_2"); 
				if(Vars.armorCollect_2[newItemIdx-1]==0){
					Vars.armorCollect_2[newItemIdx-1] = 1;
					GameObject.Find("GameManager").GetComponent<GameManager>().saveCollect("armor2");
				}
			}
		}
		
		item_1_bg.animation.Play("Enchant_Item1");
		item_2_bg.animation.Play("Enchant_Item2");
		
		// pusion is called by name after 0.5 s so the two slot animations can play first.
		Invoke("pusion", 0.5f);
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("itemSell"), 1f);  
		enchantBtn.GetComponent<UISprite>().alpha = 0.5f;
		// Only init clears the two slots, so selectWeapon ignores picks until init runs again.
		enchantBtn.GetComponent<BoxCollider>().enabled = false;
		
		// Quest counter 9 advances once per fusion.
		manager.quest.addCount(9);
		
	}
	
	void pusion(){
		item_1_bg.SetActive(false);
		item_2_bg.SetActive(false);
		plusImg.SetActive(false);
		
		if(panelType == 2){
			int extension = 1;
			if(item == 2 || item == 5) extension = 2;
			
			// The armour code uses the armor_1/armor_2 prefix; for example, armour type 4 fused at
			// level 7 shows code 108 with the armour flag set, while weapon type 3 shows 308.
			getItem.init2(1, newItemIdx +extension*100, true);  
		}else{
			getItem.init2(1, newItemIdx +item*100, false); 
		} 
	} 
	
	/// <summary>
	/// Fills slot 1 or 2 with the level, icon and two stats looked up by level in ItemData. Weapons
	/// show attack and speed, armour shows critical chance and critical power, and both slots
	/// always show the same level because only same-level rows are listed.
	/// </summary>
	void setItem(int num){
		int extension = 1;
		if(item == 2 || item == 5) extension = 2;
		
		if(num == 1){ 
			level_1.text = "Lv." + itemNum; 
			if(panelType == 1){
				icon1.spriteName = "icon_" + (item*100 + itemNum); 
				stat1_1.spriteName = "Icon_att-hd";
				stat1_2.spriteName = "Icon_as-hd";
				value1_1.text = "+"+ItemData.getAttack(itemNum)+"%";
				value1_2.text = "+"+ItemData.getSpeed(itemNum)+"%";
			}else{
				icon1.spriteName = "icon_a_" + (extension*100 + itemNum);
				stat1_1.spriteName = "Icon_cri-hd";
				stat1_2.spriteName = "Icon_criPow-hd";
				value1_1.text = "+"+ItemData.getCri(itemNum)+"%";
				value1_2.text = "+"+ItemData.getCriPow(itemNum)+"%";
			}
		}else if(num == 2){
			level_2.text = "Lv." + itemNum; 
			if(panelType == 1){
				icon2.spriteName = "icon_" + (item*100 + itemNum);
				stat2_1.spriteName = "Icon_att-hd";
				stat2_2.spriteName = "Icon_as-hd";
				value2_1.text = "+"+ItemData.getAttack(itemNum)+"%";
				value2_2.text = "+"+ItemData.getSpeed(itemNum)+"%";
			}else{
				icon2.spriteName = "icon_a_" + (extension*100 + itemNum);
				stat2_1.spriteName = "Icon_cri-hd";
				stat2_2.spriteName = "Icon_criPow-hd";
				value2_1.text = "+"+ItemData.getCri(itemNum)+"%";
				value2_2.text = "+"+ItemData.getCriPow(itemNum)+"%";
			}
		}
	}
	
	public void cancel(){
		// Cancel reinitialises the underlying weapon or armour panel; this panel's position is not
		// changed here.
		if(panelType == 1) weaponPanel.init(); 
		if(panelType == 2) armorPanel.init();
		
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1f);  
	}
	
	public void close(){
		gameObject.transform.localPosition = new Vector3(0, -3000, 0);
	}
}
