/*
 * The player record held in GlobalCtrl.player: base stats, the bag lists, quick slots, missions,
 * companions, farms and relations. The Get* methods add the worn items' catalogue stats to the
 * base fields; with true they also add each Skill buff while its timer runs. SavePlayerData and
 * ReadPlayerData keep every field in PlayerPrefs under "Player.<field>".
 */
using System;
using System.Reflection;
using UnityEngine;

public class Player
{
    /// <summary>Chance in percent that a hit with crit gear strikes critically.</summary>
    public const int CriticalChance = 20;
    public const int BagSize = 25;
    public const int FarmCount = 10;

    public string name = string.Empty;
    public int level = 1;
    public int expCurrentVal;
    public int expLimitVal = 100;
    public int money;
    public int morality;
    public float lifeCurrentVal, lifeLimitVal, magicCurrentVal, magicLimitVal;
    public float lifeRecovery, magicRecovery;
    public float attackVal, defenceVal, attackSpeed, moveSpeed;
    public float nightFactor = 1f;
    public float vecX, vecZ = 1f;
    public int houseMoney1, houseMoney2, houseMoney3;

    public string curWeaponName, curArmorName, curShoesName, curRing1Name, curRing2Name;
    public string[] listWeapon, listArmor, listShoes, listRing, listDrug, listSkill;
    public int[] listDrugNum;
    public string[] showSkill, showDrug;
    public int[] skillState;
    public string[] listMission;
    public string[] listFriendName;
    public int[] relationship, raceState;
    public FarmInfo[] listFarm;

    public GameObject[] listFriend = new GameObject[2];
    public GameObject model;
    public Animator animator;

    public Player()
    {
        InitPlayerData();
    }

    public void InitPlayerData()
    {
        level = 1;
        expCurrentVal = 0;
        expLimitVal = 100;
        money = 0;
        morality = 0;
        lifeLimitVal = lifeCurrentVal = 1000;
        magicLimitVal = magicCurrentVal = 300;
        lifeRecovery = 1f;
        magicRecovery = 0.5f;
        attackVal = 20;
        defenceVal = 2;
        attackSpeed = 1f;
        moveSpeed = 5f;
        nightFactor = 1f;
        houseMoney1 = houseMoney2 = houseMoney3 = 0;
        curWeaponName = "铁剑";
        curArmorName = "铁甲";
        curShoesName = "草鞋";
        curRing1Name = curRing2Name = "铁戒";
        listWeapon = GlobalCtrl.NewNames(BagSize);
        listArmor = GlobalCtrl.NewNames(BagSize);
        listShoes = GlobalCtrl.NewNames(BagSize);
        listRing = GlobalCtrl.NewNames(BagSize);
        listDrug = GlobalCtrl.NewNames(BagSize);
        listSkill = GlobalCtrl.NewNames(BagSize);
        listDrugNum = new int[BagSize];
        showSkill = GlobalCtrl.NewNames(4);
        showDrug = GlobalCtrl.NewNames(3);
        skillState = new int[4];
        listMission = GlobalCtrl.NewNames(8);
        listFriendName = GlobalCtrl.NewNames(2);
        listFriend = new GameObject[2];
        int races = Enum.GetValues(typeof(GlobalCtrl.Race)).Length;
        relationship = new int[races];
        raceState = new int[races];
        listFarm = new FarmInfo[FarmCount];
        for (int i = 0; i < FarmCount; i++) listFarm[i] = new FarmInfo();
    }

    string[] Worn()
    {
        return new string[] { curWeaponName, curArmorName, curShoesName, curRing1Name, curRing2Name };
    }

    /// <summary>Adds one stat over the worn items.</summary>
    float Sum(Func<Equipment, float> stat)
    {
        float val = 0;
        foreach (string n in Worn())
        {
            if (n != null && GlobalCtrl.dicEquipments.ContainsKey(n)) val += stat(GlobalCtrl.dicEquipments[n]);
        }
        return val;
    }

