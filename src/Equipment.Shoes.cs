/*
 * Builds the shop's footwear catalogue. InitAllShoes creates nineteen Equipment entries one after
 * another. For each one it fills in the type, icon slot, names and descriptions in three language
 * variants, the price and the stat bonuses, then adds it to the shared GlobalCtrl.dicEquipments
 * lookup under its simplified-Chinese name. Every entry follows the same pattern of construct,
 * assign, then Add, so an item appears in the lookup only after all its fields are set.
 * Dictionary.Add throws on a key that is already present, so the method can run only once against
 * a given lookup, and no shoe may share a name with any other registered equipment.
 */
using UnityEngine;

public partial class Equipment{
	
	/// <summary>
	/// A second call without clearing GlobalCtrl.dicEquipments throws ArgumentException on the very
	/// first Add, because the key 草鞋 already exists, and the entries from the first call stay as
	/// they were.
	/// </summary>
	public static void InitAllShoes(){
		
		Equipment equip1 = new Equipment();
		// m_type uses Equipment's own EquipType, and m_textureType uses the separate
		// GlobalCtrl.EquipType enum that m_textureIndex pairs with for the icon. Both are SHOES
		// for every entry in this method.
		equip1.m_type = Equipment.EquipType.SHOES;
		equip1.m_textureType = GlobalCtrl.EquipType.SHOES;
		// Icon indices run from 0 to 18 in declaration order, one per shoe, so a shoe appended
		// after the last entry would take index 19.
		equip1.m_textureIndex = 0;
		// m_name is both the simplified-Chinese display name and the dictionary key. Renaming it
		// changes the key other code uses to find this item, while the English and traditional
		// names are never keys.
		equip1.m_name = "草鞋";
		// Descriptions are literal text, not built from the stat fields, so each must be edited
		// together with the numbers below it. Stats are separated by \n, one per line.
		equip1.m_description = "提高2点移动速度";
		equip1.m_nameEn = "Straw Shoes";
		equip1.m_descriptionEn = "+2 move speed";
		// m_nameFan holds the traditional-Chinese variant. Here it equals the simplified name
		// because these characters are the same in both scripts.
		equip1.m_nameFan = "草鞋";
		equip1.m_descriptionFan = "提高2點移動速度";
		equip1.m_price = 400;
		// Move speed is a flat amount. Any stat not assigned for an entry keeps whatever default
		// the Equipment class gives it.
		equip1.m_moveSpeed = 2f;
		// Add is used rather than indexer assignment, so a duplicate name throws instead of
		// silently replacing an earlier item.
		GlobalCtrl.dicEquipments.Add (equip1.m_name, equip1);

		Equipment equip2 = new Equipment();
		equip2.m_type = Equipment.EquipType.SHOES;
		equip2.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip2.m_textureIndex = 1;
		equip2.m_name = "布鞋";
		equip2.m_description = "提高3.5点移动速度";
		equip2.m_nameEn = "Cloth Shoes";
		equip2.m_descriptionEn = "+3.5 move speed";
		equip2.m_nameFan = "布鞋";
		equip2.m_descriptionFan = "提高3.5點移動速度";
		equip2.m_price = 800;
		equip2.m_moveSpeed = 3.5f;
		GlobalCtrl.dicEquipments.Add (equip2.m_name, equip2);
		
		Equipment equip3 = new Equipment();
		equip3.m_type = Equipment.EquipType.SHOES;
		equip3.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip3.m_textureIndex = 2;
		equip3.m_name = "雪地靴";
		// Multi-stat descriptions list one line per bonus in the same order as the fields assigned
		// below, here 2.5 move speed for m_moveSpeed and then 2 armor for m_defenceVal.
		equip3.m_description = "提高2.5点移动速度\n提高2点防御力";
		equip3.m_nameEn = "Snow Boots";
		equip3.m_descriptionEn = "+2.5 move speed\n+2 armor";
		equip3.m_nameFan = "雪地靴";
		equip3.m_descriptionFan = "提高2.5點移動速度\n提高2點防禦力";
		equip3.m_price = 1100;
		equip3.m_moveSpeed = 2.5f;
		equip3.m_defenceVal = 2f;
		GlobalCtrl.dicEquipments.Add (equip3.m_name, equip3);
		
		Equipment equip4 = new Equipment();
		equip4.m_type = Equipment.EquipType.SHOES;
		equip4.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip4.m_textureIndex = 3;
		equip4.m_name = "道士鞋";
		equip4.m_description = "提高2.5点移动速度\n提高1.5点魔法恢复";
		equip4.m_nameEn = "Taoist Shoes";
		equip4.m_descriptionEn = "+2.5 move speed\n+1.5 mana regen";
		equip4.m_nameFan = "道士鞋";
		equip4.m_descriptionFan = "提高2.5點移動速度\n提高1.5點魔法恢復";
		equip4.m_price = 2000;
		equip4.m_moveSpeed = 2.5f;
		// Mana regeneration is a flat per-unit amount like move speed, written as 1.5f to match
		// the description's 1.5.
		equip4.m_magicRecovery = 1.5f;
		GlobalCtrl.dicEquipments.Add (equip4.m_name, equip4);
		
		Equipment equip5 = new Equipment();
		equip5.m_type = Equipment.EquipType.SHOES;
		equip5.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip5.m_textureIndex = 4;
		equip5.m_name = "精灵鞋";
		equip5.m_description = "提高3点移动速度\n提高1.5点生命恢复";
		equip5.m_nameEn = "Fairy Shoes";
		equip5.m_descriptionEn = "+3 move speed\n+1.5 HP regen";
		equip5.m_nameFan = "精靈鞋";
		equip5.m_descriptionFan = "提高3點移動速度\n提高1.5點生命恢復";
		equip5.m_price = 2200;
		equip5.m_moveSpeed = 3f;
		equip5.m_lifeRecovery = 1.5f;
		GlobalCtrl.dicEquipments.Add (equip5.m_name, equip5);
		
		Equipment equip6 = new Equipment();
		equip6.m_type = Equipment.EquipType.SHOES;
		equip6.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip6.m_textureIndex = 5;
		equip6.m_name = "法师鞋";
		equip6.m_description = "提高2.5点移动速度\n提高2%技能效果";
		equip6.m_nameEn = "Mage Shoes";
		equip6.m_descriptionEn = "+2.5 move speed\n+2% spell effect";
		equip6.m_nameFan = "法師鞋";
		equip6.m_descriptionFan = "提高2.5點移動速度\n提高2%技能效果";
		equip6.m_price = 2100;
		equip6.m_moveSpeed = 2.5f;
		// Percentage bonuses are stored as fractions: the 2% spell effect in the description
		// becomes 0.02f, just as 1.5% lifesteal later becomes 0.015f.
		equip6.m_magicAmplify = 0.02f;
		GlobalCtrl.dicEquipments.Add (equip6.m_name, equip6);

		Equipment equip7 = new Equipment();
		equip7.m_type = Equipment.EquipType.SHOES;
		equip7.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip7.m_textureIndex = 6;
		equip7.m_name = "鹿皮靴";
		equip7.m_description = "提高2.5点移动速度\n提高20点攻击力";
		equip7.m_nameEn = "Deer Boots";
		equip7.m_descriptionEn = "+2.5 move speed\n+20 damage";
		equip7.m_nameFan = "鹿皮靴";
		equip7.m_descriptionFan = "提高2.5點移動速度\n提高20點攻擊力";
		equip7.m_price = 1700;
		equip7.m_moveSpeed = 2.5f;
		equip7.m_attackVal = 20f;
		GlobalCtrl.dicEquipments.Add (equip7.m_name, equip7);
		
		Equipment equip8 = new Equipment();
		equip8.m_type = Equipment.EquipType.SHOES;
		equip8.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip8.m_textureIndex = 7;
		equip8.m_name = "吸血靴";
		equip8.m_description = "提高2.8点移动速度\n提高1.5%吸血";
		equip8.m_nameEn = "Lifesteal Boots";
		equip8.m_descriptionEn = "+2.8 move speed\n+1.5% lifesteal";
		equip8.m_nameFan = "吸血靴";
		equip8.m_descriptionFan = "提高2.8點移動速度\n提高1.5%吸血";
		equip8.m_price = 3500;
		equip8.m_moveSpeed = 2.8f;
		// Lifesteal follows the fraction convention, so the described 1.5% is 0.015f.
		equip8.m_suckLifeRat = 0.015f;
		GlobalCtrl.dicEquipments.Add (equip8.m_name, equip8);
		
		Equipment equip9 = new Equipment();
		equip9.m_type = Equipment.EquipType.SHOES;
		equip9.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip9.m_textureIndex = 8;
		equip9.m_name = "战士靴";
		equip9.m_description = "提高2点移动速度\n提高25点攻击力\n提高3点防御力";
		equip9.m_nameEn = "Warrior Boots";
		equip9.m_descriptionEn = "+2 move speed\n+25 damage\n+3 armor";
		equip9.m_nameFan = "戰士靴";
		equip9.m_descriptionFan = "提高2點移動速度\n提高25點攻擊力\n提高3點防禦力";
		equip9.m_price = 2500;
		equip9.m_moveSpeed = 2f;
		// A shoe may set several flat bonuses at once. This one adds 25 to m_attackVal and 3 to
		// m_defenceVal on top of its move speed.
		equip9.m_attackVal = 25f;
		equip9.m_defenceVal = 3f;
		GlobalCtrl.dicEquipments.Add (equip9.m_name, equip9);
		
		Equipment equip10 = new Equipment();
		equip10.m_type = Equipment.EquipType.SHOES;
		equip10.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip10.m_textureIndex = 9;
		equip10.m_name = "夜行鞋";
		equip10.m_description = "提高2.5点移动速度\n(夜晚提高4点移动速度)\n提高5%闪避";
		equip10.m_nameEn = "Night Shoes";
		equip10.m_descriptionEn = "+2.5 move speed\n(+4 move speed at night)\n+5% evasion";
		equip10.m_nameFan = "夜行鞋";
		equip10.m_descriptionFan = "提高2.5點移動速度\n(夜晚提高4點移動速度)\n提高5%閃避";
		equip10.m_price = 4500;
		equip10.m_moveSpeed = 2.5f;
		// The description's night figure of 4 equals the 2.5 base plus this 1.5, so the field
		// holds the extra amount rather than the night total.
		equip10.m_moveSpeedNight = 1.5f;
		// Evasion is assigned the whole number 5 as written, not a fraction like the other percent
		// stats in this method.
		equip10.m_avoidVal = 5;
		GlobalCtrl.dicEquipments.Add (equip10.m_name, equip10);
		
		Equipment equip11 = new Equipment();
		equip11.m_type = Equipment.EquipType.SHOES;
		equip11.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip11.m_textureIndex = 10;
		equip11.m_name = "行军鞋";
		equip11.m_description = "提高2.5点移动速度\n提高1点生命恢复\n提高300点生命值";
		equip11.m_nameEn = "March Shoes";
		equip11.m_descriptionEn = "+2.5 move speed\n+1 HP regen\n+300 HP";
		equip11.m_nameFan = "行軍鞋";
		equip11.m_descriptionFan = "提高2.5點移動速度\n提高1點生命恢復\n提高300點生命值";
		equip11.m_price = 4500;
		equip11.m_moveSpeed = 2.5f;
		equip11.m_lifeRecovery = 1f;
		// The HP bonus is a flat 300 stored in m_lifeVal, separate from the regeneration rate
		// m_lifeRecovery set just above.
		equip11.m_lifeVal = 300f;
		GlobalCtrl.dicEquipments.Add (equip11.m_name, equip11);
		
		Equipment equip12 = new Equipment();
		equip12.m_type = Equipment.EquipType.SHOES;
		equip12.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip12.m_textureIndex = 11;
		equip12.m_name = "魔法鞋";
		equip12.m_description = "提高3点移动速度\n提高2点魔法恢复\n提高300点魔法值";
		equip12.m_nameEn = "Magic Shoes";
		equip12.m_descriptionEn = "+3 move speed\n+2 mana regen\n+300 mana";
		equip12.m_nameFan = "魔法鞋";
		equip12.m_descriptionFan = "提高3點移動速度\n提高2點魔法恢復\n提高300點魔法值";
		equip12.m_price = 5500;
		equip12.m_moveSpeed = 3f;
		equip12.m_magicRecovery = 2f;
		// The mana pool bonus mirrors the HP bonus of the previous entry, with a flat 300 in
		// m_magicVal.
		equip12.m_magicVal = 300f ;
		GlobalCtrl.dicEquipments.Add (equip12.m_name, equip12);
		
		Equipment equip13 = new Equipment();
		equip13.m_type = Equipment.EquipType.SHOES;
		equip13.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip13.m_textureIndex = 12;
		equip13.m_name = "牛角靴";
		equip13.m_description = "提高3点移动速度\n提高15点攻击力\n提高2点生命恢复\n提高2点魔法恢复";
		equip13.m_nameEn = "Ox Horn Boots";
		equip13.m_descriptionEn = "+3 move speed\n+15 damage\n+2 HP regen\n+2 mana regen";
		equip13.m_nameFan = "牛角靴";
		equip13.m_descriptionFan = "提高3點移動速度\n提高15點攻擊力\n提高2點生命恢復\n提高2點魔法恢復";
		equip13.m_price = 6600;
		equip13.m_moveSpeed = 3f;
		// This entry sets four stats, and each description line maps to exactly one of the four
		// assignments that follow.
		equip13.m_attackVal = 15f ;
		equip13.m_lifeRecovery = 2f;
		equip13.m_magicRecovery = 2f;
		GlobalCtrl.dicEquipments.Add (equip13.m_name, equip13);
		
		Equipment equip14 = new Equipment();
		equip14.m_type = Equipment.EquipType.SHOES;
		equip14.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip14.m_textureIndex = 13;
		equip14.m_name = "朱雀靴";
		equip14.m_description = "提高3点移动速度\n提高5点防御力\n提高2点生命恢复\n提高500生命值";
		equip14.m_nameEn = "Rosefinch Boots";
		equip14.m_descriptionEn = "+3 move speed\n+5 armor\n+2 HP regen\n+500 HP";
		equip14.m_nameFan = "朱雀靴";
		equip14.m_descriptionFan = "提高3點移動速度\n提高5點防禦力\n提高2點生命恢復\n提高500生命值";
		equip14.m_price = 8000;
		equip14.m_moveSpeed = 3f;
		equip14.m_defenceVal = 5f ;
		equip14.m_lifeRecovery = 2f;
		equip14.m_lifeVal = 500f;
		GlobalCtrl.dicEquipments.Add (equip14.m_name, equip14);
		
		Equipment equip15 = new Equipment();
		equip15.m_type = Equipment.EquipType.SHOES;
		equip15.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip15.m_textureIndex = 14;
		equip15.m_name = "玄铁战靴";
		equip15.m_description = "提高2点移动速度\n提高8点防御力\n提高5点生命恢复";
		equip15.m_nameEn = "Darksteel Boots";
		equip15.m_descriptionEn = "+2 move speed\n+8 armor\n+5 HP regen";
		equip15.m_nameFan = "玄鐵戰靴";
		equip15.m_descriptionFan = "提高2點移動速度\n提高8點防禦力\n提高5點生命恢復";
		// Prices do not rise with the index: this entry at index 14 costs 7800, less than the 8000
		// of index 13 just above it.
		equip15.m_price = 7800;
		equip15.m_moveSpeed = 2f;
		equip15.m_defenceVal = 8f;
		equip15.m_lifeRecovery = 5f;
		GlobalCtrl.dicEquipments.Add (equip15.m_name, equip15);
		
		Equipment equip16 = new Equipment();
		equip16.m_type = Equipment.EquipType.SHOES;
		equip16.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip16.m_textureIndex = 15;
		equip16.m_name = "犀牛战靴";
		equip16.m_description = "提高1.5点移动速度\n提高50点攻击力\n提高5%攻击速度";
		equip16.m_nameEn = "Rhino Boots";
		equip16.m_descriptionEn = "+1.5 move speed\n+50 damage\n+5% attack speed";
		equip16.m_nameFan = "犀牛戰靴";
		equip16.m_descriptionFan = "提高1.5點移動速度\n提高50點攻擊力\n提高5%攻擊速度";
		equip16.m_price = 7500;
		equip16.m_moveSpeed = 1.5f;
		equip16.m_attackVal = 50f;
		// The 5% attack speed is stored as the fraction 0.05f.
		equip16.m_attackSpeed = 0.05f;
		GlobalCtrl.dicEquipments.Add (equip16.m_name, equip16);
		
		Equipment equip17 = new Equipment();
		equip17.m_type = Equipment.EquipType.SHOES;
		equip17.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip17.m_textureIndex = 16;
		equip17.m_name = "血魔靴";
		equip17.m_description = "提高2.5点移动速度\n提高3%吸血";
		equip17.m_nameEn = "Bloodseeker Boots";
		equip17.m_descriptionEn = "+2.5 move speed\n+3% lifesteal";
		equip17.m_nameFan = "血魔靴";
		equip17.m_descriptionFan = "提高2.5點移動速度\n提高3%吸血";
		equip17.m_price = 8500;
		equip17.m_moveSpeed = 2.5f;
		equip17.m_suckLifeRat = 0.03f;
		GlobalCtrl.dicEquipments.Add (equip17.m_name, equip17);
		
		Equipment equip18 = new Equipment();
		equip18.m_type = Equipment.EquipType.SHOES;
		equip18.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip18.m_textureIndex = 17;
		equip18.m_name = "重装战靴";
		equip18.m_description = "提高1点移动速度\n提高15点防御力\n提高1点生命恢复\n提高1000点生命值";
		equip18.m_nameEn = "Heavy Boots";
		equip18.m_descriptionEn = "+1 move speed\n+15 armor\n+1 HP regen\n+1000 HP";
		equip18.m_nameFan = "重裝戰靴";
		equip18.m_descriptionFan = "提高1點移動速度\n提高15點防禦力\n提高1點生命恢復\n提高1000點生命值";
		// At 13000 this is the highest price in the catalogue.
		equip18.m_price = 13000;
		equip18.m_moveSpeed = 1f;
		equip18.m_defenceVal = 15f;
		// m_lifeVal is set before m_lifeRecovery here, unlike the other entries. The order has no
		// effect because each line writes a separate field.
		equip18.m_lifeVal = 1000f;
		equip18.m_lifeRecovery = 1f;
		GlobalCtrl.dicEquipments.Add (equip18.m_name, equip18);
		
		Equipment equip19 = new Equipment();
		equip19.m_type = Equipment.EquipType.SHOES;
		equip19.m_textureType = GlobalCtrl.EquipType.SHOES;
		equip19.m_textureIndex = 18;
		equip19.m_name = "大法师鞋";
		equip19.m_description = "提高2.5点移动速度\n提高6%技能效果\n提高5%魔抗\n提高2点魔法恢复";
		equip19.m_nameEn = "Master Shoes";
		equip19.m_descriptionEn = "+2.5 move speed\n+6% spell effect\n+5% magic resistance\n+2 mana regen";
		equip19.m_nameFan = "大法師鞋";
		equip19.m_descriptionFan = "提高2.5點移動速度\n提高6%技能效果\n提高5%魔抗\n提高2點魔法恢復";
		equip19.m_price = 12000;
		equip19.m_moveSpeed = 2.5f;
		equip19.m_magicAmplify = 0.06f;
		// m_magicImmuneVal stores the 5% magic resistance as 0.05f, following the same fraction
		// convention as m_magicAmplify above it.
		equip19.m_magicImmuneVal = 0.05f;
		equip19.m_magicRecovery = 2f;
		// After this last Add the lookup holds all nineteen shoes, alongside any other equipment
		// registered under different names.
		GlobalCtrl.dicEquipments.Add (equip19.m_name, equip19);
		
	}

}
