/*
 * Shows a gift roulette, then grants one random reward. Start hides the weapon and armor overlays
 * and starts the get coroutine, while Update cycles the image through eight reward looks. After
 * two seconds get sets isGet, which stops Update. It then rolls an outcome, plays GiftGetAni and
 * waits 0.9 seconds. It passes the reward to the scene's GameManager through getGem, getSoul,
 * getWeapon or getArmor, then destroys the object.
 */
using UnityEngine;
using System.Collections;

public class GiftItem : MonoBehaviour
{
    /// <summary>
    /// Start looks this up by object name; if no object is named GameManager, Find returns null and
    /// the GetComponent call throws.
    /// </summary>
    GameManager manager;
    public UISprite img;
    public UISprite weapon;
    public UISprite armor;

    bool isGet;
    /// <summary>
    /// Seconds until the next roulette frame: 0.2 before the first flip, then 0.15 for each later
    /// one.
    /// </summary>
    float t = 0.2f;
    /// <summary>
    /// Roulette frame, 1 to 8. get declares its own local num, so the roll there leaves this field
    /// untouched.
    /// </summary>
    int num = 1;

    private void Start()
    {
        manager = GameObject.Find("GameManager").GetComponent<GameManager>();
        this.weapon.enabled = false;
        this.armor.enabled = false;
        StartCoroutine(get());
    }

    IEnumerator get()
    {
        yield return new WaitForSeconds(2);
        // Set before any sprite change, so later Update calls return early and leave the chosen
        // look showing.
        isGet = true;
        this.weapon.enabled = false;
        this.armor.enabled = false;
        img.color = Color.white;
        int num = 0;
        // The int Random.Range excludes its max, so ran is 1 to 999. The ladder splits those
        // values into outcome codes. 951–999 (49 values) gives 5, weapon box 3. 901–950 gives 8,
        // armor box 3. 851–900 gives 4 and 801–850 gives 7, 50 values each. 701–800 gives 3 and
        // 601–700 gives 6, 100 each. 301–600 is a gem and 1–300 a soul, 300 each. Example: ran 720
        // gives code 3, a tier-1 weapon.
        int ran = Random.Range(1, 1000);

        if (ran > 950)
        {
            num = 5;
        }
        else if (ran > 900)
        {
            num = 8;
        }
        else if (ran > 850)
        {
            num = 4;
        }
        else if (ran > 800)
        {
            num = 7;
        }
        else if (ran > 700)
        {
            num = 3;
        }
        else if (ran > 600)
        {
            num = 6;
        }
        else if (ran > 300)
        {
            num = 1;
        }
        else
        {
            num = 2;
        }

        // Every branch below waits 0.9 seconds, so the animation plays before the reward is
        // granted and the object destroyed.
        img.animation.Play("GiftGetAni");
        if (num == 1)
        {
            img.spriteName = "gem";
            yield return new WaitForSeconds(0.9f);
            getGem();
        } 
        else if (num == 2)
        {
            img.color = Color.red;
            img.spriteName = "gem";
            yield return new WaitForSeconds(0.9f);
            getSoul();
        }
        else if(num == 3)
        {
            this.weapon.enabled = true;
            img.spriteName = "itemBox_1";
            yield return new WaitForSeconds(0.9f);
            getWeapon(1);
        }
        else if (num == 4)
        {
            this.weapon.enabled = true;
            img.spriteName = "itemBox_2";
            yield return new WaitForSeconds(0.9f);
            getWeapon(2);
        }
        else if (num == 5)
        {
            this.weapon.enabled = true;
            img.spriteName = "itemBox_3";
            yield return new WaitForSeconds(0.9f);
            getWeapon(3);
        }
        else if (num == 6)
        {
            this.armor.enabled = true;
            img.spriteName = "itemBox_1";
            yield return new WaitForSeconds(0.9f);
            getArmor(1);
        }
        else if (num == 7)
        {
            this.armor.enabled = true;
            img.spriteName = "itemBox_2";
            yield return new WaitForSeconds(0.9f);
            getArmor(2);
        }
        else if (num == 8)
        {
            this.armor.enabled = true;
            img.spriteName = "itemBox_3";
            yield return new WaitForSeconds(0.9f);
            getArmor(3);
        }

        GameObject.Destroy(this.gameObject);
    }

    void getGem()
    {
        manager.giftGem();   
    }

    void getSoul()
    {
        manager.giftSoul();
    }

