/*
 * Builds and drives the weapon inventory screen for up to five heroes: a tab per hero, a
 * horizontally scrolling row of owned weapons, and a detail panel comparing the picked weapon with
 * the one equipped. Each owned weapon is stored in a Vars list as heroType*100 + level, so a
 * level-7 weapon of hero 2 is 207. The panel splits that value with %100 and rebuilds it with
 * weaponType*100. init rebuilds the row from the list, and selectWeapon fills the comparison
 * labels and remembers the pick. The equip, sell, enchant and change handlers act on that
 * remembered pick, and the first three call init again to redraw.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_Item : MonoBehaviour {
    public GameManager manager;
	public Panel_Enchant enchantPanel;
	public UIScrollView scroll;
	public GameObject itemPrefab;
	public GameObject itemList;
	public GameObject equipPanel;
    public GameObject changePanel;
    public GameObject changeBtn;
	public UISprite[] btns;
	public UISprite enchantBtn;
	public UILabel[] btnTxt;
	
	public UISprite currectEquipIcon;
	public UISprite changeEquipIcon;
	
	public UISprite updownImg;
	public UILabel c_Level;
	public UILabel c_addAttack;
	public UILabel s_Level;
	public UILabel s_addAttack;
	public UILabel c_addSpeed;
	public UILabel s_addSpeed;
	public UILabel sellCost;

	/// <summary>
	/// Equipped weapon level of the open hero, read in selectWeapon from Vars.hero_N_weaponNum;
	/// itemEquip adds this value back to the list, so it must still match the last selectWeapon
	/// call.
	/// </summary>
	int currentItemIdx;
	/// <summary>
	/// Level of the picked row entry, compared with stored codes modulo 100 and used by every later
	/// action.
	/// </summary>
	int selectItem;
	/// <summary>
	/// Highlighted row entry; its background goes back to the normal sprite when another entry is
	/// picked or enchant opens.
	/// </summary>
	WeaponList selectedObj;
	/// <summary>
	/// Open hero tab, 1 to 5; indexes btns as weaponType-1 and chooses which items_N list is used.
	/// </summary>
	int weaponType = 1;

	List<UILabel> labels = new List<UILabel>();

	/// <summary>
	/// Collects the tab labels and hands them to the manager's font check; it is called once from
	/// Start, since a second call would add the same labels to the list again.
	/// </summary>
	void fontCheck()
	{
		for(int i=0; i<btnTxt.Length; i++)
		{
			labels.Add(btnTxt[i]);
		}
		manager.fontCheck(labels);
	}
	// Use this for initialization
	void Start () {
        
        fontCheck();

		// Only tab labels 0 to 2 receive text from ItemData.getEquipTxt.
		btnTxt[0].text = ItemData.getEquipTxt(0);
		btnTxt[1].text = ItemData.getEquipTxt(1);
		btnTxt[2].text = ItemData.getEquipTxt(2);
        
        
        // Parks the detail and change panels at y -1000, away from the origin where selectWeapon
        // shows the detail panel; the change button stays off until a weapon is picked.
        equipPanel.transform.localPosition = new Vector3(0, -1000, 0);
        changeBtn.SetActive(false);
        changePanel.transform.localPosition = new Vector3(0, -1000, 0);

	}

	void chageList(GameObject obj)
	{
		// Reads the single character at index 8 of the clicked tab's name as the hero number, so
		// tab names must carry a digit there or int.Parse throws.
		weaponType = int.Parse(obj.name.Substring(8,1));
		init();		
		// Resetting the spring target to x 0 and enabling it makes the row glide back to its
		// start.
		scroll.GetComponent<SpringPanel>().target.x=0;
		scroll.GetComponent<SpringPanel>().enabled=true;
        equipPanel.transform.localPosition = new Vector3(0, -1000, 0);
		
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"),1);
		
	}
	public void init()
	{
        enchantPanel.close();
        // Tabs 2 to 5 lose their sprite and collider while the matching hero's enable flag is 0;
        // tab 1 is never changed here.
        if (Vars.hero_2_enable == 0)
        {
            btns[1].enabled = false;
            btns[1].gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            btns[1].enabled = true;
            btns[1].gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        if (Vars.hero_3_enable == 0)
        {
            btns[2].enabled = false;
            btns[2].gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            btns[2].enabled = true;
            btns[2].gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        if (Vars.hero_4_enable == 0)
        {
            btns[3].enabled = false;
            btns[3].gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            btns[3].enabled = true;
            btns[3].gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        if (Vars.hero_5_enable == 0)
        {
            btns[4].enabled = false;
            btns[4].gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            btns[4].enabled = true;
            btns[4].gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        scroll.enabled = false;

		// Dims every tab, then brightens the open one at index weaponType-1.
		for(int i=0; i<btns.Length ; i++)
		{
			btns[i].alpha = 0.5f;
			btns[i].GetComponent<UIButtonMessage>().enabled = true;
		}
		btns[weaponType-1].alpha = 1f;

		//Destroy
		foreach(Transform obj in itemList.transform)
		{
			// Unity's Destroy takes effect at the end of the frame, so the old entries still sit
			// under itemList while the new ones are added below.
			Destroy(obj.gameObject);
		}

		scroll.GetComponent<SpringPanel>().target.x=0;
		scroll.GetComponent<SpringPanel>().enabled=true;
		
		// arr becomes the same list object as Vars.items_N, so Sort reorders the stored inventory
		// itself and later saves see the sorted order.
		arr = new List<int>();
		if(weaponType==1)arr = Vars.items_1;
		if(weaponType==2)arr = Vars.items_2;
		if(weaponType==3)arr = Vars.items_3;
		if(weaponType==4)arr = Vars.items_4;
		if(weaponType==5)arr = Vars.items_5;
		arr.Sort();
		
		for(int i=0; i<arr.Count; i++)
		{
			// Entries sit 150 units apart on x (i=3 at x 450), send their button messages to this
			// panel, and are named by row position.
			GameObject obj = NGUITools.AddChild(itemList,itemPrefab);
			obj.GetComponent<WeaponList>().setItem(arr[i]);
			obj.GetComponent<UIButtonMessage>().target = gameObject;
			obj.transform.localPosition = new Vector3(150*i,0,0);
            obj.name = "WeaponList_"+i;
		}

		// The row only scrolls with more than four entries; otherwise scroll stays disabled from
		// the top of init.
		if(arr.Count>4)
		{
			scroll.enabled=true;
		}
        equipPanel.transform.localPosition = new Vector3(0, -1000, 0);

		manager.selectHero(weaponType);

        changeBtn.SetActive(false);
        changePanel.transform.localPosition = new Vector3(0, -1000, 0);
	}
	List<int> arr = new List<int>();
	
	/// <summary>
	/// The change button appears only when hero 2 is unlocked, whatever tab is open.
	/// </summary>
	public void selectWeapon(GameObject obj)
	{
        if (Vars.hero_2_enable > 0)
        {
            changeBtn.SetActive(true);
        }
	    
	 	enchantPanel.close();    
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"),1);      
		obj.GetComponent<WeaponList>().bg.spriteName = "menuBtn_on";
		selectItem = (obj.GetComponent<WeaponList>().itemNum);
		if(selectedObj != null)selectedObj.bg.spriteName = "menuBtn";
		selectedObj = obj.GetComponent<WeaponList>();

		Debug.Log("selectItem : "+selectItem);

		// Counts entries with the same level as the pick, the pick included, so enchanting needs a
		// second copy: with [105, 105, 107], picking 5 gives 2 and enables the button, picking 7
		// gives 1 and disables it.
		int count=0;
		for(int i=0; i<arr.Count ; i++)
		{
			if(selectItem == arr[i]%100)
			{
				count++;
			}
		}

		if(count > 1)
		{
			enchantBtn.GetComponent<UISprite>().alpha=1f;
			enchantBtn.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			enchantBtn.GetComponent<UISprite>().alpha=0.5f;
			enchantBtn.GetComponent<BoxCollider>().enabled = false;
		}
		// Levels 36 and up leave the enchant button disabled, overriding the count check.
		if(selectItem>=36)
		{
			enchantBtn.GetComponent<UISprite>().alpha=0.5f;
			enchantBtn.GetComponent<BoxCollider>().enabled = false;
		}

		if(weaponType==1)currentItemIdx = Vars.hero_1_weaponNum;
		if(weaponType==2)currentItemIdx = Vars.hero_2_weaponNum;
		if(weaponType==3)currentItemIdx = Vars.hero_3_weaponNum;
		if(weaponType==4)currentItemIdx = Vars.hero_4_weaponNum;
		if(weaponType==5)currentItemIdx = Vars.hero_5_weaponNum;
		Debug.Log("currentItemIdx : "+(currentItemIdx + weaponType*100));
		
		// Equal levels hide the arrow; a higher pick shows stat_up with green values, a lower one
		// stat_down with red.
		if(selectItem == currentItemIdx)
		{
			updownImg.enabled = false;
		}
		else
		{
			s_addAttack.color = Color.white;
			s_addSpeed.color = Color.white;
			updownImg.enabled = true;
			if(selectItem > currentItemIdx)
			{
				updownImg.spriteName = "stat_up";
				s_addAttack.color = Color.green;
				s_addSpeed.color = Color.green;
			}
			else
			{
				updownImg.spriteName = "stat_down";
				s_addAttack.color = Color.red;
				s_addSpeed.color = Color.red;
			}			
		}

		// Icon names rebuild the stored code, e.g. hero 2 and level 7 give icon_207.
		currectEquipIcon.spriteName = "icon_"+(weaponType*100 + currentItemIdx);
		changeEquipIcon.spriteName = "icon_"+(weaponType*100 + selectItem);
		
		c_Level.text = "Lv."+currentItemIdx;
		s_Level.text = "Lv."+selectItem;
		c_addAttack.text = "+"+ItemData.getAttack(currentItemIdx)+"%";
		s_addAttack.text = "+"+ItemData.getAttack(selectItem)+"%";
		c_addSpeed.text = "+"+ItemData.getSpeed(currentItemIdx)+"%";
		s_addSpeed.text = "+"+ItemData.getSpeed(selectItem)+"%";
		// The sell price lives only in this label's text and sellItem parses it back, so
		// selectWeapon must run before selling.
		sellCost.text = ItemData.getSellCost(selectItem).ToString();
		
		equipPanel.transform.localPosition = new Vector3(0, 0, 0);
	}
	/// <summary>
	/// Swaps the picked weapon with the equipped one: the first entry equal to the picked code is
	/// removed and the equipped level is added back with the same prefix. For example, hero 1
	/// wearing level 3 and picking 5 turns 105 into 103 and equips 5.
	/// </summary>
	void itemEquip()
	{
		selectedObj = null;
		List<int> items = new List<int>();
		if(weaponType==1)items = Vars.items_1;
		if(weaponType==2)items = Vars.items_2;
		if(weaponType==3)items = Vars.items_3;
		if(weaponType==4)items = Vars.items_4;
		if(weaponType==5)items = Vars.items_5;
		
		for(int i=0; i<items.Count ; i++)
		{
			if(items[i] == selectItem + weaponType*100)
			{
				items.RemoveAt(i);
				items.Add(100*weaponType + currentItemIdx);
				break;
			}
		}
		// items is the Vars list itself, so the assignment keeps the same object; saveData then
		// stores it under the key matching that list.
		if(weaponType==1)
		{
            manager.hero_1.changeWeapon(selectItem);
			Vars.items_1 = items;
			manager.saveData("items_1");
            
		}
		if(weaponType==2)
		{
            manager.hero_2.changeWeapon(selectItem);
			Vars.items_2 = items;
			manager.saveData("items_2");
		}
		if(weaponType==3)
		{
            manager.hero_3.changeWeapon(selectItem);
			Vars.items_3 = items;
			manager.saveData("items_3");
		}
		if(weaponType==4)
		{
            manager.hero_4.changeWeapon(selectItem);
			Vars.items_4 = items;
			manager.saveData("items_4");
		}
		if(weaponType==5)
		{
            manager.hero_5.changeWeapon(selectItem);
			Vars.items_5 = items;
			manager.saveData("items_5");
		}
		// Moves the detail panel to x -2000 before init parks it back at y -1000.
		equipPanel.transform.localPosition = new Vector3(-2000, 0, 0);
		init();	

		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("itemSell"),1);
	}
    /// <summary>
    /// Clears the highlight, moves the detail panel aside and opens the enchant panel for the
    /// picked level and hero, passing mode 1 where the armor panel passes 2.
    /// </summary>
    void itemEnchant()
    {
        if (selectedObj != null)
            selectedObj.bg.spriteName = "menuBtn";
        equipPanel.transform.localPosition = new Vector3(-2000, 0, 0);
        enchantPanel.init(1, weaponType, selectItem);
        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1);
    }

	/// <summary>
	/// Adds the price shown in sellCost to gold and writes it to PlayerPrefs at once, then removes
	/// the first entry equal to the picked code from the open hero's list and saves that list
	/// before redrawing.
	/// </summary>
	void sellItem()
	{
		selectedObj = null;
		Vars.gold += int.Parse(sellCost.text);
		PlayerPrefs.SetInt("gold",Vars.gold);

		if(weaponType==1)
		{
			for(int i=0; i<Vars.items_1.Count; i++)
			{
				if(Vars.items_1[i] == 100*weaponType + selectItem)
				{
					Vars.items_1.RemoveAt(i);
					break;
				}
			}
			manager.saveData("items_1");
		}
		if(weaponType==2)
		{
			for(int i=0; i<Vars.items_2.Count; i++)
			{
				if(Vars.items_2[i] == 100*weaponType + selectItem)
				{
					Vars.items_2.RemoveAt(i);
					break;
				}
			}
			manager.saveData("items_2");
		}

		if(weaponType==3)
		{
			for(int i=0; i<Vars.items_3.Count; i++)
			{
				if(Vars.items_3[i] == 100*weaponType + selectItem)
				{
					Vars.items_3.RemoveAt(i);
					break;
				}
			}
			manager.saveData("items_3");
		}
		if(weaponType==4)
		{
			for(int i=0; i<Vars.items_4.Count; i++)
			{
				if(Vars.items_4[i] == 100*weaponType + selectItem)
				{
					Vars.items_4.RemoveAt(i);
					break;
				}
			}
			manager.saveData("items_4");
		}
		if(weaponType==5)
		{
			for(int i=0; i<Vars.items_5.Count; i++)
			{
				if(Vars.items_5[i] == 100*weaponType + selectItem)
				{
					Vars.items_5.RemoveAt(i);
					break;
				}
			}
			manager.saveData("items_5");
		}
		equipPanel.transform.localPosition = new Vector3(-2000, 0, 0);
		init();	
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("itemEquip"),1);
	}

    /// <summary>
    /// Passes the full stored code of the pick, e.g. 305 for hero 3 level 5, to the Panel_Change
    /// component on changePanel.
    /// </summary>
    void changeItem()
    {
        changePanel.GetComponent<Panel_Change>().init(weaponType*100+selectItem);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
