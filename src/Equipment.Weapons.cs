/*
 * Builds the whole weapon catalogue in one static pass. InitAllWeapon creates 105 Equipment
 * objects and fills each one with its slot, weapon kind, element, family index, names and
 * descriptions in three text sets, shop price and combat bonuses. It then adds each object to the
 * shared GlobalCtrl.dicEquipments table, keyed by its simplified-Chinese name. The weapons form 35
 * families of three tiers each: a base item plus an S and an R variant. They are grouped by kind:
 * swords, sticks, knives, axes and hammers. The method returns nothing and keeps no reference of
 * its own, so other code reaches these items through that table and needs this method to have run
 * before looking any name up.
 */
using UnityEngine;

public partial class Equipment {

	/// <summary>
	/// Every block follows one recipe: construct an Equipment, assign its fields, then Add it under
	/// m_name. All 105 keys written here are distinct from one another. The method neither clears
	/// dicEquipments nor checks it for existing keys, so whether it may run more than once depends
	/// on that table and on the caller. Fields a block leaves unassigned keep whatever a new
	/// Equipment starts with. That is how swords carry no crit multiplier and hammers carry no
	/// speed bonus.
	/// </summary>
	public static void InitAllWeapon(){

		//*****	剑类	******
		#region//****金属性剑******
		//------铁剑------
		Equipment equ1 = new Equipment ();
		// m_type is WEAPON for every entry in this method. m_textureType names which of the five
		// weapon kinds the item belongs to. m_battleType is the element. m_textureIndex is shared
		// by the three tiers of a family, and for swords it runs 0 to 6, one value per family in
		// the order written.
		equ1.m_type = EquipType.WEAPON;
		equ1.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ1.m_battleType = GlobalCtrl.BattleType.METAL;
		equ1.m_textureIndex = 0;
		// m_name is the key on the Add line below, so any code that looks this weapon up has to
		// spell the simplified-Chinese name exactly as written here. Renaming it changes the key.
		equ1.m_name = "铁剑";
		// The description strings are hand-written literals, not text built from the numeric
		// fields further down. Each one splits into lines with \n: the element first, then one
		// line per bonus. Changing a number such as m_attackVal means editing all three
		// descriptions to match.
		equ1.m_description = "属性:金\n提高10点攻击力\n提高5%攻击速度";
		equ1.m_nameEn = "Iron Sword";
		// The English and traditional-character texts are parallel copies of the simplified pair.
		// None of them is used as a key, so editing them affects only what is shown, as long as
		// their figures keep matching the fields.
		equ1.m_descriptionEn = "Attribute:Metal\n+10 damage\n+5% attack speed";
		equ1.m_nameFan = "鐵劍";
		equ1.m_descriptionFan = "屬性:金\n提高10點攻擊力\n提高5%攻擊速度";
		// Within a family, the price is the same for all three tiers in this method, 1500 for each
		// Iron Sword here. Tiers differ by stats and name, not by cost.
		equ1.m_price = 1500;
		// m_attackVal is a flat bonus matching the description's damage figure directly: 10f
		// appears as +10 damage.
		equ1.m_attackVal = 10f;
		// m_attackSpeed is a fraction, not a percent. 0.05f is the +5% the text shows, and every
		// percentage in this method is stored as its value divided by 100. Writing 5f would
		// disagree with the description.
		equ1.m_attackSpeed = 0.05f;
		// Equipment is a class, so the table holds this very object rather than a copy taken at
		// this moment. The key is the simplified name assigned above.
		GlobalCtrl.dicEquipments.Add (equ1.m_name,equ1);

		// The S tier adds 30 to the base attack and 0.03 to the family's secondary bonus, here 10
		// → 40 and 0.05 → 0.08. That step holds for every family in this method, except that the
		// hammer crit multiplier steps by 0.3 instead.
		Equipment equ2 = new Equipment ();
		equ2.m_type = EquipType.WEAPON;
		equ2.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ2.m_battleType = GlobalCtrl.BattleType.METAL;
		equ2.m_textureIndex = 0;
		// The tier letter is appended straight onto the key with no separator. That makes 铁剑S and
		// 铁剑R keys of their own beside 铁剑, and a lookup must include the letter.
		equ2.m_name = "铁剑S";
		equ2.m_description = "属性:金\n提高40点攻击力\n提高8%攻击速度";
		equ2.m_nameEn = "Iron Sword(S)";
		equ2.m_descriptionEn = "Attribute:Metal\n+40 damage\n+8% attack speed";
		equ2.m_nameFan = "鐵劍S";
		equ2.m_descriptionFan = "屬性:金\n提高40點攻擊力\n提高8%攻擊速度";
		equ2.m_price = 1500;
		equ2.m_attackVal = 40f;
		equ2.m_attackSpeed = 0.08f;
		GlobalCtrl.dicEquipments.Add (equ2.m_name,equ2);

		// The R tier adds a further 20 attack and 0.02 to the secondary bonus, here 40 → 60 and
		// 0.08 → 0.10. Overall, R equals base + 50 attack and base + 0.05 secondary in every
		// family below, with hammers using +0.5 on their multiplier.
		Equipment equ3 = new Equipment ();
		equ3.m_type = EquipType.WEAPON;
		equ3.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ3.m_battleType = GlobalCtrl.BattleType.METAL;
		equ3.m_textureIndex = 0;
		equ3.m_name = "铁剑R";
		equ3.m_description = "属性:金\n提高60点攻击力\n提高10%攻击速度";
		equ3.m_nameEn = "Iron Sword(R)";
		equ3.m_descriptionEn = "Attribute:Metal\n+60 damage\n+10% attack speed";
		equ3.m_nameFan = "鐵劍R";
		equ3.m_descriptionFan = "屬性:金\n提高60點攻擊力\n提高10%攻擊速度";
		// Price does not climb with tier. The R sword still costs 1500 while carrying six times
		// the base attack (60 against 10).
		equ3.m_price = 1500;
		equ3.m_attackVal = 60f;
		equ3.m_attackSpeed = 0.1f;
		GlobalCtrl.dicEquipments.Add (equ3.m_name,equ3);
		#endregion

		#region//****金属性剑******
		//------精钢剑------
		Equipment equ4 = new Equipment ();
		// The second metal sword family takes index 1. Its base is 40 attack and 0.10 speed at
		// 7000, so by the tier steps S is 70 / 0.13 and R is 90 / 0.15.
		equ4.m_type = EquipType.WEAPON;
		equ4.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ4.m_battleType = GlobalCtrl.BattleType.METAL;
		equ4.m_textureIndex = 1;
		equ4.m_name = "精钢剑";
		equ4.m_description = "属性:金\n提高40点攻击力\n提高10%攻击速度";
		equ4.m_nameEn = "Silver Sword";
		equ4.m_descriptionEn = "Attribute:Metal\n+40 damage\n+10% attack speed";
		equ4.m_nameFan = "精鋼劍";
		equ4.m_descriptionFan = "屬性:金\n提高40點攻擊力\n提高10%攻擊速度";
		// The base stats here equal the Iron Sword S attack (40) but with more speed (0.10 against
		// 0.08), so power ranges of neighbouring families overlap. Cost is the main gap between
		// them: 7000 against 1500.
		equ4.m_price = 7000;
		equ4.m_attackVal = 40f;
		equ4.m_attackSpeed = 0.1f;
		GlobalCtrl.dicEquipments.Add (equ4.m_name,equ4);

		Equipment equ5 = new Equipment ();
		equ5.m_type = EquipType.WEAPON;
		equ5.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ5.m_battleType = GlobalCtrl.BattleType.METAL;
		equ5.m_textureIndex = 1;
		equ5.m_name = "精钢剑S";
		equ5.m_description = "属性:金\n提高70点攻击力\n提高13%攻击速度";
		equ5.m_nameEn = "Silver Sword(S)";
		equ5.m_descriptionEn = "Attribute:Metal\n+70 damage\n+13% attack speed";
		equ5.m_nameFan = "精鋼劍S";
		equ5.m_descriptionFan = "屬性:金\n提高70點攻擊力\n提高13%攻擊速度";
		equ5.m_price = 7000;
		equ5.m_attackVal = 70f;
		equ5.m_attackSpeed = 0.13f;
		GlobalCtrl.dicEquipments.Add (equ5.m_name,equ5);

		Equipment equ6 = new Equipment ();
		equ6.m_type = EquipType.WEAPON;
		equ6.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ6.m_battleType = GlobalCtrl.BattleType.METAL;
		equ6.m_textureIndex = 1;
		equ6.m_name = "精钢剑R";
		equ6.m_description = "属性:金\n提高90点攻击力\n提高15%攻击速度";
		equ6.m_nameEn = "Silver Sword(R)";
		equ6.m_descriptionEn = "Attribute:Metal\n+90 damage\n+15% attack speed";
		equ6.m_nameFan = "精鋼劍R";
		equ6.m_descriptionFan = "屬性:金\n提高90點攻擊力\n提高15%攻擊速度";
		equ6.m_price = 7000;
		equ6.m_attackVal = 90f;
		equ6.m_attackSpeed = 0.15f;
		GlobalCtrl.dicEquipments.Add (equ6.m_name,equ6);
		#endregion

		#region//****水属性剑******
		//------哈培剑------
		Equipment equ7 = new Equipment ();
		// The first non-metal sword family, index 2. Only m_battleType and the element line of
		// each description mark it as water. The first line of every text (属性:水, Attribute:Water,
		// 屬性:水) has to agree with that field by hand.
		equ7.m_type = EquipType.WEAPON;
		equ7.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ7.m_battleType = GlobalCtrl.BattleType.WATER;
		equ7.m_textureIndex = 2;
		equ7.m_name = "哈培剑";
		equ7.m_description = "属性:水\n提高80点攻击力\n提高20%攻击速度";
		equ7.m_nameEn = "Harpe";
		equ7.m_descriptionEn = "Attribute:Water\n+80 damage\n+20% attack speed";
		equ7.m_nameFan = "哈培劍";
		equ7.m_descriptionFan = "屬性:水\n提高80點攻擊力\n提高20%攻擊速度";
		// Base 80 attack and 0.20 speed at 22000. Worked through the steps: S gives 110 / 0.23 and
		// R gives 130 / 0.25.
		equ7.m_price = 22000;
		equ7.m_attackVal = 80f;
		equ7.m_attackSpeed = 0.2f;
		GlobalCtrl.dicEquipments.Add (equ7.m_name,equ7);

		Equipment equ8 = new Equipment ();
		equ8.m_type = EquipType.WEAPON;
		equ8.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ8.m_battleType = GlobalCtrl.BattleType.WATER;
		equ8.m_textureIndex = 2;
		equ8.m_name = "哈培剑S";
		equ8.m_description = "属性:水\n提高110点攻击力\n提高23%攻击速度";
		equ8.m_nameEn = "Harpe(S)";
		equ8.m_descriptionEn = "Attribute:Water\n+110 damage\n+23% attack speed";
		equ8.m_nameFan = "哈培劍S";
		equ8.m_descriptionFan = "屬性:水\n提高110點攻擊力\n提高23%攻擊速度";
		equ8.m_price = 22000;
		equ8.m_attackVal = 110f;
		equ8.m_attackSpeed = 0.23f;
		GlobalCtrl.dicEquipments.Add (equ8.m_name,equ8);

		Equipment equ9 = new Equipment ();
		equ9.m_type = EquipType.WEAPON;
		equ9.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ9.m_battleType = GlobalCtrl.BattleType.WATER;
		equ9.m_textureIndex = 2;
		equ9.m_name = "哈培剑R";
		equ9.m_description = "属性:水\n提高130点攻击力\n提高25%攻击速度";
		equ9.m_nameEn = "Harpe(R)";
		equ9.m_descriptionEn = "Attribute:Water\n+130 damage\n+25% attack speed";
		equ9.m_nameFan = "哈培劍R";
		equ9.m_descriptionFan = "屬性:水\n提高130點攻擊力\n提高25%攻擊速度";
		equ9.m_price = 22000;
		equ9.m_attackVal = 130f;
		equ9.m_attackSpeed = 0.25f;
		GlobalCtrl.dicEquipments.Add (equ9.m_name,equ9);
		#endregion

		#region//****土属性剑******
		//------巨人之剑------
		Equipment equ10 = new Equipment ();
		// The earth sword leans on attack (150) with low speed (0.10) and costs 18000. That is
		// less than the 22000 water sword despite more attack, so no price in this method is
		// derived from stats.
		equ10.m_type = EquipType.WEAPON;
		equ10.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ10.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ10.m_textureIndex = 3;
		equ10.m_name = "巨人之剑";
		equ10.m_description = "属性:土\n提高150点攻击力\n提高10%攻击速度";
		equ10.m_nameEn = "Sword of Giant";
		equ10.m_descriptionEn = "Attribute:Earth\n+150 damage\n+10% attack speed";
		equ10.m_nameFan = "巨人之劍";
		equ10.m_descriptionFan = "屬性:土\n提高150點攻擊力\n提高10%攻擊速度";
		equ10.m_price = 18000;
		equ10.m_attackVal = 150f;
		equ10.m_attackSpeed = 0.1f;
		GlobalCtrl.dicEquipments.Add (equ10.m_name,equ10);

		Equipment equ11 = new Equipment ();
		equ11.m_type = EquipType.WEAPON;
		equ11.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ11.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ11.m_textureIndex = 3;
		equ11.m_name = "巨人之剑S";
		equ11.m_description = "属性:土\n提高180点攻击力\n提高13%攻击速度";
		equ11.m_nameEn = "Sword of Giant(S)";
		equ11.m_descriptionEn = "Attribute:Earth\n+180 damage\n+13% attack speed";
		equ11.m_nameFan = "巨人之劍S";
		equ11.m_descriptionFan = "屬性:土\n提高180點攻擊力\n提高13%攻擊速度";
		equ11.m_price = 18000;
		equ11.m_attackVal = 180f;
		equ11.m_attackSpeed = 0.13f;
		GlobalCtrl.dicEquipments.Add (equ11.m_name,equ11);

		Equipment equ12 = new Equipment ();
		equ12.m_type = EquipType.WEAPON;
		equ12.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ12.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ12.m_textureIndex = 3;
		equ12.m_name = "巨人之剑R";
		equ12.m_description = "属性:土\n提高200点攻击力\n提高15%攻击速度";
		equ12.m_nameEn = "Sword of Giant(R)";
		equ12.m_descriptionEn = "Attribute:Earth\n+200 damage\n+15% attack speed";
		equ12.m_nameFan = "巨人之劍R";
		equ12.m_descriptionFan = "屬性:土\n提高200點攻擊力\n提高15%攻擊速度";
		equ12.m_price = 18000;
		equ12.m_attackVal = 200f;
		equ12.m_attackSpeed = 0.15f;
		GlobalCtrl.dicEquipments.Add (equ12.m_name,equ12);
		#endregion

		#region//****暗黑属性剑******
		//------提尔锋------
		Equipment equ13 = new Equipment ();
		// Dark swords, index 4, are the only sword family that also sets m_suckLifeRat. Base 150
		// attack, 0.20 speed, 43000.
		equ13.m_type = EquipType.WEAPON;
		equ13.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ13.m_battleType = GlobalCtrl.BattleType.DARK;
		equ13.m_textureIndex = 4;
		equ13.m_name = "提尔锋";
		equ13.m_description = "属性:暗黑\n提高150点攻击力\n提高20%攻击速度\n提高5%吸血";
		equ13.m_nameEn = "Tyrfing";
		equ13.m_descriptionEn = "Attribute:Dark\n+150 damage\n+20% attack speed\n+5% lifesteal";
		equ13.m_nameFan = "提爾鋒";
		equ13.m_descriptionFan = "屬性:暗黑\n提高150點攻擊力\n提高20%攻擊速度\n提高5%吸血";
		equ13.m_price = 43000;
		equ13.m_attackVal = 150f;
		equ13.m_attackSpeed = 0.20f;
		// Lifesteal is a fraction like speed: 0.05f shows as +5% lifesteal. Unlike attack and
		// speed it stays at 0.05 in the S and R tiers below, so the tier steps do not touch it.
		equ13.m_suckLifeRat = 0.05f;
		GlobalCtrl.dicEquipments.Add (equ13.m_name,equ13);

		Equipment equ14 = new Equipment ();
		equ14.m_type = EquipType.WEAPON;
		equ14.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ14.m_battleType = GlobalCtrl.BattleType.DARK;
		equ14.m_textureIndex = 4;
		equ14.m_name = "提尔锋S";
		equ14.m_description = "属性:暗黑\n提高180点攻击力\n提高23%攻击速度\n提高5%吸血";
		equ14.m_nameEn = "Tyrfing(S)";
		equ14.m_descriptionEn = "Attribute:Dark\n+180 damage\n+23% attack speed\n+5% lifesteal";
		equ14.m_nameFan = "提爾鋒S";
		equ14.m_descriptionFan = "屬性:暗黑\n提高180點攻擊力\n提高23%攻擊速度\n提高5%吸血";
		equ14.m_price = 43000;
		equ14.m_attackVal = 180f;
		equ14.m_attackSpeed = 0.23f;
		equ14.m_suckLifeRat = 0.05f;
		GlobalCtrl.dicEquipments.Add (equ14.m_name,equ14);

		Equipment equ15 = new Equipment ();
		equ15.m_type = EquipType.WEAPON;
		equ15.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ15.m_battleType = GlobalCtrl.BattleType.DARK;
		equ15.m_textureIndex = 4;
		equ15.m_name = "提尔锋R";
		equ15.m_description = "属性:暗黑\n提高200点攻击力\n提高25%攻击速度\n提高5%吸血";
		equ15.m_nameEn = "Tyrfing(R)";
		equ15.m_descriptionEn = "Attribute:Dark\n+200 damage\n+25% attack speed\n+5% lifesteal";
		equ15.m_nameFan = "提爾鋒R";
		equ15.m_descriptionFan = "屬性:暗黑\n提高200點攻擊力\n提高25%攻擊速度\n提高5%吸血";
		equ15.m_price = 43000;
		equ15.m_attackVal = 200f;
		equ15.m_attackSpeed = 0.25f;
		equ15.m_suckLifeRat = 0.05f;
		GlobalCtrl.dicEquipments.Add (equ15.m_name,equ15);
		#endregion

		#region//****火属性剑******
		//------格拉默剑------
		Equipment equ16 = new Equipment ();
		// Fire swords at index 5 start where the dark ones end in attack and speed (200 / 0.25
		// base) but carry no lifesteal, at 42000, slightly under the dark family's 43000.
		equ16.m_type = EquipType.WEAPON;
		equ16.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ16.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ16.m_textureIndex = 5;
		equ16.m_name = "格拉默剑";
		equ16.m_description = "属性:火\n提高200点攻击力\n提高25%攻击速度";
		equ16.m_nameEn = "Gramr";
		equ16.m_descriptionEn = "Attribute:Fire\n+200 damage\n+25% attack speed";
		equ16.m_nameFan = "格拉默劍";
		equ16.m_descriptionFan = "屬性:火\n提高200點攻擊力\n提高25%攻擊速度";
		equ16.m_price = 42000;
		equ16.m_attackVal = 200f;
		equ16.m_attackSpeed = 0.25f;
		GlobalCtrl.dicEquipments.Add (equ16.m_name,equ16);

		Equipment equ17 = new Equipment ();
		equ17.m_type = EquipType.WEAPON;
		equ17.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ17.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ17.m_textureIndex = 5;
		equ17.m_name = "格拉默剑S";
		equ17.m_description = "属性:火\n提高230点攻击力\n提高28%攻击速度";
		equ17.m_nameEn = "Gramr(S)";
		equ17.m_descriptionEn = "Attribute:Fire\n+230 damage\n+28% attack speed";
		equ17.m_nameFan = "格拉默劍S";
		equ17.m_descriptionFan = "屬性:火\n提高230點攻擊力\n提高28%攻擊速度";
		equ17.m_price = 42000;
		equ17.m_attackVal = 230f;
		equ17.m_attackSpeed = 0.28f;
		GlobalCtrl.dicEquipments.Add (equ17.m_name,equ17);

		Equipment equ18 = new Equipment ();
		equ18.m_type = EquipType.WEAPON;
		equ18.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ18.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ18.m_textureIndex = 5;
		equ18.m_name = "格拉默剑R";
		equ18.m_description = "属性:火\n提高250点攻击力\n提高30%攻击速度";
		equ18.m_nameEn = "Gramr(R)";
		equ18.m_descriptionEn = "Attribute:Fire\n+250 damage\n+30% attack speed";
		equ18.m_nameFan = "格拉默劍R";
		equ18.m_descriptionFan = "屬性:火\n提高250點攻擊力\n提高30%攻擊速度";
		equ18.m_price = 42000;
		equ18.m_attackVal = 250f;
		equ18.m_attackSpeed = 0.3f;
		GlobalCtrl.dicEquipments.Add (equ18.m_name,equ18);
		#endregion

		#region//****雷属性剑******
		//------王者之剑------
		Equipment equ19 = new Equipment ();
		// Thunder swords, index 6, are the costliest swords at 55000. Base 250 attack and 0.30
		// speed.
		equ19.m_type = EquipType.WEAPON;
		equ19.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ19.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ19.m_textureIndex = 6;
		equ19.m_name = "王者之剑";
		equ19.m_description = "属性:雷\n提高250点攻击力\n提高30%攻击速度";
		equ19.m_nameEn = "Excalibur";
		equ19.m_descriptionEn = "Attribute:Thunder\n+250 damage\n+30% attack speed";
		equ19.m_nameFan = "王者之劍";
		equ19.m_descriptionFan = "屬性:雷\n提高250點攻擊力\n提高30%攻擊速度";
		equ19.m_price = 55000;
		equ19.m_attackVal = 250f;
		equ19.m_attackSpeed = 0.3f;
		GlobalCtrl.dicEquipments.Add (equ19.m_name,equ19);

		Equipment equ20 = new Equipment ();
		equ20.m_type = EquipType.WEAPON;
		equ20.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ20.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ20.m_textureIndex = 6;
		equ20.m_name = "王者之剑S";
		equ20.m_description = "属性:雷\n提高280点攻击力\n提高33%攻击速度";
		equ20.m_nameEn = "Excalibur(S)";
		equ20.m_descriptionEn = "Attribute:Thunder\n+280 damage\n+33% attack speed";
		equ20.m_nameFan = "王者之劍S";
		equ20.m_descriptionFan = "屬性:雷\n提高280點攻擊力\n提高33%攻擊速度";
		equ20.m_price = 55000;
		equ20.m_attackVal = 280f;
		equ20.m_attackSpeed = 0.33f;
		GlobalCtrl.dicEquipments.Add (equ20.m_name,equ20);

		Equipment equ21 = new Equipment ();
		equ21.m_type = EquipType.WEAPON;
		equ21.m_textureType = GlobalCtrl.EquipType.SWORD;
		equ21.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ21.m_textureIndex = 6;
		equ21.m_name = "王者之剑R";
		equ21.m_description = "属性:雷\n提高300点攻击力\n提高35%攻击速度";
		equ21.m_nameEn = "Excalibur(R)";
		equ21.m_descriptionEn = "Attribute:Thunder\n+300 damage\n+35% attack speed";
		equ21.m_nameFan = "王者之劍R";
		equ21.m_descriptionFan = "屬性:雷\n提高300點攻擊力\n提高35%攻擊速度";
		equ21.m_price = 55000;
		equ21.m_attackVal = 300f;
		// Excalibur R reaches 300 attack and 0.35 speed, the highest sword values in this method.
		equ21.m_attackSpeed = 0.35f;
		GlobalCtrl.dicEquipments.Add (equ21.m_name,equ21);
		#endregion

		//*****	棒类	******
		#region//****木属性棒******
		//------桃木丈------
		Equipment equ22 = new Equipment ();
		// Sticks replace the speed bonus with two different fields: m_magicAmplify as a fraction
		// and m_magicRecovery as flat points. Their m_textureIndex numbering starts again at 0, as
		// it does for every weapon kind in this method.
		equ22.m_type = EquipType.WEAPON;
		equ22.m_textureType = GlobalCtrl.EquipType.STICK;
		equ22.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ22.m_textureIndex = 0;
		equ22.m_name = "桃木丈";
		equ22.m_description = "属性:木\n提高30点攻击力\n提高15%技能效果\n提高3点魔法恢复";
		equ22.m_nameEn = "Mahogany Wand";
		equ22.m_descriptionEn = "Attribute:Wood\n+30 damage\n+15% spell effect\n+3 mana regen";
		equ22.m_nameFan = "桃木丈";
		equ22.m_descriptionFan = "屬性:木\n提高30點攻擊力\n提高15%技能效果\n提高3點魔法恢復";
		equ22.m_price = 12000;
		equ22.m_attackVal = 30f;
		// 0.15f is shown as +15% spell effect, the same value/100 convention as the speed fields.
		equ22.m_magicAmplify = 0.15f;
		// Mana regen is flat, 3f meaning +3. It stays 3 in the S and R tiers, so only attack and
		// amplify follow the tier steps.
		equ22.m_magicRecovery = 3f;
		GlobalCtrl.dicEquipments.Add (equ22.m_name,equ22);

		Equipment equ23 = new Equipment ();
		equ23.m_type = EquipType.WEAPON;
		equ23.m_textureType = GlobalCtrl.EquipType.STICK;
		equ23.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ23.m_textureIndex = 0;
		equ23.m_name = "桃木丈S";
		equ23.m_description = "属性:木\n提高60点攻击力\n提高18%技能效果\n提高3点魔法恢复";
		equ23.m_nameEn = "Mahogany Wand(S)";
		equ23.m_descriptionEn = "Attribute:Wood\n+60 damage\n+18% spell effect\n+3 mana regen";
		equ23.m_nameFan = "桃木丈S";
		equ23.m_descriptionFan = "屬性:木\n提高60點攻擊力\n提高18%技能效果\n提高3點魔法恢復";
		equ23.m_price = 12000;
		equ23.m_attackVal = 60f;
		equ23.m_magicAmplify = 0.18f;
		equ23.m_magicRecovery = 3f;
		GlobalCtrl.dicEquipments.Add (equ23.m_name,equ23);

		Equipment equ24 = new Equipment ();
		equ24.m_type = EquipType.WEAPON;
		equ24.m_textureType = GlobalCtrl.EquipType.STICK;
		equ24.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ24.m_textureIndex = 0;
		equ24.m_name = "桃木丈R";
		equ24.m_description = "属性:木\n提高80点攻击力\n提高20%技能效果\n提高3点魔法恢复";
		equ24.m_nameEn = "Mahogany Wand(R)";
		equ24.m_descriptionEn = "Attribute:Wood\n+80 damage\n+20% spell effect\n+3 mana regen";
		equ24.m_nameFan = "桃木丈R";
		equ24.m_descriptionFan = "屬性:木\n提高80點攻擊力\n提高20%技能效果\n提高3點魔法恢復";
		equ24.m_price = 12000;
		equ24.m_attackVal = 80f;
		equ24.m_magicAmplify = 0.20f;
		equ24.m_magicRecovery = 3f;
		GlobalCtrl.dicEquipments.Add (equ24.m_name,equ24);
		#endregion

		#region//****火属性棒******
		//------雅典娜权杖------
		Equipment equ25 = new Equipment ();
		// The fire stick, index 1, is much stronger than the wood one: 140 attack, 0.27 amplify, 7
		// regen at 48000. Its R tier works out to 190 / 0.32 / 7.
		equ25.m_type = EquipType.WEAPON;
		equ25.m_textureType = GlobalCtrl.EquipType.STICK;
		equ25.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ25.m_textureIndex = 1;
		equ25.m_name = "雅典娜权杖";
		equ25.m_description = "属性:火\n提高140点攻击力\n提高27%技能效果\n提高7点魔法恢复";
		equ25.m_nameEn = "Athena Wand";
		equ25.m_descriptionEn = "Attribute:Fire\n+140 damage\n+27% spell effect\n+7 mana regen";
		equ25.m_nameFan = "雅典娜權杖";
		equ25.m_descriptionFan = "屬性:火\n提高140點攻擊力\n提高27%技能效果\n提高7點魔法恢復";
		equ25.m_price = 48000;
		equ25.m_attackVal = 140f;
		equ25.m_magicAmplify = 0.27f;
		equ25.m_magicRecovery = 7f;
		GlobalCtrl.dicEquipments.Add (equ25.m_name,equ25);

		Equipment equ26 = new Equipment ();
		equ26.m_type = EquipType.WEAPON;
		equ26.m_textureType = GlobalCtrl.EquipType.STICK;
		equ26.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ26.m_textureIndex = 1;
		equ26.m_name = "雅典娜权杖S";
		equ26.m_description = "属性:火\n提高170点攻击力\n提高30%技能效果\n提高7点魔法恢复";
		equ26.m_nameEn = "Athena Wand(S)";
		equ26.m_descriptionEn = "Attribute:Fire\n+170 damage\n+30% spell effect\n+7 mana regen";
		equ26.m_nameFan = "雅典娜權杖S";
		equ26.m_descriptionFan = "屬性:火\n提高170點攻擊力\n提高30%技能效果\n提高7點魔法恢復";
		equ26.m_price = 48000;
		equ26.m_attackVal = 170f;
		equ26.m_magicAmplify = 0.30f;
		equ26.m_magicRecovery = 7f;
		GlobalCtrl.dicEquipments.Add (equ26.m_name,equ26);

		Equipment equ27 = new Equipment ();
		equ27.m_type = EquipType.WEAPON;
		equ27.m_textureType = GlobalCtrl.EquipType.STICK;
		equ27.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ27.m_textureIndex = 1;
		equ27.m_name = "雅典娜权杖R";
		equ27.m_description = "属性:火\n提高190点攻击力\n提高32%技能效果\n提高7点魔法恢复";
		equ27.m_nameEn = "Athena Wand(R)";
		equ27.m_descriptionEn = "Attribute:Fire\n+190 damage\n+32% spell effect\n+7 mana regen";
		equ27.m_nameFan = "雅典娜權杖R";
		equ27.m_descriptionFan = "屬性:火\n提高190點攻擊力\n提高32%技能效果\n提高7點魔法恢復";
		equ27.m_price = 48000;
		equ27.m_attackVal = 190f;
		equ27.m_magicAmplify = 0.32f;
		equ27.m_magicRecovery = 7f;
		GlobalCtrl.dicEquipments.Add (equ27.m_name,equ27);
		#endregion

		#region//****水属性棒******
		//------普罗米修斯之杖------
		Equipment equ28 = new Equipment ();
		// The water stick shares the fire stick's price of 48000. It trades attack (120 against
		// 140) for more amplify (0.30 against 0.27) and one more point of regen (8).
		equ28.m_type = EquipType.WEAPON;
		equ28.m_textureType = GlobalCtrl.EquipType.STICK;
		equ28.m_battleType = GlobalCtrl.BattleType.WATER;
		equ28.m_textureIndex = 2;
		equ28.m_name = "普罗米修斯之杖";
		equ28.m_description = "属性:水\n提高120点攻击力\n提高30%技能效果\n提高8点魔法恢复";
		equ28.m_nameEn = "Prometheus Wand";
		equ28.m_descriptionEn = "Attribute:Water\n+120 damage\n+30% spell effect\n+8 mana regen";
		equ28.m_nameFan = "普羅米修斯之杖";
		equ28.m_descriptionFan = "屬性:水\n提高120點攻擊力\n提高30%技能效果\n提高8點魔法恢復";
		equ28.m_price = 48000;
		equ28.m_attackVal = 120f;
		equ28.m_magicAmplify = 0.30f;
		equ28.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ28.m_name,equ28);

