/*
 * Holds static game formulas and display text. The numeric helpers turn levels and stage numbers
 * into stats, costs, gold, soul stones and monster HP, some by compounding a float in a loop and
 * truncating. The item generators build the same hero × 100 + level code as GiftItem. Each
 * language-dependent text helper picks Korean, Japanese or English by Vars.fontValue 1, 2 or 3. It
 * returns string.Empty when fontValue or the requested type matches no case.
 */
using UnityEngine;

class ItemData
{
    /// <summary>
    /// The stat helpers multiply the level by a fixed factor: 5 for attack, 3 for speed, 2 for
    /// critical chance, 5 for critical power and 500 for sell cost. Level 4 gives attack 20 and a
    /// sell cost of 2000.
    /// </summary>
    public static int getAttack(int num)
    {
        return num * 5;
    }

    public static int getSpeed(int num)
    {
        return (int)(num * 3);
    }

    public static int getCri(int num)
    {
        return (int)(num * 2f);
    }

    public static int getCriPow(int num)
    {
        return (int)(num * 5f);
    }

    public static int getSellCost(int num)
    {
        return (num * 500);
    }


    /// <summary>
    /// Maps hero numbers 1 to 5 to fixed names that do not change with fontValue; any other number
    /// yields an empty string.
    /// </summary>
    public static string getName(int num)
    {
        string result = string.Empty;

        switch (num)
        {
            case 1:
                result = "Alok";
                break;
            case 2:
                result = "Cameron";
                break;
            case 3:
                result = "Jassin";
                break;
            case 4:
                result = "Drako";
                break;
            case 5:
                result = "Han";
                break;
        }

        return result;
    }

    /// <summary>
    /// Compounds 15 by 1.2 once per level in float, then truncates. Level 0 gives "15"; level 3
    /// gives 15 × 1.728 = 25.92, returned as "25". Zero or negative levels skip the loop.
    /// </summary>
    public static string getAddAttackCost(int level)
    {

        float result = 15;

        for (int i = 0; i < level; i++)
        {
            result *= 1.2f;
        }

        return ((int)result).ToString();

    }

    /// <summary>
    /// Scales startAttack by 1.2 per addLevel and truncates: 10 at addLevel 2 gives 14.4, returned
    /// as 14.
    /// </summary>
    public static int getAddAttack(int startAttack, int addLevel)
    {
        float div = startAttack;

        for (int i = 0; i < addLevel; i++)
        {
            div *= 1.2f;
        }

        return (int)div;
    }


    /// <summary>
    /// Same compounding as getAddAttackCost, with base 30 and factor 1.5: level 2 gives 67.5,
    /// returned as "67".
    /// </summary>
    public static string getSkillUpkCost(int level)
    {

        float result = 30;

        for (int i = 0; i < level; i++)
        {
            result *= 1.5f;
        }

        return ((int)result).ToString();

    }
    /// <summary>
    /// Overload picked by its single parameter. Returns 5 plus half the level with integer
    /// division, so levels 2 and 3 both give "6".
    /// </summary>
    public static string getAddAttack(int level)
    {
        int num = 0;
        num = 5 + (level / 2);
        return num.ToString();
    }

