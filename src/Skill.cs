/*
 * Builds and holds the game's skill table. InitAllSkill empties GlobalCtrl.dicSkills and fills it
 * with one Skill object per skill, keyed by the simplified-Chinese m_name, so lookups must use
 * that exact string. Each instance carries text in three languages, an icon index, a price, a
 * duration, a cooldown and a mana cost. The static fields are shared by every caller: they hold
 * one timer and one bonus amount per effect family, and InitAllSkillState puts the timers back to
 * -1. InitAllSkill must have run before any code reads skills from the dictionary.
 */
using UnityEngine;
using System;

/// <summary>
/// Each instance has no behaviour of its own. Its values start from the field initialisers and are
/// then overwritten one at a time inside InitAllSkill, which is the only place in this class that
/// creates instances.
/// </summary>
public class Skill {
	/// <summary>
	/// These defaults only survive on a Skill built outside InitAllSkill, because every catalogue
	/// entry overwrites all six strings. m_name also serves as the dictionary key, so two entries
	/// with the same name would make the second Add throw.
	/// </summary>
	public string m_name = "未知";														//技能的名称  
	public string m_description = "未知";												//被动技能的描述
	/// <summary>
	/// English and traditional-Chinese pairs sit beside the simplified-Chinese pair. Nothing here
	/// chooses between them, so the caller picks the field for the current language but still looks
	/// the skill up by m_name.
	/// </summary>
	public string m_nameEn = "Unknow";													//技能的名称（英文） 
	public string m_descriptionEn = "Unknow";											//被动技能的描述（英文）	
	public string m_nameFan = "未知";													//技能的名称（繁体） 
	public string m_descriptionFan = "未知";											//被动技能的描述（繁体）	
	/// <summary>
	/// Across the catalogue these run from 0 to 45 with no gaps, in the order entries are added.
	/// The numbered markers above each entry skip values, but the index does not, so the next free
	/// value is 46.
	/// </summary>
	public int m_textureIndex;															//材质贴图索引，10特
	/// <summary>
	/// No catalogue entry assigns this field, so every skill built by InitAllSkill keeps
	/// GlobalCtrl.Race.UNKNOW.
	/// </summary>
	public GlobalCtrl.Race m_race = GlobalCtrl.Race.UNKNOW; 							//种族	，11特
	
	/// <summary>
	/// A whole-number price. Catalogue entries range from 1000 to 15000.
	/// </summary>
	public int m_price;																	//技能的价格，12特
	
	/// <summary>
	/// A float. Entries whose descriptions describe a one-off effect set it to 0, for example 召唤陨石,
	/// 盲目飞镖 and 斩击. Lasting effects use values from 5 to 30.
	/// </summary>
	public float m_durTime = 1.0f;														//技能的持续时间：1特
	/// <summary>
	/// An int, unlike the float duration, so it cannot hold a fractional cooldown. Catalogue
	/// entries use values from 10 to 99.
	/// </summary>
	public int m_coolTime = 10;															//技能的冷却时间
	/// <summary>
	/// A fixed amount, stored as a float although every catalogue value is whole. Entries range
	/// from 0 (恶魔的交易) to 1000 (黑暗吞噬).
	/// </summary>
	public float m_magicConsume = 10;													//技能的能量消耗
	
	/// <summary>
	/// Because this is static, there is one value per effect family, shared by every Skill and
	/// every caller rather than stored per skill. -1 is the starting value, and InitAllSkillState
	/// restores it.
	/// </summary>
	public static float moveSpeedDurTime = -1;											//移速系列技能的持续时间	
	public static float attackSpeedDurTime = -1;										//攻速系列技能的持续时间
	public static float attackValDurTime = -1;											//功系列技能的持续时间
	
	public static float defenceValDurTime = -1;											//防御力系列技能的持续时间
	
	public static float lifeRecoverValDurTime = -1;										//生命恢复系列技能的持续时间
	
	public static float magicRecoverValDurTime = -1;									//能量恢复系列技能的持续时间
	
	public static float avoidDurTime = -1;												//闪避系列技能的持续时间
	
	public static float splashDurTime = -1;												//溅射系列技能的持续时间
	
	public static float critDurTime = -1;												//暴击系列技能的持续时间
		
	public static float bloodDurTime = -1;												//吸血系列技能的持续时间
	
	/// <summary>
	/// The peace, invisibility and invulnerability timers follow the same pattern as the stat
	/// timers above: they start at -1 and are reset to -1 by InitAllSkillState.
	/// </summary>
	public static float peaceDurTime = -1;												//和平状态的持续时间
	
	public static float invisibleDurTime = -1;											//隐形状态的持续时间
		
	public static float godDurTime = -1;												//无敌状态的持续时间
	
	/// <summary>
	/// This field starts at 1.0, while every other improve field starts at 0. InitAllSkillState
	/// resets nightImproveTime but never this value.
	/// </summary>
	public static float nightImprove = 1.0f;											//夜魔之力的提升
	/// <summary>
	/// This is the only timer whose name ends in Time instead of DurTime. It is still set to -1 at
	/// start and by InitAllSkillState.
	/// </summary>
	public static float nightImproveTime = -1;										//夜魔之力的持续时间
	
	/// <summary>
	/// Neither method here writes to the improve fields. Any value other code stores in them
	/// therefore stays there, even across calls to InitAllSkillState or InitAllSkill.
	/// </summary>
	public static float moveSpeedImprove = 0.0f;										//移速的提升倍数
	public static float attackSpeedImprove = 0.0f;										//攻速的提升倍数
	public static float attackValImprove = 0.0f;										//攻击力的提升倍数20170306
	
	public static float defenceValImprove = 0.0f;										//防御力的提升倍数20170306
	
	public static float lifeRecoverValImprove = 0.0f;									//生命恢复的提升倍数20170313
	
	/// <summary>
	/// Its own comment calls this an added value rather than a multiple, unlike the fields beside
	/// it. It is still a float and starts at 0.
	/// </summary>
	public static float magicRecoverValImprove = 0;										//能量恢复的提升值	
	
	/// <summary>
	/// This is the only int among the improve fields, so it holds whole numbers only. Assigning a
	/// fractional bonus needs an explicit cast, and the cast drops the fraction.
	/// </summary>
	public static int avoidImprove = 0;										//闪避的提升数值	 20170313
	
	/// <summary>
	/// The splash, crit and blood bonus fields start at 0, each with its own timer above. The
	/// catalogue entries 溅射增强, 暴击增强 and 嗜血 describe these effects only in their text and assign
	/// none of these fields.
	/// </summary>
	public static float splashImprove = 0.0f;											//溅射伤害比例提升
	