    static bool Night { get { return GlobalCtrl.dayState == 1; } }

    /// <summary>The attack; with true the buffs count and a critical strike may be rolled.</summary>
    public float GetAttackVal(bool buff)
    {
        float val = GetShowAttackVal(buff);
        if (buff)
        {
            float crit = Sum(e => e.m_attackAmplify > 1 ? e.m_attackAmplify - 1 : 0);
            if (crit > 0 && UnityEngine.Random.Range(0, 100) < CriticalChance)
            {
                if (Skill.critDurTime > 0) crit += Skill.critImprove;
                val *= 1 + crit;
                GlobalCtrl.criticalStrike = true;
            }
        }
        return val;
    }

    /// <summary>The attack shown on the sheet: base, gear and, with true, the running buffs; no critical roll.</summary>
    public float GetShowAttackVal(bool buff = true)
    {
        float val = attackVal + Sum(e => e.m_attackVal);
        if (buff)
        {
            if (Skill.attackValDurTime > 0) val += Skill.attackValImprove;
            if (Night)
            {
                val *= nightFactor;
                if (Skill.nightImproveTime > 0) val *= Skill.nightImprove;
            }
        }
        return val;
    }

    public float GetDefenceVal(bool buff)
    {
        float val = defenceVal + Sum(e => e.m_defenceVal);
        if (buff && Skill.defenceValDurTime > 0) val += Skill.defenceValImprove;
        return val;
    }

    public float GetAttackSpeed(bool buff)
    {
        float val = attackSpeed * (1 + Sum(e => e.m_attackSpeed));
        if (buff && Skill.attackSpeedDurTime > 0) val += Skill.attackSpeedImprove;
        return val;
    }

    public float GetMoveSpeed(bool buff)
    {
        float val = moveSpeed + Sum(e => e.m_moveSpeed);
        if (Night) val += Sum(e => e.m_moveSpeedNight);
        if (buff && Skill.moveSpeedDurTime > 0) val += Skill.moveSpeedImprove;
        return val;
    }

    public float GetLifeLimitVal()
    {
        return lifeLimitVal + Sum(e => e.m_lifeVal);
    }

    public float GetMagicLimitVal()
    {
        return magicLimitVal + Sum(e => e.m_magicVal);
    }

    public float GetLifeRecover(bool buff)
    {
        float val = lifeRecovery + Sum(e => e.m_lifeRecovery);
        if (buff && Skill.lifeRecoverValDurTime > 0) val += Skill.lifeRecoverValImprove;
        return val;
    }

    public float GetMagicRecover(bool buff)
    {
        float val = magicRecovery + Sum(e => e.m_magicRecovery);
        if (buff && Skill.magicRecoverValDurTime > 0) val += Skill.magicRecoverValImprove;
        return val;
    }

    /// <summary>The share of spell damage taken away: a fraction, or with true in percent for the sheet.</summary>
    public float GetMagicImmune(bool percent)
    {
        float val = Mathf.Min(Sum(e => e.m_magicImmuneVal), 0.95f);
        return percent ? val * 100f : val;
    }

    /// <summary>Dodge chance in whole percent.</summary>
    public int GetAvoidVal()
    {
        int val = (int)Sum(e => e.m_avoidVal);
        if (Skill.avoidDurTime > 0) val += Skill.avoidImprove;
        return val;
    }

    /// <summary>Luck in whole percent.</summary>
    public int GetLuckyVal()
    {
        return (int)Sum(e => e.m_luckyVal);
    }

    public int GetMorality()
    {
        return morality + (int)Sum(e => e.m_moralVal);
    }

    /// <summary>Spell multiplier, 1 when neutral: items that set no amplify keep the default 1 and add nothing.</summary>
    public float GetMagicAmplify()
    {
        return 1 + Sum(e => e.m_magicAmplify == 1 ? 0 : e.m_magicAmplify);
    }