		Equipment equ29 = new Equipment ();
		equ29.m_type = EquipType.WEAPON;
		equ29.m_textureType = GlobalCtrl.EquipType.STICK;
		equ29.m_battleType = GlobalCtrl.BattleType.WATER;
		equ29.m_textureIndex = 2;
		equ29.m_name = "普罗米修斯之杖S";
		equ29.m_description = "属性:水\n提高150点攻击力\n提高33%技能效果\n提高8点魔法恢复";
		equ29.m_nameEn = "Prometheus Wand(S)";
		equ29.m_descriptionEn = "Attribute:Water\n+150 damage\n+33% spell effect\n+8 mana regen";
		equ29.m_nameFan = "普羅米修斯之杖S";
		equ29.m_descriptionFan = "屬性:水\n提高150點攻擊力\n提高33%技能效果\n提高8點魔法恢復";
		equ29.m_price = 48000;
		equ29.m_attackVal = 150f;
		equ29.m_magicAmplify = 0.33f;
		equ29.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ29.m_name,equ29);

		Equipment equ30 = new Equipment ();
		equ30.m_type = EquipType.WEAPON;
		equ30.m_textureType = GlobalCtrl.EquipType.STICK;
		equ30.m_battleType = GlobalCtrl.BattleType.WATER;
		equ30.m_textureIndex = 2;
		equ30.m_name = "普罗米修斯之杖R";
		equ30.m_description = "属性:水\n提高170点攻击力\n提高35%技能效果\n提高8点魔法恢复";
		equ30.m_nameEn = "Prometheus Wand(R)";
		equ30.m_descriptionEn = "Attribute:Water\n+170 damage\n+35% spell effect\n+8 mana regen";
		equ30.m_nameFan = "普羅米修斯之杖R";
		equ30.m_descriptionFan = "屬性:水\n提高170點攻擊力\n提高35%技能效果\n提高8點魔法恢復";
		equ30.m_price = 48000;
		equ30.m_attackVal = 170f;
		equ30.m_magicAmplify = 0.35f;
		equ30.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ30.m_name,equ30);
		#endregion

		#region//****雷属性棒******
		//------女娲神杖------
		Equipment equ31 = new Equipment ();
		// The thunder stick, index 3, is the priciest stick at 51000. Base 130 attack, 0.28
		// amplify, 8 regen. R reaches 180 / 0.33.
		equ31.m_type = EquipType.WEAPON;
		equ31.m_textureType = GlobalCtrl.EquipType.STICK;
		equ31.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ31.m_textureIndex = 3;
		equ31.m_name = "女娲神杖";
		equ31.m_description = "属性:雷\n提高130点攻击力\n提高28%技能效果\n提高8点魔法恢复";
		equ31.m_nameEn = "Nuwa Wand";
		equ31.m_descriptionEn = "Attribute:Thunder\n+130 damage\n+28% spell effect\n+8 mana regen";
		equ31.m_nameFan = "女媧神杖";
		equ31.m_descriptionFan = "屬性:雷\n提高130點攻擊力\n提高28%技能效果\n提高8點魔法恢復";
		equ31.m_price = 51000;
		equ31.m_attackVal = 130f;
		equ31.m_magicAmplify = 0.28f;
		equ31.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ31.m_name,equ31);

		Equipment equ32 = new Equipment ();
		equ32.m_type = EquipType.WEAPON;
		equ32.m_textureType = GlobalCtrl.EquipType.STICK;
		equ32.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ32.m_textureIndex = 3;
		equ32.m_name = "女娲神杖S";
		equ32.m_description = "属性:雷\n提高160点攻击力\n提高31%技能效果\n提高8点魔法恢复";
		equ32.m_nameEn = "Nuwa Wand(S)";
		equ32.m_descriptionEn = "Attribute:Thunder\n+160 damage\n+31% spell effect\n+8 mana regen";
		equ32.m_nameFan = "女媧神杖S";
		equ32.m_descriptionFan = "屬性:雷\n提高160點攻擊力\n提高31%技能效果\n提高8點魔法恢復";
		equ32.m_price = 51000;
		equ32.m_attackVal = 160f;
		equ32.m_magicAmplify = 0.31f;
		equ32.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ32.m_name,equ32);

		Equipment equ33 = new Equipment ();
		equ33.m_type = EquipType.WEAPON;
		equ33.m_textureType = GlobalCtrl.EquipType.STICK;
		equ33.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ33.m_textureIndex = 3;
		equ33.m_name = "女娲神杖R";
		equ33.m_description = "属性:雷\n提高180点攻击力\n提高33%技能效果\n提高8点魔法恢复";
		equ33.m_nameEn = "Nuwa Wand(R)";
		equ33.m_descriptionEn = "Attribute:Thunder\n+180 damage\n+33% spell effect\n+8 mana regen";
		equ33.m_nameFan = "女媧神杖R";
		equ33.m_descriptionFan = "屬性:雷\n提高180點攻擊力\n提高33%技能效果\n提高8點魔法恢復";
		equ33.m_price = 51000;
		equ33.m_attackVal = 180f;
		equ33.m_magicAmplify = 0.33f;
		equ33.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ33.m_name,equ33);
		#endregion

		#region//****木属性棒******
		//------接骨木丈------
		Equipment equ34 = new Equipment ();
		// A second wood stick family at index 4, separate from the index-0 wood sticks. It has its
		// own keys and prices (24000 against 12000). Base 60 / 0.20 / 4 regen.
		equ34.m_type = EquipType.WEAPON;
		equ34.m_textureType = GlobalCtrl.EquipType.STICK;
		equ34.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ34.m_textureIndex = 4;
		equ34.m_name = "接骨木丈";
		equ34.m_description = "属性:木\n提高60点攻击力\n提高20%技能效果\n提高4点魔法恢复";
		equ34.m_nameEn = "Erberry Wand";
		equ34.m_descriptionEn = "Attribute:Wood\n+60 damage\n+20% spell effect\n+4 mana regen";
		equ34.m_nameFan = "接骨木丈";
		equ34.m_descriptionFan = "屬性:木\n提高60點攻擊力\n提高20%技能效果\n提高4點魔法恢復";
		equ34.m_price = 24000;
		equ34.m_attackVal = 60f;
		equ34.m_magicAmplify = 0.20f;
		equ34.m_magicRecovery = 4f;
		GlobalCtrl.dicEquipments.Add (equ34.m_name,equ34);

		Equipment equ35 = new Equipment ();
		equ35.m_type = EquipType.WEAPON;
		equ35.m_textureType = GlobalCtrl.EquipType.STICK;
		equ35.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ35.m_textureIndex = 4;
		equ35.m_name = "接骨木丈S";
		equ35.m_description = "属性:木\n提高90点攻击力\n提高23%技能效果\n提高4点魔法恢复";
		equ35.m_nameEn = "Erberry Wand(S)";
		equ35.m_descriptionEn = "Attribute:Wood\n+90 damage\n+23% spell effect\n+4 mana regen";
		equ35.m_nameFan = "接骨木丈S";
		equ35.m_descriptionFan = "屬性:木\n提高90點攻擊力\n提高23%技能效果\n提高4點魔法恢復";
		equ35.m_price = 24000;
		equ35.m_attackVal = 90f;
		equ35.m_magicAmplify = 0.23f;
		equ35.m_magicRecovery = 4f;
		GlobalCtrl.dicEquipments.Add (equ35.m_name,equ35);

		Equipment equ36 = new Equipment ();
		equ36.m_type = EquipType.WEAPON;
		equ36.m_textureType = GlobalCtrl.EquipType.STICK;
		equ36.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ36.m_textureIndex = 4;
		equ36.m_name = "接骨木丈R";
		equ36.m_description = "属性:木\n提高110点攻击力\n提高25%技能效果\n提高4点魔法恢复";
		equ36.m_nameEn = "Erberry Wand(R)";
		equ36.m_descriptionEn = "Attribute:Wood\n+110 damage\n+25% spell effect\n+4 mana regen";
		equ36.m_nameFan = "接骨木丈R";
		equ36.m_descriptionFan = "屬性:木\n提高110點攻擊力\n提高25%技能效果\n提高4點魔法恢復";
		equ36.m_price = 24000;
		equ36.m_attackVal = 110f;
		equ36.m_magicAmplify = 0.25f;
		equ36.m_magicRecovery = 4f;
		GlobalCtrl.dicEquipments.Add (equ36.m_name,equ36);
		#endregion

		#region//****暗黑属性棒******
		//------索伦魔丈------
		Equipment equ37 = new Equipment ();
		// The dark stick, index 5, sets no m_suckLifeRat, unlike the dark sword and dark axe
		// families. Its dark element only shows in m_battleType and the text. Base 150 / 0.25 / 8
		// at 49000.
		equ37.m_type = EquipType.WEAPON;
		equ37.m_textureType = GlobalCtrl.EquipType.STICK;
		equ37.m_battleType = GlobalCtrl.BattleType.DARK;
		equ37.m_textureIndex = 5;
		equ37.m_name = "索伦魔丈";
		equ37.m_description = "属性:暗黑\n提高150点攻击力\n提高25%技能效果\n提高8点魔法恢复";
		equ37.m_nameEn = "Sauron Wand";
		equ37.m_descriptionEn = "Attribute:Dark\n+150 damage\n+25% spell effect\n+8 mana regen";
		equ37.m_nameFan = "索倫魔丈";
		equ37.m_descriptionFan = "屬性:暗黑\n提高150點攻擊力\n提高25%技能效果\n提高8點魔法恢復";
		equ37.m_price = 49000;
		equ37.m_attackVal = 150f;
		equ37.m_magicAmplify = 0.25f;
		equ37.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ37.m_name,equ37);

		Equipment equ38 = new Equipment ();
		equ38.m_type = EquipType.WEAPON;
		equ38.m_textureType = GlobalCtrl.EquipType.STICK;
		equ38.m_battleType = GlobalCtrl.BattleType.DARK;
		equ38.m_textureIndex = 5;
		equ38.m_name = "索伦魔丈S";
		equ38.m_description = "属性:暗黑\n提高180点攻击力\n提高28%技能效果\n提高8点魔法恢复";
		equ38.m_nameEn = "Sauron Wand(S)";
		equ38.m_descriptionEn = "Attribute:Dark\n+180 damage\n+28% spell effect\n+8 mana regen";
		equ38.m_nameFan = "索倫魔丈S";
		equ38.m_descriptionFan = "屬性:暗黑\n提高180點攻擊力\n提高28%技能效果\n提高8點魔法恢復";
		equ38.m_price = 49000;
		equ38.m_attackVal = 180f;
		equ38.m_magicAmplify = 0.28f;
		equ38.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ38.m_name,equ38);

		Equipment equ39 = new Equipment ();
		equ39.m_type = EquipType.WEAPON;
		equ39.m_textureType = GlobalCtrl.EquipType.STICK;
		equ39.m_battleType = GlobalCtrl.BattleType.DARK;
		equ39.m_textureIndex = 5;
		equ39.m_name = "索伦魔丈R";
		equ39.m_description = "属性:暗黑\n提高200点攻击力\n提高30%技能效果\n提高8点魔法恢复";
		equ39.m_nameEn = "Sauron Wand(R)";
		equ39.m_descriptionEn = "Attribute:Dark\n+200 damage\n+30% spell effect\n+8 mana regen";
		equ39.m_nameFan = "索倫魔丈R";
		equ39.m_descriptionFan = "屬性:暗黑\n提高200點攻擊力\n提高30%技能效果\n提高8點魔法恢復";
		equ39.m_price = 49000;
		equ39.m_attackVal = 200f;
		equ39.m_magicAmplify = 0.3f;
		equ39.m_magicRecovery = 8f;
		GlobalCtrl.dicEquipments.Add (equ39.m_name,equ39);
		#endregion

		//*****	刀类	******
		#region//****金属性刀******
		//-----耳匕首------
		Equipment equ40 = new Equipment ();
		// Knives use m_attackSpeed again but with far larger fractions than swords: this family
		// starts at 0.45 where the best sword base is 0.30. Index numbering restarts at 0 for
		// knives.
		equ40.m_type = EquipType.WEAPON;
		equ40.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ40.m_battleType = GlobalCtrl.BattleType.METAL;
		equ40.m_textureIndex = 0;
		equ40.m_name = "耳匕首";
		equ40.m_description = "属性:金\n提高70点攻击力\n提高45%攻击速度";
		equ40.m_nameEn = "Ear Dagger";
		equ40.m_descriptionEn = "Attribute:Metal\n+70 damage\n+45% attack speed";
		equ40.m_nameFan = "耳匕首";
		equ40.m_descriptionFan = "屬性:金\n提高70點攻擊力\n提高45%攻擊速度";
		equ40.m_price = 35000;
		equ40.m_attackVal = 70f;
		// 0.45f shows as +45%. The R tier below lands on 0.50, written 0.50f, which is the same
		// float as 0.5f.
		equ40.m_attackSpeed = 0.45f;
		GlobalCtrl.dicEquipments.Add (equ40.m_name,equ40);

		Equipment equ41 = new Equipment ();
		equ41.m_type = EquipType.WEAPON;
		equ41.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ41.m_battleType = GlobalCtrl.BattleType.METAL;
		equ41.m_textureIndex = 0;
		equ41.m_name = "耳匕首S";
		equ41.m_description = "属性:金\n提高100点攻击力\n提高48%攻击速度";
		equ41.m_nameEn = "Ear Dagger(S)";
		equ41.m_descriptionEn = "Attribute:Metal\n+100 damage\n+48% attack speed";
		equ41.m_nameFan = "耳匕首S";
		equ41.m_descriptionFan = "屬性:金\n提高100點攻擊力\n提高48%攻擊速度";
		equ41.m_price = 35000;
		equ41.m_attackVal = 100f;
		equ41.m_attackSpeed = 0.48f;
		GlobalCtrl.dicEquipments.Add (equ41.m_name,equ41);

		Equipment equ42 = new Equipment ();
		equ42.m_type = EquipType.WEAPON;
		equ42.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ42.m_battleType = GlobalCtrl.BattleType.METAL;
		equ42.m_textureIndex = 0;
		equ42.m_name = "耳匕首R";
		equ42.m_description = "属性:金\n提高120点攻击力\n提高50%攻击速度";
		equ42.m_nameEn = "Ear Dagger(R)";
		equ42.m_descriptionEn = "Attribute:Metal\n+120 damage\n+50% attack speed";
		equ42.m_nameFan = "耳匕首R";
		equ42.m_descriptionFan = "屬性:金\n提高120點攻擊力\n提高50%攻擊速度";
		equ42.m_price = 35000;
		equ42.m_attackVal = 120f;
		equ42.m_attackSpeed = 0.50f;
		GlobalCtrl.dicEquipments.Add (equ42.m_name,equ42);
		#endregion

		#region//****暗黑属性刀******
		//------莎拉维尔------
		Equipment equ43 = new Equipment ();
		// The dark knife, index 1, again has no lifesteal field. Base 120 attack and 0.55 speed at
		// 62000, R ending at 170 / 0.6.
		equ43.m_type = EquipType.WEAPON;
		equ43.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ43.m_battleType = GlobalCtrl.BattleType.DARK;
		equ43.m_textureIndex = 1;
		equ43.m_name = "莎拉维尔";
		equ43.m_description = "属性:暗黑\n提高120点攻击力\n提高55%攻击速度";
		equ43.m_nameEn = "Onzichtbare mes";
		equ43.m_descriptionEn = "Attribute:Dark\n+120 damage\n+55% attack speed";
		equ43.m_nameFan = "莎拉維爾";
		equ43.m_descriptionFan = "屬性:暗黑\n提高120點攻擊力\n提高55%攻擊速度";
		equ43.m_price = 62000;
		equ43.m_attackVal = 120f;
		equ43.m_attackSpeed = 0.55f;
		GlobalCtrl.dicEquipments.Add (equ43.m_name,equ43);

		Equipment equ44 = new Equipment ();
		equ44.m_type = EquipType.WEAPON;
		equ44.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ44.m_battleType = GlobalCtrl.BattleType.DARK;
		equ44.m_textureIndex = 1;
		equ44.m_name = "莎拉维尔S";
		equ44.m_description = "属性:暗黑\n提高150点攻击力\n提高58%攻击速度";
		equ44.m_nameEn = "Onzichtbare mes(S)";
		equ44.m_descriptionEn = "Attribute:Dark\n+150 damage\n+58% attack speed";
		equ44.m_nameFan = "莎拉維爾S";
		equ44.m_descriptionFan = "屬性:暗黑\n提高150點攻擊力\n提高58%攻擊速度";
		equ44.m_price = 62000;
		equ44.m_attackVal = 150f;
		equ44.m_attackSpeed = 0.58f;
		GlobalCtrl.dicEquipments.Add (equ44.m_name,equ44);

		Equipment equ45 = new Equipment ();
		equ45.m_type = EquipType.WEAPON;
		equ45.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ45.m_battleType = GlobalCtrl.BattleType.DARK;
		equ45.m_textureIndex = 1;
		equ45.m_name = "莎拉维尔R";
		equ45.m_description = "属性:暗黑\n提高170点攻击力\n提高60%攻击速度";
		equ45.m_nameEn = "Onzichtbare mes(R)";
		equ45.m_descriptionEn = "Attribute:Dark\n+170 damage\n+60% attack speed";
		equ45.m_nameFan = "莎拉維爾R";
		equ45.m_descriptionFan = "屬性:暗黑\n提高170點攻擊力\n提高60%攻擊速度";
		equ45.m_price = 62000;
		equ45.m_attackVal = 170f;
		equ45.m_attackSpeed = 0.6f;
		GlobalCtrl.dicEquipments.Add (equ45.m_name,equ45);
		#endregion

		#region//****火属性刀******
		//------阿兹特克之刃------
		Equipment equ46 = new Equipment ();
		// The fire knife, index 2, mirrors the dark knife's speed curve (0.55 → 0.58 → 0.6) with
		// 20 more attack at every tier.
		equ46.m_type = EquipType.WEAPON;
		equ46.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ46.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ46.m_textureIndex = 2;
		equ46.m_name = "阿兹特克之刃";
		equ46.m_description = "属性:火\n提高140点攻击力\n提高55%攻击速度";
		equ46.m_nameEn = "Aztec Blade";
		equ46.m_descriptionEn = "Attribute:Fire\n+140 damage\n+55% attack speed";
		equ46.m_nameFan = "阿茲特克之刃";
		equ46.m_descriptionFan = "屬性:火\n提高140點攻擊力\n提高55%攻擊速度";
		// At 65000 this family has the highest price of any weapon in this method.
		equ46.m_price = 65000;
		equ46.m_attackVal = 140f;
		equ46.m_attackSpeed = 0.55f;
		GlobalCtrl.dicEquipments.Add (equ46.m_name,equ46);

		Equipment equ47 = new Equipment ();
		equ47.m_type = EquipType.WEAPON;
		equ47.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ47.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ47.m_textureIndex = 2;
		equ47.m_name = "阿兹特克之刃S";
		equ47.m_description = "属性:火\n提高170点攻击力\n提高58%攻击速度";
		equ47.m_nameEn = "Aztec Blade(S)";
		equ47.m_descriptionEn = "Attribute:Fire\n+170 damage\n+58% attack speed";
		equ47.m_nameFan = "阿兹特克之刃S";
		equ47.m_descriptionFan = "屬性:火\n提高170點攻擊力\n提高58%攻擊速度";
		equ47.m_price = 65000;
		equ47.m_attackVal = 170f;
		equ47.m_attackSpeed = 0.58f;
		GlobalCtrl.dicEquipments.Add (equ47.m_name,equ47);

		Equipment equ48 = new Equipment ();
		equ48.m_type = EquipType.WEAPON;
		equ48.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ48.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ48.m_textureIndex = 2;
		equ48.m_name = "阿兹特克之刃R";
		equ48.m_description = "属性:火\n提高190点攻击力\n提高60%攻击速度";
		equ48.m_nameEn = "Aztec Blade(R)";
		equ48.m_descriptionEn = "Attribute:Fire\n+190 damage\n+60% attack speed";
		equ48.m_nameFan = "阿兹特克之刃R";
		equ48.m_descriptionFan = "屬性:火\n提高190點攻擊力\n提高60%攻擊速度";
		equ48.m_price = 65000;
		equ48.m_attackVal = 190f;
		equ48.m_attackSpeed = 0.6f;
		GlobalCtrl.dicEquipments.Add (equ48.m_name,equ48);
		#endregion

		#region//****雷属性刀******
		//------哈迪斯之刃------
		Equipment equ49 = new Equipment ();
		// The thunder knife, index 3, sits between the other two late knives: 130 attack base, the
		// same 0.55 speed, priced 63000.
		equ49.m_type = EquipType.WEAPON;
		equ49.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ49.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ49.m_textureIndex = 3;
		equ49.m_name = "哈迪斯之刃";
		equ49.m_description = "属性:雷\n提高130点攻击力\n提高55%攻击速度";
		equ49.m_nameEn = "Hades Blade";
		equ49.m_descriptionEn = "Attribute:Thunder\n+130 damage\n+55% attack speed";
		equ49.m_nameFan = "哈迪斯之刃";
		equ49.m_descriptionFan = "屬性:雷\n提高130點攻擊力\n提高55%攻擊速度";
		equ49.m_price = 63000;
		equ49.m_attackVal = 130f;
		equ49.m_attackSpeed = 0.55f;
		GlobalCtrl.dicEquipments.Add (equ49.m_name,equ49);

		Equipment equ50 = new Equipment ();
		equ50.m_type = EquipType.WEAPON;
		equ50.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ50.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ50.m_textureIndex = 3;
		equ50.m_name = "哈迪斯之刃S";
		equ50.m_description = "属性:雷\n提高160点攻击力\n提高58%攻击速度";
		equ50.m_nameEn = "Hades Blade(S)";
		equ50.m_descriptionEn = "Attribute:Thunder\n+160 damage\n+58% attack speed";
		equ50.m_nameFan = "哈迪斯之刃S";
		equ50.m_descriptionFan = "屬性:雷\n提高160點攻擊力\n提高58%攻擊速度";
		equ50.m_price = 63000;
		equ50.m_attackVal = 160f;
		equ50.m_attackSpeed = 0.58f;
		GlobalCtrl.dicEquipments.Add (equ50.m_name,equ50);

		Equipment equ51 = new Equipment ();
		equ51.m_type = EquipType.WEAPON;
		equ51.m_textureType = GlobalCtrl.EquipType.KNIFE;
		equ51.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ51.m_textureIndex = 3;
		equ51.m_name = "哈迪斯之刃R";
		equ51.m_description = "属性:雷\n提高180点攻击力\n提高60%攻击速度";
		equ51.m_nameEn = "Hades Blade(R)";
		equ51.m_descriptionEn = "Attribute:Thunder\n+180 damage\n+60% attack speed";
		equ51.m_nameFan = "哈迪斯之刃R";
		equ51.m_descriptionFan = "屬性:雷\n提高180點攻擊力\n提高60%攻擊速度";
		equ51.m_price = 63000;
		equ51.m_attackVal = 180f;
		equ51.m_attackSpeed = 0.6f;
		GlobalCtrl.dicEquipments.Add (equ51.m_name,equ51);
		#endregion

		//*****	斧类	******
		#region//****金属性斧******
		//------波斯长斧------
		Equipment equ52 = new Equipment ();
		// Axes carry their extra bonus in m_attackRange, which every axe text describes as
		// cleaving attack. Numbering restarts at 0, and this first family is the cheapest axe at
		// 5000.
		equ52.m_type = EquipType.WEAPON;
		equ52.m_textureType = GlobalCtrl.EquipType.AXE;
		equ52.m_battleType = GlobalCtrl.BattleType.METAL;
		equ52.m_textureIndex = 0;
		equ52.m_name = "波斯长斧";
		equ52.m_description = "属性:金\n提高30点攻击力\n提高10%溅射伤害";
		equ52.m_nameEn = "Tabar Zin";
		equ52.m_descriptionEn = "Attribute:Metal\n+30 damage\n+10% cleaving attack";
		equ52.m_nameFan = "波斯長斧";
		equ52.m_descriptionFan = "屬性:金\n提高30點攻擊力\n提高10%濺射傷害";
		equ52.m_price = 5000;
		equ52.m_attackVal = 30f;
		// 0.1f shows as +10% cleaving attack, stored as a fraction like the other percentages. In
		// this method the field is only ever paired with that cleave line, never with a distance.
		equ52.m_attackRange = 0.1f;
		GlobalCtrl.dicEquipments.Add (equ52.m_name,equ52);

		Equipment equ53 = new Equipment ();
		equ53.m_type = EquipType.WEAPON;
		equ53.m_textureType = GlobalCtrl.EquipType.AXE;
		equ53.m_battleType = GlobalCtrl.BattleType.METAL;
		equ53.m_textureIndex = 0;
		equ53.m_name = "波斯长斧S";
		equ53.m_description = "属性:金\n提高60点攻击力\n提高13%溅射伤害";
		equ53.m_nameEn = "Tabar Zin(S)";
		equ53.m_descriptionEn = "Attribute:Metal\n+60 damage\n+13% cleaving attack";
		equ53.m_nameFan = "波斯長斧S";
		equ53.m_descriptionFan = "屬性:金\n提高60點攻擊力\n提高13%濺射傷害";
		equ53.m_price = 5000;
		equ53.m_attackVal = 60f;
		equ53.m_attackRange = 0.13f;
		GlobalCtrl.dicEquipments.Add (equ53.m_name,equ53);

		Equipment equ54 = new Equipment ();
		equ54.m_type = EquipType.WEAPON;
		equ54.m_textureType = GlobalCtrl.EquipType.AXE;
		equ54.m_battleType = GlobalCtrl.BattleType.METAL;
		equ54.m_textureIndex = 0;
		equ54.m_name = "波斯长斧R";
		equ54.m_description = "属性:金\n提高80点攻击力\n提高15%溅射伤害";
		equ54.m_nameEn = "Tabar Zin(R)";
		equ54.m_descriptionEn = "Attribute:Metal\n+80 damage\n+15% cleaving attack";
		equ54.m_nameFan = "波斯長斧R";
		equ54.m_descriptionFan = "屬性:金\n提高80點攻擊力\n提高15%濺射傷害";
		equ54.m_price = 5000;
		equ54.m_attackVal = 80f;
		equ54.m_attackRange = 0.15f;
		GlobalCtrl.dicEquipments.Add (equ54.m_name,equ54);
		#endregion

		#region//****金属性斧******
		//------烟斗战斧------
		Equipment equ55 = new Equipment ();
		// The second metal axe family uses index 2. Base 60 attack and 0.15 cleave at 9000, with S
		// at 90 / 0.18 and R at 110 / 0.20.
		equ55.m_type = EquipType.WEAPON;
		equ55.m_textureType = GlobalCtrl.EquipType.AXE;
		equ55.m_battleType = GlobalCtrl.BattleType.METAL;
		equ55.m_textureIndex = 2;
		equ55.m_name = "烟斗战斧";
		equ55.m_description = "属性:金\n提高60点攻击力\n提高15%溅射伤害";
		equ55.m_nameEn = "Tomahawk";
		equ55.m_descriptionEn = "Attribute:Metal\n+60 damage\n+15% cleaving attack";
		equ55.m_nameFan = "煙鬥戰斧";
		equ55.m_descriptionFan = "屬性:金\n提高60點攻擊力\n提高15%濺射傷害";
		equ55.m_price = 9000;
		equ55.m_attackVal = 60f;
		equ55.m_attackRange = 0.15f;
		GlobalCtrl.dicEquipments.Add (equ55.m_name,equ55);

		Equipment equ56 = new Equipment ();
		equ56.m_type = EquipType.WEAPON;
		equ56.m_textureType = GlobalCtrl.EquipType.AXE;
		equ56.m_battleType = GlobalCtrl.BattleType.METAL;
		equ56.m_textureIndex = 2;
		equ56.m_name = "烟斗战斧S";
		equ56.m_description = "属性:金\n提高90点攻击力\n提高18%溅射伤害";
		equ56.m_nameEn = "Tomahawk(S)";
		equ56.m_descriptionEn = "Attribute:Metal\n+90 damage\n+18% cleaving attack";
		equ56.m_nameFan = "煙鬥戰斧S";
		equ56.m_descriptionFan = "屬性:金\n提高90點攻擊力\n提高18%濺射傷害";
		equ56.m_price = 9000;
		equ56.m_attackVal = 90f;
		equ56.m_attackRange = 0.18f;
		GlobalCtrl.dicEquipments.Add (equ56.m_name,equ56);

		Equipment equ57 = new Equipment ();
		equ57.m_type = EquipType.WEAPON;
		equ57.m_textureType = GlobalCtrl.EquipType.AXE;
		equ57.m_battleType = GlobalCtrl.BattleType.METAL;
		equ57.m_textureIndex = 2;
		equ57.m_name = "烟斗战斧R";
		equ57.m_description = "属性:金\n提高110点攻击力\n提高20%溅射伤害";
		equ57.m_nameEn = "Tomahawk(R)";
		equ57.m_descriptionEn = "Attribute:Metal\n+110 damage\n+20% cleaving attack";
		equ57.m_nameFan = "煙鬥戰斧R";
		equ57.m_descriptionFan = "屬性:金\n提高110點攻擊力\n提高20%濺射傷害";
		equ57.m_price = 9000;
		equ57.m_attackVal = 110f;
		equ57.m_attackRange = 0.2f;
		GlobalCtrl.dicEquipments.Add (equ57.m_name,equ57);
		#endregion

		#region//****木属性斧******
		//------神木斧------
		Equipment equ58 = new Equipment ();
		// The wood axe, index 3, is the only axe family that sets m_lifeRecovery. Base 80 attack,
		// 0.20 cleave, 17000.
		equ58.m_type = EquipType.WEAPON;
		equ58.m_textureType = GlobalCtrl.EquipType.AXE;
		equ58.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ58.m_textureIndex = 3;
		equ58.m_name = "神木斧";
		equ58.m_description = "属性:木\n提高80点攻击力\n提高20%溅射伤害\n提高4点生命恢复";
		equ58.m_nameEn = "Devine Tree Axe";
		equ58.m_descriptionEn = "Attribute:Wood\n+80 damage\n+20% cleaving attack\n+4 HP regen";
		equ58.m_nameFan = "神木斧";
		equ58.m_descriptionFan = "屬性:木\n提高80點攻擊力\n提高20%濺射傷害\n提高4點生命恢復";
		equ58.m_price = 17000;
		equ58.m_attackVal = 80f;
		equ58.m_attackRange = 0.2f;
		// HP regen is flat points: 4f appears as +4 HP regen. Like the other regen fields it stays
		// at 4 through the S and R tiers.
		equ58.m_lifeRecovery = 4f;
		GlobalCtrl.dicEquipments.Add (equ58.m_name,equ58);

		Equipment equ59 = new Equipment ();
		equ59.m_type = EquipType.WEAPON;
		equ59.m_textureType = GlobalCtrl.EquipType.AXE;
		equ59.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ59.m_textureIndex = 3;
		equ59.m_name = "神木斧S";
		equ59.m_description = "属性:木\n提高110点攻击力\n提高23%溅射伤害\n提高4点生命恢复";
		equ59.m_nameEn = "Devine Tree Axe(S）";
		equ59.m_descriptionEn = "Attribute:Wood\n+110 damage\n+23% cleaving attack\n+4 HP regen";
		equ59.m_nameFan = "神木斧S";
		equ59.m_descriptionFan = "屬性:木\n提高110點攻擊力\n提高23%濺射傷害\n提高4點生命恢復";
		equ59.m_price = 17000;
		equ59.m_attackVal = 110f;
		equ59.m_attackRange = 0.23f;
		equ59.m_lifeRecovery = 4f;
		GlobalCtrl.dicEquipments.Add (equ59.m_name,equ59);

		Equipment equ60 = new Equipment ();
		equ60.m_type = EquipType.WEAPON;
		equ60.m_textureType = GlobalCtrl.EquipType.AXE;
		equ60.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ60.m_textureIndex = 3;
		equ60.m_name = "神木斧R";
		equ60.m_description = "属性:木\n提高130点攻击力\n提高25%溅射伤害\n提高4点生命恢复";
		equ60.m_nameEn = "Devine Tree Axe(R)";
		equ60.m_descriptionEn = "Attribute:Wood\n+130 damage\n+25% cleaving attack\n+4 HP regen";
		equ60.m_nameFan = "神木斧R";
		equ60.m_descriptionFan = "屬性:木\n提高130點攻擊力\n提高25%濺射傷害\n提高4點生命恢復";
		equ60.m_price = 17000;
		equ60.m_attackVal = 130f;
		equ60.m_attackRange = 0.25f;
		equ60.m_lifeRecovery = 4f;
		GlobalCtrl.dicEquipments.Add (equ60.m_name,equ60);
		#endregion

		#region//****土属性斧******
		//------玄武斧------
		Equipment equ61 = new Equipment ();
		// The earth axe, index 4: 160 attack and 0.25 cleave at 20000. R works out to 210 / 0.30.
		equ61.m_type = EquipType.WEAPON;
		equ61.m_textureType = GlobalCtrl.EquipType.AXE;
		equ61.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ61.m_textureIndex = 4;
		equ61.m_name = "玄武斧";
		equ61.m_description = "属性:土\n提高160点攻击力\n提高25%溅射伤害";
		equ61.m_nameEn = "Tortoise Axe";
		equ61.m_descriptionEn = "Attribute:Earth\n+160 damage\n+25% cleaving attack";
		equ61.m_nameFan = "玄武斧";
		equ61.m_descriptionFan = "屬性:土\n提高160點攻擊力\n提高25%濺射傷害";
		equ61.m_price = 20000;
		equ61.m_attackVal = 160f;
		equ61.m_attackRange = 0.25f;
		GlobalCtrl.dicEquipments.Add (equ61.m_name,equ61);

		Equipment equ62 = new Equipment ();
		equ62.m_type = EquipType.WEAPON;
		equ62.m_textureType = GlobalCtrl.EquipType.AXE;
		equ62.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ62.m_textureIndex = 4;
		equ62.m_name = "玄武斧S";
		equ62.m_description = "属性:土\n提高190点攻击力\n提高28%溅射伤害";
		equ62.m_nameEn = "Tortoise Axe(S)";
		equ62.m_descriptionEn = "Attribute:Earth\n+190 damage\n+28% cleaving attack";
		equ62.m_nameFan = "玄武斧S";
		equ62.m_descriptionFan = "屬性:土\n提高190點攻擊力\n提高28%濺射傷害";
		equ62.m_price = 20000;
		equ62.m_attackVal = 190f;
		equ62.m_attackRange = 0.28f;
		GlobalCtrl.dicEquipments.Add (equ62.m_name,equ62);

		Equipment equ63 = new Equipment ();
		equ63.m_type = EquipType.WEAPON;
		equ63.m_textureType = GlobalCtrl.EquipType.AXE;
		equ63.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ63.m_textureIndex = 4;
		equ63.m_name = "玄武斧R";
		equ63.m_description = "属性:土\n提高210点攻击力\n提高30%溅射伤害";
		equ63.m_nameEn = "Tortoise Axe(R)";
		equ63.m_descriptionEn = "Attribute:Earth\n+210 damage\n+30% cleaving attack";
		equ63.m_nameFan = "玄武斧R";
		equ63.m_descriptionFan = "屬性:土\n提高210點攻擊力\n提高30%濺射傷害";
		equ63.m_price = 20000;
		equ63.m_attackVal = 210f;
		equ63.m_attackRange = 0.3f;
		GlobalCtrl.dicEquipments.Add (equ63.m_name,equ63);
		#endregion

		#region//****金属性斧******
		//------维京阔斧------
		Equipment equ64 = new Equipment ();
		// The third metal axe family shares the metal element with the two earlier ones but has
		// its own keys, with base 100 attack and 0.18 cleave at 14000.
		equ64.m_type = EquipType.WEAPON;
		equ64.m_textureType = GlobalCtrl.EquipType.AXE;
		equ64.m_battleType = GlobalCtrl.BattleType.METAL;
		equ64.m_textureIndex = 0;
		equ64.m_name = "维京阔斧";
		equ64.m_description = "属性:金\n提高100点攻击力\n提高18%溅射伤害";
		equ64.m_nameEn = "Viking Axe";
		equ64.m_descriptionEn = "Attribute:Metal\n+100 damage\n+18% cleaving attack";
		equ64.m_nameFan = "維京闊斧";
		equ64.m_descriptionFan = "屬性:金\n提高100點攻擊力\n提高18%濺射傷害";
		equ64.m_price = 14000;
		equ64.m_attackVal = 100f;
		equ64.m_attackRange = 0.18f;
		GlobalCtrl.dicEquipments.Add (equ64.m_name,equ64);

		Equipment equ65 = new Equipment ();
		equ65.m_type = EquipType.WEAPON;
		equ65.m_textureType = GlobalCtrl.EquipType.AXE;
		equ65.m_battleType = GlobalCtrl.BattleType.METAL;
		equ65.m_textureIndex = 0;
		equ65.m_name = "维京阔斧S";
		equ65.m_description = "属性:金\n提高130点攻击力\n提高21%溅射伤害";
		equ65.m_nameEn = "Viking Axe(S)";
		equ65.m_descriptionEn = "Attribute:Metal\n+130 damage\n+21% cleaving attack";
		equ65.m_nameFan = "維京闊斧S";
		equ65.m_descriptionFan = "屬性:金\n提高130點攻擊力\n提高21%濺射傷害";
		equ65.m_price = 14000;
		equ65.m_attackVal = 130f;
		equ65.m_attackRange = 0.21f;
		GlobalCtrl.dicEquipments.Add (equ65.m_name,equ65);

		Equipment equ66 = new Equipment ();
		equ66.m_type = EquipType.WEAPON;
		equ66.m_textureType = GlobalCtrl.EquipType.AXE;
		equ66.m_battleType = GlobalCtrl.BattleType.METAL;
		equ66.m_textureIndex = 0;
		equ66.m_name = "维京阔斧R";
		equ66.m_description = "属性:金\n提高150点攻击力\n提高23%溅射伤害";
		equ66.m_nameEn = "Viking Axe(R)";
		equ66.m_descriptionEn = "Attribute:Metal\n+150 damage\n+23% cleaving attack";
		equ66.m_nameFan = "維京闊斧R";
		equ66.m_descriptionFan = "屬性:金\n提高150點攻擊力\n提高23%濺射傷害";
		equ66.m_price = 14000;
		equ66.m_attackVal = 150f;
		equ66.m_attackRange = 0.23f;
		GlobalCtrl.dicEquipments.Add (equ66.m_name,equ66);
		#endregion

		#region//****金、水属性斧******
		//-----阿尔戈斯斧------
		Equipment equ67 = new Equipment ();
		// The region below holds two families, this metal one at index 6 and the water one at
		// index 7 further down. Base 200 attack and 0.20 cleave at 25000.
		equ67.m_type = EquipType.WEAPON;
		equ67.m_textureType = GlobalCtrl.EquipType.AXE;
		equ67.m_battleType = GlobalCtrl.BattleType.METAL;
		equ67.m_textureIndex = 6;
		equ67.m_name = "阿尔戈斯斧";
		equ67.m_description = "属性:金\n提高200点攻击力\n提高20%溅射伤害";
		equ67.m_nameEn = "Argos Axe";
		equ67.m_descriptionEn = "Attribute:Metal\n+200 damage\n+20% cleaving attack";
		equ67.m_nameFan = "阿爾戈斯斧";
		equ67.m_descriptionFan = "屬性:金\n提高200點攻擊力\n提高20%濺射傷害";
		equ67.m_price = 25000;
		equ67.m_attackVal = 200f;
		equ67.m_attackRange = 0.20f;
		GlobalCtrl.dicEquipments.Add (equ67.m_name,equ67);

		Equipment equ68 = new Equipment ();
		equ68.m_type = EquipType.WEAPON;
		equ68.m_textureType = GlobalCtrl.EquipType.AXE;
		equ68.m_battleType = GlobalCtrl.BattleType.METAL;
		equ68.m_textureIndex = 6;
		equ68.m_name = "阿尔戈斯斧S";
		equ68.m_description = "属性:金\n提高230点攻击力\n提高23%溅射伤害";
		equ68.m_nameEn = "Argos Axe(S)";
		equ68.m_descriptionEn = "Attribute:Metal\n+230 damage\n+23% cleaving attack";
		equ68.m_nameFan = "阿爾戈斯斧S";
		equ68.m_descriptionFan = "屬性:金\n提高230點攻擊力\n提高23%濺射傷害";
		equ68.m_price = 25000;
		equ68.m_attackVal = 230f;
		equ68.m_attackRange = 0.23f;
		GlobalCtrl.dicEquipments.Add (equ68.m_name,equ68);

		Equipment equ69 = new Equipment ();
		equ69.m_type = EquipType.WEAPON;
		equ69.m_textureType = GlobalCtrl.EquipType.AXE;
		equ69.m_battleType = GlobalCtrl.BattleType.METAL;
		equ69.m_textureIndex = 6;
		equ69.m_name = "阿尔戈斯斧R";
		equ69.m_description = "属性:金\n提高250点攻击力\n提高25%溅射伤害";
		equ69.m_nameEn = "Argos Axe(R)";
		equ69.m_descriptionEn = "Attribute:Metal\n+250 damage\n+25% cleaving attack";
		equ69.m_nameFan = "阿爾戈斯斧R";
		equ69.m_descriptionFan = "屬性:金\n提高250點攻擊力\n提高25%濺射傷害";
		equ69.m_price = 25000;
		equ69.m_attackVal = 250f;
		equ69.m_attackRange = 0.25f;
		GlobalCtrl.dicEquipments.Add (equ69.m_name,equ69);

		//------河神斧------
		Equipment equ70 = new Equipment ();
		// The water axe, index 7: 250 attack and 0.32 cleave at 38000. The tier steps give 280 /
		// 0.35 and 300 / 0.37.
		equ70.m_type = EquipType.WEAPON;
		equ70.m_textureType = GlobalCtrl.EquipType.AXE;
		equ70.m_battleType = GlobalCtrl.BattleType.WATER;
		equ70.m_textureIndex = 7;
		equ70.m_name = "河神斧";
		equ70.m_description = "属性:水\n提高250点攻击力\n提高32%溅射伤害";
		equ70.m_nameEn = "Achelous Axe";
		equ70.m_descriptionEn = "Attribute:Water\n+250 damage\n+32% cleaving attack";
		equ70.m_nameFan = "河神斧";
		equ70.m_descriptionFan = "屬性:水\n提高250點攻擊力\n提高32%濺射傷害";
		equ70.m_price = 38000;
		equ70.m_attackVal = 250f;
		equ70.m_attackRange = 0.32f;
		GlobalCtrl.dicEquipments.Add (equ70.m_name,equ70);

		Equipment equ71 = new Equipment ();
		equ71.m_type = EquipType.WEAPON;
		equ71.m_textureType = GlobalCtrl.EquipType.AXE;
		equ71.m_battleType = GlobalCtrl.BattleType.WATER;
		equ71.m_textureIndex = 7;
		equ71.m_name = "河神斧S";
		equ71.m_description = "属性:水\n提高280点攻击力\n提高35%溅射伤害";
		equ71.m_nameEn = "Achelous Axe(S)";
		equ71.m_descriptionEn = "Attribute:Water\n+280 damage\n+35% cleaving attack";
		equ71.m_nameFan = "河神斧S";
		equ71.m_descriptionFan = "屬性:水\n提高280點攻擊力\n提高35%濺射傷害";
		equ71.m_price = 38000;
		equ71.m_attackVal = 280f;
		equ71.m_attackRange = 0.35f;
		GlobalCtrl.dicEquipments.Add (equ71.m_name,equ71);

		Equipment equ72 = new Equipment ();
		equ72.m_type = EquipType.WEAPON;
		equ72.m_textureType = GlobalCtrl.EquipType.AXE;
		equ72.m_battleType = GlobalCtrl.BattleType.WATER;
		equ72.m_textureIndex = 7;
		equ72.m_name = "河神斧R";
		equ72.m_description = "属性:水\n提高300点攻击力\n提高37%溅射伤害";
		equ72.m_nameEn = "Achelous Axe(R)";
		equ72.m_descriptionEn = "Attribute:Water\n+300 damage\n+37% cleaving attack";
		equ72.m_nameFan = "河神斧R";
		equ72.m_descriptionFan = "屬性:水\n提高300點攻擊力\n提高37%濺射傷害";
		equ72.m_price = 38000;
		equ72.m_attackVal = 300f;
		equ72.m_attackRange = 0.37f;
		GlobalCtrl.dicEquipments.Add (equ72.m_name,equ72);
		#endregion

		#region//****火属性斧******
		//-----开天斧------
		Equipment equ73 = new Equipment ();
		// The fire axe, index 8, has the highest axe attack: 340 base, rising to 390 at R, with
		// cleave going 0.35 → 0.38 → 0.40.
		equ73.m_type = EquipType.WEAPON;
		equ73.m_textureType = GlobalCtrl.EquipType.AXE;
		equ73.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ73.m_textureIndex = 8;
		equ73.m_name = "开天斧";
		equ73.m_description = "属性:火\n提高340点攻击力\n提高35%溅射伤害";
		equ73.m_nameEn = "Dawn Axe";
		equ73.m_descriptionEn = "Attribute:Fire\n+340 damage\n+35% cleaving attack";
		equ73.m_nameFan = "開天斧";
		equ73.m_descriptionFan = "屬性:火\n提高340點攻擊力\n提高35%濺射傷害";
		equ73.m_price = 50000;
		equ73.m_attackVal = 340f;
		equ73.m_attackRange = 0.35f;
		GlobalCtrl.dicEquipments.Add (equ73.m_name,equ73);

		Equipment equ74 = new Equipment ();
		equ74.m_type = EquipType.WEAPON;
		equ74.m_textureType = GlobalCtrl.EquipType.AXE;
		equ74.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ74.m_textureIndex = 8;
		equ74.m_name = "开天斧S";
		equ74.m_description = "属性:火\n提高370点攻击力\n提高38%溅射伤害";
		equ74.m_nameEn = "Dawn Axe(S)";
		equ74.m_descriptionEn = "Attribute:Fire\n+370 damage\n+38% cleaving attack";
		equ74.m_nameFan = "開天斧S";
		equ74.m_descriptionFan = "屬性:火\n提高370點攻擊力\n提高38%濺射傷害";
		equ74.m_price = 50000;
		equ74.m_attackVal = 370f;
		equ74.m_attackRange = 0.38f;
		GlobalCtrl.dicEquipments.Add (equ74.m_name,equ74);

		Equipment equ75 = new Equipment ();
		equ75.m_type = EquipType.WEAPON;
		equ75.m_textureType = GlobalCtrl.EquipType.AXE;
		equ75.m_battleType = GlobalCtrl.BattleType.FIRE;
		equ75.m_textureIndex = 8;
		equ75.m_name = "开天斧R";
		equ75.m_description = "属性:火\n提高390点攻击力\n提高40%溅射伤害";
		equ75.m_nameEn = "Dawn Axe(R)";
		equ75.m_descriptionEn = "Attribute:Fire\n+390 damage\n+40% cleaving attack";
		equ75.m_nameFan = "開天斧R";
		equ75.m_descriptionFan = "屬性:火\n提高390點攻擊力\n提高40%濺射傷害";
		equ75.m_price = 50000;
		equ75.m_attackVal = 390f;
		equ75.m_attackRange = 0.40f;
		GlobalCtrl.dicEquipments.Add (equ75.m_name,equ75);
		#endregion

		#region//****雷属性斧******
		//-----阿瑞斯之斧------
		Equipment equ76 = new Equipment ();
		// The thunder axe, index 9, has the same cleave curve as the fire axe but 20 less attack
		// at each tier (320 / 350 / 370), at 52000.
		equ76.m_type = EquipType.WEAPON;
		equ76.m_textureType = GlobalCtrl.EquipType.AXE;
		equ76.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ76.m_textureIndex = 9;
		equ76.m_name = "阿瑞斯之斧";
		equ76.m_description = "属性:雷\n提高320点攻击力\n提高35%溅射伤害";
		equ76.m_nameEn = "Axe of Ares";
		equ76.m_descriptionEn = "Attribute:Thunder\n+320 damage\n+35% cleaving attack";
		equ76.m_nameFan = "阿瑞斯之斧";
		equ76.m_descriptionFan = "屬性:雷\n提高320點攻擊力\n提高35%濺射傷害";
		equ76.m_price = 52000;
		equ76.m_attackVal = 320f;
		equ76.m_attackRange = 0.35f;
		GlobalCtrl.dicEquipments.Add (equ76.m_name,equ76);

		Equipment equ77 = new Equipment ();
		equ77.m_type = EquipType.WEAPON;
		equ77.m_textureType = GlobalCtrl.EquipType.AXE;
		equ77.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ77.m_textureIndex = 9;
		equ77.m_name = "阿瑞斯之斧S";
		equ77.m_description = "属性:雷\n提高350点攻击力\n提高38%溅射伤害";
		equ77.m_nameEn = "Axe of Ares(S)";
		equ77.m_descriptionEn = "Attribute:Thunder\n+350 damage\n+38% cleaving attack";
		equ77.m_nameFan = "阿瑞斯之斧S";
		equ77.m_descriptionFan = "屬性:雷\n提高350點攻擊力\n提高38%濺射傷害";
		equ77.m_price = 52000;
		equ77.m_attackVal = 350f;
		equ77.m_attackRange = 0.38f;
		GlobalCtrl.dicEquipments.Add (equ77.m_name,equ77);

		Equipment equ78 = new Equipment ();
		equ78.m_type = EquipType.WEAPON;
		equ78.m_textureType = GlobalCtrl.EquipType.AXE;
		equ78.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ78.m_textureIndex = 9;
		equ78.m_name = "阿瑞斯之斧R";
		equ78.m_description = "属性:雷\n提高370点攻击力\n提高40%溅射伤害";
		equ78.m_nameEn = "Axe of Ares(R)";
		equ78.m_descriptionEn = "Attribute:Thunder\n+370 damage\n+40% cleaving attack";
		equ78.m_nameFan = "阿瑞斯之斧R";
		equ78.m_descriptionFan = "屬性:雷\n提高370點攻擊力\n提高40%濺射傷害";
		equ78.m_price = 52000;
		equ78.m_attackVal = 370f;
		equ78.m_attackRange = 0.40f;
		GlobalCtrl.dicEquipments.Add (equ78.m_name,equ78);
		#endregion

		#region//****暗黑属性斧******
		//------恶魔之斧------
		Equipment equ79 = new Equipment ();
		// The dark axe, index 10, is the only axe family with lifesteal. Base 300 attack and 0.30
		// cleave at 54000, the highest axe price.
		equ79.m_type = EquipType.WEAPON;
		equ79.m_textureType = GlobalCtrl.EquipType.AXE;
		equ79.m_battleType = GlobalCtrl.BattleType.DARK;
		equ79.m_textureIndex = 10;
		equ79.m_name = "恶魔之斧";
		equ79.m_description = "属性:暗黑\n提高300点攻击力\n提高30%溅射伤害\n提高4%吸血";
		equ79.m_nameEn = "Axe of Demon";
		equ79.m_descriptionEn = "Attribute:Dark\n+300 damage\n+30% cleaving attack\n+4% lifesteal";
		equ79.m_nameFan = "惡魔之斧";
		equ79.m_descriptionFan = "屬性:暗黑\n提高300點攻擊力\n提高30%濺射傷害\n提高4%吸血";
		equ79.m_price = 54000;
		equ79.m_attackVal = 300f;
		equ79.m_attackRange = 0.3f;
		// 0.04f shows as +4% lifesteal, one point below the dark sword's 0.05. It stays 0.04 in
		// all three tiers.
		equ79.m_suckLifeRat = 0.04f;
		GlobalCtrl.dicEquipments.Add (equ79.m_name,equ79);

		Equipment equ80 = new Equipment ();
		equ80.m_type = EquipType.WEAPON;
		equ80.m_textureType = GlobalCtrl.EquipType.AXE;
		equ80.m_battleType = GlobalCtrl.BattleType.DARK;
		equ80.m_textureIndex = 10;
		equ80.m_name = "恶魔之斧S";
		equ80.m_description = "属性:暗黑\n提高330点攻击力\n提高33%溅射伤害\n提高4%吸血";
		equ80.m_nameEn = "Axe of Demon(S)";
		equ80.m_descriptionEn = "Attribute:Dark\n+330 damage\n+33% cleaving attack\n+4% lifesteal";
		equ80.m_nameFan = "惡魔之斧S";
		equ80.m_descriptionFan = "屬性:暗黑\n提高330點攻擊力\n提高33%濺射傷害\n提高4%吸血";
		equ80.m_price = 54000;
		equ80.m_attackVal = 330f;
		equ80.m_attackRange = 0.33f;
		equ80.m_suckLifeRat = 0.04f;
		GlobalCtrl.dicEquipments.Add (equ80.m_name,equ80);

		Equipment equ81 = new Equipment ();
		equ81.m_type = EquipType.WEAPON;
		equ81.m_textureType = GlobalCtrl.EquipType.AXE;
		equ81.m_battleType = GlobalCtrl.BattleType.DARK;
		equ81.m_textureIndex = 10;
		equ81.m_name = "恶魔之斧R";
		equ81.m_description = "属性:暗黑\n提高350点攻击力\n提高35%溅射伤害\n提高4%吸血";
		equ81.m_nameEn = "Axe of Demon(R)";
		equ81.m_descriptionEn = "Attribute:Dark\n+350 damage\n+35% cleaving attack\n+4% lifesteal";
		equ81.m_nameFan = "惡魔之斧R";
		equ81.m_descriptionFan = "屬性:暗黑\n提高350點攻擊力\n提高35%濺射傷害\n提高4%吸血";
		equ81.m_price = 54000;
		equ81.m_attackVal = 350f;
		equ81.m_attackRange = 0.35f;
		equ81.m_suckLifeRat = 0.04f;
		GlobalCtrl.dicEquipments.Add (equ81.m_name,equ81);
		#endregion

		//*****	锤类	******
		#region//***木属性锤子****
		//------野人棒------
		Equipment equ82 = new Equipment ();
		// Hammers put their extra bonus in m_attackAmplify, and numbering restarts at 0. This
		// first family is the cheapest hammer at 5000, base 40 attack.
		equ82.m_type = EquipType.WEAPON;
		equ82.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ82.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ82.m_textureIndex = 0;
		equ82.m_name = "野人棒";
		equ82.m_description = "属性:木\n提高40点攻击力\n2倍暴击";
		equ82.m_nameEn = "Savage Bar";
		equ82.m_descriptionEn = "Attribute:Wood\n+40 damage\n2x critical strike";
		equ82.m_nameFan = "野人棒";
		equ82.m_descriptionFan = "屬性:木\n提高40點攻擊力\n2倍暴擊";
		equ82.m_price = 5000;
		equ82.m_attackVal = 40f;
		// Unlike every other bonus here, this is a whole multiplier rather than a fraction: 2f
		// shows as 2x critical strike. The tier steps add 0.3 and then 0.2, so 2 → 2.3 → 2.5
		// below.
		equ82.m_attackAmplify = 2f;
		GlobalCtrl.dicEquipments.Add (equ82.m_name,equ82);

		Equipment equ83 = new Equipment ();
		equ83.m_type = EquipType.WEAPON;
		equ83.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ83.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ83.m_textureIndex = 0;
		equ83.m_name = "野人棒S";
		equ83.m_description = "属性:木\n提高70点攻击力\n2.3倍暴击";
		equ83.m_nameEn = "Savage Bar(S)";
		equ83.m_descriptionEn = "Attribute:Wood\n+70 damage\n2.3x critical strike";
		equ83.m_nameFan = "野人棒S";
		equ83.m_descriptionFan = "屬性:木\n提高70點攻擊力\n2.3倍暴擊";
		equ83.m_price = 5000;
		equ83.m_attackVal = 70f;
		equ83.m_attackAmplify = 2.3f;
		GlobalCtrl.dicEquipments.Add (equ83.m_name,equ83);

		Equipment equ84 = new Equipment ();
		equ84.m_type = EquipType.WEAPON;
		equ84.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ84.m_battleType = GlobalCtrl.BattleType.WOOD;
		equ84.m_textureIndex = 0;
		equ84.m_name = "野人棒R";
		equ84.m_description = "属性:木\n提高90点攻击力\n2.5倍暴击";
		equ84.m_nameEn = "Savage Bar(R)";
		equ84.m_descriptionEn = "Attribute:Wood\n+90 damage\n2.5x critical strike";
		equ84.m_nameFan = "野人棒R";
		equ84.m_descriptionFan = "屬性:木\n提高90點攻擊力\n2.5倍暴擊";
		equ84.m_price = 5000;
		equ84.m_attackVal = 90f;
		equ84.m_attackAmplify = 2.5f;
		GlobalCtrl.dicEquipments.Add (equ84.m_name,equ84);
		#endregion

		#region//****金属性锤子******
		//------狼牙棒------
		Equipment equ85 = new Equipment ();
		// The first metal hammer, index 1: 70 attack and a 2x multiplier at 9000. R reaches 120
		// attack and 2.5x.
		equ85.m_type = EquipType.WEAPON;
		equ85.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ85.m_battleType = GlobalCtrl.BattleType.METAL;
		equ85.m_textureIndex = 1;
		equ85.m_name = "狼牙棒";
		equ85.m_description = "属性:金\n提高70点攻击力\n2倍暴击";
		equ85.m_nameEn = "Mace";
		equ85.m_descriptionEn = "Attribute:Metal\n+70 damage\n2x critical strike";
		equ85.m_nameFan = "狼牙棒";
		equ85.m_descriptionFan = "屬性:金\n提高70點攻擊力\n2倍暴擊";
		equ85.m_price = 9000;
		equ85.m_attackVal = 70f;
		equ85.m_attackAmplify = 2f;
		GlobalCtrl.dicEquipments.Add (equ85.m_name,equ85);

		Equipment equ86 = new Equipment ();
		equ86.m_type = EquipType.WEAPON;
		equ86.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ86.m_battleType = GlobalCtrl.BattleType.METAL;
		equ86.m_textureIndex = 1;
		equ86.m_name = "狼牙棒S";
		equ86.m_description = "属性:金\n提高100点攻击力\n2.3倍暴击";
		equ86.m_nameEn = "Mace(S)";
		equ86.m_descriptionEn = "Attribute:Metal\n+100 damage\n2.3x critical strike";
		equ86.m_nameFan = "狼牙棒S";
		equ86.m_descriptionFan = "屬性:金\n提高100點攻擊力\n2.3倍暴擊";
		equ86.m_price = 9000;
		equ86.m_attackVal = 100f;
		equ86.m_attackAmplify = 2.3f;
		GlobalCtrl.dicEquipments.Add (equ86.m_name,equ86);

		Equipment equ87 = new Equipment ();
		equ87.m_type = EquipType.WEAPON;
		equ87.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ87.m_battleType = GlobalCtrl.BattleType.METAL;
		equ87.m_textureIndex = 1;
		equ87.m_name = "狼牙棒R";
		equ87.m_description = "属性:金\n提高120点攻击力\n2.5倍暴击";
		equ87.m_nameEn = "Mace(R)";
		equ87.m_descriptionEn = "Attribute:Metal\n+120 damage\n2.5x critical strike";
		equ87.m_nameFan = "狼牙棒R";
		equ87.m_descriptionFan = "屬性:金\n提高120點攻擊力\n2.5倍暴擊";
		equ87.m_price = 9000;
		equ87.m_attackVal = 120f;
		equ87.m_attackAmplify = 2.5f;
		GlobalCtrl.dicEquipments.Add (equ87.m_name,equ87);

		//------长杆战锤------
		Equipment equ88 = new Equipment ();
		// The second metal hammer, index 2, starts at a 3x multiplier, the higher of the two base
		// values (2 and 3) used by hammers in this method. 120 attack at 20000.
		equ88.m_type = EquipType.WEAPON;
		equ88.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ88.m_battleType = GlobalCtrl.BattleType.METAL;
		equ88.m_textureIndex = 2;
		equ88.m_name = "长杆战锤";
		equ88.m_description = "属性:金\n提高120点攻击力\n3倍暴击";
		equ88.m_nameEn = "Maul";
		equ88.m_descriptionEn = "Attribute:Metal\n+120 damage\n3x critical strike";
		equ88.m_nameFan = "長桿戰錘";
		equ88.m_descriptionFan = "屬性:金\n提高120點攻擊力\n3倍暴擊";
		equ88.m_price = 20000;
		equ88.m_attackVal = 120f;
		equ88.m_attackAmplify = 3f;
		GlobalCtrl.dicEquipments.Add (equ88.m_name,equ88);

		Equipment equ89 = new Equipment ();
		equ89.m_type = EquipType.WEAPON;
		equ89.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ89.m_battleType = GlobalCtrl.BattleType.METAL;
		equ89.m_textureIndex = 2;
		equ89.m_name = "长杆战锤S";
		equ89.m_description = "属性:金\n提高150点攻击力\n3.3倍暴击";
		equ89.m_nameEn = "Maul(S)";
		equ89.m_descriptionEn = "Attribute:Metal\n+150 damage\n3.3x critical strike";
		equ89.m_nameFan = "長桿戰錘S";
		equ89.m_descriptionFan = "屬性:金\n提高150點攻擊力\n3.3倍暴擊";
		equ89.m_price = 20000;
		equ89.m_attackVal = 150f;
		equ89.m_attackAmplify = 3.3f;
		GlobalCtrl.dicEquipments.Add (equ89.m_name,equ89);

		Equipment equ90 = new Equipment ();
		equ90.m_type = EquipType.WEAPON;
		equ90.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ90.m_battleType = GlobalCtrl.BattleType.METAL;
		equ90.m_textureIndex = 2;
		equ90.m_name = "长杆战锤R";
		equ90.m_description = "属性:金\n提高170点攻击力\n3.5倍暴击";
		equ90.m_nameEn = "Maul(R)";
		equ90.m_descriptionEn = "Attribute:Metal\n+170 damage\n3.5x critical strike";
		equ90.m_nameFan = "長桿戰錘R";
		equ90.m_descriptionFan = "屬性:金\n提高170點攻擊力\n3.5倍暴擊";
		equ90.m_price = 20000;
		equ90.m_attackVal = 170f;
		equ90.m_attackAmplify = 3.5f;
		GlobalCtrl.dicEquipments.Add (equ90.m_name,equ90);
		#endregion

		#region//****土属性锤******
		//------羊角锤------
		Equipment equ91 = new Equipment ();
		// The earth hammer, index 3, returns to the 2x curve but with 150 base attack, at 22000.
		equ91.m_type = EquipType.WEAPON;
		equ91.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ91.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ91.m_textureIndex = 3;
		equ91.m_name = "羊角锤";
		equ91.m_description = "属性:土\n提高150点攻击力\n2倍暴击";
		equ91.m_nameEn = "Horn Hammer";
		equ91.m_descriptionEn = "Attribute:Earth\n+150 damage\n2x critical strike";
		equ91.m_nameFan = "羊角錘";
		equ91.m_descriptionFan = "屬性:土\n提高150點攻擊力\n2倍暴擊";
		equ91.m_price = 22000;
		equ91.m_attackVal = 150f;
		equ91.m_attackAmplify = 2f;
		GlobalCtrl.dicEquipments.Add (equ91.m_name,equ91);

		Equipment equ92 = new Equipment ();
		equ92.m_type = EquipType.WEAPON;
		equ92.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ92.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ92.m_textureIndex = 3;
		equ92.m_name = "羊角锤S";
		equ92.m_description = "属性:土\n提高180点攻击力\n2.3倍暴击";
		equ92.m_nameEn = "Horn Hammer(S)";
		equ92.m_descriptionEn = "Attribute:Earth\n+180 damage\n2.3x critical strike";
		equ92.m_nameFan = "羊角錘S";
		equ92.m_descriptionFan = "屬性:土\n提高180點攻擊力\n2.3倍暴擊";
		equ92.m_price = 22000;
		equ92.m_attackVal = 180f;
		equ92.m_attackAmplify = 2.3f;
		GlobalCtrl.dicEquipments.Add (equ92.m_name,equ92);

		Equipment equ93 = new Equipment ();
		equ93.m_type = EquipType.WEAPON;
		equ93.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ93.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ93.m_textureIndex = 3;
		equ93.m_name = "羊角锤R";
		equ93.m_description = "属性:土\n提高200点攻击力\n2.5倍暴击";
		equ93.m_nameEn = "Horn Hammer(R)";
		equ93.m_descriptionEn = "Attribute:Earth\n+200 damage\n2.5x critical strike";
		equ93.m_nameFan = "羊角錘R";
		equ93.m_descriptionFan = "屬性:土\n提高200點攻擊力\n2.5倍暴擊";
		equ93.m_price = 22000;
		equ93.m_attackVal = 200f;
		equ93.m_attackAmplify = 2.5f;
		GlobalCtrl.dicEquipments.Add (equ93.m_name,equ93);
		#endregion

		#region//****金、水属性锤子------
		//------流星锤------
		Equipment equ94 = new Equipment ();
		// The region below covers a metal hammer at index 4 and a water hammer at index 6. This
		// metal family has 200 attack and 3x at 30000.
		equ94.m_type = EquipType.WEAPON;
		equ94.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ94.m_battleType = GlobalCtrl.BattleType.METAL;
		equ94.m_textureIndex = 4;
		equ94.m_name = "流星锤";
		equ94.m_description = "属性:金\n提高200点攻击力\n3倍暴击";
		equ94.m_nameEn = "Meteor Hammer";
		equ94.m_descriptionEn = "Attribute:Metal\n+200 damage\n3x critical strike";
		equ94.m_nameFan = "流星錘";
		equ94.m_descriptionFan = "屬性:金\n提高200點攻擊力\n3倍暴擊";
		equ94.m_price = 30000;
		equ94.m_attackVal = 200f;
		equ94.m_attackAmplify = 3f;
		GlobalCtrl.dicEquipments.Add (equ94.m_name,equ94);

		Equipment equ95 = new Equipment ();
		equ95.m_type = EquipType.WEAPON;
		equ95.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ95.m_battleType = GlobalCtrl.BattleType.METAL;
		equ95.m_textureIndex = 4;
		equ95.m_name = "流星锤S";
		equ95.m_description = "属性:金\n提高230点攻击力\n3.3倍暴击";
		equ95.m_nameEn = "Meteor Hammer(S)";
		equ95.m_descriptionEn = "Attribute:Metal\n+230 damage\n3.3x critical strike";
		equ95.m_nameFan = "流星錘S";
		equ95.m_descriptionFan = "屬性:金\n提高230點攻擊力\n3.3倍暴擊";
		equ95.m_price = 30000;
		equ95.m_attackVal = 230f;
		equ95.m_attackAmplify = 3.3f;
		GlobalCtrl.dicEquipments.Add (equ95.m_name,equ95);

		Equipment equ96 = new Equipment ();
		equ96.m_type = EquipType.WEAPON;
		equ96.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ96.m_battleType = GlobalCtrl.BattleType.METAL;
		equ96.m_textureIndex = 4;
		equ96.m_name = "流星锤R";
		equ96.m_description = "属性:金\n提高250点攻击力\n3.5倍暴击";
		equ96.m_nameEn = "Meteor Hammer(R)";
		equ96.m_descriptionEn = "Attribute:Metal\n+250 damage\n3.5x critical strike";
		equ96.m_nameFan = "流星錘R";
		equ96.m_descriptionFan = "屬性:金\n提高250點攻擊力\n3.5倍暴擊";
		equ96.m_price = 30000;
		equ96.m_attackVal = 250f;
		equ96.m_attackAmplify = 3.5f;
		GlobalCtrl.dicEquipments.Add (equ96.m_name,equ96);

		//------水银锤------
		Equipment equ97 = new Equipment ();
		// The water hammer, index 6: 320 attack and 3x at 50000. S is 350 / 3.3 and R is 370 /
		// 3.5.
		equ97.m_type = EquipType.WEAPON;
		equ97.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ97.m_battleType = GlobalCtrl.BattleType.WATER;
		equ97.m_textureIndex = 6;
		equ97.m_name = "水银锤";
		equ97.m_description = "属性:水\n提高320点攻击力\n3倍暴击";
		equ97.m_nameEn = "Mercury Hammer";
		equ97.m_descriptionEn = "Attribute:Water\n+320 damage\n3x critical strike";
		equ97.m_nameFan = "水銀錘";
		equ97.m_descriptionFan = "屬性:水\n提高320點攻擊力\n3倍暴擊";
		equ97.m_price = 50000;
		equ97.m_attackVal = 320f;
		equ97.m_attackAmplify = 3f;
		GlobalCtrl.dicEquipments.Add (equ97.m_name,equ97);

		Equipment equ98 = new Equipment ();
		equ98.m_type = EquipType.WEAPON;
		equ98.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ98.m_battleType = GlobalCtrl.BattleType.WATER;
		equ98.m_textureIndex = 6;
		equ98.m_name = "水银锤S";
		equ98.m_description = "属性:水\n提高350点攻击力\n3.3倍暴击";
		equ98.m_nameEn = "Mercury Hammer(S)";
		equ98.m_descriptionEn = "Attribute:Water\n+350 damage\n3.3x critical strike";
		equ98.m_nameFan = "水銀錘S";
		equ98.m_descriptionFan = "屬性:水\n提高350點攻擊力\n3.3倍暴擊";
		equ98.m_price = 50000;
		equ98.m_attackVal = 350f;
		equ98.m_attackAmplify = 3.3f;
		GlobalCtrl.dicEquipments.Add (equ98.m_name,equ98);

		Equipment equ99 = new Equipment ();
		equ99.m_type = EquipType.WEAPON;
		equ99.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ99.m_battleType = GlobalCtrl.BattleType.WATER;
		equ99.m_textureIndex = 6;
		equ99.m_name = "水银锤R";
		equ99.m_description = "属性:水\n提高370点攻击力\n3.5倍暴击";
		equ99.m_nameEn = "Mercury Hammer(R)";
		equ99.m_descriptionEn = "Attribute:Water\n+370 damage\n3.5x critical strike";
		equ99.m_nameFan = "水銀錘R";
		equ99.m_descriptionFan = "屬性:水\n提高370點攻擊力\n3.5倍暴擊";
		equ99.m_price = 50000;
		equ99.m_attackVal = 370f;
		equ99.m_attackAmplify = 3.5f;
		GlobalCtrl.dicEquipments.Add (equ99.m_name,equ99);
		#endregion

		#region//****土属性锤子******
		//-----巨灵锤------
		Equipment equ100 = new Equipment ();
		// The earth hammer at index 7: 350 attack at 55000, on the 3x curve.
		equ100.m_type = EquipType.WEAPON;
		equ100.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ100.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ100.m_textureIndex = 7;
		equ100.m_name = "巨灵锤";
		equ100.m_description = "属性:土\n提高350点攻击力\n3倍暴击";
		equ100.m_nameEn = "Titan Hammer";
		equ100.m_descriptionEn = "Attribute:Earth\n+350 damage\n3x critical strike";
		equ100.m_nameFan = "巨靈錘";
		equ100.m_descriptionFan = "屬性:土\n提高350點攻擊力\n3倍暴擊";
		equ100.m_price = 55000;
		equ100.m_attackVal = 350f;
		// 3.0f is the same value as the 3f used by other hammers, so this family's S and R tiers
		// follow the same 3.3 and 3.5 steps.
		equ100.m_attackAmplify = 3.0f;
		GlobalCtrl.dicEquipments.Add (equ100.m_name,equ100);

		Equipment equ101 = new Equipment ();
		equ101.m_type = EquipType.WEAPON;
		equ101.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ101.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ101.m_textureIndex = 7;
		equ101.m_name = "巨灵锤S";
		equ101.m_description = "属性:土\n提高380点攻击力\n3.3倍暴击";
		equ101.m_nameEn = "Titan Hammer(S)";
		equ101.m_descriptionEn = "Attribute:Earth\n+380 damage\n3.3x critical strike";
		equ101.m_nameFan = "巨靈錘S";
		equ101.m_descriptionFan = "屬性:土\n提高380點攻擊力\n3.3倍暴擊";
		equ101.m_price = 55000;
		equ101.m_attackVal = 380f;
		equ101.m_attackAmplify = 3.3f;
		GlobalCtrl.dicEquipments.Add (equ101.m_name,equ101);

		Equipment equ102 = new Equipment ();
		equ102.m_type = EquipType.WEAPON;
		equ102.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ102.m_battleType = GlobalCtrl.BattleType.EARTH;
		equ102.m_textureIndex = 7;
		equ102.m_name = "巨灵锤R";
		equ102.m_description = "属性:土\n提高400点攻击力\n3.5倍暴击";
		equ102.m_nameEn = "Titan Hammer(R)";
		equ102.m_descriptionEn = "Attribute:Earth\n+400 damage\n3.5x critical strike";
		equ102.m_nameFan = "巨靈錘R";
		equ102.m_descriptionFan = "屬性:土\n提高400點攻擊力\n3.5倍暴擊";
		equ102.m_price = 55000;
		equ102.m_attackVal = 400f;
		equ102.m_attackAmplify = 3.5f;
		GlobalCtrl.dicEquipments.Add (equ102.m_name,equ102);
		#endregion

		#region//****雷属性锤子******
		//-----雷神之锤------
		Equipment equ103 = new Equipment ();
		// The thunder hammer, index 8, is the top hammer family at 60000. Its R tier below carries
		// 450 attack, the highest attack value in this method.
		equ103.m_type = EquipType.WEAPON;
		equ103.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ103.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ103.m_textureIndex = 8;
		equ103.m_name = "雷神之锤";
		equ103.m_description = "属性:雷\n提高400点攻击力\n3倍暴击";
		equ103.m_nameEn = "Thor's Hammer";
		equ103.m_descriptionEn = "Attribute:Thunder\n+400 damage\n3x critical strike";
		equ103.m_nameFan = "雷神之錘";
		equ103.m_descriptionFan = "屬性:雷\n提高400點攻擊力\n3倍暴擊";
		equ103.m_price = 60000;
		equ103.m_attackVal = 400f;
		equ103.m_attackAmplify = 3f;
		GlobalCtrl.dicEquipments.Add (equ103.m_name,equ103);

		Equipment equ104 = new Equipment ();
		equ104.m_type = EquipType.WEAPON;
		equ104.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ104.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ104.m_textureIndex = 8;
		equ104.m_name = "雷神之锤S";
		equ104.m_description = "属性:雷\n提高430点攻击力\n3.3倍暴击";
		equ104.m_nameEn = "Thor's Hammer(S)";
		equ104.m_descriptionEn = "Attribute:Thunder\n+430 damage\n3.3x critical strike";
		equ104.m_nameFan = "雷神之錘S";
		equ104.m_descriptionFan = "屬性:雷\n提高430點攻擊力\n3.3倍暴擊";
		equ104.m_price = 60000;
		equ104.m_attackVal = 430f;
		equ104.m_attackAmplify = 3.3f;
		GlobalCtrl.dicEquipments.Add (equ104.m_name,equ104);

		Equipment equ105 = new Equipment ();
		equ105.m_type = EquipType.WEAPON;
		equ105.m_textureType = GlobalCtrl.EquipType.HAMMER;
		equ105.m_battleType = GlobalCtrl.BattleType.THUNDER;
		equ105.m_textureIndex = 8;
		equ105.m_name = "雷神之锤R";
		equ105.m_description = "属性:雷\n提高450点攻击力\n3.5倍暴击";
		equ105.m_nameEn = "Thor's Hammer(R)";
		equ105.m_descriptionEn = "Attribute:Thunder\n+450 damage\n3.5x critical strike";
		equ105.m_nameFan = "雷神之錘R";
		equ105.m_descriptionFan = "屬性:雷\n提高450點攻擊力\n3.5倍暴擊";
		equ105.m_price = 60000;
		equ105.m_attackVal = 450f;
		equ105.m_attackAmplify = 3.5f;
		// After this Add, all 105 weapons built by this method are in dicEquipments under their
		// simplified-Chinese names.
		GlobalCtrl.dicEquipments.Add (equ105.m_name,equ105);
		#endregion

	}
}