	public static float critImprove = 0.0f;										//暴击率提升
	
	public static float bloodImprove = 0.0f;										//吸血率提升
	
	
	
	/// <summary>
	/// Every field keeps its initialiser value until it is assigned. InitAllSkill relies on this
	/// when it builds each entry with this constructor and then sets the fields one by one.
	/// </summary>
	public Skill(){}
	
	//初始化所有技能的状态,OK
	public static void InitAllSkillState()  
	{
		// Restores every duration timer to its -1 start value, including the peace, invisible, god
		// and night timers further down. The improve fields are not touched, so they keep whatever
		// they held before the call.
		moveSpeedDurTime = -1;
		attackSpeedDurTime = -1;
		attackValDurTime = -1;
		
		defenceValDurTime = -1;
		
		lifeRecoverValDurTime = -1;
		
		magicRecoverValDurTime = -1;
		
		avoidDurTime = -1;
		
		splashDurTime = -1;
		
		critDurTime = -1;
		
		bloodDurTime = -1;
		
		peaceDurTime = -1;
		
		invisibleDurTime = -1;
		
		godDurTime = -1;
		
		// This timer pairs with nightImprove. Only the timer returns to -1 here; nightImprove
		// keeps its current value.
		nightImproveTime = -1;
	}
	
	//初始化所有技能,OK
	public static void InitAllSkill()  
	{ 	
		// Clearing first lets this method run more than once. Dictionary.Add throws on an existing
		// key, so without the Clear a second call would fail at the first entry. The Clear also
		// removes any entry that other code added before the call.
		GlobalCtrl.dicSkills.Clear();
		
		//戒律类技能start
		//1 
		Skill skill_01_1 = new Skill();	
		// This string becomes the dictionary key in the Add below. Every lookup must use this
		// exact simplified-Chinese string, not m_nameEn or m_nameFan.
		skill_01_1.m_name = "毒刃";	
		// The 2x damage and 20% armor figures exist only in this text, as with every description.
		// No field of Skill stores an effect amount, so editing a description changes only the
		// wording, not any value held in this class.
		skill_01_1.m_description = "对攻击目标造成你当前攻击力的2倍伤害，并降低对方20%的防御力。";	
		skill_01_1.m_nameEn = "Poisonous Blade";	
		skill_01_1.m_descriptionEn = "Reduce 20% armor of the enemy which you are attacking,and cause damage of twice your attack";	
		skill_01_1.m_nameFan = "毒刃";
		skill_01_1.m_descriptionFan = "對攻擊目標造成你當前攻擊力的2倍傷害，並降低對方20%的防禦力。";	
		// The first entry takes icon 0, and each later entry adds one. The last entry, 夜魔之力, ends
		// at 45.
		skill_01_1.m_textureIndex = 0;	
		skill_01_1.m_price = 5000;		
		// This entry lasts 5.0, recharges for 10 and costs 200. The duration and mana fields are
		// floats, but the cooldown is an int.
		skill_01_1.m_durTime = 5.0f;	
		skill_01_1.m_coolTime = 10;	
		skill_01_1.m_magicConsume = 200;		
		// Add keeps the object reference, and the local variable is never used again. After the
		// method returns, the dictionary is the only holder of this Skill.
		GlobalCtrl.dicSkills.Add(skill_01_1.m_name,skill_01_1);
		
		//3
		Skill skill_01_3 = new Skill();	
		skill_01_3.m_name = "停战协议";	
		skill_01_3.m_description = "进入停战状态，不能攻击，也不会受到攻击。";	
		skill_01_3.m_nameEn = "Armistice";	
		// The English text says 10 seconds, which matches the m_durTime of 10.0 set below. This
		// pairing ties the duration field to seconds.
		skill_01_3.m_descriptionEn = "Can not attack or being attacked in 10 seconds.";
		skill_01_3.m_nameFan = "停戰協議";
		skill_01_3.m_descriptionFan = "進入停戰狀態，不能攻擊，也不會受到攻擊。";	
		skill_01_3.m_textureIndex = 1;	
		skill_01_3.m_price = 7000;		
		skill_01_3.m_durTime = 10.0f;	
		skill_01_3.m_coolTime = 30;	
		skill_01_3.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_01_3.m_name,skill_01_3);
		
		//7
		Skill skill_01_7 = new Skill();	
		skill_01_7.m_name = "死亡之力";	
		skill_01_7.m_description = "牺牲当前50%的生命，提高自身250%的攻击力。";	
		skill_01_7.m_nameEn = "Power of Death";	
		skill_01_7.m_descriptionEn = "Cost 50% of life to increase 250% damage.";
		skill_01_7.m_nameFan = "死亡之力";
		skill_01_7.m_descriptionFan = "犧牲當前50%的生命，提高自身250%的攻擊力。";	
		skill_01_7.m_textureIndex = 2;	
		skill_01_7.m_price = 10000;		
		skill_01_7.m_durTime = 10.0f;	
		skill_01_7.m_coolTime = 40;	
		skill_01_7.m_magicConsume = 200;		
		GlobalCtrl.dicSkills.Add(skill_01_7.m_name,skill_01_7);
		
