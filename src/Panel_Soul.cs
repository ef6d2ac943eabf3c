/*
 * Runs the soul shop panel, where the soul currency buys runes, armor and items, and where stage
 * progress and hero upgrades can be traded for soul in a reset. Start registers the labels with
 * the manager's font check, fills the texts from ItemData, hides the confirmation panel and polls
 * the stage every second to unlock the return button. Each purchase checks Vars.soul, deducts the
 * price, saves it through PlayerPrefs and plays a button sound. returnHome fills the reward labels
 * and shows the panel. returnOk reads the total back from that label, resets progress, saves it
 * and loads the "intro2" scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_Soul : MonoBehaviour
{
    public GameManager manager;
    public UILabel gemCount;
    public UILabel[] runeCost;
    public UILabel[] runeLevel;
    public UILabel[] runeScript;
    public UISprite[] runeCostImg;
    public UILabel[] buyBtns;
    public UILabel[] buyArmorTxt;
    public UILabel[] buyArmorScript;
    public UILabel[] buyWeaponTxt;
    public UILabel[] buyWeaponScript;
    public UISprite returnBtn;
    public GameObject scroll;
    public GameObject returnPanel;
    public GameObject goldBox;
    public GameObject powBox;
    public GameObject criBox;
    public GameObject criPowBox;
    public UILabel returnTxt;
    public UILabel returnScript;
    public UILabel returnBtnTxt;
    public UILabel returnScriptTxt;
    public UILabel stageSoulCount;
    public UILabel hero1SoulCount;
    public UILabel hero2SoulCount;
    public UILabel hero3SoulCount;
    public UILabel hero4SoulCount;
    public UILabel hero5SoulCount;
    public UILabel total;


    /// <summary>
    /// Filled only by fontCheck and passed whole to manager.fontCheck.
    /// </summary>
    private  List<UILabel> labels = new List<UILabel>();
    /// <summary>
    /// Gathers the panel's text labels into one list and hands it to the manager in a single call;
    /// Start runs this before any text is assigned.
    /// </summary>
    private void fontCheck()
    {
        for (int i = 0; i < runeCost.Length; ++i)
        {
        }

        for (int i = 0; i < runeLevel.Length; ++i)
        {
            labels.Add(runeLevel[i]);
        }

        for (int i = 0; i < runeScript.Length; ++i)
        {
            labels.Add(runeScript[i]);
        }
        for (int i = 0; i < buyBtns.Length; ++i)
        {
            labels.Add(buyBtns[i]);
        }
        for (int i = 0; i < buyArmorTxt.Length; ++i)
        {
            labels.Add(buyArmorTxt[i]);
        }
        for (int i = 0; i < buyArmorScript.Length; ++i)
        {
            labels.Add(buyArmorScript[i]);
        }
        for (int i = 0; i < buyWeaponTxt.Length; ++i)
        {
            labels.Add(buyWeaponTxt[i]);
        }
        for (int i = 0; i < buyWeaponScript.Length; ++i)
        {
            labels.Add(buyWeaponScript[i]);
        }

        labels.Add(returnScriptTxt);
        labels.Add(returnTxt);
        labels.Add(returnScript);
        labels.Add(returnBtnTxt);

        manager.fontCheck(labels);

    }
    void Start()
    {
        fontCheck();

        returnScriptTxt.text = ItemData.getReturnTxt();
        returnTxt.text = ItemData.getReturnScript(1);
        returnScript.text = ItemData.getReturnScript(2);
        returnBtnTxt.text = ItemData.getReturnScript(3);

        // The armor and weapon arrays are indexed 0 to 2 directly, so each needs at least three
        // labels.
        buyArmorTxt[0].text = ItemData.getArmorTxt(0);
        buyArmorTxt[1].text = ItemData.getArmorTxt(1);
        buyArmorTxt[2].text = ItemData.getArmorTxt(2);
        buyArmorScript[0].text = ItemData.getArmorScriptTxt(0);
        buyArmorScript[1].text = ItemData.getArmorScriptTxt(1);
        buyArmorScript[2].text = ItemData.getArmorScriptTxt(2);

        buyWeaponTxt[0].text = ItemData.getWeaponTxt(0);
        buyWeaponTxt[1].text = ItemData.getWeaponTxt(1);
        buyWeaponTxt[2].text = ItemData.getWeaponTxt(2);
        buyWeaponScript[0].text = ItemData.getWeaponScriptTxt(0);
        buyWeaponScript[1].text = ItemData.getWeaponScriptTxt(1);
        buyWeaponScript[2].text = ItemData.getWeaponScriptTxt(2);

        for (int i = 0; i < buyBtns.Length; ++i)
        {
            buyBtns[i].text = ItemData.getBuyTxt();
        }

        // Parks the return panel 2000 units below the view; returnHome moves it to the origin, and
        // closeReturn and init park it here again.
        returnPanel.transform.localPosition = new Vector3(0, -2000, 0);
        setText();


        // Below stage 100 the return button is dimmed and its collider is off so it takes no
        // clicks; stageCheck turns both back on later.
        if (Vars.stage < 100)
        {
            returnBtn.alpha = 0.5f;
            returnBtn.GetComponent<BoxCollider>().enabled = false;
        }

        // Polls once a second after a one-second delay, so the button unlocks while the panel
        // stays open; stageCheck only ever enables it, never disables it.
        InvokeRepeating("stageCheck", 1, 1);
    }

    /// <summary>
    /// Springs the scroll view back to y 0 by setting the SpringPanel target and re-enabling the
    /// component.
    /// </summary>
    public void reposition()
    {
        scroll.GetComponent<SpringPanel>().target.y = 0;
        scroll.GetComponent<SpringPanel>().enabled = true;
    }

    void stageCheck()
    {
        if (Vars.stage >= 100)
        {
            returnBtn.alpha = 1.0f;
            returnBtn.GetComponent<BoxCollider>().enabled = true;
        }
    }
    void init()
    {
        returnPanel.transform.localPosition = new Vector3(0, -2000, 0);
    }
    void setText()
    {
        // The first slot costs (addTapPower + 1) * 20, so level 2 shows 60.
        runeCost[0].text = "" + (Vars.addTapPower + 1) * 20;
        runeLevel[0].text = ItemData.getRuneName(0, Vars.addTapPower);
        runeScript[0].text = ItemData.getRuneScript(0, Vars.addTapPower);

        int repos = (int)runeCost[0].transform.localPosition.x - (runeCost[0].width / 2) - 15;
        // Parses the label just written so the box's cost check uses the same number the player
        // sees.
        goldBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[0].text);

        // The other three slots cost (level + 1) * 10, so level 4 costs 50; they use ItemData rune
        // ids 2, 3 and 4.
        runeCost[1].text = "" + (Vars.rune_level_2 + 1) * 10;
        runeLevel[1].text = ItemData.getRuneName(2, Vars.rune_level_2);
        runeScript[1].text = ItemData.getRuneScript(2, Vars.rune_level_2);
        repos = (int)runeCost[1].transform.localPosition.x - (runeCost[1].width / 2) - 15;
        powBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[1].text);

        runeCost[2].text = "" + (Vars.rune_level_3 + 1) * 10;
        runeLevel[2].text = ItemData.getRuneName(3, Vars.rune_level_3);
        runeScript[2].text = ItemData.getRuneScript(3, Vars.rune_level_3);
        repos = (int)runeCost[2].transform.localPosition.x - (runeCost[2].width / 2) - 15;
        criBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[2].text);
        runeCost[3].text = "" + (Vars.rune_level_4 + 1) * 10;
        runeLevel[3].text = ItemData.getRuneName(4, Vars.rune_level_4);
        runeScript[3].text = ItemData.getRuneScript(4, Vars.rune_level_4);
        repos = (int)runeCost[3].transform.localPosition.x - (runeCost[3].width / 2) - 15;
        criPowBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[3].text);

        // At tap level 10 or above, enableAddTap replaces the first slot with its MAX state.
        if (Vars.addTapPower >= 10)
        {
            enableAddTap();
        }
    }
    /// <summary>
    /// The button's number is the eighth character of its name: "buyBtn_3" gives 3, which reads
    /// runeCost[2].
    /// </summary>
    void buyRune(GameObject obj)
    {
        int num = int.Parse(obj.name.Substring(7, 1));

        // The price is read back from the label, so setText must have run first.
        int cost = int.Parse(runeCost[num - 1].text);

        // With too little soul it returns before anything is charged or saved.
        if (Vars.soul < cost)
        {
            return;
        }
        Vars.soul -= cost;
        PlayerPrefs.SetInt("soul", Vars.soul);

        if (num == 1)
        {
            Vars.rune_level_1++;
            PlayerPrefs.SetInt("rune_level_1", Vars.rune_level_1);
            goldBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[0].text);
        }

        if (num == 2)
        {
            Vars.rune_level_2++;
            PlayerPrefs.SetInt("rune_level_2", Vars.rune_level_2);
            powBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[1].text);
        }
        if (num == 3)
        {
            Vars.rune_level_3++;
            PlayerPrefs.SetInt("rune_level_3", Vars.rune_level_3);
            criBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[2].text);
        }
        if (num == 4)
        {
            Vars.rune_level_4++;
            PlayerPrefs.SetInt("rune_level_4", Vars.rune_level_4);
            criPowBox.GetComponent<BtnEnableCheck_Soul>().cost = int.Parse(runeCost[3].text);
        }
        // Rewrites all rune labels and costs for the new levels.
        setText();

        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);

    }


    /// <summary>
    /// Prices are 50, 200 and 1000 soul for buttons 1 to 3; any other number leaves the price at 0
    /// and itemNum at 0.
    /// </summary>
    void buyArmor(GameObject obj)
    {
        int num = int.Parse(obj.name.Substring(7, 1));

        int soulPrice = 0;

        if (num == 1)
        {
            soulPrice = 50; 
        }

        if (num == 2)
        {
            soulPrice = 200;
        }
        if (num == 3)
        {
            soulPrice = 1000;            
        }

        if (Vars.soul < soulPrice)
        {
            return;
        }
        Vars.soul -= soulPrice;
        PlayerPrefs.SetInt("soul", Vars.soul);

        int itemNum = 0;

        if (num == 1)
        {
            // Random.Range with ints excludes its upper bound, so the tiers roll 1–10, 5–20 and
            // 11–25.
            itemNum = Random.Range(1, 11);
        }

        if (num == 2)
        {
            itemNum = Random.Range(5, 21);
        }
        if (num == 3)
        {
            itemNum = Random.Range(11, 26);
        }

        // Armor rolls only between hero 1 and, if enabled, hero 2.
        int heroCount = 1;

        if (Vars.hero_2_enable == 1)
        {
            heroCount += 1;
        }

        int buyHeroNum = Random.Range(1, heroCount + 1);

        // Packs the hero and the item into one id: hero 2 with item 7 gives 207.
        int itemReward = buyHeroNum * 100 + itemNum;

        manager.getBuyArmor(num, itemReward);

        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
    }

    /// <summary>
    /// Works like buyArmor, but the item tiers do not overlap and up to five heroes can receive the
    /// roll.
    /// </summary>
    public void buyItem(GameObject obj)
    {
        int num = int.Parse(obj.name.Substring(7, 1));

        int soulPrice = 0;

        int itemNum = 0;

        // Tiers roll 1–10, 11–20 and 21–30, since the upper bound is exclusive.
        if (num == 1) 
        { 
            soulPrice = 50;
            itemNum = Random.Range(1, 11); 
        }
        if (num == 2) 
        { 
            soulPrice = 200; 
            itemNum = Random.Range(11,21);
        }
        if (num == 3)
        {
            soulPrice = 1000;
            itemNum = Random.Range(21, 31);
        }

        if (Vars.soul < soulPrice)
        {
            return;
        }
        Vars.soul -= soulPrice;
        PlayerPrefs.SetInt("soul", Vars.soul);

        // Counts the enabled heroes; with heroes 2 and 3 on, heroCount is 3 and the roll is 1 to
        // 3.
        int heroCount = 1;

        if (Vars.hero_2_enable == 1)
        {
            heroCount += 1;
        }
        if (Vars.hero_3_enable == 1)
        {
            heroCount += 1;
        }
        if (Vars.hero_4_enable == 1)
        {
            heroCount += 1;
        }
        if (Vars.hero_5_enable == 1)
        {
            heroCount += 1;
        }

        int buyHeroNum = Random.Range(1, heroCount + 1);

        int itemReward = buyHeroNum * 100 + itemNum;

        manager.getBuyItem(num,itemReward);

        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
    }
    /// <summary>
    /// Buys one tap-power level at the price shown in the first slot.
    /// </summary>
    void addTap()
    {
        // int.Parse cannot read "MAX"; enableAddTap disables this button's UIButtonMessage when it
        // writes that text.
        if (Vars.soul < int.Parse(runeCost[0].text))
        {
            return;
        }
        Vars.soul -= int.Parse(runeCost[0].text);
        PlayerPrefs.SetInt("soul", Vars.soul);

        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);

        manager.tap.addTap();

        // Checks the cap of 10 again after the tap upgrade. At the cap it shows MAX; below it,
        // setText refreshes the price.
        if (Vars.addTapPower >= 10)
        {
            enableAddTap();
        }
        else
        {
            setText();
        }

    }

    /// <summary>
    /// Puts the first slot in its final state, labels it MAX and shows the description of the last
    /// level bought.
    /// </summary>
    void enableAddTap()
    {
        runeCost[0].text = "MAX";
        runeLevel[0].text = ItemData.getTapMax();
        runeScript[0].text = ItemData.getRuneScript(0, Vars.addTapPower - 1);
        int repos = (int)runeCost[0].transform.localPosition.x - (runeCost[0].width / 2) - 15;
        
        // Stops the box's cost checker and cancels its invokes, then dims the button and turns off
        // its message so it can't be pressed again.
        goldBox.GetComponent<BtnEnableCheck_Soul>().enabled=false;
        goldBox.GetComponent<BtnEnableCheck_Soul>().CancelInvoke();
        
        
        goldBox.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
        goldBox.transform.FindChild("buyBtn_1").GetComponent<UIButtonMessage>().enabled = false;
    }
    void Update()
    {
        // Refreshes the soul count every frame, so changes made anywhere appear at once.
        gemCount.text = Vars.soul.ToString();
    }

    /// <summary>
    /// Fills the reset reward breakdown and shows the confirmation panel.
    /// </summary>
    void returnHome()
    {
        stageSoulCount.text = (Vars.stage - 100).ToString();
        hero1SoulCount.text = (Vars.hero_1_addAttLevel + Vars.hero_1_addSkillLevel).ToString();
        hero2SoulCount.text = (Vars.hero_2_addAttLevel + Vars.hero_2_addSkillLevel).ToString();
        hero3SoulCount.text = (Vars.hero_3_addAttLevel + Vars.hero_3_addSkillLevel).ToString();
        hero4SoulCount.text = (Vars.hero_4_addAttLevel + Vars.hero_4_addSkillLevel).ToString();
        hero5SoulCount.text = (Vars.hero_5_addAttLevel + Vars.hero_5_addSkillLevel).ToString();

        // The reward is stage minus 100 plus every hero's attack and skill levels. Stage 130 with
        // levels summing to 12 gives 42.
        int totalCount = Vars.stage - 100;

        totalCount += Vars.hero_1_addAttLevel + Vars.hero_1_addSkillLevel;
        totalCount += Vars.hero_2_addAttLevel + Vars.hero_2_addSkillLevel;
        totalCount += Vars.hero_3_addAttLevel + Vars.hero_3_addSkillLevel;
        totalCount += Vars.hero_4_addAttLevel + Vars.hero_4_addSkillLevel;
        totalCount += Vars.hero_5_addAttLevel + Vars.hero_5_addSkillLevel;



        total.text = "" + totalCount;


        returnPanel.transform.localPosition = new Vector3(0, 0, 0);

        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
    }

    void closeReturn()
    {
        returnPanel.transform.localPosition = new Vector3(0, -2000, 0);

        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
    }
    /// <summary>
    /// Confirms the reset. It must follow returnHome, because the reward is parsed from total.text.
    /// </summary>
    void returnOk()
    {
        Vars.soul += int.Parse(total.text);

        // Gold, stage, hero levels, base attacks and autoSkill are reset. Soul and rune levels
        // carry over.
        Vars.gold = 0;
        Vars.stage = 0;
        
        Vars.hero_1_addAttLevel = 0;
        Vars.hero_1_addSkillLevel = 0;
        
        Vars.hero_2_addAttLevel = 0;
        Vars.hero_2_addSkillLevel = 0;
        Vars.hero_3_addAttLevel = 0;
        Vars.hero_3_addSkillLevel = 0;
        Vars.hero_4_addAttLevel = 0;
        Vars.hero_4_addSkillLevel = 0;
        Vars.hero_5_addAttLevel = 0;
        Vars.hero_5_addSkillLevel = 0;

        PlayerPrefs.SetInt("gold", Vars.gold);
        PlayerPrefs.SetInt("soul", Vars.soul);
        PlayerPrefs.SetInt("stage", Vars.stage);
        PlayerPrefs.SetInt("hero_1_addAttLevel", Vars.hero_1_addAttLevel);
        PlayerPrefs.SetInt("hero_1_addSkillLevel", Vars.hero_1_addSkillLevel);
        PlayerPrefs.SetInt("hero_2_addAttLevel", Vars.hero_2_addAttLevel);
        PlayerPrefs.SetInt("hero_2_addSkillLevel", Vars.hero_2_addSkillLevel);
        PlayerPrefs.SetInt("hero_3_addAttLevel", Vars.hero_3_addAttLevel);
        PlayerPrefs.SetInt("hero_3_addSkillLevel", Vars.hero_3_addSkillLevel);
        PlayerPrefs.SetInt("hero_4_addAttLevel", Vars.hero_4_addAttLevel);
        PlayerPrefs.SetInt("hero_4_addSkillLevel", Vars.hero_4_addSkillLevel);
        PlayerPrefs.SetInt("hero_5_addAttLevel", Vars.hero_5_addAttLevel);
        PlayerPrefs.SetInt("hero_5_addSkillLevel", Vars.hero_5_addSkillLevel);
        // Base attack values after a reset: 100, 90, 110, 90 and 80 for heroes 1 to 5.
        Vars.hero_1_att = 100;
        PlayerPrefs.SetInt("hero_1_att", Vars.hero_1_att);

        Vars.hero_2_att = 90;
        PlayerPrefs.SetInt("hero_2_att", Vars.hero_2_att);

        Vars.hero_3_att = 110;
        PlayerPrefs.SetInt("hero_3_att", Vars.hero_3_att);

        Vars.hero_4_att = 90; 
        PlayerPrefs.SetInt("hero_4_att", Vars.hero_4_att);

        Vars.hero_5_att = 80;
        PlayerPrefs.SetInt("hero_5_att", Vars.hero_5_att);

        Vars.autoSkill = 0;
        PlayerPrefs.SetInt("autoSkill", Vars.autoSkill);

        Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
        Vars.gpgmanager.unlockAchievmnet(6, 1);
        // Stops the music, counts quest 11 and then loads the "intro2" scene.
        Singleton<AudioManager>.Instance.StopMusic();
        manager.quest.addCount(11);
        Application.LoadLevel("intro2");
    }
}