    /// <summary>
    /// Builds skill text for heroes 1 to 5 with the same numbers in every language. Hero 1 hits
    /// level + 3 times, hero 2 lasts level × 2 + 10 seconds and hero 3 deals level × 100 + 100
    /// percent. Hero 4 adds level + 10 percent and hero 5 deals 30 + level percent of monster HP.
    /// At level 2 these give 5, 14, 300, 12 and 32.
    /// </summary>
    public static string getSkillDiscript(int charNum, int level)
    {
        string str = string.Empty;

        // These are separate ifs rather than else-if; fontValue holds one value, so at most one
        // block runs, and none leaves str empty.
        if (Vars.fontValue == 1)
        {
            switch (charNum)
            {
                case 1:
                    str = "빠르게 " + (level + 3) + "회 연속 공격";
                    break;
                case 2:
                    // The integer additions run left to right before the string joins, so the
                    // number is summed first: level 3 prints 16.
                    str = (level * 2) + 10 + "초간 공격속도 증가";
                    break;
                case 3:
                    str = "공격력 " + ((level * 100) + 100) + "%의 강력한 지진공격";
                    break;
                case 4:
                    str = "30초간 치명타 확률이 " + (level + 10) + "% 증가";
                    break;
                case 5:
                    str = "몬스터 체력의 " + (30 + level) + "%만큼의 거대한 얼음공격";
                    break;
            }
        }
        if (Vars.fontValue == 2)
        {
            switch (charNum)
            {
                case 1:
                    str = "早く " + (level + 3) + "回連続攻撃";
                    break;
                case 2:
                    str = (level * 2) + 10 + "秒間攻撃速度増加";
                    break;
                case 3:
                    str = "攻撃力 " + ((level * 100) + 100) + "%の強力な地震攻撃";
                    break;
                case 4:
                    str = "30秒間致命打確率 " + (level + 10) + "% 増加";
                    break;
                case 5:
                    str = "モンスター体力の " + (30 + level) + "%ぐらいの巨大な氷攻撃";
                    break;
            }
        }
        if (Vars.fontValue == 3)
        {
            switch (charNum)
            {
                case 1:
                    str = "Continues attack " + (level + 3) + "time rapidly ";
                    break;
                case 2:
                    str = "Attack speed increased for " + ((level * 2) + 10) + "seconds"; 
                    break;
                case 3:
                    str = "Destructive earthquake attack as much as " + ((level * 100) + 100) + "% of ATK"; 
                    break;
                case 4:
                    str = "Critical damage " + ( level + 10) + "% increased for 30 seconds"; 
                    break;
                case 5:
                    str = "Giant ice attack as much as " + (30 + level) + "% of monsters HP"; 
                    break;
            }
        }

        return str;
    }

    /// <summary>
    /// Returns soul stones for a return: stage − 100, plus one bonus for every full 100 stages past
    /// 100. The bonuses are 100, 105, 110 and so on, each 5 more than the last. Stage 250 gives 150
    /// + 100 = 250. Below stage 100 the division truncates toward zero, the loop is skipped, and
    /// the result is stage − 100, which is negative.
    /// </summary>
    public static int getReturnSoulCount(int stage)
    {
        float result = stage - 100;

        int num1 = (stage - 100) / 100;

        for (int i = 0; i < num1; i++)
        {
            float num2 = (((i/20f)+1)*100);
            result += num2;
        }

        return (int)result;
    }

    /// <summary>
    /// Returns stage gold: 20 + stage, plus 0 + 1 + … with one term per full 20 stages, times 5 on
    /// every tenth stage. A rune bonus of rune_level_1 × 5 percent is then added, truncated. Stage
    /// 45 with rune level 2 gives 65 + 0 + 1 = 66, bonus 6.6 → 6, result 72. Stage 40 gives 61 × 5
    /// = 305. Stage 0 counts as a tenth stage and gives 100.
    /// </summary>
    public static int getStageGold(int stageNum)
    {
        int num = 20 + stageNum;        

        for (int i = 0; i < (stageNum / 20); i++)
        {
            num += i;
        }

        if (stageNum % 10 == 0)
        {
            // The ×5 comes before the rune bonus, so the bonus scales with it.
            num *= 5;            
        }

        float bonus = (float)num * (float)(Vars.rune_level_1 * 5) / 100f;

        return num + (int)bonus;
    }

    /// <summary>
    /// Draws a weapon code of hero × 100 + level. The level cap, count = 6 + Vars.stage / 100, is
    /// clamped to 33. Random.Range excludes it, so levels run 1 to count − 1. Draws of 31 or 32
    /// fold into 30, and a draw of 3 becomes 1. At Vars.stage 250 count is 8, giving levels 1, 2,
    /// 4, 5, 6 or 7.
    /// </summary>
    public static int getStageItem(int stageNum)
    {
        int num = 0;
        int count = 6 + Vars.stage / 100;

        if (count > 33)
            count = 33;

        num = Random.Range(1, count);

        if (num > 30)
        {
            num = 30;
        }
        if (num == 3)
        {
            num = 1;
        }

        // heroCount is hero 1 plus each of heroes 2 to 5 whose flag is 1, and Random.Range(1,
        // heroCount + 1) picks 1 to heroCount.
        int heroCount = 1;

        if (Vars.hero_2_enable == 1)
        {
            heroCount++;
        }
        if (Vars.hero_3_enable == 1)
        {
            heroCount++;
        }
        if (Vars.hero_4_enable == 1)
        {
            heroCount++;
        }
        if (Vars.hero_5_enable == 1)
        {
            heroCount++;
        }

        int heroNum = Random.Range(1, heroCount + 1);

        int result = heroNum * 100 + num;

        return result;
    }