		//8
		Skill skill_01_8 = new Skill();	
		skill_01_8.m_name = "召唤陨石";	
		skill_01_8.m_description = "召唤陨石落向自己，对自己造成500点伤害，同时对10m范围的敌人造成1000点伤害。";	
		skill_01_8.m_nameEn = "Meteorolite Fall";	
		skill_01_8.m_descriptionEn = "Summon a meteorolite which causes 500 damage to yourselves and 1000 damage to enemies in 10 meters radius.";
		skill_01_8.m_nameFan = "召喚隕石";
		skill_01_8.m_descriptionFan = "召喚隕石落向自己，對自己造成500點傷害，同時對10m範圍的敵人造成1000點傷害。";	
		skill_01_8.m_textureIndex = 3;	
		skill_01_8.m_price = 5000;		
		// Set to 0 because the effect is a single hit. The cooldown and mana cost still apply.
		skill_01_8.m_durTime = 0;	
		skill_01_8.m_coolTime = 10;	
		skill_01_8.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_01_8.m_name,skill_01_8);

		
		//13
		Skill skill_01_13 = new Skill();	
		skill_01_13.m_name = "暗箭伤人";	
		skill_01_13.m_description = "对攻击目标造成100点伤害，并降低5点防御力。";	
		skill_01_13.m_nameEn = "Secret Arrow";	
		skill_01_13.m_descriptionEn = "Cause 100 damage and reduce 5 armor to the enemy which you are attacking.";	
		skill_01_13.m_nameFan = "暗箭傷人";
		skill_01_13.m_descriptionFan = "對攻擊目標造成100點傷害，並降低5點防禦力。";	
		skill_01_13.m_textureIndex = 4;	
		// At 1000, this is the cheapest entry in the first group. The dearest in that group reach
		// 10000.
		skill_01_13.m_price = 1000;		
		skill_01_13.m_durTime = 10.0f;	
		skill_01_13.m_coolTime = 20;	
		skill_01_13.m_magicConsume = 60;		
		GlobalCtrl.dicSkills.Add(skill_01_13.m_name,skill_01_13);

		//14
		Skill skill_01_14 = new Skill();	
		skill_01_14.m_name = "急速冲刺";	
		skill_01_14.m_description = "提高60%的移动速度。";	
		skill_01_14.m_nameEn = "Super Dash";	
		skill_01_14.m_descriptionEn = "Increase 60% move speed.";	
		skill_01_14.m_nameFan = "急速沖刺";
		skill_01_14.m_descriptionFan = "提高60%的移動速度。";	
		skill_01_14.m_textureIndex = 5;	
		skill_01_14.m_price = 3000;		
		skill_01_14.m_durTime = 6.0f;	
		skill_01_14.m_coolTime = 10;	
		skill_01_14.m_magicConsume = 20;		
		GlobalCtrl.dicSkills.Add(skill_01_14.m_name,skill_01_14);

		//15
		Skill skill_01_15 = new Skill();	
		skill_01_15.m_name = "深渊的恐吓";	
		skill_01_15.m_description = "降低周围5米范围内所有敌人30%的防御力和攻击力。";	
		skill_01_15.m_nameEn = "Threat of Abyss";	
		skill_01_15.m_descriptionEn = "Reduce 30% armor and damage of enemies in 5 meters radius.";
		skill_01_15.m_nameFan = "深淵的恐嚇";
		skill_01_15.m_descriptionFan = "降低周圍5米範圍內所有敵人30%的防禦力和攻擊力。";	
		skill_01_15.m_textureIndex = 6;	
		skill_01_15.m_price = 5000;		
		skill_01_15.m_durTime = 10.0f;	
		skill_01_15.m_coolTime = 20;	
		skill_01_15.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_01_15.m_name,skill_01_15);
		
		//16
		Skill skill_01_16 = new Skill();	
		skill_01_16.m_name = "霜之冻结";	
		skill_01_16.m_description = "降低5米范围内所有敌人30%的移动速度和攻击速度。";	
		skill_01_16.m_nameEn = "Frozen of Frost";	
		skill_01_16.m_descriptionEn = "Reduce 30% move speed and attack speed of enemies in 5 meters radius.";	
		skill_01_16.m_nameFan = "霜之凍結";
		skill_01_16.m_descriptionFan = "降低5米範圍內所有敵人30%的移動速度和攻擊速度。";	
		skill_01_16.m_textureIndex = 7;	
		skill_01_16.m_price = 5000;		
		skill_01_16.m_durTime = 10.0f;	
		skill_01_16.m_coolTime = 20;	
		skill_01_16.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_01_16.m_name,skill_01_16);
				
		//17
		Skill skill_01_17 = new Skill();	
		skill_01_17.m_name = "神圣之光";	
		skill_01_17.m_description = "降低周围所有敌人30%的攻击命中率。";	
		skill_01_17.m_nameEn = "Bright Blind";	
		skill_01_17.m_descriptionEn = "Reduce 30% hit rate of all enemies.";	
		skill_01_17.m_nameFan = "神聖之光";
		skill_01_17.m_descriptionFan = "降低周圍所有敵人30%的攻擊命中率。";	
		skill_01_17.m_textureIndex = 8;	
		skill_01_17.m_price = 5000;		
		skill_01_17.m_durTime = 10.0f;	
		skill_01_17.m_coolTime = 20;	
		skill_01_17.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_01_17.m_name,skill_01_17);
		
		//18
		Skill skill_01_18 = new Skill();	
		skill_01_18.m_name = "巫师的诅咒";	
		skill_01_18.m_description = "对周围5米范围内的敌人造成每秒50点的伤害。";	
		skill_01_18.m_nameEn = "Curse of Wizard";	
		skill_01_18.m_descriptionEn = "Cause 50 damage per second to enemies in 5 meters radius.";	
		skill_01_18.m_nameFan = "巫師的詛咒";
		skill_01_18.m_descriptionFan = "對周圍5米範圍內的敵人造成每秒50點的傷害。";	
		skill_01_18.m_textureIndex = 9;	
		skill_01_18.m_price = 3000;		
		skill_01_18.m_durTime = 10.0f;	
		skill_01_18.m_coolTime = 20;	
		skill_01_18.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_01_18.m_name,skill_01_18);
		
		//21
		Skill skill_01_21 = new Skill();	
		skill_01_21.m_name = "神秘守护";	
		skill_01_21.m_description = "提高70%的防御力。";	
		skill_01_21.m_nameEn = "Guard of Mistery";	
		skill_01_21.m_descriptionEn = "Increase 70% armor of yourself.";	
		skill_01_21.m_nameFan = "神秘守護";
		skill_01_21.m_descriptionFan = "提高70%的防禦力。";	
		skill_01_21.m_textureIndex = 10;	
		skill_01_21.m_price = 10000;		
		skill_01_21.m_durTime = 10.0f;	
		skill_01_21.m_coolTime = 25;	
		skill_01_21.m_magicConsume = 400;		
		GlobalCtrl.dicSkills.Add(skill_01_21.m_name,skill_01_21);
		
		//22
		Skill skill_01_22 = new Skill();	
		skill_01_22.m_name = "洞察之眼";	
		skill_01_22.m_description = "看穿敌人的攻击，提高自身50%的闪避率。";	
		skill_01_22.m_nameEn = "Insight of Dragon";	
		skill_01_22.m_descriptionEn = "See through the attacks of enemies and increase 50% evasion.";	
		skill_01_22.m_nameFan = "洞察之眼";
		skill_01_22.m_descriptionFan = "看穿敵人的攻擊，提高自身50%的閃避率。";	
		skill_01_22.m_textureIndex = 11;	
		skill_01_22.m_price = 10000;		
		skill_01_22.m_durTime = 10.0f;	
		skill_01_22.m_coolTime = 25;	
		skill_01_22.m_magicConsume = 400;		
		GlobalCtrl.dicSkills.Add(skill_01_22.m_name,skill_01_22);
		
		//23
		Skill skill_01_23 = new Skill();	
		skill_01_23.m_name = "盲目飞镖";	
		skill_01_23.m_description = "50%的概率对攻击目标造成1000点伤害。";	
		skill_01_23.m_nameEn = "Blind Dart";	
		skill_01_23.m_descriptionEn = "50% chance to cause 1000 damage to enemy which you are attacking.";	
		skill_01_23.m_nameFan = "盲目飛鏢";
		skill_01_23.m_descriptionFan = "50%的概率對攻擊目標造成1000點傷害。";	
		skill_01_23.m_textureIndex = 12;	
		skill_01_23.m_price = 5000;		
		// 0.0f and 0 give the same float value. Entries use both spellings for instant skills.
		skill_01_23.m_durTime = 0.0f;	
		skill_01_23.m_coolTime = 15;	
		skill_01_23.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_01_23.m_name,skill_01_23);
		
		//24
		Skill skill_01_24 = new Skill();	
		skill_01_24.m_name = "自然之力";	
		skill_01_24.m_description = "恢复自身及分身/召唤物10%的生命值。";	
		skill_01_24.m_nameEn = "Power of Nature";	
		skill_01_24.m_descriptionEn = "Regen 10% HP of avatars,the summoned and yourself.";	
		skill_01_24.m_nameFan = "自然之力";
		skill_01_24.m_descriptionFan = "恢復自身及分身/召喚物10%的生命值。";	
		skill_01_24.m_textureIndex = 13;	
		skill_01_24.m_price = 10000;		
		skill_01_24.m_durTime = 0;	
		skill_01_24.m_coolTime = 30;	
		skill_01_24.m_magicConsume = 600;		
		// This is the last entry of the first group, which has fourteen entries using icons 0 to
		// 13.
		GlobalCtrl.dicSkills.Add(skill_01_24.m_name,skill_01_24);
		
		//戒律类技能end
		
		//极魔类技能start
		
		//1
		Skill skill_02_1 = new Skill();	
		// The second group starts at icon 14, continuing straight from the first group. The
		// per-group markers restart at 1, but the icon index does not.
		skill_02_1.m_name = "攻击之爪";	
		skill_02_1.m_description = "对攻击目标造成300点伤害。";	
		skill_02_1.m_nameEn = "Claws of Attack";	
		skill_02_1.m_descriptionEn = "Cause 300 damage to the enemy which you are attacking.";
		skill_02_1.m_nameFan = "攻擊之爪";
		skill_02_1.m_descriptionFan = "對攻擊目標造成300點傷害。";	
		skill_02_1.m_textureIndex = 14;	
		skill_02_1.m_price = 2000;		
		skill_02_1.m_durTime = 0;	
		skill_02_1.m_coolTime = 15;	
		skill_02_1.m_magicConsume = 80;		
		GlobalCtrl.dicSkills.Add(skill_02_1.m_name,skill_02_1);
		
		//2
		Skill skill_02_2 = new Skill();	
		skill_02_2.m_name = "乱箭穿心";	
		skill_02_2.m_description = "对周围10米范围内的敌人造成150点伤害。";	
		skill_02_2.m_nameEn = "Arrows Mandrel";
		skill_02_2.m_descriptionEn = "Cause 150 damage to enemies in 10 meters radius.";
		skill_02_2.m_nameFan = "亂箭穿心";
		skill_02_2.m_descriptionFan = "對周圍10米範圍內的敵人造成150點傷害。";	
		skill_02_2.m_textureIndex = 15;	
		skill_02_2.m_price = 1000;		
		skill_02_2.m_durTime = 0;	
		skill_02_2.m_coolTime = 15;	
		skill_02_2.m_magicConsume = 70;		
		GlobalCtrl.dicSkills.Add(skill_02_2.m_name,skill_02_2);
		
		//4
		Skill skill_02_4 = new Skill();	
		skill_02_4.m_name = "毒刺";	
		skill_02_4.m_description = "对攻击目标造成200点的一次性伤害和每秒20点的持续性伤害。";	
		skill_02_4.m_nameEn = "Stinger";	
		skill_02_4.m_descriptionEn = "Cause 200 once damage and 20 damage per second to the enemy which you are attacking.";	
		skill_02_4.m_nameFan = "毒刺";
		skill_02_4.m_descriptionFan = "對攻擊目標造成200點的一次性傷害和每秒20點的持續性傷害。";	
		skill_02_4.m_textureIndex = 16;	
		skill_02_4.m_price = 2000;		
		skill_02_4.m_durTime = 10.0f;	
		skill_02_4.m_coolTime = 20;	
		skill_02_4.m_magicConsume = 80;		
		GlobalCtrl.dicSkills.Add(skill_02_4.m_name,skill_02_4);
		
		//6
		Skill skill_02_6 = new Skill();	
		skill_02_6.m_name = "天神之力";	
		skill_02_6.m_description = "进入无敌状态，提高50%攻击力。";	
		skill_02_6.m_nameEn = "Power of God";	
		skill_02_6.m_descriptionEn = "Increase 50% damage and become invincible.";	
		skill_02_6.m_nameFan = "天神之力";
		skill_02_6.m_descriptionFan = "進入無敵狀態，提高50%攻擊力。";	
		skill_02_6.m_textureIndex = 17;	
		// A price of 15000 is the highest in the catalogue. 黑暗吞噬 and 分身 share it.
		skill_02_6.m_price = 15000;		
		skill_02_6.m_durTime = 5.0f;	
		skill_02_6.m_coolTime = 30;	
		skill_02_6.m_magicConsume = 500;		
		GlobalCtrl.dicSkills.Add(skill_02_6.m_name,skill_02_6);
		
		//7
		Skill skill_02_7 = new Skill();	
		skill_02_7.m_name = "黑暗吞噬";	
		skill_02_7.m_description = "吸收5米范围内的敌人10%的生命值。";	
		skill_02_7.m_nameEn = "Dark Devour";	
		skill_02_7.m_descriptionEn = "Absorb 10% HP of enimies in 5 meters radius.";	
		skill_02_7.m_nameFan = "黑暗吞噬";
		skill_02_7.m_descriptionFan = "吸收5米範圍內的敵人10%的生命值。";	
		skill_02_7.m_textureIndex = 18;	
		skill_02_7.m_price = 15000;		
		skill_02_7.m_durTime = 0.0f;	
		// A cooldown of 99 is the largest in the catalogue, shared with 亡灵召唤. It is stored as an
		// int like every cooldown.
		skill_02_7.m_coolTime = 99;	
		// A cost of 1000 mana is the highest in the catalogue.
		skill_02_7.m_magicConsume = 1000;		
		GlobalCtrl.dicSkills.Add(skill_02_7.m_name,skill_02_7);
		
		//8
		Skill skill_02_8 = new Skill();	
		skill_02_8.m_name = "魔王之力";	
		skill_02_8.m_description = "提高自身70%的攻击力。";	
		skill_02_8.m_nameEn = "Power of Devils";	
		skill_02_8.m_descriptionEn = "Increase 70% damage of yourself.";	
		skill_02_8.m_nameFan = "魔王之力";
		skill_02_8.m_descriptionFan = "提高自身70%的攻擊力。";	
		skill_02_8.m_textureIndex = 19;	
		skill_02_8.m_price = 12000;		
		skill_02_8.m_durTime = 10.0f;	
		skill_02_8.m_coolTime = 30;	
		skill_02_8.m_magicConsume = 500;		
		GlobalCtrl.dicSkills.Add(skill_02_8.m_name,skill_02_8);
		
		//极魔类技能end
		
		//星界类技能start
		
		//1
		Skill skill_03_1 = new Skill();	
		// The third group starts at icon 20, after the second group's six entries used 14 to 19.
		skill_03_1.m_name = "破甲";	
		skill_03_1.m_description = "降低目标敌人50%的防御力。";	
		skill_03_1.m_nameEn = "Shield Broken";
		skill_03_1.m_descriptionEn = "Reduce 50% armor of the enemy which you are attacking.";
		skill_03_1.m_nameFan = "破甲";
		skill_03_1.m_descriptionFan = "降低目標敵人50%的防禦力。";	
		skill_03_1.m_textureIndex = 20;	
		skill_03_1.m_price = 5000;		
		skill_03_1.m_durTime = 7.0f;	
		skill_03_1.m_coolTime = 15;	
		skill_03_1.m_magicConsume = 300;		
		GlobalCtrl.dicSkills.Add(skill_03_1.m_name,skill_03_1);
		
		//3
		Skill skill_03_3 = new Skill();	
		skill_03_3.m_name = "专注防御";	
		skill_03_3.m_description = "提高自己50%防御力，降低自己20%攻击力。";	
		skill_03_3.m_nameEn = "Concentrate on Defence";
		skill_03_3.m_descriptionEn = "Increase 50% armor and reduce 20% damage of yourself.";
		skill_03_3.m_nameFan = "專註防禦";
		skill_03_3.m_descriptionFan = "提高自己50%防禦力，降低自己20%攻擊力。";	
		skill_03_3.m_textureIndex = 21;	
		skill_03_3.m_price = 2000;		
		skill_03_3.m_durTime = 10.0f;	
		skill_03_3.m_coolTime = 20;	
		skill_03_3.m_magicConsume = 50;		
		GlobalCtrl.dicSkills.Add(skill_03_3.m_name,skill_03_3);
		
		//4
		Skill skill_03_4 = new Skill();	
		skill_03_4.m_name = "催眠";	
		skill_03_4.m_description = "对所有敌人进行催眠，使他们将你当成同类（攻击敌人将打断该技能）。";	
		skill_03_4.m_nameEn = "Hypnosis";	
		skill_03_4.m_descriptionEn = "Hypnotize all enemies to make them regard you as their companion(Any attack will break this skill).";
		skill_03_4.m_nameFan = "催眠";
		skill_03_4.m_descriptionFan = "對所有敵人進行催眠，使他們將你當成同類（攻擊敵人將打斷該技能）。";	
		skill_03_4.m_textureIndex = 22;	
		skill_03_4.m_price = 5000;		
		skill_03_4.m_durTime = 10.0f;	
		skill_03_4.m_coolTime = 30;	
		skill_03_4.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_03_4.m_name,skill_03_4);
		
		//5
		Skill skill_03_5 = new Skill();	
		skill_03_5.m_name = "碎骨一击";	
		skill_03_5.m_description = "对攻击目标造成300点伤害，并降低对方20%攻击速度。";	
		skill_03_5.m_nameEn = "Bonesnap Attack";	
		skill_03_5.m_descriptionEn = "Cause 300 damage and reduce 20% attack speed to the enemy which you are attacking.";
		skill_03_5.m_nameFan = "碎骨一擊";
		skill_03_5.m_descriptionFan = "對攻擊目標造成300點傷害，並降低對方20%攻擊速度。";	
		skill_03_5.m_textureIndex = 23;	
		skill_03_5.m_price = 4000;		
		skill_03_5.m_durTime = 10.0f;	
		skill_03_5.m_coolTime = 20;	
		skill_03_5.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_03_5.m_name,skill_03_5);
		
		//6
		Skill skill_03_6 = new Skill();	
		skill_03_6.m_name = "森林的束缚";	
		skill_03_6.m_description = "降低10米范围内所有敌人70%的移动速度。";	
		skill_03_6.m_nameEn = "Binding of Forest";	
		skill_03_6.m_descriptionEn = "Reduce 70% move speed of enemies in 10 meters radius.";
		skill_03_6.m_nameFan = "森林的束縛";
		skill_03_6.m_descriptionFan = "降低10米範圍內所有敵人70%的移動速度。";	
		skill_03_6.m_textureIndex = 24;	
		skill_03_6.m_price = 3000;		
		skill_03_6.m_durTime = 5.0f;	
		skill_03_6.m_coolTime = 10;	
		skill_03_6.m_magicConsume = 50;		
		GlobalCtrl.dicSkills.Add(skill_03_6.m_name,skill_03_6);
		
		//8
		Skill skill_03_8 = new Skill();	
		skill_03_8.m_name = "毒网";	
		// The move-speed reduction here is a flat 2, while most entries use percentages. Either
		// way, the amount appears only in the text.
		skill_03_8.m_description = "降低10米范围内所有敌人2点移动速度且每秒受到50点伤害。";	
		skill_03_8.m_nameEn = "Poisonous Net";	
		skill_03_8.m_descriptionEn = "Cause 50 damage per second and reduce 2 move speed of enemies in 10 meters radius.";	
		skill_03_8.m_nameFan = "毒網";
		skill_03_8.m_descriptionFan = "降低10米範圍內所有敵人2點移動速度且每秒受到50點傷害。";	
		skill_03_8.m_textureIndex = 25;	
		skill_03_8.m_price = 3000;		
		skill_03_8.m_durTime = 5.0f;	
		skill_03_8.m_coolTime = 15;	
		skill_03_8.m_magicConsume = 80;		
		GlobalCtrl.dicSkills.Add(skill_03_8.m_name,skill_03_8);
		
		//10
		Skill skill_03_10 = new Skill();	
		skill_03_10.m_name = "发狂";	
		skill_03_10.m_description = "降低自己100%的防御力，提高自己100%的攻击速度。";	
		skill_03_10.m_nameEn = "Crazy Attack";
		skill_03_10.m_descriptionEn = "Reduce 100% armor and increase 100% attack speed of yourself.";
		skill_03_10.m_nameFan = "發狂";
		skill_03_10.m_descriptionFan = "降低自己100%的防禦力，提高自己100%的攻擊速度。";	
		skill_03_10.m_textureIndex = 26;	
		skill_03_10.m_price = 6000;		
		skill_03_10.m_durTime = 10.0f;	
		skill_03_10.m_coolTime = 30;	
		skill_03_10.m_magicConsume = 200;		
		GlobalCtrl.dicSkills.Add(skill_03_10.m_name,skill_03_10);
		
		//12
		Skill skill_03_12 = new Skill();	
		skill_03_12.m_name = "投毒";	
		skill_03_12.m_description = "对攻击目标造成每秒20点的伤害，且降低对方25%攻击速度。";	
		skill_03_12.m_nameEn = "Poisoning";	
		skill_03_12.m_descriptionEn = "Cause 20 damage per second and reduce 25% attack speed to the enemy which you are attacking.";
		skill_03_12.m_nameFan = "投毒";
		skill_03_12.m_descriptionFan = "對攻擊目標造成每秒20點的傷害，且降低對方25%攻擊速度。";	
		skill_03_12.m_textureIndex = 27;	
		skill_03_12.m_price = 3500;		
		skill_03_12.m_durTime = 10.0f;	
		skill_03_12.m_coolTime = 20;	
		skill_03_12.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_03_12.m_name,skill_03_12);
		
		//13
		Skill skill_03_13 = new Skill();	
		skill_03_13.m_name = "骑士精神";	
		skill_03_13.m_description = "防御力降低70%，攻击力提高100%攻击力。";	
		skill_03_13.m_nameEn = "Chivalry";	
		skill_03_13.m_descriptionEn = "Increase 100% damage and reduce 70% armor of yourself.";
		skill_03_13.m_nameFan = "騎士精神";
		skill_03_13.m_descriptionFan = "防禦力降低70%，攻擊力提高100%攻擊力。";	
		skill_03_13.m_textureIndex = 28;	
		skill_03_13.m_price = 5000;		
		skill_03_13.m_durTime = 8.0f;	
		skill_03_13.m_coolTime = 20;	
		skill_03_13.m_magicConsume = 150;		
		GlobalCtrl.dicSkills.Add(skill_03_13.m_name,skill_03_13);

		//星界类技能end
		
		//人道类技能start
		
		//1
		Skill skill_04_1 = new Skill();	
		// The fourth and last group starts at icon 29, after the third group's nine entries used
		// 20 to 28. Its seventeen entries take 29 to 45.
		skill_04_1.m_name = "自愈";	
		skill_04_1.m_description = "提高100%的生命恢复速度。";	
		skill_04_1.m_nameEn = "Self Healing";	
		skill_04_1.m_descriptionEn = "Increase 100% HP regen of yourself.";	
		skill_04_1.m_nameFan = "自愈";
		skill_04_1.m_descriptionFan = "提高100%的生命恢復速度。";	
		skill_04_1.m_textureIndex = 29;	
		skill_04_1.m_price = 5000;		
		// A duration of 30.0 is the longest in the catalogue, and this entry is paired with a
		// cooldown of 50.
		skill_04_1.m_durTime = 30.0f;	
		skill_04_1.m_coolTime = 50;	
		skill_04_1.m_magicConsume = 150;		
		GlobalCtrl.dicSkills.Add(skill_04_1.m_name,skill_04_1);
		
		//2
		Skill skill_04_2 = new Skill();	
		skill_04_2.m_name = "本草纲目";	
		skill_04_2.m_description = "每秒恢复100点生命值。";	
		skill_04_2.m_nameEn = "Nature Healing";	
		skill_04_2.m_descriptionEn = "Regen 100 HP per second.";	
		skill_04_2.m_nameFan = "本草綱目";
		skill_04_2.m_descriptionFan = "每秒恢復100點生命值。";	
		skill_04_2.m_textureIndex = 30;	
		skill_04_2.m_price = 5000;		
		skill_04_2.m_durTime = 5.0f;	
		skill_04_2.m_coolTime = 30;	
		skill_04_2.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_04_2.m_name,skill_04_2);
		
		//3
		Skill skill_04_3 = new Skill();	
		skill_04_3.m_name = "蛮牛之力";	
		skill_04_3.m_description = "提高100点的攻击力和20%的攻击速度。";	
		skill_04_3.m_nameEn = "Power of Buffalo";	
		skill_04_3.m_descriptionEn = "Increase 100 damage and 20% attack speed of yourself.";
		skill_04_3.m_nameFan = "蠻牛之力";
		skill_04_3.m_descriptionFan = "提高100點的攻擊力和20%的攻擊速度。";	
		skill_04_3.m_textureIndex = 31;	
		skill_04_3.m_price = 7000;		
		skill_04_3.m_durTime = 8.0f;	
		skill_04_3.m_coolTime = 20;	
		skill_04_3.m_magicConsume = 400;		
		GlobalCtrl.dicSkills.Add(skill_04_3.m_name,skill_04_3);
		
		//4
		Skill skill_04_4 = new Skill();	
		skill_04_4.m_name = "恶魔的交易";	
		skill_04_4.m_description = "消耗当前一半魔法值，恢复等值的生命值。";	
		skill_04_4.m_nameEn = "Demon Deal";	
		skill_04_4.m_descriptionEn = "Cost half mana to regen equal HP.";	
		skill_04_4.m_nameFan = "惡魔的交易";
		skill_04_4.m_descriptionFan = "消耗當前一半魔法值，恢復等值的生命值。";	
		skill_04_4.m_textureIndex = 32;	
		skill_04_4.m_price = 5000;		
		skill_04_4.m_durTime = 0;	
		skill_04_4.m_coolTime = 10;	
		// This is the only zero mana cost in the catalogue. The half-mana cost in the description
		// is not stored in any field.
		skill_04_4.m_magicConsume = 0;		
		GlobalCtrl.dicSkills.Add(skill_04_4.m_name,skill_04_4);
		
		//5
		Skill skill_04_5 = new Skill();	
		skill_04_5.m_name = "溅射增强";	
		// The text refers to splash damage, but this entry sets neither splashImprove nor
		// splashDurTime. Those static fields are separate from every catalogue entry.
		skill_04_5.m_description = "当装备具有溅射效果时，溅射伤害提高20%。";	
		skill_04_5.m_nameEn = "Cleave Enhance";	
		skill_04_5.m_descriptionEn = "Increase 20% damage if your equipments have cleaving attack.";
		skill_04_5.m_nameFan = "濺射增強";
		skill_04_5.m_descriptionFan = "當裝備具有濺射效果時，濺射傷害提高20%。";	
		skill_04_5.m_textureIndex = 33;	
		skill_04_5.m_price = 3000;		
		skill_04_5.m_durTime = 15.0f;	
		skill_04_5.m_coolTime = 30;	
		skill_04_5.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_04_5.m_name,skill_04_5);
		
		//6
		Skill skill_04_6 = new Skill();	
		skill_04_6.m_name = "远古咆哮";	
		skill_04_6.m_description = "降低10米范围内的敌人10点防御力。";	
		skill_04_6.m_nameEn = "Ancient Roar";	
		skill_04_6.m_descriptionEn = "Reduce 10 armor of enemies in 10 meters radius.";	
		skill_04_6.m_nameFan = "遠古咆哮";
		skill_04_6.m_descriptionFan = "降低10米範圍內的敵人10點防禦力。";	
		skill_04_6.m_textureIndex = 34;	
		skill_04_6.m_price = 2500;		
		skill_04_6.m_durTime = 15.0f;	
		skill_04_6.m_coolTime = 30;	
		skill_04_6.m_magicConsume = 50;		
		GlobalCtrl.dicSkills.Add(skill_04_6.m_name,skill_04_6);
		
		//7
		Skill skill_04_7 = new Skill();	
		skill_04_7.m_name = "分身";	
		skill_04_7.m_description = "制造两个分身，具备自身30%攻击力和50%防御力。";	
		skill_04_7.m_nameEn = "Separation";	
		skill_04_7.m_descriptionEn = "Create 2 avatars which has 30% damage and 50% armor.";	
		skill_04_7.m_nameFan = "分身";
		skill_04_7.m_descriptionFan = "制造兩個分身，具備自身30%攻擊力和50%防禦力。";	
		skill_04_7.m_textureIndex = 35;	
		skill_04_7.m_price = 15000;		
		// Set to 0 although the entry creates lasting avatars. The duration field holds nothing
		// about how long the summoned units remain.
		skill_04_7.m_durTime = 0.0f;	
		skill_04_7.m_coolTime = 60;	
		skill_04_7.m_magicConsume = 500;		
		GlobalCtrl.dicSkills.Add(skill_04_7.m_name,skill_04_7);
		
		//8
		Skill skill_04_8 = new Skill();	
		skill_04_8.m_name = "远古召唤";	
		skill_04_8.m_description = "召唤一只远古怪兽（属性:水），具有120点攻击力和200点生命值。";	
		skill_04_8.m_nameEn = "Summon the Ancient";
		skill_04_8.m_descriptionEn = "Summon an ancient monster(Attribute:Water) which has 120 damage and 200 HP.";
		skill_04_8.m_nameFan = "遠古召喚";
		skill_04_8.m_descriptionFan = "召喚一只遠古怪獸（屬性:水），具有120點攻擊力和200點生命值。";	
		skill_04_8.m_textureIndex = 36;	
		skill_04_8.m_price = 5000;		
		skill_04_8.m_durTime = 0;	
		skill_04_8.m_coolTime = 60;	
		skill_04_8.m_magicConsume = 300;		
		GlobalCtrl.dicSkills.Add(skill_04_8.m_name,skill_04_8);
		
		//9
		Skill skill_04_9 = new Skill();	
		skill_04_9.m_name = "潜行";	
		skill_04_9.m_description = "进入隐身状态，且提高40%移动速度。";	
		skill_04_9.m_nameEn = "Sneak";	
		skill_04_9.m_descriptionEn = "Increase 40% move speed and become invisible.";	
		skill_04_9.m_nameFan = "潛行";
		skill_04_9.m_descriptionFan = "進入隱身狀態，且提高40%移動速度。";	
		skill_04_9.m_textureIndex = 37;	
		skill_04_9.m_price = 5000;		
		skill_04_9.m_durTime = 5.0f;	
		skill_04_9.m_coolTime = 30;	
		skill_04_9.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_04_9.m_name,skill_04_9);
		
		//10
		Skill skill_04_10 = new Skill();	
		skill_04_10.m_name = "暴击增强";	
		// The 2x in the text is not stored anywhere. critImprove and critDurTime are not assigned
		// by this method.
		skill_04_10.m_description = "当装备具有暴击效果时，暴击倍数提高2倍。";	
		skill_04_10.m_nameEn = "Crit Enhance";	
		skill_04_10.m_descriptionEn = "Increase 2x damage if your equipments have critical strike.";
		skill_04_10.m_nameFan = "暴擊增強";
		skill_04_10.m_descriptionFan = "當裝備具有暴擊效果時，暴擊倍數提高2倍。";	
		skill_04_10.m_textureIndex = 38;	
		skill_04_10.m_price = 5000;		
		skill_04_10.m_durTime = 15.0f;	
		skill_04_10.m_coolTime = 30;	
		skill_04_10.m_magicConsume = 100;		
		GlobalCtrl.dicSkills.Add(skill_04_10.m_name,skill_04_10);
		
		//11
		Skill skill_04_11 = new Skill();	
		skill_04_11.m_name = "亡灵召唤";	
		skill_04_11.m_description = "召唤一个亡灵（属性:暗黑），随机得到玩家20%至150%的攻击力、防御力和生命值。";	
		skill_04_11.m_nameEn = "Summon the Dead";
		skill_04_11.m_descriptionEn = "Summon a dead man(Attribute:Dark) which has randomly 20% to 150% damage,armor and HP of yourself.";
		skill_04_11.m_nameFan = "亡靈召喚";
		skill_04_11.m_descriptionFan = "召喚一個亡靈（屬性:暗黑），隨機得到玩家20%至150%的攻擊力、防禦力和生命值。";	
		skill_04_11.m_textureIndex = 39;	
		skill_04_11.m_price = 10000;		
		skill_04_11.m_durTime = 0;	
		skill_04_11.m_coolTime = 99;	
		skill_04_11.m_magicConsume = 400;		
		GlobalCtrl.dicSkills.Add(skill_04_11.m_name,skill_04_11);	
		
		//12
		Skill skill_04_12 = new Skill();	
		skill_04_12.m_name = "斩击";	
		skill_04_12.m_description = "对攻击目标造成200点伤害。";	
		skill_04_12.m_nameEn = "Slash";	
		skill_04_12.m_descriptionEn = "Cause 200 damage to the enemy which you are attacking.";	
		skill_04_12.m_nameFan = "斬擊";
		skill_04_12.m_descriptionFan = "對攻擊目標造成200點傷害。";	
		skill_04_12.m_textureIndex = 40;	
		skill_04_12.m_price = 1500;		
		skill_04_12.m_durTime = 0;	
		skill_04_12.m_coolTime = 15;	
		skill_04_12.m_magicConsume = 70;		
		GlobalCtrl.dicSkills.Add(skill_04_12.m_name,skill_04_12);
		
		//15
		Skill skill_04_15 = new Skill();	
		skill_04_15.m_name = "嗜血";	
		// As with the splash and crit entries, the 10% lifesteal lives only in the text.
		// bloodImprove and bloodDurTime stay as they were.
		skill_04_15.m_description = "当装备具有吸血效果时，吸血效果提高10%。";	
		skill_04_15.m_nameEn = "Bloodthirsty";	
		skill_04_15.m_descriptionEn = "Increase 10% lifesteal if your equipments have lifesteal .";	
		skill_04_15.m_nameFan = "嗜血";
		skill_04_15.m_descriptionFan = "當裝備具有吸血效果時，吸血效果提高10%。";	
		skill_04_15.m_textureIndex = 41;
		skill_04_15.m_price = 5000;		
		skill_04_15.m_durTime = 10.0f;	
		skill_04_15.m_coolTime = 30;	
		skill_04_15.m_magicConsume = 300;		
		GlobalCtrl.dicSkills.Add(skill_04_15.m_name,skill_04_15);

		//16
		Skill skill_04_16 = new Skill();	
		skill_04_16.m_name = "以攻为守";	
		skill_04_16.m_description = "提高50点攻击力，降低5点防御力。";	
		skill_04_16.m_nameEn = "Concentrate on Attack";	
		skill_04_16.m_descriptionEn = "Increase 50 damage and reduce 5 armor of yourself.";
		skill_04_16.m_nameFan = "以攻為守";
		skill_04_16.m_descriptionFan = "提高50點攻擊力，降低5點防禦力。";	
		skill_04_16.m_textureIndex = 42;
		skill_04_16.m_price = 2000;		
		skill_04_16.m_durTime = 10.0f;	
		skill_04_16.m_coolTime = 20;	
		skill_04_16.m_magicConsume = 80;		
		GlobalCtrl.dicSkills.Add(skill_04_16.m_name,skill_04_16);

		//17
		Skill skill_04_17 = new Skill();	
		skill_04_17.m_name = "天崩地裂";	
		skill_04_17.m_description = "对10米范围内的敌人造成伤害，每秒伤害值为你攻击力的一半。";	
		skill_04_17.m_nameEn = "World Shaking";	
		skill_04_17.m_descriptionEn = "Injure enimies in 10 meters radius.The damage per second will be half of your damage.";
		skill_04_17.m_nameFan = "天崩地裂";
		skill_04_17.m_descriptionFan = "對10米範圍內的敵人造成傷害，每秒傷害值為你攻擊力的一半。";	
		skill_04_17.m_textureIndex = 43;
		skill_04_17.m_price = 5000;		
		skill_04_17.m_durTime = 6.0f;	
		skill_04_17.m_coolTime = 30;	
		skill_04_17.m_magicConsume = 300;		
		GlobalCtrl.dicSkills.Add(skill_04_17.m_name,skill_04_17);
		
		//18
		Skill skill_04_18 = new Skill();	
		skill_04_18.m_name = "穿心一击";	
		// The 10% health threshold for this entry is part of the description only. No field
		// records a threshold.
		skill_04_18.m_description = "当攻击目标血量低于10%时，直接消灭对方。";	
		skill_04_18.m_nameEn = "Deathblow";	
		skill_04_18.m_descriptionEn = "Kill the enemy which you are attacking if his current HP is less than 10%.";	
		skill_04_18.m_nameFan = "穿心一擊";
		skill_04_18.m_descriptionFan = "當攻擊目標血量低於10%時，直接殺死對方。";	
		skill_04_18.m_textureIndex = 44;
		skill_04_18.m_price = 10000;		
		skill_04_18.m_durTime = 0;	
		skill_04_18.m_coolTime = 60;	
		skill_04_18.m_magicConsume = 500;		
		GlobalCtrl.dicSkills.Add(skill_04_18.m_name,skill_04_18);
		
		//20
		Skill skill_04_20 = new Skill();	
		// This is the last entry added, with icon 45. Its 30% night bonus is text only;
		// nightImprove and nightImproveTime are not assigned here.
		skill_04_20.m_name = "夜魔之力";	
		skill_04_20.m_description = "在黑夜中的攻击力、防御力、攻击速度、移动速度全部提高30%。";
		skill_04_20.m_nameEn = "Power of Night";	
		skill_04_20.m_descriptionEn = "Increase 30% damage,armor,attack speed and move speed at night.";
		skill_04_20.m_nameFan = "夜魔之力";
		skill_04_20.m_descriptionFan = "在黑夜中的攻擊力、防禦力、攻擊速度、移動速度全部提高30%。";	
		skill_04_20.m_textureIndex = 45;
		skill_04_20.m_price = 5000;		
		skill_04_20.m_durTime = 10.0f;	
		skill_04_20.m_coolTime = 30;	
		skill_04_20.m_magicConsume = 300;		
		// After this Add, the dictionary holds 46 entries: fourteen, six, nine and seventeen
		// across the four groups, with icon indices 0 to 45.
		GlobalCtrl.dicSkills.Add(skill_04_20.m_name,skill_04_20);
		
		
		
		
		//人道类技能end
	}

}
