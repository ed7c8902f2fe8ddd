/*
 * Fills the shared equipment table with the top shop tier. InitAllSuper builds one Equipment
 * object per item and sets its slot, icon, element, price and stat bonuses. It also sets its name
 * and description in simplified Chinese, English and traditional Chinese, then adds it to
 * GlobalCtrl.dicEquipments under its simplified Chinese name. Weapons come in families: a base
 * item and its S and R grades share icon, element and price and differ only in their stats.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;


public partial class Equipment
{
    /// <summary>
    /// Slot the item goes into, kept in m_type; this is a different enum from GlobalCtrl.EquipType,
    /// which is what m_textureType holds.
    /// </summary>
    public enum EquipType
    {
        WEAPON,
        ARMOR,
        SHOES,
        /// <summary>
        /// RINGS is used here for every accessory, including the shield, gauntlet, helmet and
        /// pendant, not only rings.
        /// </summary>
        RINGS
    }

    /// <summary>
    /// One variable g is reused for every item, so each new Equipment() must come before that
    /// item's field writes. Without it, the object already stored in the table would be changed and
    /// added again under another name. Fields not written for an item keep whatever the class
    /// starts them with, so accessories get no element here and weapons no defence.
    /// </summary>
    public static void InitAllSuper()
    {
        //金箍棒
        Equipment g = new Equipment();
        g.m_type = EquipType.WEAPON;
        
        // Every item here uses the SUPER icon set; m_textureIndex picks the picture within it,
        // running 0 to 9 across the families.
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.FIRE;
        g.m_textureIndex = 0;
        g.m_name = "金箍棒";
        // The three description strings repeat the numbers of the stat fields by hand and nothing
        // ties them together, so a changed stat needs all three texts changed as well.
        g.m_description = "属性:火\n提高400点攻击力\n3.5倍暴击";
        g.m_nameEn = "Golden Cudgel";
        g.m_descriptionEn = "Attribute:Fire\n+400 damage\n3.5x critical strike";
        g.m_nameFan = "金箍棒";
        g.m_descriptionFan = "屬性:火\n提高400點攻擊力\n3.5倍暴擊";
        // All three Golden Cudgel grades cost 65000; only attack and the critical multiplier rise.
        g.m_price = 65000;
        g.m_attackVal = 400;
        // The critical multiplier is a plain factor, 3.5 meaning 3.5 times, as the description
        // says.
        g.m_attackAmplify = 3.5f;

        // The key is the simplified Chinese name, so every m_name here must be distinct; the S and
        // R suffixes keep the grades of one family apart.
        GlobalCtrl.dicEquipments.Add(g.m_name, g);

        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.FIRE;
        g.m_textureIndex = 0;
        // S grade: same icon 0 and FIRE element, 30 more attack and 0.3 more critical multiplier
        // than the base.
        g.m_name = "金箍棒S";
        g.m_description = "属性:火\n提高430点攻击力\n3.8倍暴击";
        g.m_nameEn = "Golden Cudgel(S)";
        g.m_descriptionEn = "Attribute:Fire\n+430 damage\n3.8x critical strike";
        g.m_nameFan = "金箍棒S";
        g.m_descriptionFan = "屬性:火\n提高430點攻擊力\n3.8倍暴擊";
        g.m_price = 65000;
        g.m_attackVal = 430;
        g.m_attackAmplify = 3.8f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);

        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.FIRE;
        g.m_textureIndex = 0;
        // R grade: 450 attack and 4x critical, the top cudgel.
        g.m_name = "金箍棒R";
        g.m_description = "属性:火\n提高450点攻击力\n4倍暴击";
        g.m_nameEn = "Golden Cudgel(R)";
        g.m_descriptionEn = "Attribute:Fire\n+450 damage\n4x critical strike";
        g.m_nameFan = "金箍棒R";
        g.m_descriptionFan = "屬性:火\n提高450點攻擊力\n4倍暴擊";
        g.m_price = 65000;
        g.m_attackVal = 450;
        g.m_attackAmplify = 4f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);
        //十拳剑
        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.THUNDER;
        // The Totsuka grades share icon 1, THUNDER and price 58000; attack and speed rise with the
        // grade.
        g.m_textureIndex = 1;
        g.m_name = "十拳剑";
        g.m_description = "属性:雷\n提高280点攻击力\n提高30%攻击速度";
        g.m_nameEn = "Sword of Totsuka";
        g.m_descriptionEn = "Attribute:Thunder\n+280 damage\n+30% attack speed";
        g.m_nameFan = "十拳劍";
        g.m_descriptionFan = "屬性:雷\n提高280點攻擊力\n提高30%攻擊速度";
        g.m_price = 58000;
        g.m_attackVal = 280;
        // Attack speed is a fraction, 0.3 shown to the player as +30%.
        g.m_attackSpeed = 0.3f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);

        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.THUNDER;
        g.m_textureIndex = 1;
        g.m_name = "十拳剑S";
        g.m_description = "属性:雷\n提高310点攻击力\n提高33%攻击速度";
        g.m_nameEn = "Sword of Totsuka(S)";
        g.m_descriptionEn = "Attribute:Thunder\n+310 damage\n+33% attack speed";
        g.m_nameFan = "十拳劍S";
        g.m_descriptionFan = "屬性:雷\n提高310點攻擊力\n提高33%攻擊速度";
        g.m_price = 58000;
        g.m_attackVal = 310;
        g.m_attackSpeed = 0.33f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);

        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.THUNDER;
        g.m_textureIndex = 1;
        g.m_name = "十拳剑R";
        g.m_description = "属性:雷\n提高330点攻击力\n提高35%攻击速度";
        g.m_nameEn = "Sword of Totsuka(R)";
        g.m_descriptionEn = "Attribute:Thunder\n+330 damage\n+35% attack speed";
        g.m_nameFan = "十拳劍R";
        g.m_descriptionFan = "屬性:雷\n提高330點攻擊力\n提高35%攻擊速度";
        g.m_price = 58000;
        g.m_attackVal = 330;
        g.m_attackSpeed = 0.35f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);
        //干将
        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.WATER;
        // The Ganjang grades use WATER and the same speed steps as Totsuka, with 20 more attack at
        // each grade: 300, 330, 350 against 280, 310, 330.
        g.m_textureIndex = 2;
        g.m_name = "干将";
        g.m_description = "属性:水\n提高300点攻击力\n提高30%攻击速度";
        g.m_nameEn = "Sword of Ganjang";
        g.m_descriptionEn = "Attribute:Water\n+300 damage\n+30% attack speed";
        g.m_nameFan = "幹將";
        g.m_descriptionFan = "屬性:水\n提高300點攻擊力\n提高30%攻擊速度";
        g.m_price = 60000;
        g.m_attackVal = 300;
        g.m_attackSpeed = 0.3f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);

        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.WATER;
        g.m_textureIndex = 2;
        g.m_name = "干将S";
        g.m_description = "属性:水\n提高330点攻击力\n提高33%攻击速度";
        g.m_nameEn = "Sword of Ganjang(S)";
        g.m_descriptionEn = "Attribute:Water\n+330 damage\n+33% attack speed";
        g.m_nameFan = "幹將S";
        g.m_descriptionFan = "屬性:水\n提高330點攻擊力\n提高33%攻擊速度";
        g.m_price = 60000;
        g.m_attackVal = 330;
        g.m_attackSpeed = 0.33f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);

        g = new Equipment();
        g.m_type = EquipType.WEAPON;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.WATER;
        g.m_textureIndex = 2;
        g.m_name = "干将R";
        g.m_description = "属性:水\n提高350点攻击力\n提高35%攻击速度";
        g.m_nameEn = "Sword of Ganjang(R)";
        g.m_descriptionEn = "Attribute:Water\n+350 damage\n+35% attack speed";
        g.m_nameFan = "幹將R";
        g.m_descriptionFan = "屬性:水\n提高350點攻擊力\n提高35%攻擊速度";
        g.m_price = 60000;
        g.m_attackVal = 350;
        g.m_attackSpeed = 0.35f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);
        //天神战甲
        g = new Equipment();
        g.m_type = EquipType.ARMOR;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_battleType = GlobalCtrl.BattleType.THUNDER;
        g.m_textureIndex = 3;
        g.m_name = "天神战甲";
        g.m_description = "属性:雷\n提高60点防御力\n提高2000生命上限\n提高7点生命恢复\n提高20%魔抗";
        g.m_nameEn = "Armor of God";
        g.m_descriptionEn = "Attribute:Thunder\n+60 armor\n+2000 HP\n+7 HP regen\n+20% magic resistance";
        g.m_nameFan = "天神戰甲";
        g.m_descriptionFan = "屬性:雷\n提高60點防禦力\n提高2000生命上限\n提高7點生命恢復\n提高20%魔抗";
        g.m_price = 52000;
        // The only ARMOR item here, and the only non-weapon that also carries an element.
        g.m_defenceVal = 60;
        g.m_lifeVal = 2000;
        g.m_lifeRecovery = 7;
        // Magic resistance is a fraction as well, 0.2 for 20%.
        g.m_magicImmuneVal = 0.2f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);        
        //宙斯盾
        g = new Equipment();
        // The shield sits in the RINGS slot and gets no m_battleType.
        g.m_type = EquipType.RINGS;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_textureIndex = 4;
        g.m_name = "宙斯盾";
        g.m_description = "提高20点防御力\n提高20%魔抗";
        g.m_nameEn = "Zeus Shield";
        g.m_descriptionEn = "+20 armor\n+20% magic resistance";
        g.m_nameFan = "宙斯盾";
        g.m_descriptionFan = "提高20點防禦力\n提高20%魔抗";
        g.m_price = 20000;
        g.m_defenceVal = 20;
        g.m_magicImmuneVal = 0.2f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);          

        //战神手套
        g = new Equipment();
        g.m_type = EquipType.RINGS;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_textureIndex = 5;
        g.m_name = "战神手套";
        g.m_description = "提高60点攻击力\n提高5%攻击速度";
        g.m_nameEn = "Mars Gauntlet";
        g.m_descriptionEn = "+60 damage\n+5% attack speed";
        g.m_nameFan = "戰神手套";
        g.m_descriptionFan = "提高60點攻擊力\n提高5%攻擊速度";
        g.m_price = 20000;
        g.m_attackVal = 60;
        g.m_attackSpeed = 0.05f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);  


        //哈迪斯头盔
        g = new Equipment();
        g.m_type = EquipType.RINGS;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_textureIndex = 6;
        g.m_name = "哈迪斯头盔";
        g.m_description = "提高8点防御力\n提高10%闪避";
        g.m_nameEn = "Hades Halmet";
        g.m_descriptionEn = "+8 armor\n+10% evasion";
        g.m_nameFan = "哈迪斯頭盔";
        g.m_descriptionFan = "提高8點防禦力\n提高10%閃避";
        g.m_price = 25000;
        g.m_defenceVal = 8;
        // Evasion is a whole percent, 10 for 10%, unlike the fractional attack speed and magic
        // resistance, so these fields do not share one scale.
        g.m_avoidVal = 10;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);  

        //哈迪斯指环
        g = new Equipment();
        g.m_type = EquipType.RINGS;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_textureIndex = 7;
        g.m_name = "哈迪斯指环";
        g.m_description = "提高10%攻击速度\n提高4点魔法恢复";
        g.m_nameEn = "Hades Ring";
        g.m_descriptionEn = "+10% attack speed\n+4 mana regen";
        g.m_nameFan = "哈迪斯指環";
        g.m_descriptionFan = "提高10%攻擊速度\n提高4點魔法恢復";
        g.m_price = 20000;
        g.m_attackSpeed = 0.1f;
        g.m_magicRecovery = 4;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);  
        //战神之靴
        g = new Equipment();
        // The only SHOES item in this tier.
        g.m_type = EquipType.SHOES;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_textureIndex = 8;
        g.m_name = "战神之靴";
        g.m_description = "提高2.5点移动速度\n提高18点防御力\n提高6点生命恢复\n提高10%魔抗";
        g.m_nameEn = "Mars Boots";
        g.m_descriptionEn = "+2.5 move speed\n+18 armor\n+6 HP regen\n+10% magic resistance";
        g.m_nameFan = "戰神之靴";
        g.m_descriptionFan = "提高2.5點移動速度\n提高18點防禦力\n提高6點生命恢復\n提高10%魔抗";
        g.m_price = 18000;
        // Move speed is a flat amount, 2.5, not a percent.
        g.m_moveSpeed = 2.5f;
        g.m_defenceVal = 18;
        g.m_lifeRecovery = 6;
        g.m_magicImmuneVal = 0.1f;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);        
        //幸运吊坠
        g = new Equipment();
        g.m_type = EquipType.RINGS;
        g.m_textureType = GlobalCtrl.EquipType.SUPER;
        g.m_textureIndex = 9;
        g.m_name = "幸运吊坠";
        g.m_description = "提高20%运气";
        g.m_nameEn = "Lucky Pendant";
        g.m_descriptionEn = "+20% luck";
        g.m_nameFan = "幸運吊墜";
        g.m_descriptionFan = "提高20%運氣";
        g.m_price = 25000;
        // Luck is a whole percent like evasion: 20 for 20%.
        g.m_luckyVal = 20;

        GlobalCtrl.dicEquipments.Add(g.m_name, g);
    }
}