    /// <summary>
    /// Armor version: the cap is clamped to 27, so levels run at most 1 to 26. A draw of 3 again
    /// becomes 1, and only hero 2's flag widens the hero pick to 1 or 2.
    /// </summary>
    public static int getStageItemArmor(int stageNum)
    {
        int num = 0;
        int count = 6 + Vars.stage / 100;

        if (count > 27)
            count = 27;

        num = Random.Range(1, count);

        if (num > 30)
        {
            num = 30;
        }
        if (num == 3)
        {
            num = 1;
        }

        int heroCount = 1;

        if(Vars.hero_2_enable == 1)
        {
            heroCount++;
        }

        int heroNum = Random.Range(1, heroCount + 1);

        int result = heroNum * 100 + num;

        return result;
    }

    /// <summary>
    /// Monster HP is 300, plus 500 per full ten stages, plus 50 per stage within the current ten.
    /// The loop then adds 10 + i for each i below stageNum, which equals 10 × stageNum + stageNum ×
    /// (stageNum − 1) / 2. Stage 12: 300 + 500 + 100 = 900, plus 120 + 66 = 1086. Stage 0 gives
    /// 300.
    /// </summary>
    public static int getMonsterHp(int stageNum)
    {
        int num = stageNum / 10;
        int result = 300 + 500 * num + (stageNum % 10) * 50;

        for (int i = 0; i < stageNum; i++)
        {
            result += 10 + i;
        }
        
        return result;
    }