    public float GetAttackDis()
    {
        return GlobalCtrl.dicEquipments.ContainsKey(curWeaponName) ? GlobalCtrl.dicEquipments[curWeaponName].m_attackDis : 2f;
    }

    /// <summary>Splash share; the splash buff counts only while the gear itself splashes.</summary>
    public float GetSplashVal()
    {
        float val = Sum(e => e.m_attackRange);
        if (val > 0 && Skill.splashDurTime > 0) val += Skill.splashImprove;
        return val;
    }

    /// <summary>Life won back from a hit of the given damage; the blood buff counts only with life-steal gear.</summary>
    public float GetBloodSuckVal(float damage)
    {
        float rate = Sum(e => e.m_suckLifeRat);
        if (rate > 0 && Skill.bloodDurTime > 0) rate += Skill.bloodImprove;
        return damage * rate;
    }

    /// <summary>重置任务栏: frees the slots whose mission is no longer running; slot 0's faction mission stays.</summary>
    public void RefreshMissionList()
    {
        for (int i = 1; i < listMission.Length; i++)
        {
            string m = listMission[i];
            if (!GlobalCtrl.dicMissionState.ContainsKey(m)) continue;
            int state = GlobalCtrl.dicMissionState[m];
            if (state == Mission.START || state == Mission.INHERIT) listMission[i] = string.Empty;
        }
    }

    const string Prefix = "Player.";

    public void SavePlayerData()
    {
        foreach (FieldInfo f in typeof(Player).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object v = f.GetValue(this);
            string key = Prefix + f.Name;
            if (v is int) PlayerPrefs.SetInt(key, (int)v);
            else if (v is float) PlayerPrefs.SetFloat(key, (float)v);
            else if (v is string) PlayerPrefs.SetString(key, (string)v);
            else if (v is string[]) PlayerPrefs.SetString(key, string.Join("|", (string[])v));
            else if (v is int[]) PlayerPrefs.SetString(key, string.Join("|", (int[])v));
        }
        for (int i = 0; i < listFarm.Length; i++)
        {
            PlayerPrefs.SetString(Prefix + "farm" + i, listFarm[i].m_owner + "|" + listFarm[i].m_farming + "|" + listFarm[i].m_plantTime);
        }
    }

    /// <summary>Reads back what SavePlayerData wrote; fields it never saved keep their values.</summary>
    public void ReadPlayerData()
    {
        foreach (FieldInfo f in typeof(Player).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            string key = Prefix + f.Name;
            if (!PlayerPrefs.HasKey(key)) continue;
            if (f.FieldType == typeof(int)) f.SetValue(this, PlayerPrefs.GetInt(key));
            else if (f.FieldType == typeof(float)) f.SetValue(this, PlayerPrefs.GetFloat(key));
            else if (f.FieldType == typeof(string)) f.SetValue(this, PlayerPrefs.GetString(key));
            else if (f.FieldType == typeof(string[])) Fill((string[])f.GetValue(this), PlayerPrefs.GetString(key).Split('|'));
            else if (f.FieldType == typeof(int[]))
            {
                int[] arr = (int[])f.GetValue(this);
                string[] parts = PlayerPrefs.GetString(key).Split('|');
                for (int i = 0; i < arr.Length && i < parts.Length; i++) int.TryParse(parts[i], out arr[i]);
            }
        }
        for (int i = 0; i < listFarm.Length; i++)
        {
            string[] parts = PlayerPrefs.GetString(Prefix + "farm" + i, "0|0|0").Split('|');
            listFarm[i].m_owner = int.Parse(parts[0]);
            listFarm[i].m_farming = int.Parse(parts[1]);
            listFarm[i].m_plantTime = float.Parse(parts[2]);
        }
    }

    static void Fill(string[] target, string[] values)
    {
        for (int i = 0; i < target.Length; i++) target[i] = i < values.Length ? values[i] : string.Empty;
    }
}
