/*
 * Drives a shop panel that spends the static gem balance in Vars on gold, random items, one-time
 * and levelled upgrades, rune levels and hero hires, and starts real-money gem purchases. Start
 * fills every label, works out the current upgrade prices and resets the hire chain from saved
 * flags. Each purchase handler checks Vars.gem, deducts the cost, saves changed values to
 * PlayerPrefs and updates the matching labels and buttons. Gem packs pass through buyGemNum:
 * buyGem records the pack and buyGemComplete later credits it, so buyGem must run first. Update
 * redraws the gem count every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_Shop : MonoBehaviour
{
    public GameManager manager;
    public GameObject ListPanel;
    public GameObject scroll;
    
    //ItemTxt
    public UILabel autoSkillTxt;
    public UILabel autoSkillScript;
    public UILabel luckyTxt;
    public UILabel openBoxTxt;
    public UILabel goldboxTxt;

    //goldTxt;
    public UILabel gemCount;
    public UILabel buyGoldCount;
    
    //OhterTxt
    public UILabel luckyLevel;
    public UILabel luckyScript;
    public UILabel autoGetLevel;
    public UILabel autoGetScript;

    //heroHire
    public GameObject hire_2;
    public GameObject hire_3;
    public GameObject hire_4;
    public GameObject hire_5;

    public GameObject autoSkillBtn;
    public GameObject lockyBtn; 
    public GameObject autoGetBtn; 

    /// <summary>
    /// Prices cached from the current levels so the purchase handlers can check and deduct them
    /// without recomputing.
    /// </summary>
    private int luckyCost;
    private int autoGetCost;

    /// <summary>
    /// Every text label is gathered here once so that GameManager.fontCheck can process them
    /// together.
    /// </summary>
    private List<UILabel> labels = new List<UILabel>();

    public UILabel[] gemTxt;
    public UILabel[] buyTxt;
    public UILabel[] hireTxt;
    public UILabel gemPreice_1;
    public UILabel gemPreice_2;
    public UILabel gemPreice_3;
    public UILabel gemPreice_4;
    public UILabel gemPreice_5;

    public UILabel[] skill;

    /// <summary>
    /// Pack digit (1 to 5) saved by buyGem and read by buyGemComplete, which may run after the
    /// billing call returns.
    /// </summary>
    private int buyGemNum;

    //rune
    public UILabel runeCost;
    public UILabel runeLevel;
    public UILabel runeScript;
    public GameObject goldBox;
    public UISprite runeCostImg;

    private void priceTxtCheck()
    {
        // When the store inventory has no products, the five price labels keep the text they
        // already hold.
        if (AndroidInAppPurchaseManager.instance.inventory.products.Count == 0) return;
        else
        {
            gemPreice_1.text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("gem_80").price;
            gemPreice_2.text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("gem_500").price;
            gemPreice_3.text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("gem_1200").price;
            gemPreice_4.text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("gem_3200").price;
            gemPreice_5.text = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("gem_15000").price;
        }
    }

    /// <summary>
    /// Adds the fixed labels and then each entry of the four arrays to the list, then hands the
    /// whole list to the manager.
    /// </summary>
    private void fontCheck()
    {  
        labels.Add(autoSkillTxt);
        labels.Add(autoSkillScript);
        labels.Add(luckyTxt);
        labels.Add(openBoxTxt);
        labels.Add(goldboxTxt);
        labels.Add(buyGoldCount);
        labels.Add(luckyLevel);
        labels.Add(luckyScript);
        labels.Add(autoGetLevel);
        labels.Add(autoGetScript);
        for (int i = 0; i < gemTxt.Length; i ++)labels.Add(gemTxt[i]);
        for (int i = 0; i < buyTxt.Length; i++) labels.Add(buyTxt[i]);
        for (int i = 0; i < hireTxt.Length; i++) labels.Add(hireTxt[i]);
        for (int i = 0; i < skill.Length; i++) labels.Add(skill[i]);
        labels.Add(runeLevel);
        labels.Add(runeScript);
        manager.fontCheck(labels);    
    }
    void Start()
    {
        priceTxtCheck();
        fontCheck();

        autoSkillTxt.text = ItemData.getBoxName(0);
        luckyTxt.text = ItemData.getBoxName(1);
        openBoxTxt.text = ItemData.getBoxName(2);
        goldboxTxt.text = ItemData.getBoxName(3);
        for (int i = 0; i < gemTxt.Length; i ++)
        {
            gemTxt[i].text = ItemData.getBuyGemTxt(i);
        }
        for (int i = 0; i < buyTxt.Length; i++)
        {
            buyTxt[i].text = ItemData.getBuyTxt();
        }

        for (int i = 0; i < hireTxt.Length; i++)
        {
            hireTxt[i].text = ItemData.getHireTxt();
        }

        autoSkillScript.text = ItemData.getAutoSkill();
        // An already owned auto-skill grays its button to alpha 0.5, turns off its click message
        // and removes the BtnEnableCheck component, as autoSkill does at purchase time.
        if (Vars.autoSkill == 1)
        {
            autoSkillBtn.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
            autoSkillBtn.transform.FindChild("buyBtn_1").GetComponent<UIButtonMessage>().enabled = false;
            Destroy(autoSkillBtn.GetComponent<BtnEnableCheck>());
        }

        // Price grows by 5 per level from a base of 10: level 0 costs 10, level 3 costs 25.
        // BtnEnableCheck is handed one less than the price, 24 in that example.
        luckyCost = Vars.lucky * 5 + 10;
        lockyBtn.GetComponent<BtnEnableCheck>().cost = luckyCost - 1;
        lockyBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = luckyCost.ToString();
        luckyLevel.text = "Lv." + Vars.lucky;
        luckyScript.text = ItemData.getLucky(Vars.lucky);

        autoGetCost = Vars.autoGet * 5 + 10;
        autoGetBtn.GetComponent<BtnEnableCheck>().cost = autoGetCost - 1;
        autoGetBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = autoGetCost.ToString();
        autoGetLevel.text = "Lv." + Vars.autoGet;
        autoGetScript.text = ItemData.getAutoOpen(Vars.autoGet);

        // At level 50 or above the level shows MAX, the description uses the previous level's
        // text, and the button is grayed, silenced and stripped of BtnEnableCheck.
        if (Vars.lucky >= 50)
        {
            luckyLevel.text = "Lv.MAX";
            luckyScript.text = ItemData.getLucky(Vars.lucky - 1);
            lockyBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = "MAX";
            lockyBtn.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
            lockyBtn.transform.FindChild("buyBtn_1").GetComponent<UIButtonMessage>().enabled = false;
            Destroy(lockyBtn.GetComponent<BtnEnableCheck>());
        }

        if (Vars.autoGet >= 50)
        {
            autoGetLevel.text = "Lv.MAX";
            autoGetScript.text = ItemData.getAutoOpen(Vars.autoGet - 1);
            autoGetBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = "MAX";
            autoGetBtn.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
            autoGetBtn.transform.FindChild("buyBtn_1").GetComponent<UIButtonMessage>().enabled = false;
            Destroy(autoGetBtn.GetComponent<BtnEnableCheck>());
        }

        setText();

        // Only the next hire slot should be visible. Slots 3 to 5 start hidden, and each owned
        // hero hides its own slot and shows the next. Because the checks run in order 2 to 5,
        // owning heroes 2 and 3 ends with hire_4 alone showing.
        hire_3.SetActive(false);
        hire_4.SetActive(false);
        hire_5.SetActive(false);

        if (Vars.hero_2_enable == 1)
        {
            Destroy(GameObject.Find("0_Char2_Hire"));
            manager.addHero(2);
            hire_2.SetActive(false);
            hire_3.SetActive(true);
        }
        if (Vars.hero_3_enable == 1)
        {
            Destroy(GameObject.Find("0_Char3_Hire"));
            manager.addHero(3);
            hire_3.SetActive(false);
            hire_4.SetActive(true);
        }
        if (Vars.hero_4_enable == 1)
        {
            Destroy(GameObject.Find("0_Char4_Hire"));
            manager.addHero(4);
            hire_4.SetActive(false);
            hire_5.SetActive(true);
        }
        if (Vars.hero_5_enable == 1)
        {
            Destroy(GameObject.Find("0_Char5_Hire"));
            manager.addHero(5);

            hire_5.SetActive(false);
        }
        // The grid is re-laid out because the hire slots that are shown have just changed.
        ListPanel.GetComponent<UIGrid>().repositionNow = true;
    }

    public void reposition()
    {
        // Sets the spring target's y to 0 and enables the SpringPanel so the scroll view animates
        // to that position.
        scroll.GetComponent<SpringPanel>().target.y = 0;
        scroll.GetComponent<SpringPanel>().enabled = true;
    }

    private void init()
    {
        // Gold for one gem purchase is 200 times the current stage's gold value: a stage value of
        // 35 gives 7000.
        buyGoldCount.text = (ItemData.getStageGold(Vars.stage) * 200).ToString();
    }
    void Update()
    {
        // Redrawn each frame so that gem changes made anywhere, including in other classes, appear
        // here.
        gemCount.text = Vars.gem.ToString();
    }

    public void heroHire(GameObject obj)
    {
        // The hero number is the single character at index 6 of the button's name. int.Parse
        // throws if it is not a digit, and Substring throws if the name is shorter than seven
        // characters.
        int num = int.Parse(obj.name.Substring(6, 1));
        obj.SetActive(false);
        // Hiring one hero reveals the next slot in the chain. Slot 5 opens nothing, and hiring
        // number 3 also unlocks an achievement.
        if (num == 2) hire_3.SetActive(true);
        if (num == 3)
        {
            hire_4.SetActive(true);
            Vars.gpgmanager.unlockAchievmnet(4, 0);
        }
        if (num == 4) hire_5.SetActive(true);
        
        ListPanel.GetComponent<UIGrid>().repositionNow = true;
        manager.addHero(num);
        
        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
        
    }

    public void buyGem(GameObject obj)
    {
        // The pack number is the character at index 7 of the button name. Digits 1 to 5 map to
        // product ids for 80, 500, 1200, 3200 and 15000 gems.
        int num = int.Parse(obj.name.Substring(7, 1));
        buyGemNum = num;
        
        // In test mode the gems are credited at once. Otherwise only the billing purchase is
        // started here, and the credit is left to buyGemComplete.
        if (Vars.test)
        {
            buyGemComplete();
        }
        else
        {
            if (num == 1)
            {
                Billing.Instance.Purchase("gem_80");
            }
            if (num == 2)
            {
                Billing.Instance.Purchase("gem_500");
            }
            if (num == 3)
            {
                Billing.Instance.Purchase("gem_1200");
            }
            if (num == 4)
            {
                Billing.Instance.Purchase("gem_3200");
            }
            if (num == 5)
            {
                Billing.Instance.Purchase("gem_15000");
            }
        }
        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
        
    }

    public void buyGemComplete()
    {
        // Credits the pack recorded in buyGemNum, saves the new total and refreshes the label
        // before notifying the manager.
        if (buyGemNum == 1) Vars.gem += 80;
        if (buyGemNum == 2) Vars.gem += 500;
        if (buyGemNum == 3) Vars.gem += 1200;
        if (buyGemNum == 4) Vars.gem += 3200;
        if (buyGemNum == 5) Vars.gem += 15000;

        PlayerPrefs.SetInt("gem", Vars.gem);

        gemCount.text = Vars.gem.ToString();
        
        manager.buyComplete();
    }

    public void buyGold()
    {
        // One gold purchase costs 50 gems. The gold gained is parsed from buyGoldCount's text, so
        // that label must hold a plain integer.
        if (Vars.gem < 50) return;

        Vars.gem -= 50;
        Vars.gold += int.Parse(buyGoldCount.text);

        PlayerPrefs.SetInt("gem", Vars.gem);
        PlayerPrefs.SetInt("gold", Vars.gold);
        
        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
    }

    public void buyItem(GameObject obj)
    {
        // The digit at index 7 of the name picks the tier. Tier 1 costs 50 gems with ran 1 to 10,
        // tier 2 costs 200 with ran 11 to 20, and tier 3 costs 500 with ran 21 to 30, since
        // Random.Range on ints excludes its upper bound.
        int num = int.Parse(obj.name.Substring(7,1));
        int cost = 0;
        int ran = 0;
        if(num == 1)
        {
            cost = 50;
            ran = Random.Range(1, 11);
        }
        if (num == 2)
        {
            cost = 200;
            ran = Random.Range(11, 21);
        }
        if (num == 3)
        {
            cost = 500;
            ran = Random.Range(21, 31);
        }

        if (Vars.gem < cost) return;

        Vars.gem -= cost;
        PlayerPrefs.SetInt("gem", Vars.gem);
        // heroCnt counts hero 1 plus each unlocked hero, so it is 1 to 5. The chosen hero falls in
        // 1..heroCnt.
        int heroCnt = 1;
        if (Vars.hero_2_enable == 1) { heroCnt += 1; }
        if (Vars.hero_3_enable == 1) { heroCnt += 1; }
        if (Vars.hero_4_enable == 1) { heroCnt += 1; }
        if (Vars.hero_5_enable == 1) { heroCnt += 1; }

        int hero = Random.Range(1, heroCnt + 1);

        // The item code packs the hero and the roll together: hero 2 with ran 15 gives 215.
        int item = hero * 100 + ran;

        manager.getBuyItem(num, item);

        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
    }
    /// <summary>
    /// One-time purchase for 50 gems. The button is locked before the gems are deducted and the
    /// owned flag is saved as 1.
    /// </summary>
    private void autoSkill(GameObject obj)
    {
        int cost = 50;
        if (Vars.gem < cost)
        {
            return;
        }
        autoSkillBtn.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
        autoSkillBtn.transform.FindChild("buyBtn_1").GetComponent<UIButtonMessage>().enabled = false;
        Destroy(autoSkillBtn.GetComponent<BtnEnableCheck>());

        Vars.gem -= cost;

        PlayerPrefs.SetInt("gem", Vars.gem);

        Vars.autoSkill = 1;
        PlayerPrefs.SetInt("autoSkill", Vars.autoSkill);

        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
        
    }
    /// <summary>
    /// Each level costs the price cached in luckyCost. After the level rises, the next price is
    /// recomputed: going from level 4 to 5 makes the next step cost 35.
    /// </summary>
    private void luckyUp()
    {
        if (Vars.gem < luckyCost)
        {
            return;
        }

        Vars.gem -= luckyCost;
        PlayerPrefs.SetInt("gem", Vars.gem);

        Vars.lucky += 1;
        PlayerPrefs.SetInt("lucky", Vars.lucky);

        luckyLevel.text = "Lv." + Vars.lucky;
        luckyScript.text = ItemData.getLucky(Vars.lucky);

        luckyCost = Vars.lucky * 5 + 10;
        lockyBtn.GetComponent<BtnEnableCheck>().cost = luckyCost - 1;
        lockyBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = luckyCost.ToString();

        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
        // Reaching level 50 replaces the level and price with MAX and locks the button in the same
        // way Start does.
        if (Vars.lucky >= 50)
        {
            luckyLevel.text = "Lv.MAX";
            lockyBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = "MAX";
            lockyBtn.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
            lockyBtn.transform.FindChild("buyBtn_1").GetComponent<UIButtonMessage>().enabled = false;
            Destroy(lockyBtn.GetComponent<BtnEnableCheck>());
        }
    }

    /// <summary>
    /// Uses the same pricing as luckyUp, 10 plus 5 per level, and locks at level 50.
    /// </summary>
    private void autoGetUp()
    {
        if (Vars.gem < autoGetCost)
        {
            return;
        }

        Vars.gem -= autoGetCost;
        PlayerPrefs.SetInt("gem", Vars.gem);

        Vars.autoGet += 1;
        PlayerPrefs.SetInt("autoGet", Vars.autoGet);

        autoGetLevel.text = "Lv." + Vars.autoGet;
        autoGetScript.text = ItemData.getAutoOpen(Vars.autoGet);

        autoGetCost = Vars.autoGet * 5 + 10;
        autoGetBtn.GetComponent<BtnEnableCheck>().cost = autoGetCost - 1;
        autoGetBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = autoGetCost.ToString();
        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
        if (Vars.autoGet >= 50)
        {
            autoGetLevel.text = "Lv.MAX";
            autoGetBtn.transform.FindChild("buyBtn_1").FindChild("Cost").GetComponent<UILabel>().text = "MAX";
            autoGetBtn.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
            autoGetBtn.transform.FindChild("buyBtn_1").GetComponent<UIButtonMessage>().enabled = false;
            Destroy(autoGetBtn.GetComponent<BtnEnableCheck>());
        }
    }

    void buyRune(GameObject obj)
    {
        // The digit at index 7 of the name picks the rune. The price charged is whatever runeCost
        // currently displays.
        int cost = int.Parse(obj.name.Substring(7, 1));
        int t_cost = int.Parse(runeCost.text);
        if (Vars.gem < t_cost) return;

        Vars.gem -= t_cost;

        PlayerPrefs.SetInt("gem", Vars.gem);

        // Only rune 1 raises a level. setText then rewrites the cost label and the threshold for
        // the next level.
        if (cost == 1)
        {
            Vars.rune_level_1 += 1;
            PlayerPrefs.SetInt("rune_level_1", Vars.rune_level_1);
            goldBox.GetComponent<BtnEnableCheck>().cost = int.Parse(runeCost.text) - 1;
        }
        setText();
        AudioManager.Instance.Play(Vars.sound.getSnd("btn"), 1f);
    }
    void setText()
    {
        // At exactly level 50 the cost reads MAX, and the button's collider and BtnEnableCheck are
        // both disabled so it can no longer be pressed.
        if (Vars.rune_level_1 == 50)
        {
            runeCost.text = "MAX";
            runeLevel.text = ItemData.getRuneName(1, Vars.rune_level_1);
            runeScript.text = ItemData.getRuneScript(1, Vars.rune_level_1);

            runeScript.text = ItemData.getRuneScript(1, Vars.rune_level_1);

            goldBox.GetComponent<BtnEnableCheck>().enabled = false;
            goldBox.transform.FindChild("buyBtn_1").GetComponent<BoxCollider>().enabled = false;
            goldBox.transform.FindChild("buyBtn_1").GetComponent<UISprite>().alpha = 0.5f;
        }
        else
        {
            // The next rune level costs 10 times the next level number: level 0 costs 10 and level
            // 49 costs 500. BtnEnableCheck gets one less than that price.
            runeCost.text = "" + (Vars.rune_level_1 + 1) * 10;
            runeLevel.text = ItemData.getRuneName(1, Vars.rune_level_1);
            runeScript.text = ItemData.getRuneScript(1, Vars.rune_level_1);

            goldBox.GetComponent<BtnEnableCheck>().cost = int.Parse(runeCost.text) - 1;
        }
    }
}
