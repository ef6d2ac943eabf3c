/*
 * Shows one hero's stat sheet. init(num) replaces the previous hero preview with a fresh instance
 * of that hero's prefab, equips its saved weapon and armor, and fills the labels from Vars and
 * ItemData. Start parks the panel off-screen at y -2000, and init brings it to the origin.
 */
using UnityEngine;

public class Panel_Status : MonoBehaviour
{
    public GameObject hero1;
    public GameObject hero2;
    public GameObject hero3;
    public GameObject hero4;
    public GameObject hero5;
    public WeaponList weapon;
    public ArmorList armor;
    public UILabel heroName;
    public UILabel damage;
    public UILabel att;
    public UILabel speed;
    public UILabel cri;
    public UILabel criPow;
    public UILabel skillLevel;
    /// <summary>
    /// The preview created by the last init call; it is destroyed on the next call so only one hero
    /// is shown.
    /// </summary>
    GameObject heroObj;
    void Start()
    {
        transform.localPosition = new Vector3(0, -2000, 0);
    }

    /// <summary>
    /// num must be 1 to 5. Any other value leaves childObj null, and the name assignment then
    /// throws.
    /// </summary>
    public void init(int num)
    {
        if (heroObj != null)
        {
            Destroy(heroObj);
        }

        transform.localPosition = new Vector3(0, 0, 0);

        GameObject childObj = null;
        Hero_script Scrpt;

        int wNum = 10;
        int aNum = 10;

        if (num == 1)
        {
            childObj = NGUITools.AddChild(gameObject, hero1);
            wNum = Vars.hero_1_weaponNum;
            aNum = Vars.hero_1_armorNum;
            skillLevel.text = Vars.hero_1_addSkillLevel.ToString();
        }
        if (num == 2)
        {
            childObj = NGUITools.AddChild(gameObject, hero2);
            wNum = Vars.hero_2_weaponNum;
            aNum = Vars.hero_2_armorNum;
            skillLevel.text = Vars.hero_2_addSkillLevel.ToString();
        }
        if (num == 3)
        {
            childObj = NGUITools.AddChild(gameObject, hero3);
            wNum = Vars.hero_3_weaponNum;
            aNum = Vars.hero_3_armorNum;
            skillLevel.text = Vars.hero_3_addSkillLevel.ToString();
        }
        if (num == 4)
        {
            childObj = NGUITools.AddChild(gameObject, hero4);
            wNum = Vars.hero_4_weaponNum;
            aNum = Vars.hero_4_armorNum;
            skillLevel.text = Vars.hero_4_addSkillLevel.ToString();
        }
        if (num == 5)
        {
            childObj = NGUITools.AddChild(gameObject, hero5);
            wNum = Vars.hero_5_weaponNum;
            aNum = Vars.hero_5_armorNum;
            skillLevel.text = Vars.hero_5_addSkillLevel.ToString();
        }

        childObj.name = "hero_" + num;

        Scrpt = childObj.GetComponent<Hero_script>();

        // Places the preview at the left of the panel at 1.5 times its size and starts the hero's
        // idle animation by name.
        childObj.transform.localPosition = new Vector3(-170, -240, 0);
        childObj.transform.localScale = new Vector3(1.5f, 1.5f, 0);
        childObj.animation.Play("Hero_" + num + "_Idle");
        Scrpt.setWeapon(wNum);
        Scrpt.setArmor(aNum);

        // Item ids use hero * 100 + item, so hero 3 with weapon 12 gives 312.
        weapon.setItem(num * 100 + wNum);
        armor.setItem(num * 100 + aNum);

        // Armor number 0 hides the armor slot by moving it 1000 units down.
        if (aNum == 0)
        {
            armor.transform.localPosition = new Vector3(0, -1000, 0);
        }
        else
        {
            armor.transform.localPosition = new Vector3(-88, -498, 0);
        }



        heroObj = childObj;
        heroName.text = ItemData.getName(num);

        int attCount=0;

        switch (num)
        {
            case 1:
                attCount = Vars.hero_1_att;
                break;
            case 2:
                attCount = Vars.hero_2_att;
                break;
            case 3:
                attCount = Vars.hero_3_att;
                break;
            case 4:
                attCount = Vars.hero_4_att;
                break;
            case 5:
                attCount = Vars.hero_5_att;
                break;
        }
        att.text =""+ attCount;

        // Damage example: base 100 with a weapon bonus of 20 gives 120, and rune level 3 adds 15%
        // for 138.
        float tempAtt = ItemData.getAttack(wNum);
        tempAtt = attCount + attCount * (tempAtt/100);

        int reAtt =(int)tempAtt;

        float lastAtt = reAtt+reAtt*(Vars.rune_level_2 * 5/100.0f);
        damage.text ="" +(int)lastAtt;

        Debug.Log(reAtt + "   " + lastAtt);


        float baseSpeed = ItemData.getSpeed(wNum);

        // Speed shows as 100 plus the weapon's bonus, in percent.
        speed.text = (int)(100+baseSpeed) + "%";

        int tempCri = ItemData.getCri(aNum);
        // Crit chance is 5 plus the armor's bonus.
        cri.text = "" + (5 + tempCri);

        float tempCriPow = ItemData.getCriPow(aNum);    
        // The int addition runs before the string concatenation, so a bonus of 50 shows "150%".
        criPow.text = (int)tempCriPow + 100 + "%";
    }
}