    /// <summary>
    /// Sends a code of hero × 100 + level. ran is 0 to 999. 981–999 gives level 10 and the next 30
    /// values give 9. Levels 8, 7 and 6 get 50 values each, 5 gets 70, 4 gets 80, 3 gets 100, 2
    /// gets 250, and 0–300 gives 1. Box tier 2 adds 4 (levels 5–14) and tier 3 adds 8 (9–18).
    /// </summary>
    void getWeapon(int num)
    {
        int num2 = 0;
        int ran = Random.Range(0, 1000);

        if (ran > 980)
        {
            num2 = 10;
        }
        else if (ran > 950)
        {
            num2 = 9;
        }
        else if (ran > 900)
        {
            num2 = 8;
        }
        else if (ran > 850)
        {
            num2 = 7;
        }
        else if (ran > 800)
        {
            num2 = 6;
        }
        else if (ran > 730)
        {
            num2 = 5;
        }
        else if (ran > 650)
        {
            num2 = 4;
        }
        else if (ran > 550)
        {
            num2 = 3;
        }
        else if (ran > 300)
        {
            num2 = 2;
        }
        else
        {
            num2 = 1;
        }

        if (num == 2)
        {
            num2 += 4;
        }
        else if (num == 3)
        {
            num2 += 8;
        }

        int count = 1;

        if (Vars.hero_2_enable == 1)
        {
            count++;
        }
        if (Vars.hero_3_enable == 1)
        {
            count++;
        }
        if (Vars.hero_4_enable == 1)
        {
            count++;
        }
        if (Vars.hero_5_enable == 1)
        {
            count++;
        }

        // count is 1 plus each of heroes 2 to 5 whose flag is 1, and Random.Range(1, count + 1)
        // yields 1 to count. Level 7 with count 3 gives 107, 207 or 307.
        int num3 = Random.Range(1, count + 1);
        int num4 = num3 * 100 + num2;
        manager.giftWeapon(num4);
    }

    /// <summary>
    /// Uses the same level table as getWeapon, but tier 2 adds 3 (4–13) and tier 3 adds 6 (7–16).
    /// Only hero 2's flag widens the hero pick, so the code is 1xx or 2xx.
    /// </summary>
    void getArmor(int num)
    {   
        int num2 = 0;
        int ran = Random.Range(0, 1000);

        if (ran > 980)
        {
            num2 = 10;
        }
        else if (ran > 950)
        {
            num2 = 9;
        }
        else if (ran > 900)
        {
            num2 = 8;
        }
        else if (ran > 850)
        {
            num2 = 7;
        }
        else if (ran > 800)
        {
            num2 = 6;
        }
        else if (ran > 730)
        {
            num2 = 5;
        }
        else if (ran > 650)
        {
            num2 = 4;
        }
        else if (ran > 550)
        {
            num2 = 3;
        }
        else if (ran > 300)
        {
            num2 = 2;
        }
        else
        {
            num2 = 1;
        }

        if (num == 2)
        {
            num2 += 3;
        }
        else if (num == 3)
        {
            num2 += 6;
        }

        int count = 1;

        if (Vars.hero_2_enable == 1)
        {
            count++;
        }

        int num3 = Random.Range(1, count + 1);
        int num4 = num3 * 100 + num2;
        manager.giftArmor(num4);
    }

    /// <summary>
    /// While isGet is false, advances num each time t runs out, wrapping 9 back to 1, and redraws
    /// that frame.
    /// </summary>
    private void Update()
    {
        if (isGet)
            return;

        t -= Time.deltaTime;
        if (t < 0)
        {
            num++;
            if (num == 9)
                num = 1;

            t = 0.15f;
            if (num == 1)
            {
                this.weapon.enabled = false;
                this.armor.enabled = false;
                img.spriteName = "gem";
              
            }
            else if (num == 2)
            {  
                // Frame 2 keeps frame 1's gem sprite and only tints it red; frame 3 restores the
                // white tint.
                img.color = Color.red;
               
            }            
            else if (num == 3)
            {
                img.color = Color.white;
                this.weapon.enabled = true;
                img.spriteName = "itemBox_1";
            }
            else if (num == 4)
            {                
                img.spriteName = "itemBox_2";
            }
            else if (num == 5)
            {                
                img.spriteName = "itemBox_3";
                
            }
            else if(num == 6)
            {
                this.weapon.enabled = false;
                this.armor.enabled = true;
                img.spriteName = "itemBox_1";
            }
            else if (num == 7)
            {
                img.spriteName = "itemBox_2";
            }
            else if (num == 8)
            {
                img.spriteName = "itemBox_3";
            }
        }
    }
}