    public static string getAutoSkill()
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            str = "영웅들이 자동으로 스킬 사용";
        }
        if (Vars.fontValue == 2)
        {
            str = "英雄が自動でスキル使用";
        }
        if (Vars.fontValue == 3)
        {
            str = "Hero’s use skill’s automatically";
        }

        return str;
    }

    /// <summary>
    /// The percentage shown is level × 2, so level 5 reads 10%.
    /// </summary>
    public static string getLucky(int level)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            str = "아이템 획득 확률 " + level * 2 + "% 증가";
        }
        if (Vars.fontValue == 2)
        {
            str = "アイテム獲得確率 " + level * 2 + "% 増加";
        }
        if (Vars.fontValue == 3)
        {
            str = "Item acquisition " + level * 2 + "% increased";
        }

        return str;
    }

    public static string getAutoOpen(int level)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            // The \n puts the percentage on a second line; the percentage is level × 2 as in
            // getLucky.
            str = "상자가 자동으로 오픈되는 시간\n" + level * 2 + "% 단축";
        }
        if (Vars.fontValue == 2)
        {
            str = "箱が自動でオープンになる時間\n" + level * 2 + "% 短縮";
        }
        if (Vars.fontValue == 3)
        {
            str = "Automatic chest opening time\n" + level * 2 + "% shorten";
        }

        return str;
    }

    /// <summary>
    /// Names the four box options by index 0 to 3; other indexes give an empty string.
    /// </summary>
    public static string getBoxName(int num)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (num == 0)
            {
                str = "자동 스킬 사용";
            }
            if (num == 1)
            {
                str = "행운";
            }
            if (num == 2)
            {
                str = "자동 열기";
            }
            if (num == 3)
            {
                str = "금화 주머니";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (num == 0)
            {
                str = "自動スキル使用";
            }
            if (num == 1)
            {
                str = "幸運";
            }
            if (num == 2)
            {
                str = "自動 箱開";
            }
            if (num == 3)
            {
                str = "金貨財布";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (num == 0)
            {
                str = "Use skill automatically";
            }
            if (num == 1)
            {
                str = "Luck";
            }
            if (num == 2)
            {
                str = "Auto open";
            }
            if (num == 3)
            {
                str = "Gold coin pocket";
            }
        }
        

        return str;
    }

    /// <summary>
    /// Purchase labels for gem packs 0 to 4; the quantities are fixed text, not computed.
    /// </summary>
    public static string getBuyGemTxt(int num)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (num == 0)
            {
                str = "수정 80개 충전";
            }
            if (num == 1)
            {
                str = "수정 500개 충전";
            }
            if (num == 2)
            {
                str = "수정 1,200개 충전";
            }
            if (num == 3)
            {
                str = "수정 3,200개 충전";
            }
            if (num == 4)
            {
                str = "수정 15,000개 충전";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (num == 0)
            {
                str = "水晶80個の充電";
            }
            if (num == 1)
            {
                str = "水晶500個の充電";
            }
            if (num == 2)
            {
                str = "水晶1,200個の充電";
            }
            if (num == 3)
            {
                str = "水晶3,200個の充電";
            }
            if (num == 4)
            {
                str = "水晶15,000個の充電";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (num == 0)
            {
                str = "Charge 80 Crystal";
            }
            if (num == 1)
            {
                str = "Charge 500 Crystal";
            }
            if (num == 2)
            {
                str = "Charge 1,200 Crystal";
            }
            if (num == 3)
            {
                str = "Charge 3,200 Crystal";
            }
            if (num == 4)
            {
                str = "Charge 15,000 Crystal";
            }
        }
        
        return str;
    }

    /// <summary>
    /// Takes no argument; only fontValue selects the label, as in getHireTxt and getTapMax below.
    /// </summary>
    public static string getBuyTxt()
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            str = "구입";
        }
        if (Vars.fontValue == 2)
        {
            str = "購入";
        }
        if (Vars.fontValue == 3)
        {
            str = "BUY";
        }

        return str;
    }

    public static string getHireTxt()
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            str = "고용";
        }
        if (Vars.fontValue == 2)
        {
            str = "雇用";
        }
        if (Vars.fontValue == 3)
        {
            str = "EMPLOY";
        }

        return str;
    }

    public static string getTapMax()
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            str = "탭 파워 Lv.MAX";
        }
        if (Vars.fontValue == 2)
        {
            str = "テプ パワー Lv.MAX";
        }
        if (Vars.fontValue == 3)
        {
            str = "Tap power Lv.MAX"; 
        }

        return str;
    }

    /// <summary>
    /// Shows level + 1, so a stored level of 0 reads Lv.1. Type 0 is tap power and types 1 to 4 are
    /// the four amulets.
    /// </summary>
    public static string getRuneName(int type, int level)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 0)
            {
                str = "탭 파워 Lv." + (level + 1);
            }
            if (type == 1)
            {
                str = "풍요의 부적 Lv." + (level + 1);
            }
            if (type == 2)
            {
                str = "힘의 부적 Lv." + (level + 1);
            }
            if (type == 3)
            {
                str = "지혜의 부적 Lv." + (level + 1);
            }
            if (type == 4)
            {
                str = "투지의 부적 Lv." + (level + 1);
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 0)
            {
                str = "テプ パワー Lv." + (level + 1);
            }
            if (type == 1)
            {
                str = "豊かさのお守り Lv." + (level + 1);
            }
            if (type == 2)
            {
                str = "力のお守り Lv." + (level + 1);
            }
            if (type == 3)
            {
                str = "知恵のお守り Lv." + (level + 1);
            }
            if (type == 4)
            {
                str = "闘志のお守り Lv." + (level + 1);
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 0)
            {
                str = "Tap power Lv." + (level + 1);
            }
            if (type == 1)
            {
                str = "Amulet of plenty Lv." + (level + 1);
            }
            if (type == 2)
            {
                str = "Amulet of strength Lv." + (level + 1);
            }
            if (type == 3)
            {
                str = "Amulet of wisdom Lv." + (level + 1);
            }
            if (type == 4)
            {
                str = "Amulet of fighting spirit Lv." + (level + 1);
            }
        }
        return str;
    }

    /// <summary>
    /// Effect text for the rune at level + 1. Each step gives tap power +10%, gold +5%, hero attack
    /// +5 with no percent sign, crit chance +1% and crit damage +10%. Type 1 at level 2 reads +15%.
    /// </summary>
    public static string getRuneScript(int type, int level)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 0)
            {
                str = "탭 파워 증가 +" + (level + 1) * 10 + "%";
            }
            if (type == 1)
            {
                str = "골드 획득량 +" + (level + 1) * 5 + "%";
            }
            if (type == 2)
            {
                str = "영웅의 공격력 +" + (level + 1) * 5;
            }
            if (type == 3)
            {
                str = "영웅의 치명타 확률 +" + (level + 1) + "%";
            }
            if (type == 4)
            {
                str = "영웅의 치명타 데미지 +" + (level + 1) * 10 + "%";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 0)
            {
                str = "テプ パワー +" + (level + 1) * 10 + "%";
            }
            if (type == 1)
            {
                str = "ゴールド獲得量 +" + (level + 1) * 5 + "%";
            }
            if (type == 2)
            {
                str = "英雄の攻撃力 +" + (level + 1) * 5;
            }
            if (type == 3)
            {
                str = "英雄の致命打確率 +" + (level + 1) + "%";
            }
            if (type == 4)
            {
                str = "英雄の致命打ダメージ +" + (level + 1) * 10 + "%";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 0)
            {
                str = "Tap power +" + (level + 1) * 10 + "%";
            }
            if (type == 1)
            {
                str = "Gold earning +" + (level + 1) * 5 + "%";
            }
            if (type == 2)
            {
                str = "Hero’s ATK +" + (level + 1) * 5;
            }
            if (type == 3)
            {
                str = "Hero’s critical probability +" + (level + 1) + "%";
            }
            if (type == 4)
            {
                str = "Hero’s critical damage +" + (level + 1) * 10 + "%"; 
            }
        }
        
        return str;
    }

    /// <summary>
    /// Types start at 1 here: 1 is the title, 2 the description with the stage-100 condition, 3 the
    /// button label; type 0 yields an empty string.
    /// </summary>
    public static string getReturnScript(int type)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 1)
            {
                str = "영웅의 귀환";
            }
            if (type == 2)
            {
                str = "전투를 마치고 귀환합니다.\n(100스테이지 이후 가능) ";
            }
            if (type == 3)
            {
                str = "귀환";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 1)
            {
                str = "英雄の帰還";
            }
            if (type == 2)
            {
                str = "戦闘を終えて帰還します。\n(100ステージ以後可能)";
            }
            if (type == 3)
            {
                str = "帰還";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 1)
            {
                str = "Return of the hero";
            }
            if (type == 2)
            {
                str = "Return after battle.\n(After stage 100)";
            }
            if (type == 3)
            {
                str = "RETURN";
            }
        }

        return str;
    }

    /// <summary>
    /// Armor chest names by tier index 0 to 2; getWeaponTxt below follows the same layout.
    /// </summary>
    public static string getArmorTxt(int type)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 0)
            {
                str = "하급 갑옷 상자";
            }
            if (type == 1)
            {
                str = "중급 갑옷 상자";
            }
            if (type == 2)
            {
                str = "상급 갑옷 상자";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 0)
            {
                str = "下級の鎧箱";
            }
            if (type == 1)
            {
                str = "中級の鎧箱";
            }
            if (type == 2)
            {
                str = "上級の鎧箱";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 0)
            {
                str = "Low grade armor chest";
            }
            if (type == 1)
            {
                str = "Mid grade armor chest";
            }
            if (type == 2)
            {
                str = "High grade armor chest";
            }
        }
        return str;
    }

    /// <summary>
    /// The level ranges are literal text; only the English versions break the line before
    /// "randomly".
    /// </summary>
    public static string getArmorScriptTxt(int type)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 0)
            {
                str = "1~10 레벨 갑옷 랜덤 획득";
            }
            if (type == 1)
            {
                str = "5~20 레벨 갑옷 랜덤 획득";
            }
            if (type == 2)
            {
                str = "11~25 레벨 갑옷 랜덤 획득";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 0)
            {
                str = "1～10レベル鎧ランダム獲得";
            }
            if (type == 1)
            {
                str = "5~20レベル鎧ランダム獲得";
            }
            if (type == 2)
            {
                str = "11~25レベル鎧ランダム獲得";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 0)
            {
                str = "Acquire 1~10 level armor \nrandomly";
            }
            if (type == 1)
            {
                str = "Acquire 5~20 level armor \nrandomly";
            }
            if (type == 2)
            {
                str = "Acquire 11~25 level armor \nrandomly";
            }
        }
        return str;
    }


    public static string getWeaponTxt(int type)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 0)
            {
                str = "하급 무기 상자";
            }
            if (type == 1)
            {
                str = "중급 무기 상자";
            }
            if (type == 2)
            {
                str = "상급 무기 상자";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 0)
            {
                str = "下級の武器箱";
            }
            if (type == 1)
            {
                str = "中級の武器箱";
            }
            if (type == 2)
            {
                str = "上級の武器箱";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 0)
            {
                str = "Low grade weapon chest";
            }
            if (type == 1)
            {
                str = "Mid grade weapon chest";
            }
            if (type == 2)
            {
                str = "High grade weapon chest";
            }
        }
        return str;
    }

    public static string getWeaponScriptTxt(int type)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 0)
            {
                str = "1~10 레벨 무기 랜덤 획득";
            }
            if (type == 1)
            {
                str = "11~20 레벨 무기 랜덤 획득";
            }
            if (type == 2)
            {
                str = "21~30 레벨 무기 랜덤 획득";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 0)
            {
                str = "1～10レベル武器ランダム獲得";
            }
            if (type == 1)
            {
                str = "11~20レベル武器ランダム獲得";
            }
            if (type == 2)
            {
                str = "21~30レベル武器ランダム獲得";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 0)
            {
                str = "Acquire 1~10 level weapon \nrandomly";
            }
            if (type == 1)
            {
                str = "Acquire 11~20 level weapon \nrandomly";
            }
            if (type == 2)
            {
                str = "Acquire 21~30 level weapon \nrandomly";
            }
        }
        return str;
    }

    /// <summary>
    /// Labels for the wear, synthesize and sell actions, index 0 to 2.
    /// </summary>
    public static string getEquipTxt(int type)
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            if (type == 0)
            {
                str = "착용";
            }
            if (type == 1)
            {
                str = "합성";
            }
            if (type == 2)
            {
                str = "판매";
            }
        }
        if (Vars.fontValue == 2)
        {
            if (type == 0)
            {
                str = "着用";
            }
            if (type == 1)
            {
                str = "合成";
            }
            if (type == 2)
            {
                str = "販売";
            }
        }
        if (Vars.fontValue == 3)
        {
            if (type == 0)
            {
                str = "Wear";
            }
            if (type == 1)
            {
                str = "Synthesize";
            }
            if (type == 2)
            {
                str = "Sell";
            }
        }

        return str;
    }

    /// <summary>
    /// All three versions break after the first sentence with \n.
    /// </summary>
    public static string getReturnTxt()
    {
        string str = string.Empty;

        if (Vars.fontValue == 1)
        {
            str = "전투를 마치고 스테이지가 초기화 됩니다.\n처치한 몬스터만큼의 ‘소울스톤’을 획득하지만, 보유하고 있는 골드와 골드로 강화된 영웅의 능력치는 잃게 됩니다.";
        }
        if (Vars.fontValue == 2)
        {
            str = "戦闘を終えてステージが初期化されます。\n殴ったモンスターほどの'ソウル・ストーン'を獲得するが、保有しているゴールドとゴールドで強化された英雄の能力分は失うことになります。";
        }
        if (Vars.fontValue == 3)
        {
            str = "Stage initializes after battle.\nGained ‘Soul Stone’ from the monsters, but lost gold and ability consolidated with gold."; 
        }

        return str;
    }


}
