/*
 * Holds one equipment item's shop and stat data: display text in three languages, texture lookup,
 * price, type, and flat or multiplier modifiers. InitAllEquipment empties the shared
 * GlobalCtrl.dicEquipments and then runs the weapon, armor, shoes, enhance and super initializers
 * in that order.
 */
using UnityEngine;

public partial class Equipment
{
    /// <summary>
    /// Each language has its own name and description pair, and each defaults to "unknown" text
    /// until set.
    /// </summary>
    public string m_name = "未知";
    public string m_description = "未知";

    public string m_nameEn = "Unknow";
    public string m_descriptionEn = "Unknow";

    public string m_nameFan = "未知";
    public string m_descriptionFan = "未知";

    public GlobalCtrl.EquipType m_textureType;
    public int m_textureIndex;

    public int m_price;

    public EquipType m_type;


    public float m_attackVal;
    public float m_defenceVal;
    public float m_attackSpeed;
    public float m_moveSpeed;
    public float m_moveSpeedNight;

    public float m_magicImmuneVal;
    public float m_lifeRecovery;
    public float m_magicRecovery;
    public float m_lifeVal;
    public float m_magicVal;
    public GlobalCtrl.Race m_race = GlobalCtrl.Race.UNKNOW;//增伤或者免伤的种族
    
    public int m_avoidVal;//闪避

    public GlobalCtrl.BattleType m_battleType = GlobalCtrl.BattleType.METAL;
    public float m_attackDis = 2;//攻击范围

    public float m_attackSpeedEnemy = 1;//敌人攻击速度	
    public float m_moveSpeedEnemy = 1;//敌人移动速度

    public int m_luckyVal;//幸运
    public int m_moralVal;//道德

    /// <summary>
    /// Both amplifiers start at 1 rather than 0, as do the two enemy speed fields above.
    /// </summary>
    public float m_magicAmplify = 1; //魔法增幅

    public float m_attackAmplify = 1; //攻击增幅

    public float m_suckLifeRat;//吸血比率

    public float m_defenceValEnemy;

    public float m_attackRange;

    public Equipment()
    {
    }

    public static void InitAllEquipment()
    {
        // Clearing first discards whatever the dictionary held before the category initializers
        // run.
        GlobalCtrl.dicEquipments.Clear();

        Equipment.InitAllWeapon();
        Equipment.InitAllArmor();
        Equipment.InitAllShoes();
        Equipment.InitAllEnhance();
        Equipment.InitAllSuper();
    }
}
