/*
 * Builds the catalogue entries for every body-armour and cloak item and registers each one in
 * GlobalCtrl.dicEquipments under its simplified Chinese name. InitAllArmor repeats one fixed
 * recipe per item: create an Equipment, set its slot type, icon sheet and index, and element,
 * write the three localized names and descriptions, set the price and stat bonuses, then add it.
 * Because the method only ever adds, it has to run once, before anything looks these items up by
 * name, and every m_name must be unique in the dictionary. The description text is written by hand
 * and is never derived from the stat fields, so text and numbers must be kept in step manually.
 */
using UnityEngine;

public partial class Equipment
{
    /// <summary>
    /// Creates 25 entries: 15 armours that draw icons from the ARMOR texture type and 10 cloaks
    /// that draw from CLOAK. It returns nothing and keeps no state of its own, so its only effect
    /// is that the dictionary grows by 25 keys. A second call would try to add the same 25 keys
    /// again.
    /// </summary>
    public static void InitAllArmor()
    {
        //// 01
        Equipment ironArmor = new Equipment();//铁甲
        // m_type and m_textureType are filled from EquipType and GlobalCtrl.EquipType
        // respectively. Across this method m_type is ARMOR for all 25 items, while m_textureType
        // switches from ARMOR to CLOAK at item 16.
        ironArmor.m_type = EquipType.ARMOR;
        ironArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // m_battleType is the item's element and has to agree with the first line of each
        // description. Here METAL pairs with 属性:金, Attribute:Metal and 屬性:金.
        ironArmor.m_battleType = GlobalCtrl.BattleType.METAL;
        // Armour indexes run 0 through 14 in the same order as the blocks, with no gaps or repeats
        // within the ARMOR texture type.
        ironArmor.m_textureIndex = 0;
        // m_name is both the simplified Chinese display name and the key passed to Add below.
        // Renaming it changes the string every lookup must use.
        ironArmor.m_name = "铁甲";
        // The description is a literal, not built from the fields below. The 5 here and
        // m_defenceVal = 5 must be changed together, and in all three languages.
        ironArmor.m_description = "属性:金\n" +
                                "提高5点防御力";
        // The English text mirrors the Chinese line for line: the element on the first line, then
        // one bonus per line, joined by \n.
        ironArmor.m_nameEn = "Iron Armor";
        ironArmor.m_descriptionEn = "Attribute:Metal\n" +
                                    "+5 armor";
        // m_nameFan and m_descriptionFan hold traditional Chinese versions of the same text. They
        // differ from m_name and m_description only in glyphs and are never used as keys.
        ironArmor.m_nameFan = "鐵甲";
        ironArmor.m_descriptionFan = "屬性:金\n" +
                                    "提高5點防禦力";

        // Prices in this method range from 800 for this item up to 45000 for 地狱铠甲 and 黑魔导斗篷.
        ironArmor.m_price = 800;
        // Only defence is set for this first item. Every other bonus field keeps whatever value
        // the Equipment constructor gives it.
        ironArmor.m_defenceVal = 5;

        // Registers the item under the key 铁甲. The key must differ from every other entry's m_name
        // already in GlobalCtrl.dicEquipments.
        GlobalCtrl.dicEquipments.Add(ironArmor.m_name, ironArmor);

        //////02
        Equipment copperArmor = new Equipment();//铜甲
        copperArmor.m_type = EquipType.ARMOR;
        copperArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        copperArmor.m_battleType = GlobalCtrl.BattleType.METAL;
        // Index 1 on the ARMOR texture type, the position right after 铁甲's 0.
        copperArmor.m_textureIndex = 1;
        copperArmor.m_name = "铜甲";
        copperArmor.m_description = "属性:金\n" +
                                    "提高10点防御力\n" +
                                    "提高1点生命恢复";
        copperArmor.m_nameEn = "Copper Armor";
        copperArmor.m_descriptionEn = "Attribute:Metal\n" +
                                    "+10 armor\n" +
                                    "+1 HP regen";
        copperArmor.m_nameFan = "銅甲";
        copperArmor.m_descriptionFan = "屬性:金\n" +
                                    "提高10點防禦力\n" +
                                    "提高1點生命恢復";

        // 2000, the second-cheapest price in the method, shared with 红尘披风.
        copperArmor.m_price = 2000;
        copperArmor.m_defenceVal = 10;
        // m_lifeRecovery accepts fractional values such as the 1.5f given to 流浪铠甲, so this whole 1
        // is simply the +1 HP regen shown in the text.
        copperArmor.m_lifeRecovery = 1;

        GlobalCtrl.dicEquipments.Add(copperArmor.m_name, copperArmor);

        //////03
        Equipment gustavArmor = new Equipment();//赤焰军甲
        gustavArmor.m_type = EquipType.ARMOR;
        gustavArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // The first FIRE item, and the first one that adds attack as well as defence.
        gustavArmor.m_battleType = GlobalCtrl.BattleType.FIRE;
        gustavArmor.m_textureIndex = 2;
        gustavArmor.m_name = "赤焰军甲";
        gustavArmor.m_description = "属性:火\n" +
                                    "提高10点防御力\n" +
                                    "提高10点攻击力";
        gustavArmor.m_nameEn = "Guard Armor";
        gustavArmor.m_descriptionEn = "Attribute:Fire\n" +
                                    "+10 armor\n" +
                                    "+10 damage";
        gustavArmor.m_nameFan = "赤焰軍甲";
        gustavArmor.m_descriptionFan = "屬性:火\n" +
                                    "提高10點防禦力\n" +
                                    "提高10點攻擊力";

        gustavArmor.m_price = 3000;
        gustavArmor.m_defenceVal = 10;
        // m_attackVal 10 is the +10 damage and 提高10点攻击力 line, so damage and 攻击力 both describe this
        // one field.
        gustavArmor.m_attackVal = 10;

        GlobalCtrl.dicEquipments.Add(gustavArmor.m_name, gustavArmor);

        //////04
        Equipment otherArmor = new Equipment();//流浪铠甲
        otherArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        otherArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // Another METAL armour. Every METAL armour sets defence and most also set HP regen, which
        // keeps the element from being tied to any one bonus.
        otherArmor.m_battleType = GlobalCtrl.BattleType.METAL;
        otherArmor.m_textureIndex = 3;
        otherArmor.m_name = "流浪铠甲";
        otherArmor.m_description = "属性:金\n" +
                                    "提高15点防御力\n" +
                                    "提高200点生命值\n" +
                                    "提高1.5点生命恢复";
        otherArmor.m_nameEn = "Stray Armor";
        otherArmor.m_descriptionEn = "Attribute:Metal\n" +
                                    "+15 armor\n" +
                                    "+200 HP\n" +
                                    "+1.5 HP regen";
        otherArmor.m_nameFan = "流浪鎧甲";
        otherArmor.m_descriptionFan = "屬性:金\n" +
                                    "提高15點防禦力\n" +
                                    "提高200點生命值\n" +
                                    "提高1.5點生命恢復";

        // 4500 sits between 赤焰军甲's 3000 and the 13000 of 红叶铠甲.
        otherArmor.m_price = 4500;
        otherArmor.m_defenceVal = 15;
        // HP comes in two fields: m_lifeVal 200 is the flat HP added (+200 HP), while
        // m_lifeRecovery below is regeneration (+1.5 HP regen).
        otherArmor.m_lifeVal = 200;
        otherArmor.m_lifeRecovery = 1.5f;

        GlobalCtrl.dicEquipments.Add(otherArmor.m_name, otherArmor);

        //////05
        Equipment redLeafArmor = new Equipment();//红叶13000
        redLeafArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        redLeafArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // The first WOOD item. The WOOD armours are 红叶铠甲 and 自然铠甲, and the WOOD cloaks are 孔雀披风
        // and 精灵斗篷.
        redLeafArmor.m_battleType = GlobalCtrl.BattleType.WOOD;
        redLeafArmor.m_textureIndex = 4;
        redLeafArmor.m_name = "红叶铠甲";
        redLeafArmor.m_description = "属性:木\n" +
                                    "提高20点防御力\n" +
                                    "提高500点生命值\n" +
                                    "提高3点生命恢复\n" +
                                    "提高3%运气";
        redLeafArmor.m_nameEn = "Redleaf Armor";
        redLeafArmor.m_descriptionEn = "Attribute:Wood\n" +
                                    "+20 armor\n" +
                                    "+500 HP\n" +
                                    "+3 HP regen\n" +
                                    "+3% luck";
        redLeafArmor.m_nameFan = "紅葉鎧甲";
        redLeafArmor.m_descriptionFan = "屬性:木\n" +
                                    "提高20點防禦力\n" +
                                    "提高500點生命值\n" +
                                    "提高3點生命恢復\n" +
                                    "提高3%運氣";

        redLeafArmor.m_price = 13000;
        redLeafArmor.m_defenceVal = 20;
        redLeafArmor.m_lifeVal = 500;
        redLeafArmor.m_lifeRecovery = 3;
        // m_luckyVal stores the whole percentage, so 3 means the +3% luck in the text. Fractional
        // fields such as m_attackSpeed use 0.03-style values instead, so the scale depends on the
        // field.
        redLeafArmor.m_luckyVal = 3;

        GlobalCtrl.dicEquipments.Add(redLeafArmor.m_name, redLeafArmor);

        //////06
        Equipment fireDragonArmor = new Equipment();//火龙26000
        fireDragonArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        fireDragonArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // FIRE again. 火龙铠甲 combines defence, HP, attack and attack speed, the widest mix of
        // bonuses among the armours.
        fireDragonArmor.m_battleType = GlobalCtrl.BattleType.FIRE;
        fireDragonArmor.m_textureIndex = 5;
        fireDragonArmor.m_name = "火龙铠甲";
        fireDragonArmor.m_description = "属性:火\n" +
                                    "提高37点防御力\n" +
                                    "提高800点生命值\n" +
                                    "提高50点攻击力\n" +
                                    "提高10%攻击速度";
        fireDragonArmor.m_nameEn = "Dragon Armor";
        fireDragonArmor.m_descriptionEn = "Attribute:Fire\n" +
                                    "+37 armor\n" +
                                    "+800 HP\n" +
                                    "+50 damage\n" +
                                    "+10% attack speed";
        fireDragonArmor.m_nameFan = "火龍鎧甲";
        fireDragonArmor.m_descriptionFan = "屬性:火\n" +
                                    "提高37點防禦力\n" +
                                    "提高800點生命值\n" +
                                    "提高50點攻擊力\n" +
                                    "提高10%攻擊速度";

        fireDragonArmor.m_price = 26000;
        fireDragonArmor.m_defenceVal = 37;
        fireDragonArmor.m_lifeVal = 800;
        // 50 attack is the largest m_attackVal in the method. The only other item that sets it is
        // 赤焰军甲, with 10.
        fireDragonArmor.m_attackVal = 50;
        // m_attackSpeed is a fraction: 0.1f is shown as +10% attack speed, so 10% is written 0.1f,
        // not 10.
        fireDragonArmor.m_attackSpeed = 0.1f;

        GlobalCtrl.dicEquipments.Add(fireDragonArmor.m_name, fireDragonArmor);

        //////07
        Equipment waterArmor = new Equipment();//青花铠甲16000
        waterArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        waterArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // WATER items are the ones that add evasion: 青花铠甲, 水灵铠甲 and 海洋斗篷. 青冥铠甲 is THUNDER and also
        // adds evasion.
        waterArmor.m_battleType = GlobalCtrl.BattleType.WATER;
        waterArmor.m_textureIndex = 6;
        waterArmor.m_name = "青花铠甲";
        waterArmor.m_description = "属性:水\n" +
                                    "提高18点防御力\n" +
                                    "提高500点生命值\n" +
                                    "提高2点生命恢复\n" +
                                    "提高5%闪避";
        waterArmor.m_nameEn = "Emerald Armor";
        waterArmor.m_descriptionEn = "Attribute:Water\n" +
                                    "+18 armor\n" +
                                    "+500 HP\n" +
                                    "+2 HP regen\n" +
                                    "+5% evasion";
        waterArmor.m_nameFan = "青花鎧甲";
        waterArmor.m_descriptionFan = "屬性:水\n" +
                                    "提高18點防禦力\n" +
                                    "提高500點生命值\n" +
                                    "提高2點生命恢復\n" +
                                    "提高5%閃避";

        waterArmor.m_price = 16000;
        waterArmor.m_defenceVal = 18;
        waterArmor.m_lifeVal = 500;
        waterArmor.m_lifeRecovery = 2;
        // m_avoidVal uses whole percentages: 5 is the +5% evasion of the text. Magic resistance
        // below uses 0.2f for 20%, so putting a value on the wrong scale would change the bonus a
        // hundredfold.
        waterArmor.m_avoidVal = 5;

        GlobalCtrl.dicEquipments.Add(waterArmor.m_name, waterArmor);

        //////08
        Equipment earthArmor = new Equipment();//玄武13000
        earthArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        earthArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // EARTH armours are the only armours here that set m_magicImmuneVal.
        earthArmor.m_battleType = GlobalCtrl.BattleType.EARTH;
        earthArmor.m_textureIndex = 7;
        earthArmor.m_name = "玄武铠甲";
        earthArmor.m_description = "属性:土\n" +
                                    "提高20点防御力\n" +
                                    "提高500点生命值\n" +
                                    "提高2点生命恢复\n" +
                                    "提高20%魔抗";
        earthArmor.m_nameEn = "Tortoise Armor";
        earthArmor.m_descriptionEn = "Attribute:Earth\n" +
                                    "+20 armor\n" +
                                    "+500 HP\n" +
                                    "+2 HP regen\n" +
                                    "+20% magic resistance";
        earthArmor.m_nameFan = "玄武鎧甲";
        earthArmor.m_descriptionFan = "屬性:土\n" +
                                    "提高20點防禦力\n" +
                                    "提高500點生命值\n" +
                                    "提高2點生命恢復\n" +
                                    "提高20%魔抗";

        earthArmor.m_price = 13000;
        earthArmor.m_defenceVal = 20;
        earthArmor.m_lifeVal = 500;
        earthArmor.m_lifeRecovery = 2;
        // m_magicImmuneVal is a fraction: 0.2f is the 20% magic resistance in all three
        // descriptions.
        earthArmor.m_magicImmuneVal = 0.2f;

        GlobalCtrl.dicEquipments.Add(earthArmor.m_name, earthArmor);

        //////09
        Equipment redSteelArmor = new Equipment();//赤钢战甲15000
        redSteelArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        redSteelArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        redSteelArmor.m_battleType = GlobalCtrl.BattleType.METAL;
        // METAL armour at index 8. Its 25 defence is between 流浪铠甲's 15 and 玄铁战甲's 44.
        redSteelArmor.m_textureIndex = 8;
        redSteelArmor.m_name = "赤钢战甲";
        redSteelArmor.m_description = "属性:金\n" +
                                    "提高25点防御力\n" +
                                    "提高500点生命值\n" +
                                    "提高2点生命恢复\n" +
                                    "提高5%攻击速度";
        redSteelArmor.m_nameEn = "Red Steel Armor";
        redSteelArmor.m_descriptionEn = "Attribute:Metal\n" +
                                    "+25 armor\n" +
                                    "+500 HP\n" +
                                    "+2 HP regen\n" +
                                    "+5% attack speed";
        redSteelArmor.m_nameFan = "赤鋼戰甲";
        redSteelArmor.m_descriptionFan = "屬性:金\n" +
                                    "提高25點防禦力\n" +
                                    "提高500點生命值\n" +
                                    "提高2點生命恢復\n" +
                                    "提高5%攻擊速度";

        redSteelArmor.m_price = 15000;
        redSteelArmor.m_defenceVal = 25;
        redSteelArmor.m_lifeVal = 500;
        redSteelArmor.m_lifeRecovery = 2;
        // 0.05f is the +5% attack speed line, on the same scale as 火龙铠甲's 0.1f for 10%.
        redSteelArmor.m_attackSpeed = 0.05f;

        GlobalCtrl.dicEquipments.Add(redSteelArmor.m_name, redSteelArmor);

        //////10
        Equipment darkSteelArmor = new Equipment();//玄铁战甲26000
        darkSteelArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        darkSteelArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        darkSteelArmor.m_battleType = GlobalCtrl.BattleType.METAL;
        // Index 9 on the ARMOR texture type. The block order and index order still agree.
        darkSteelArmor.m_textureIndex = 9;
        darkSteelArmor.m_name = "玄铁战甲";
        darkSteelArmor.m_description = "属性:金\n" +
                                    "提高44点防御力\n" +
                                    "提高1000点生命值\n" +
                                    "提高4点生命恢复";
        darkSteelArmor.m_nameEn = "Darksteel Armor";
        darkSteelArmor.m_descriptionEn = "Attribute:Metal\n" +
                                    "+44 armor\n" +
                                    "+1000 HP\n" +
                                    "+4 HP regen";
        darkSteelArmor.m_nameFan = "玄鐵戰甲";
        darkSteelArmor.m_descriptionFan = "屬性:金\n" +
                                    "提高44點防禦力\n" +
                                    "提高1000點生命值\n" +
                                    "提高4點生命恢復";

        darkSteelArmor.m_price = 26000;
        // No percentage bonus here. 44 defence and 1000 HP are the largest flat values among the
        // METAL armours (defence 5, 10, 15, 25, 44; HP 200, 500, 1000).
        darkSteelArmor.m_defenceVal = 44;
        darkSteelArmor.m_lifeVal = 1000;
        darkSteelArmor.m_lifeRecovery = 4;

        GlobalCtrl.dicEquipments.Add(darkSteelArmor.m_name, darkSteelArmor);

        //////11
        Equipment oceanArmor = new Equipment();//水灵铠甲31000
        oceanArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        oceanArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // WATER armour. Its defence 40 matches 自然铠甲, although its price is 10000 higher, so price
        // is set per item and is not computed from the stats.
        oceanArmor.m_battleType = GlobalCtrl.BattleType.WATER;
        oceanArmor.m_textureIndex = 10;
        oceanArmor.m_name = "水灵铠甲";
        oceanArmor.m_description = "属性:水\n" +
                                    "提高40点防御力\n" +
                                    "提高800点生命值\n" +
                                    "提高2.5点生命恢复\n" +
                                    "提高10%闪避";
        oceanArmor.m_nameEn = "Ocean Armor";
        oceanArmor.m_descriptionEn = "Attribute:Water\n" +
                                    "+40 armor\n" +
                                    "+800 HP\n" +
                                    "+2.5 HP regen\n" +
                                    "+10% evasion";
        oceanArmor.m_nameFan = "水靈鎧甲";
        oceanArmor.m_descriptionFan = "屬性:水\n" +
                                    "提高40點防禦力\n" +
                                    "提高800點生命值\n" +
                                    "提高2.5點生命恢復\n" +
                                    "提高10%閃避";

        oceanArmor.m_price = 31000;
        oceanArmor.m_defenceVal = 40;
        oceanArmor.m_lifeVal = 800;
        oceanArmor.m_lifeRecovery = 2.5f;
        // 10 means +10% evasion. The evasion values in the method are 5, 7, 10 and 15, always
        // whole numbers.
        oceanArmor.m_avoidVal = 10;

        GlobalCtrl.dicEquipments.Add(oceanArmor.m_name, oceanArmor);

        //////12
        Equipment natureArmor = new Equipment();//自然铠甲21000
        natureArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        natureArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // WOOD armour focused on regeneration.
        natureArmor.m_battleType = GlobalCtrl.BattleType.WOOD;
        natureArmor.m_textureIndex = 11;
        natureArmor.m_name = "自然铠甲";
        natureArmor.m_description = "属性:木\n" +
                                    "提高40点防御力\n" +
                                    "提高500点生命值\n" +
                                    "提高5点生命恢复";
        natureArmor.m_nameEn = "Nature Armor";
        natureArmor.m_descriptionEn = "Attribute:Wood\n" +
                                    "+40 armor\n" +
                                    "+500 HP\n" +
                                    "+5 HP regen";
        natureArmor.m_nameFan = "自然鎧甲";
        natureArmor.m_descriptionFan = "屬性:木\n" +
                                    "提高40點防禦力\n" +
                                    "提高500點生命值\n" +
                                    "提高5點生命恢復";

        natureArmor.m_price = 21000;
        natureArmor.m_defenceVal = 40;
        natureArmor.m_lifeVal = 500;
        // 5 is the highest m_lifeRecovery in the catalogue. The others range from 1 up to 地狱铠甲's
        // 4.5.
        natureArmor.m_lifeRecovery = 5;

        GlobalCtrl.dicEquipments.Add(natureArmor.m_name, natureArmor);

        //////13
        Equipment earthSoulArmor = new Equipment();//大地铠甲25000
        earthSoulArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        earthSoulArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // The second EARTH armour, the stronger counterpart of 玄武铠甲.
        earthSoulArmor.m_battleType = GlobalCtrl.BattleType.EARTH;
        earthSoulArmor.m_textureIndex = 12;
        earthSoulArmor.m_name = "大地铠甲";
        earthSoulArmor.m_description = "属性:土\n" +
                                    "提高45点防御力\n" +
                                    "提高800点生命值\n" +
                                    "提高2.5点生命恢复\n" +
                                    "提高30%魔抗";
        earthSoulArmor.m_nameEn = "Land Armor";
        earthSoulArmor.m_descriptionEn = "Attribute:Earth\n" +
                                    "+45 armor\n" +
                                    "+800 HP\n" +
                                    "+2.5 HP regen\n" +
                                    "+30% magic resistance";
        earthSoulArmor.m_nameFan = "大地鎧甲";
        earthSoulArmor.m_descriptionFan = "屬性:土\n" +
                                    "提高45點防禦力\n" +
                                    "提高800點生命值\n" +
                                    "提高2.5點生命恢復\n" +
                                    "提高30%魔抗";

        earthSoulArmor.m_price = 25000;
        earthSoulArmor.m_defenceVal = 45;
        earthSoulArmor.m_lifeVal = 800;
        earthSoulArmor.m_lifeRecovery = 2.5f;
        // 0.3f is the 30% magic resistance. With 玄武铠甲's 0.2f, these are the only armour values for
        // m_magicImmuneVal.
        earthSoulArmor.m_magicImmuneVal = 0.3f;

        GlobalCtrl.dicEquipments.Add(earthSoulArmor.m_name, earthSoulArmor);

        //////14
        Equipment cyanArmor = new Equipment();//青冥44000
        cyanArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        cyanArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // THUNDER is used only by this item in the method.
        cyanArmor.m_battleType = GlobalCtrl.BattleType.THUNDER;
        cyanArmor.m_textureIndex = 13;
        cyanArmor.m_name = "青冥铠甲";
        cyanArmor.m_description = "属性:雷\n" +
                                    "提高50点防御力\n" +
                                    "提高1200点生命值\n" +
                                    "提高3.5点生命恢复\n" +
                                    "提高15%闪避";
        cyanArmor.m_nameEn = "Firmament Armor";
        cyanArmor.m_descriptionEn = "Attribute:Thunder\n" +
                                    "+50 armor\n" +
                                    "+1200 HP\n" +
                                    "+3.5 HP regen\n" +
                                    "+15% evasion";
        cyanArmor.m_nameFan = "青冥鎧甲";
        cyanArmor.m_descriptionFan = "屬性:雷\n" +
                                    "提高50點防禦力\n" +
                                    "提高1200點生命值\n" +
                                    "提高3.5點生命恢復\n" +
                                    "提高15%閃避";

        cyanArmor.m_price = 44000;
        cyanArmor.m_defenceVal = 50;
        cyanArmor.m_lifeVal = 1200;
        cyanArmor.m_lifeRecovery = 3.5f;
        // 15 is the largest evasion bonus in the catalogue, again stored as a whole percentage.
        cyanArmor.m_avoidVal = 15;

        GlobalCtrl.dicEquipments.Add(cyanArmor.m_name, cyanArmor);

        //////15
        Equipment hellArmor = new Equipment();//地狱盔甲
        hellArmor.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        hellArmor.m_textureType = GlobalCtrl.EquipType.ARMOR;
        // DARK is used only by 地狱铠甲 and 黑魔导斗篷, the two items priced at 45000.
        hellArmor.m_battleType = GlobalCtrl.BattleType.DARK;
        hellArmor.m_textureIndex = 14;
        hellArmor.m_name = "地狱铠甲";
        hellArmor.m_description = "属性:暗黑\n" +
                                    "提高55点防御力\n" +
                                    "提高1500点生命值\n" +
                                    "提高4.5点生命恢复\n" +
                                    "提高3%吸血";
        hellArmor.m_nameEn = "Hell Armor";
        hellArmor.m_descriptionEn = "Attribute:Dark\n" +
                                    "+55 armor\n" +
                                    "+1500 HP\n" +
                                    "+4.5 HP regen\n" +
                                    "+3% lifesteal";
        hellArmor.m_nameFan = "地獄鎧甲";
        hellArmor.m_descriptionFan = "屬性:暗黑\n" +
                                    "提高55點防禦力\n" +
                                    "提高1500點生命值\n" +
                                    "提高4.5點生命恢復\n" +
                                    "提高3%吸血";

        hellArmor.m_price = 45000;
        hellArmor.m_defenceVal = 55;
        // 1500 HP and 55 defence are the highest HP and defence values in the method.
        hellArmor.m_lifeVal = 1500;
        hellArmor.m_lifeRecovery = 4.5f;
        // m_suckLifeRat is a fraction: 0.03f is +3% lifesteal. With 德古拉披风's 0.04f, these are the
        // only lifesteal items here.
        hellArmor.m_suckLifeRat = 0.03f;

        GlobalCtrl.dicEquipments.Add(hellArmor.m_name, hellArmor);

        //////16
        Equipment chenSha = new Equipment();
        chenSha.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        chenSha.m_textureType = GlobalCtrl.EquipType.CLOAK;
        chenSha.m_battleType = GlobalCtrl.BattleType.EARTH;
        // Index 0 is reused: 铁甲 also has index 0, and only m_textureType (ARMOR versus CLOAK)
        // tells the two entries' icons apart.
        chenSha.m_textureIndex = 0;
        chenSha.m_name = "红尘披风";
        chenSha.m_description = "属性:土\n" +
                                    "提高5点防御力\n" +
                                    "提高2点魔法恢复";
        chenSha.m_nameEn = "Muddy Cloak";
        chenSha.m_descriptionEn = "Attribute:Earth\n" +
                                    "+5 armor\n" +
                                    "+2 mana regen";
        chenSha.m_nameFan = "紅塵披風";
        chenSha.m_descriptionFan = "屬性:土\n" +
                                    "提高5點防禦力\n" +
                                    "提高2點魔法恢復";

        chenSha.m_price = 2000;
        chenSha.m_defenceVal = 5;
        // m_magicRecovery is the mana regen field, 2 for +2 mana regen. No cloak sets any HP
        // field; cloaks lean on mana stats instead.
        chenSha.m_magicRecovery = 2;

        GlobalCtrl.dicEquipments.Add(chenSha.m_name, chenSha);

        //////17
        Equipment shuishiyi = new Equipment();
        shuishiyi.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        shuishiyi.m_textureType = GlobalCtrl.EquipType.CLOAK;
        shuishiyi.m_battleType = GlobalCtrl.BattleType.WATER;
        // Cloak indexes skip values (0, 4, 11, 14, 16, 18, 19, 21, 22, 23). Each index is a
        // position within the CLOAK texture type, not the item's rank in this list.
        shuishiyi.m_textureIndex = 4;
        shuishiyi.m_name = "道士披风";
        shuishiyi.m_description = "属性:水\n" +
                                    "提高10点防御力\n" +
                                    "提高300点魔法值\n" +
                                    "提高2点魔法恢复\n" +
                                    "提高3%技能效果";
        shuishiyi.m_nameEn = "Taoist Cloak";
        shuishiyi.m_descriptionEn = "Attribute:Water\n" +
                                    "+10 armor\n" +
                                    "+300 mana\n" +
                                    "+2 mana regen\n" +
                                    "+3% spell effect";
        shuishiyi.m_nameFan = "道士披風";
        shuishiyi.m_descriptionFan = "屬性:水\n" +
                                    "提高10點防禦力\n" +
                                    "提高300點魔法值\n" +
                                    "提高2點魔法恢復\n" +
                                    "提高3%技能效果";

        shuishiyi.m_price = 8000;
        shuishiyi.m_defenceVal = 10;
        shuishiyi.m_magicRecovery = 2;
        // m_magicVal is flat mana, 300 here. m_magicAmplify below is the spell effect bonus as a
        // fraction, 0.03f for 3%.
        shuishiyi.m_magicVal = 300;
        shuishiyi.m_magicAmplify = 0.03f;

        GlobalCtrl.dicEquipments.Add(shuishiyi.m_name, shuishiyi);

        //////18
        Equipment jnagjunbaikuang = new Equipment();
        jnagjunbaikuang.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        jnagjunbaikuang.m_textureType = GlobalCtrl.EquipType.CLOAK;
        jnagjunbaikuang.m_battleType = GlobalCtrl.BattleType.METAL;
        // The local name jnagjunbaikuang differs from its key 将军披风, and Add uses the key.
        jnagjunbaikuang.m_textureIndex = 11;
        jnagjunbaikuang.m_name = "将军披风";
        jnagjunbaikuang.m_description = "属性:金\n" +
                                    "提高15点防御力\n" +
                                    "提高500点魔法值\n" +
                                    "提高3点魔法恢复\n" +
                                    "提高5%技能效果";
        jnagjunbaikuang.m_nameEn = "General Cloak";
        jnagjunbaikuang.m_descriptionEn = "Attribute:Metal\n" +
                                    "+15 armor\n" +
                                    "+500 mana\n" +
                                    "+3 mana regen\n" +
                                    "+5% spell effect";
        jnagjunbaikuang.m_nameFan = "將軍披風";
        jnagjunbaikuang.m_descriptionFan = "屬性:金\n" +
                                    "提高15點防禦力\n" +
                                    "提高500點魔法值\n" +
                                    "提高3點魔法恢復\n" +
                                    "提高5%技能效果";

        jnagjunbaikuang.m_price = 15000;
        jnagjunbaikuang.m_defenceVal = 15;
        jnagjunbaikuang.m_magicRecovery = 3;
        jnagjunbaikuang.m_magicVal = 500;
        // 0.05f means +5% spell effect. m_magicAmplify across the cloaks runs from 0.03f to 0.1f.
        jnagjunbaikuang.m_magicAmplify = 0.05f;

        GlobalCtrl.dicEquipments.Add(jnagjunbaikuang.m_name, jnagjunbaikuang);

        //////19
        Equipment kongque = new Equipment();
        kongque.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        kongque.m_textureType = GlobalCtrl.EquipType.CLOAK;
        kongque.m_battleType = GlobalCtrl.BattleType.WOOD;
        kongque.m_textureIndex = 14;
        kongque.m_name = "孔雀披风";
        kongque.m_description = "属性:木\n" +
                                    "提高13点防御力\n" +
                                    "提高700点魔法值\n" +
                                    "提高3点魔法恢复\n" +
                                    "提高5%技能效果\n" +
                                    "提高25%魔抗";
        kongque.m_nameEn = "Peacock Cloak";
        kongque.m_descriptionEn = "Attribute:Wood\n" +
                                    "+13 armor\n" +
                                    "+700 mana\n" +
                                    "+3 mana regen\n" +
                                    "+5% spell effect\n" +
                                    "+25% magic resistance";
        kongque.m_nameFan = "孔雀披風";
        kongque.m_descriptionFan = "屬性:木\n" +
                                    "提高13點防禦力\n" +
                                    "提高700點魔法值\n" +
                                    "提高3點魔法恢復\n" +
                                    "提高5%技能效果\n" +
                                    "提高25%魔抗";

        kongque.m_price = 17000;
        // Defence 13 is lower than 将军披风's 15 even though the price is 2000 higher. Each stat
        // stands alone and nothing here orders items by strength.
        kongque.m_defenceVal = 13;
        kongque.m_magicRecovery = 3;
        kongque.m_magicVal = 700;
        kongque.m_magicAmplify = 0.05f;
        // 0.25f is the 25% magic resistance, the first cloak to set m_magicImmuneVal.
        kongque.m_magicImmuneVal = 0.25f;

        GlobalCtrl.dicEquipments.Add(kongque.m_name, kongque);

        //////20
        Equipment used = new Equipment();
        // The local is named used. Like every other block, it builds a fresh Equipment, stored
        // under the key 德古拉披风.
        used.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        used.m_textureType = GlobalCtrl.EquipType.CLOAK;
        used.m_battleType = GlobalCtrl.BattleType.FIRE;
        used.m_textureIndex = 16;
        used.m_name = "德古拉披风";
        used.m_description = "属性:火\n" +
                                    "提高20点防御力\n" +
                                    "提高800点魔法值\n" +
                                    "提高4点魔法恢复\n" +
                                    "提高5%技能效果\n" +
                                    "提高4%吸血";
        used.m_nameEn = "Dracula Cloak";
        used.m_descriptionEn = "Attribute:Fire\n" +
                                    "+20 armor\n" +
                                    "+800 mana\n" +
                                    "+4 mana regen\n" +
                                    "+5% spell effect\n" +
                                    "+4% lifesteal";
        used.m_nameFan = "德古拉披風";
        used.m_descriptionFan = "屬性:火\n" +
                                    "提高20點防禦力\n" +
                                    "提高800點魔法值\n" +
                                    "提高4點魔法恢復\n" +
                                    "提高5%技能效果\n" +
                                    "提高4%吸血";

        used.m_price = 25000;
        used.m_defenceVal = 20;
        used.m_magicRecovery = 4;
        used.m_magicVal = 800;
        used.m_magicAmplify = 0.05f;
        // 0.04f is +4% lifesteal, on the same fractional scale as 地狱铠甲's 0.03f.
        used.m_suckLifeRat = 0.04f;

        GlobalCtrl.dicEquipments.Add(used.m_name, used);

        //////21
        Equipment emoCloak = new Equipment();
        emoCloak.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        emoCloak.m_textureType = GlobalCtrl.EquipType.CLOAK;
        emoCloak.m_battleType = GlobalCtrl.BattleType.FIRE;
        // FIRE cloak at index 18. 炎魔斗篷 and 黑魔导斗篷 share the top spell effect of 0.1f.
        emoCloak.m_textureIndex = 18;
        emoCloak.m_name = "炎魔斗篷";
        emoCloak.m_description = "属性:火\n" +
                                    "提高24点防御力\n" +
                                    "提高1200点魔法值\n" +
                                    "提高4点魔法恢复\n" +
                                    "提高10%技能效果";
        emoCloak.m_nameEn = "Balrog Cloak";
        emoCloak.m_descriptionEn = "Attribute:Fire\n" +
                                    "+24 armor\n" +
                                    "+1200 mana\n" +
                                    "+4 mana regen\n" +
                                    "+10% spell effect";
        emoCloak.m_nameFan = "炎魔鬥篷";
        emoCloak.m_descriptionFan = "屬性:火\n" +
                                    "提高24點防禦力\n" +
                                    "提高1200點魔法值\n" +
                                    "提高4點魔法恢復\n" +
                                    "提高10%技能效果";

        emoCloak.m_price = 31000;
        emoCloak.m_defenceVal = 24;
        emoCloak.m_magicRecovery = 4;
        // 1200 mana is shared with 精灵斗篷. Only 黑魔导斗篷's 1500 is higher.
        emoCloak.m_magicVal = 1200;
        emoCloak.m_magicAmplify = 0.1f;

        GlobalCtrl.dicEquipments.Add(emoCloak.m_name, emoCloak);

        //////22
        Equipment naturelCloak = new Equipment();
        naturelCloak.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        naturelCloak.m_textureType = GlobalCtrl.EquipType.CLOAK;
        naturelCloak.m_battleType = GlobalCtrl.BattleType.WOOD;
        naturelCloak.m_textureIndex = 19;
        naturelCloak.m_name = "精灵斗篷";
        naturelCloak.m_description = "属性:木\n" +
                                    "提高28点防御力\n" +
                                    "提高1200点魔法值\n" +
                                    "提高7点魔法恢复\n" +
                                    "提高8%技能效果";
        naturelCloak.m_nameEn = "Fairy Cloak";
        naturelCloak.m_descriptionEn = "Attribute:Wood\n" +
                                    "+28 armor\n" +
                                    "+1200 mana\n" +
                                    "+7 mana regen\n" +
                                    "+8% spell effect";
        naturelCloak.m_nameFan = "精靈鬥篷";
        naturelCloak.m_descriptionFan = "屬性:木\n" +
                                    "提高28點防禦力\n" +
                                    "提高1200點魔法值\n" +
                                    "提高7點魔法恢復\n" +
                                    "提高8%技能效果";

        naturelCloak.m_price = 30000;
        naturelCloak.m_defenceVal = 28;
        // 7 mana regen is second only to 黑魔导斗篷's 8 among the m_magicRecovery values (2, 2, 3, 3,
        // 4, 4, 7, 5, 5, 8).
        naturelCloak.m_magicRecovery = 7;
        naturelCloak.m_magicVal = 1200;
        naturelCloak.m_magicAmplify = 0.08f;

        GlobalCtrl.dicEquipments.Add(naturelCloak.m_name, naturelCloak);

        //////23
        Equipment oceanCloak = new Equipment();
        oceanCloak.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        oceanCloak.m_textureType = GlobalCtrl.EquipType.CLOAK;
        // WATER cloak. Like the WATER armours, it is the one cloak that adds evasion.
        oceanCloak.m_battleType = GlobalCtrl.BattleType.WATER;
        oceanCloak.m_textureIndex = 21;
        oceanCloak.m_name = "海洋斗篷";
        oceanCloak.m_description = "属性:水\n" +
                                    "提高26点防御力\n" +
                                    "提高1000点魔法值\n" +
                                    "提高5点魔法恢复\n" +
                                    "提高7%技能效果\n" +
                                    "提高7%闪避";
        oceanCloak.m_nameEn = "Ocean Cloak";
        oceanCloak.m_descriptionEn = "Attribute:Water\n" +
                                    "+26 armor\n" +
                                    "+1000 mana\n" +
                                    "+5 mana regen\n" +
                                    "+7% spell effect\n" +
                                    "+7% evasion";
        oceanCloak.m_nameFan = "海洋鬥篷";
        oceanCloak.m_descriptionFan = "屬性:水\n" +
                                    "提高26點防禦力\n" +
                                    "提高1000點魔法值\n" +
                                    "提高5點魔法恢復\n" +
                                    "提高7%技能效果\n" +
                                    "提高7%閃避";

        oceanCloak.m_price = 33000;
        oceanCloak.m_defenceVal = 26;
        oceanCloak.m_magicRecovery = 5;
        oceanCloak.m_magicVal = 1000;
        oceanCloak.m_magicAmplify = 0.07f;
        // 7 means +7% evasion, a whole percentage like the armours' evasion values.
        oceanCloak.m_avoidVal = 7;

        GlobalCtrl.dicEquipments.Add(oceanCloak.m_name, oceanCloak);

        //////24
        Equipment ghostCloak = new Equipment();
        ghostCloak.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        ghostCloak.m_textureType = GlobalCtrl.EquipType.CLOAK;
        // EARTH cloak. Like the EARTH armours, it sets magic resistance.
        ghostCloak.m_battleType = GlobalCtrl.BattleType.EARTH;
        ghostCloak.m_textureIndex = 22;
        ghostCloak.m_name = "幽灵斗篷";
        ghostCloak.m_description = "属性:土\n" +
                                    "提高25点防御力\n" +
                                    "提高1100点魔法值\n" +
                                    "提高5点魔法恢复\n" +
                                    "提高7%技能效果\n" +
                                    "提高30%魔抗";
        ghostCloak.m_nameEn = "Ghost Cloak";
        ghostCloak.m_descriptionEn = "Attribute:Earth\n" +
                                    "+25 armor\n" +
                                    "+1100 mana\n" +
                                    "+5 mana regen\n" +
                                    "+7% spell effect\n" +
                                    "+30% magic resistance";
        ghostCloak.m_nameFan = "幽靈鬥篷";
        ghostCloak.m_descriptionFan = "屬性:土\n" +
                                    "提高25點防禦力\n" +
                                    "提高1100點魔法值\n" +
                                    "提高5點魔法恢復\n" +
                                    "提高7%技能效果\n" +
                                    "提高30%魔抗";

        ghostCloak.m_price = 33000;
        ghostCloak.m_defenceVal = 25;
        ghostCloak.m_magicRecovery = 5;
        ghostCloak.m_magicVal = 1100;
        ghostCloak.m_magicAmplify = 0.07f;
        // 0.3f is the 30% magic resistance, the same value as 大地铠甲.
        ghostCloak.m_magicImmuneVal = 0.3f;

        GlobalCtrl.dicEquipments.Add(ghostCloak.m_name, ghostCloak);

        //////25
        Equipment grimCloak = new Equipment();
        grimCloak.m_type = EquipType.ARMOR;//装备类型（头盔盾牌盔甲护腿）
        grimCloak.m_textureType = GlobalCtrl.EquipType.CLOAK;
        // The DARK cloak is the strongest cloak: 35 defence, 1500 mana, 8 mana regen and 0.4f
        // magic resistance, the highest of each among cloaks.
        grimCloak.m_battleType = GlobalCtrl.BattleType.DARK;
        grimCloak.m_textureIndex = 23;
        grimCloak.m_name = "黑魔导斗篷";
        grimCloak.m_description = "属性:暗黑\n" +
                                    "提高35点防御力\n" +
                                    "提高1500点魔法值\n" +
                                    "提高8点魔法恢复\n" +
                                    "提高10%技能效果\n" +
                                    "提高40%魔抗";
        grimCloak.m_nameEn = "Dark Mage Cloak";
        grimCloak.m_descriptionEn = "Attribute:Dark\n" +
                                    "+35 armor\n" +
                                    "+1500 mana\n" +
                                    "+8 mana regen\n" +
                                    "+10% spell effect\n" +
                                    "+40% magic resistance";
        grimCloak.m_nameFan = "黑魔導鬥篷";
        grimCloak.m_descriptionFan = "屬性:暗黑\n" +
                                    "提高35點防禦力\n" +
                                    "提高1500點魔法值\n" +
                                    "提高8點魔法恢復\n" +
                                    "提高10%技能效果\n" +
                                    "提高40%魔抗";

        grimCloak.m_price = 45000;
        grimCloak.m_defenceVal = 35;
        grimCloak.m_magicRecovery = 8;
        grimCloak.m_magicVal = 1500;
        grimCloak.m_magicAmplify = 0.1f;
        // 0.4f is the largest magic resistance in the method. It is still below 1, like every
        // other fractional bonus here.
        grimCloak.m_magicImmuneVal = 0.4f;

        // The final registration. After it the method has added 25 keys, and nothing here removes
        // or replaces an entry.
        GlobalCtrl.dicEquipments.Add(grimCloak.m_name, grimCloak);
    }
}
