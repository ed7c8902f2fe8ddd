/*
 * Runs one NPC every frame. Update picks a behaviour from global state: the arena challenge first,
 * then friendly, then hostile. Each behaviour picks the nearest valid target, walks to it with the
 * NavMeshAgent or goes back to initPosition, and applies a melee hit at a set point in the attack
 * animation. Shared state sits in GlobalCtrl (NPC and summon lists, the player's relationship
 * array indexed by race, missions, boss states) and in the Skill timers. The stat getters layer
 * night, debuff, difficulty and ally factors over the base fields, and every behaviour reads stats
 * through them. Moving always takes two frames: the first disables the NavMeshObstacle, the next
 * enables the agent.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class NPCControl : MonoBehaviour 
{
	/// <summary>
	/// Shown by UpdateSkillTips when mana is within 5 of its limit, which warns that ExecuteSkill
	/// is close to firing; when null, skills never fire.
	/// </summary>
	public GameObject 			skillTips;						// 怪物技能提示按钮
	/// <summary>
	/// Hidden at Start and in RefreshNPCState when this NPC is hostile; Start also hides it when
	/// the client mission's state is 3.
	/// </summary>
	public GameObject 			missionSign;

	[HideInInspector]
	public Vector3				initPosition;					// 出生点

	private Animator			animator;						// 模型动画控制状态机
	private NavMeshAgent		navMeshAgent;					// 寻路组件
	private NavMeshObstacle		navMeshObstacle;				// 路障组件
	public GameObject			redCircle;						// 与玩家交战关系为敌对时, 该怪物脚下的光圈颜色
	public GameObject			greenCircle;					// 与玩家交战关系为友好时, 该怪物脚下的光圈颜色
	public GameObject			yellowCircle;					// 与玩家关系为中性时, 该怪物脚下的光圈颜色

	/// <summary>
	/// Used for reach: an attacker stops and hits when the centre distance is at most attackDis +
	/// target radius + own radius, e.g. 3 + 0.7 + 0.5 = 4.2.
	/// </summary>
	public float				modelRadius;					// 模型半径, 越大代表模型身形越胖大
	/// <summary>
	/// Latch that allows one hit per attack loop. It is armed while the attack clip's loop fraction
	/// is below attackJudge - 0.1 and spent when the fraction passes attackJudge.
	/// </summary>
	private bool				newAttack = false;                 // 进入新攻击

	public Slider 				hpSlider;						// 怪物血量值滚动条
	private Image 				hpSliderImage;					// 怪物血量滚动条图像
	/// <summary>
	/// Its active state also gates the slider and colour work in RefreshBloodBar.
	/// </summary>
	public Canvas 				hpCanvas;						// 血条UI
	public Camera 				npcCamera;

	[HideInInspector]
	public int					friendMoney;					// 生擒该怪物所需要付给它的赏金

	public float				highAdjust;						// 调节该怪物血条的高度

	/// <summary>
	/// 0 means the NPC belongs to no chain. NPCs that share a non-zero value pull each other into
	/// combat through isChainAttack.
	/// </summary>
	public int					chainAttack;					// 连续攻击, 标识有多少怪物构成一条攻击链

	[HideInInspector]
	public bool					isInAtkRange;					// 是否在攻击范围内

	/// <summary>
	/// First half of the two-frame move handoff. It is set on the frame the obstacle is disabled,
	/// and cleared whenever the NPC stops and the obstacle is enabled again.
	/// </summary>
	private bool				startNav = false;				// 开始寻路
	
	/// <summary>
	/// Each debuff pair below works the same way: while the Time field is above 0 the getter
	/// subtracts the value, and RefreshSkillState counts the time down. Starting at -1 means the
	/// debuff is inactive until other code sets a positive duration.
	/// </summary>
	[HideInInspector]
	public float 				SkillMoveSpeed;     			// 降低移动速度的值
	[HideInInspector]
	public float				SkillMoveSpeedTime =- 1;		// 降低移动速度的持续时间

	[HideInInspector]
	public float 				SkillAttackSpeed;     			// 降低攻击速度的值
	[HideInInspector]
	public float 				SkillAttackSpeedTime =- 1;		// 降低攻击速度的持续时间

	[HideInInspector]
	public float 				SkillAttackVal;     			// 降低攻击力的值
	[HideInInspector]
	public float 				SkillAttackValTime =- 1;		// 降低攻击力的持续时间
	
	[HideInInspector]
	public float 				SkillDefenceVal;     			// 降低防御力值
	[HideInInspector]
	public float 				SkillDefenceValTime =- 1;		// 降低防御力的持续时间
	
	[HideInInspector]
	public float 				SkillDamageVal;     			// 降低生命回复值
	[HideInInspector]
	public float				SkillDamageValTime =- 1;		// 降低生命回复的持续时间

	public GlobalCtrl.Race		race = GlobalCtrl.Race.MONSTER;                                    		// 怪物种族
	/// <summary>
	/// This field has the same name as UnityEngine.Object.name, so inside this class `name` reads
	/// this field. Code that needs the object's name uses gameObject.name. ChallengeBehavior and
	/// ConfirmBossDeath compare this field with fixed strings to choose a bossState slot.
	/// </summary>
	public string				name = "未知";                                               		// 怪物名字
	public string				nameEn = "npc";                                               		// 怪物英文名
	public string				nameFan = string.Empty;                                               // 怪物繁体中文名
	public string				dialog = string.Empty;                                                // 怪物对白
	public string				dialogEn = string.Empty;                                                // 怪物对白
	public string				dialogFan = string.Empty;                                                // 怪物对白
	public string				dialogFriend = string.Empty;                                                // 怪物对白
	public string				dialogFriendEn = string.Empty;                                                // 怪物对白
	public string				dialogFriendFan = string.Empty;                                                // 怪物对白
	public int					level = 1;                                                    		// 怪物等级
	public float				lifeCurrentVal = 100.0f;                                             		// 怪物生命值
	public float				lifeLimitVal = 100.0f;                                        	 	 	// 怪物生命上限值
	/// <summary>
	/// Per-second regeneration, applied in RefreshBloodBar through GetLifeRecovery.
	/// </summary>
	public float				lifeRecovery = 0.5f;                                                 		// 怪物生命恢复
	public float				magicCurrentVal = 50.0f;                                             		// 怪物法力值
	public float				magicLimitVal = 50.0f;                                           		// 怪物法力上限值
	/// <summary>
	/// Per-second mana gain. It only applies when skillName is non-empty.
	/// </summary>
	public float				magicRecovery = 0.5f; 								          		// 怪物法力恢复
	public GlobalCtrl.BattleType			attackType = GlobalCtrl.BattleType.METAL;                       // 怪物玩家的攻击类型
	public float				attackVal = 20.0f;                                                    // 怪物攻击值
	public float				attackDis = 3.0f;                                                     // 怪物玩家的攻击距离
	public float				attackRange = 10.0f;                                                  // 怪物玩家的攻击走动范围
	public GlobalCtrl.BattleType			defenceType = GlobalCtrl.BattleType.METAL;                      // 怪物防御类型
	public float				defenceVal = 2.0f;                                                    // 怪物防御值
	public float				magicImmune = 1.0f;												// 怪物魔法免疫值
	public float				moveSpeed = 3.0f; 					                          // 怪物移  动速度
	public float				attackSpeed = 0.5f;                                                  // 怪物玩家的攻击速度
	/// <summary>
	/// Multiplies attack, defence, move speed, attack speed and life recovery while
	/// GlobalCtrl.dayState is 1.
	/// </summary>
	public float				nightFactor = 1.0f;                                                   // 怪物夜晚战斗力因子
	public int					money = 10;                                                   // 怪物金钱
	public int					experience = 10;                                              // 怪物经验值
	public string				skillName =  string.Empty;
	public string				missionNameClient =  string.Empty;
	public string				missionNameTarget =  string.Empty;
	public float				activeRadius = 20.0f;											// 怪物活动范围
	/// <summary>
	/// Set when the idle pose has been applied, so the stop branches fire the Idle trigger once
	/// instead of every frame. Any movement clears it.
	/// </summary>
	bool						isStatic = true;

	public string				giftName = string.Empty;										// 生擒该怪物时, 它将赠与的植物种子的名称
	public int					limitMoney = 10000;											// 生擒该怪物时, 需要贿赂的金额
	public float				loyalty = 0.5f;													// 怪物忠诚度	
	/// <summary>
	/// A fraction. 0.3 shows as 30 in the companion dialog, and each companion in a player slot
	/// deducts that share from kill rewards in EnemyBehavior.
	/// </summary>
	public float				salary = 0.3f;													// 怪物入伙后应该分到的百分比(经验值与死亡时爆金币)
	public int					isGod = 0;														// 是否为神
	public int					isEnemy = 0;													// 是否敌对
	public bool					isBoss = false;													// 是否为演武场的NPC
	/// <summary>
	/// Set to 1 by EnemyBehavior after the death animation, just before the object is deactivated.
	/// </summary>
	public int					isDead = 0;														// 是否已经死亡
	public int					morality = 0;													// 怪物死亡时玩家应该得到的道德值
	/// <summary>
	/// A DEMON NPC counts as hostile when the player's morality is greater than this value.
	/// </summary>
	public int					allowMorality = 0;												// 允许通行的道德度，当玩家值小于这个值时，敌对
	public string				initSceneName = string.Empty;									// 当该怪物在任务界面出现时需要用到此属性
	/// <summary>
	/// Fraction of the attack clip's loop at which the hit is applied. With 0.5, the latch arms
	/// below 0.4 and the hit lands after 0.5.
	/// </summary>
	public float				attackJudge = 0.5f;												// 伤害判定点

	/// <summary>
	/// Sets up components and the health bar, then decides visibility for a mission target. Cached
	/// references such as hpSliderImage must exist before RefreshNPCState and the Update logic run.
	/// </summary>
	void Start()
	{
		if(npcCamera != null)
			npcCamera.gameObject.SetActive(false);
		
		animator = GetComponent<Animator>();
		
		navMeshAgent = GetComponent<NavMeshAgent>();
		// The agent starts disabled and the obstacle stays as it is. The behaviours enable the
		// agent only while walking.
		navMeshAgent.enabled = false;

		navMeshObstacle = GetComponent<NavMeshObstacle>();

		// The fill image is cached so RefreshBloodBar can recolour it each frame.
		hpSliderImage = hpSlider.fillRect.GetComponent<Image>();

		RefreshNPCState();

		// A mission target NPC starts with its mission's hidden flag. It is shown anyway when that
		// mission is in one of the player's 8 mission slots with state 1.
		if(GlobalCtrl.dicMission.ContainsKey(missionNameTarget))
		{
			bool isHide = GlobalCtrl.dicMission[missionNameTarget].m_isHide;
			for(int i = 0; i < 8; i ++)
			{
				if(GlobalCtrl.player.listMission[i] == missionNameTarget && GlobalCtrl.dicMissionState[missionNameTarget] == 1)
				{
					isHide = false;
					break;
				}
			}

			if(isHide)
				this.gameObject.SetActive(false);
			else
				this.gameObject.SetActive(true);
		}

		if(missionSign)
		{
			if(IsEnemy() || GlobalCtrl.dicMissionState[missionNameClient] == 3)
			{
				missionSign.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Order matters. In the arena, ChallengeBehavior runs regardless of relationship, and an NPC
	/// that is both friend and enemy runs FriendBehavior. Neutral NPCs that are neither only
	/// regenerate and refresh the bar.
	/// </summary>
	void Update()
	{
		if(!gameObject.activeSelf)
			return;

		if(GlobalCtrl.isChallenging)
		{
			UpdateSkillTips();
			ChallengeBehavior();
		}
		else if(IsFriend())
		{
			FriendBehavior();
		}
		else if(IsEnemy())
		{
			UpdateSkillTips();
			EnemyBehavior();
		}

		RefreshBloodBar();
	}

	/// <summary>
	/// 刷新怪物血条
	/// </summary>
	private void RefreshBloodBar()
	{
		// A dead NPC neither regenerates nor updates its bar, so the bar keeps its last value
		// until EnemyBehavior hides it.
		if(lifeCurrentVal <= 0.0f)
			return;

		// Positive recovery heals only below the maximum; negative recovery drains at any life.
		// Example: lifeRecovery 0.5 with an active SkillDamageVal of 2 gives -1.5, so 1.5 life is
		// lost per second.
		float lifeRecovery = GetLifeRecovery();
		if(lifeCurrentVal < GetLimitLifeVal() && lifeRecovery > 0)
		{
			lifeCurrentVal += Time.deltaTime * lifeRecovery;
		}
		else if(lifeRecovery < 0)
		{
			lifeCurrentVal += Time.deltaTime * lifeRecovery;
		}

		// Mana grows only for NPCs with a skill; ExecuteSkill later spends it.
		if(skillName != string.Empty && magicCurrentVal < magicLimitVal)
		{
			magicCurrentVal += Time.deltaTime * magicRecovery;
		}

		if(!hpCanvas.gameObject.activeSelf)
			return;

		// The ratio uses GetLimitLifeVal, so difficulty and ally weakening change both the bar and
		// the colour.
		hpSlider.value = lifeCurrentVal / GetLimitLifeVal();

		float rcol = lifeCurrentVal / GetLimitLifeVal();
		// Green channel = life ratio, red = 1 - ratio. Full life gives (0,1,0), half gives
		// (0.5,0.5,0), and near death gives nearly pure red.
		float gcol = 1 - rcol;
		hpSliderImage.color = new Color(gcol, rcol, 0, 0.8f);

		// Copies the main camera's rotation so the bar always faces the view.
		hpCanvas.transform.rotation = Camera.main.transform.rotation;
	}
	
	/// <summary>
	/// 刷新NPC的活跃状态
	/// </summary>
	public void RefreshNPCState()
	{
		// The bar shows in the arena, for a race the player is hostile to (-1), for NPCs flagged
		// isEnemy, and for friends. Neutral NPCs keep it hidden. It is public so outside code can
		// re-evaluate visibility after relationships change.
		if(GlobalCtrl.isChallenging || 
		   GlobalCtrl.player.relationship[(int)race] == -1 || 
		   isEnemy == 1 ||
		   IsFriend())
		{
			hpCanvas.gameObject.SetActive(true);
		}
		else
		{
			hpCanvas.gameObject.SetActive(false);
		}
		
		if(IsEnemy())
		{
			if(missionSign)
			{
				missionSign.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 刷新技能状态
	/// </summary>
	public void RefreshSkillState()
	{
		// Timers decrease only while positive. Once a timer reaches 0 or below it stays there and
		// the matching getter stops subtracting. In this class only EnemyBehavior and
		// ChallengeBehavior call this, once per frame.
		if(SkillMoveSpeedTime > 0.0f)
		{
			SkillMoveSpeedTime -= Time.deltaTime;
		}
		
		if(SkillAttackSpeedTime > 0.0f)
		{
			SkillAttackSpeedTime -= Time.deltaTime;
		}
		
		if(SkillAttackValTime > 0.0f)
		{
			SkillAttackValTime -= Time.deltaTime;
		}
		
		if(SkillDefenceValTime > 0.0f)
		{
			SkillDefenceValTime -= Time.deltaTime;
		}
		
		if(SkillDamageValTime > 0.0f)
		{
			SkillDamageValTime -= Time.deltaTime;
		}
	}
	
	/// <summary>
	/// 获取攻击力值
	/// </summary>
	/// <returns>The to attack val.</returns>
	public float GetAttackVal()
	{
		// Order of steps: night factor, subtract the debuff, multiply by difficulty, multiply by
		// ally weakening when the race relationship is 1. Example: 20 × 1.5 at night = 30, minus 5
		// = 25, × difficulty 1.2 = 30, × ally factor 0.5 = 15. The debuff is scaled by the later
		// factors and the result is not clamped at zero.
		float val = attackVal;
		if(GlobalCtrl.dayState == 1)
			val *= nightFactor;
		if(SkillAttackValTime > 0)
		{
			val -= SkillAttackVal;
		}
		
		val *= GlobalCtrl.GetDifficultDegree();

		if(GlobalCtrl.player.relationship[(int)race] == 1)
		{
			val *= GlobalCtrl.allyWeakenFactor;
		}

		return val;
	}
	
	/// <summary>
	/// 获取防御值
	/// </summary>
	/// <returns>The defence variable.</returns>
	public float GetDefenceVal()
	{
		// Same chain of factors as GetAttackVal, applied to defenceVal. CalDamage receives the
		// result as the defender's value.
		float val = defenceVal;
		if(GlobalCtrl.dayState == 1)
			val *= nightFactor;
		if(SkillDefenceValTime > 0)
		{
			val -= SkillDefenceVal;
		}
		
		val *= GlobalCtrl.GetDifficultDegree();

		if(GlobalCtrl.player.relationship[(int)race] == 1)
		{
			val *= GlobalCtrl.allyWeakenFactor;
		}

		return val;
	}
	
	/// <summary>
	/// 获取移动速度
	/// </summary>
	/// <returns>The to move speed.</returns>
	public float GetMoveSpeed()
	{
		// Only the night factor and the slow debuff apply here; difficulty and ally weakening do
		// not. Example: 3 × 1.0 - 1 = 2 while slowed.
		float val = moveSpeed;
		if(GlobalCtrl.dayState == 1)
			val *= nightFactor;
		if(SkillMoveSpeedTime > 0)
		{
			val -= SkillMoveSpeed;
		}
		
		return val;
	}
	
	/// <summary>
	/// 获取攻击速度
	/// </summary>
	/// <returns>The to attack speed.</returns>
	public float GetAttackSpeed()	
	{
		// The result is used directly as animator.speed while attacking, so it also sets how often
		// the attack loop, and with it the hit latch, cycles.
		float val = attackSpeed;
		if(GlobalCtrl.dayState == 1)
			val *= nightFactor;
		if(SkillAttackSpeedTime > 0)
		{
			val -= SkillAttackSpeed;
		}
		
		return val;
	}
	
	/// <summary>
	/// 获取生命恢复
	/// </summary>
	/// <returns>The to life recovery.</returns>
	public float GetLifeRecovery()	
	{
		// A debuff larger than the base makes this negative, which RefreshBloodBar turns into a
		// drain.
		float val = lifeRecovery;
		if(GlobalCtrl.dayState == 1)
			val *= nightFactor;
		if(SkillDamageValTime > 0)
		{
			val -= SkillDamageVal;
		}
		
		return val;
	}

	/// <summary>
	/// 获取种族字符串
	/// </summary>
	/// <returns>The race name.</returns>
	public string GetRaceName()
	{
		// languageVer selects simplified Chinese (1), English (2) or traditional Chinese (3). Any
		// other value, or a race not listed, returns an empty string.
		string str = string.Empty;
		if(GlobalCtrl.languageVer == 1)
		{
			if(race == GlobalCtrl.Race.ANGEL)
			{
				str = "天使";
			}
			else if(race == GlobalCtrl.Race.CITIZEN)
			{
				str = "市民";
			}
			else if(race == GlobalCtrl.Race.DEMON)
			{
				str = "恶魔";
			}
			else if(race == GlobalCtrl.Race.FAIRY)
			{
				str = "精灵";
			}
			else if(race == GlobalCtrl.Race.GHOST)
			{
				str = "幽灵";
			}
			else if(race == GlobalCtrl.Race.MAGICIAN)
			{
				str = "法师";
			}
			else if(race == GlobalCtrl.Race.MONSTER)
			{
				str = "野怪";
			}
			else if(race == GlobalCtrl.Race.ROBBER)
			{
				str = "强盗";
			}
			else if(race == GlobalCtrl.Race.SAMURAI)
			{
				str = "武士";
			}
			else if(race == GlobalCtrl.Race.UNKNOW)
			{
				str = "未知";
			}
			else if(race == GlobalCtrl.Race.VAMPIRE)
			{
				str = "吸血鬼";
			}
			else if(race == GlobalCtrl.Race.VILLAGER)
			{
				str = "村民";
			}
			else if(race == GlobalCtrl.Race.WARRIOR)
			{
				str = "战士";
			}
		}
		else if(GlobalCtrl.languageVer == 2)
		{
			if(race == GlobalCtrl.Race.ANGEL)
			{
				str = "Angel";
			}
			else if(race == GlobalCtrl.Race.CITIZEN)
			{
				str = "Citizen";
			}
			else if(race == GlobalCtrl.Race.DEMON)
			{
				str = "Demon";
			}
			else if(race == GlobalCtrl.Race.FAIRY)
			{
				str = "Fairy";
			}
			else if(race == GlobalCtrl.Race.GHOST)
			{
				str = "Ghost";
			}
			else if(race == GlobalCtrl.Race.MAGICIAN)
			{
				str = "Mage";
			}
			else if(race == GlobalCtrl.Race.MONSTER)
			{
				str = "Monster";
			}
			else if(race == GlobalCtrl.Race.ROBBER)
			{
				str = "Robber";
			}
			else if(race == GlobalCtrl.Race.SAMURAI)
			{
				str = "Samurai";
			}
			else if(race == GlobalCtrl.Race.UNKNOW)
			{
				str = "Unknow";
			}
			else if(race == GlobalCtrl.Race.VAMPIRE)
			{
				str = "Vampire";
			}
			else if(race == GlobalCtrl.Race.VILLAGER)
			{
				str = "Villager";
			}
			else if(race == GlobalCtrl.Race.WARRIOR)
			{
				str = "Warrior";
			}
		}
		else if(GlobalCtrl.languageVer == 3)
		{
			if(race == GlobalCtrl.Race.ANGEL)
			{
				str = "天使";
			}
			else if(race == GlobalCtrl.Race.CITIZEN)
			{
				str = "市民";
			}
			else if(race == GlobalCtrl.Race.DEMON)
			{
				str = "惡魔";
			}
			else if(race == GlobalCtrl.Race.FAIRY)
			{
				str = "精靈";
			}
			else if(race == GlobalCtrl.Race.GHOST)
			{
				str = "幽靈";
			}
			else if(race == GlobalCtrl.Race.MAGICIAN)
			{
				str = "法師";
			}
			else if(race == GlobalCtrl.Race.MONSTER)
			{
				str = "野怪";
			}
			else if(race == GlobalCtrl.Race.ROBBER)
			{
				str = "強盜";
			}
			else if(race == GlobalCtrl.Race.SAMURAI)
			{
				str = "武士";
			}
			else if(race == GlobalCtrl.Race.UNKNOW)
			{
				str = "未知";
			}
			else if(race == GlobalCtrl.Race.VAMPIRE)
			{
				str = "吸血鬼";
			}
			else if(race == GlobalCtrl.Race.VILLAGER)
			{
				str = "村民";
			}
			else if(race == GlobalCtrl.Race.WARRIOR)
			{
				str = "戰士";
			}
		}
		
		return str;
	}
	
	/// <summary>
	/// 获取伤害类型
	/// </summary>
	/// <returns>The damage type.</returns>
	public string GetDamageType()
	{
		// Maps attackType to a label for the current languageVer; an unmatched language or type
		// gives an empty string.
		string str = string.Empty;
		
		if(GlobalCtrl.languageVer == 1)
		{
			
			if(attackType == GlobalCtrl.BattleType.METAL)
			{
				str = "金";
			}
			else if(attackType == GlobalCtrl.BattleType.WOOD)
			{
				str = "木";
			}
			else if(attackType == GlobalCtrl.BattleType.WATER)
			{
				str = "水";
			}
			else if(attackType == GlobalCtrl.BattleType.FIRE)
			{
				str = "火";
			}
			else if(attackType == GlobalCtrl.BattleType.EARTH)
			{
				str = "土";
			}
			else if(attackType == GlobalCtrl.BattleType.THUNDER)
			{
				str = "雷";
			}
			else if(attackType == GlobalCtrl.BattleType.DARK)
			{
				str = "暗黑";
			}
		}
		else if(GlobalCtrl.languageVer == 2)
		{
			
			if(attackType == GlobalCtrl.BattleType.METAL)
			{
				str = "Metal";
			}
			else if(attackType == GlobalCtrl.BattleType.WOOD)
			{
				str = "Wood";
			}
			else if(attackType == GlobalCtrl.BattleType.WATER)
			{
				str = "Water";
			}
			else if(attackType == GlobalCtrl.BattleType.FIRE)
			{
				str = "Fire";
			}
			else if(attackType == GlobalCtrl.BattleType.EARTH)
			{
				str = "Earth";
			}
			else if(attackType == GlobalCtrl.BattleType.THUNDER)
			{
				str = "Thund";
			}
			else if(attackType == GlobalCtrl.BattleType.DARK)
			{
				str = "Dark";
			}
		}
		else if(GlobalCtrl.languageVer == 3)
		{
			
			if(attackType == GlobalCtrl.BattleType.METAL)
			{
				str = "金";
			}
			else if(attackType == GlobalCtrl.BattleType.WOOD)
			{
				str = "木";
			}
			else if(attackType == GlobalCtrl.BattleType.WATER)
			{
				str = "水";
			}
			else if(attackType == GlobalCtrl.BattleType.FIRE)
			{
				str = "火";
			}
			else if(attackType == GlobalCtrl.BattleType.EARTH)
			{
				str = "土";
			}
			else if(attackType == GlobalCtrl.BattleType.THUNDER)
			{
				str = "雷";
			}
			else if(attackType == GlobalCtrl.BattleType.DARK)
			{
				str = "暗黑";
			}
		}

		return str;
	}
	
	/// <summary>
	/// 获取防御类型
	/// </summary>
	/// <returns>The armor type.</returns>
	public string GetArmorType()
	{
		// Same mapping as GetDamageType, but for defenceType.
		string str = string.Empty;
		if(GlobalCtrl.languageVer == 1)
		{
			if(defenceType == GlobalCtrl.BattleType.METAL)
			{
				str = "金";
			}
			else if(defenceType == GlobalCtrl.BattleType.WOOD)
			{
				str = "木";
			}
			else if(defenceType == GlobalCtrl.BattleType.WATER)
			{
				str = "水";
			}
			else if(defenceType == GlobalCtrl.BattleType.FIRE)
			{
				str = "火";
			}
			else if(defenceType == GlobalCtrl.BattleType.EARTH)
			{
				str = "土";
			}
			else if(defenceType == GlobalCtrl.BattleType.THUNDER)
			{
				str = "雷";
			}
			else if(defenceType == GlobalCtrl.BattleType.DARK)
			{
				str = "暗黑";
			}
		}
		else if(GlobalCtrl.languageVer == 2)
		{
			if(defenceType == GlobalCtrl.BattleType.METAL)
			{
				str = "Metal";
			}
			else if(defenceType == GlobalCtrl.BattleType.WOOD)
			{
				str = "Wood";
			}
			else if(defenceType == GlobalCtrl.BattleType.WATER)
			{
				str = "Water";
			}
			else if(defenceType == GlobalCtrl.BattleType.FIRE)
			{
				str = "Fire";
			}
			else if(defenceType == GlobalCtrl.BattleType.EARTH)
			{
				str = "Earth";
			}
			else if(defenceType == GlobalCtrl.BattleType.THUNDER)
			{
				str = "Thund";
			}
			else if(defenceType == GlobalCtrl.BattleType.DARK)
			{
				str = "Dark";
			}
		}
		else if(GlobalCtrl.languageVer == 3)
		{
			if(defenceType == GlobalCtrl.BattleType.METAL)
			{
				str = "金";
			}
			else if(defenceType == GlobalCtrl.BattleType.WOOD)
			{
				str = "木";
			}
			else if(defenceType == GlobalCtrl.BattleType.WATER)
			{
				str = "水";
			}
			else if(defenceType == GlobalCtrl.BattleType.FIRE)
			{
				str = "火";
			}
			else if(defenceType == GlobalCtrl.BattleType.EARTH)
			{
				str = "土";
			}
			else if(defenceType == GlobalCtrl.BattleType.THUNDER)
			{
				str = "雷";
			}
			else if(defenceType == GlobalCtrl.BattleType.DARK)
			{
				str = "暗黑";
			}
		}
		return str;
	}
	
	/// <summary>
	/// 获取名字
	/// </summary>
	/// <returns>The name.</returns>
	public string GetName()
	{
		// Returns name, nameEn or nameFan for language 1, 2 or 3; otherwise an empty string.
		string str = string.Empty;
		if(GlobalCtrl.languageVer == 1)
		{
			str = name;
		}
		else if(GlobalCtrl.languageVer == 2)
		{
			str = nameEn;
		}
		else if(GlobalCtrl.languageVer == 3)
		{
			str = nameFan;
		}
		return str;
	}
	
	/// <summary>
	/// 获取生命上限值
	/// </summary>
	/// <returns>The limit life variable.</returns>
	public float GetLimitLifeVal()
	{
		// Difficulty and ally weakening scale the cap, but the night factor does not. Example: 100
		// × 1.5 × 0.5 = 75. Every percentage and clamp in this class uses this value, not
		// lifeLimitVal.
		float life = lifeLimitVal * GlobalCtrl.GetDifficultDegree();

		if(GlobalCtrl.player.relationship[(int)race] == 1)
		{
			life *= GlobalCtrl.allyWeakenFactor;
		}

		return life;
	}
	
	/// <summary>
	/// 获取NPC的对白
	/// </summary>
	/// <returns>The NP cD ialog.</returns>
	public string GetNPCDialog()
	{
		string str = string.Empty;

		bool maybeSave = false;
		// An NPC is a recruited companion when its GameObject name contains a non-empty name from
		// the player's two friend slots; this is a substring match, not equality.
		for(int i = 0; i < 2; i ++)
		{
			if(GlobalCtrl.player.listFriendName[i] != string.Empty &&
			   gameObject.name.Contains(GlobalCtrl.player.listFriendName[i]))
			{
				maybeSave = true;
				break;
			}
		}

		// Priority: the companion text wins over the friendly dialog, and that wins over the
		// default dialog. Demons get their own companion line.
		if(maybeSave)
		{
			if(race == GlobalCtrl.Race.DEMON)
			{
				if(GlobalCtrl.languageVer == 1)
				{
					// salary × 100 goes into a rich-text colour tag, so a salary of 0.3 shows as
					// 30%.
					str = "一起干掉敌人吧，别忘记我要提成<color=#ffff00>" + System.Convert.ToString(salary * 100) + "%</color>的经验值与金钱。";
				}
				else if(GlobalCtrl.languageVer == 2)
				{
					str = "Let's kill the enemies.Don't forget that I will share <color=#ffff00>" + System.Convert.ToString(salary * 100) + "%</color> money and experience.";
				}
				else if(GlobalCtrl.languageVer == 3)
				{
					str = "一起殺戮吧，別忘記我要提成<color=#ffff00>" + System.Convert.ToString(salary * 100) + "%</color>的經驗值與金錢。";
				}
			}
			else
			{
				if(GlobalCtrl.languageVer == 1)
				{
					str = "很高兴一起冒险，别忘记我要分享<color=#ffff00>" + System.Convert.ToString(salary * 100) + "%</color>的经验值与金钱。";
				}
				else if(GlobalCtrl.languageVer == 2)
				{
					str = "Glad to be your companion.Don't forget that I will share <color=#ffff00>" + System.Convert.ToString(salary * 100) + "%</color> money and experience.";
				}
				else if(GlobalCtrl.languageVer == 3)
				{
					str = "很高興一起冒險，別忘記我要分享<color=#ffff00>" + System.Convert.ToString(salary * 100) + "%</color>的經驗值與金錢。";
				}
			}
		}
		else if(IsFriend())
		{
			if(GlobalCtrl.languageVer == 1)
			{
				str = dialogFriend;
			}
			else if(GlobalCtrl.languageVer == 2)
			{
				str = dialogFriendEn;
			}
			else if(GlobalCtrl.languageVer == 3)
			{
				str = dialogFriendFan;
			}
		}
		else
		{
			if(GlobalCtrl.languageVer == 1)
			{
				str = dialog;
			}
			else if(GlobalCtrl.languageVer == 2)
			{
				str = dialogEn;
			}
			else if(GlobalCtrl.languageVer == 3)
			{
				str = dialogFan;
			}
		}
		return str;
	}
	
	/// <summary>
	/// 获取本关卡中该怪物能接受玩家给的金额
	/// </summary>
	public int GetLimitMoney()
	{
		// Truncates toward zero: 10000 × 0.75 gives 7500, and 999 × 0.5 gives 499.
		return (int)(limitMoney * GlobalCtrl.moneyFactor);
	}

	/// <summary>
	/// 是否为友好NPC
	/// </summary>
	/// <returns><c>true</c>, if friend was ised, <c>false</c> otherwise.</returns>
	public bool IsFriend()
	{
		// Friendship holds in two cases: a non-hostile race, no isEnemy flag and enough bribe
		// money, or a race relationship above 0 whatever the other fields say. Example: limitMoney
		// 10000, moneyFactor 0.5 needs friendMoney ≥ 5000.
		bool isFriend = false;
		// 如果与该怪物种族的关系不为敌对并且赏金足够，则可生擒；或者该怪物已经是玩家的同盟
		if(GlobalCtrl.player.relationship[(int)race] != -1 && 
		   isEnemy == 0 &&
		   friendMoney >= (int)(limitMoney * GlobalCtrl.moneyFactor))
		{
			isFriend = true;
		}
		else if(GlobalCtrl.player.relationship[(int)race] > 0)
		{
			isFriend = true;
		}

		return isFriend;
	}

	/// <summary>
	/// 是否为敌方NPC
	/// </summary>
	/// <returns><c>true</c>, if enemy was ised, <c>false</c> otherwise.</returns>
	public bool IsEnemy()
	{
		// The local variable shadows the field, so the field is read as this.isEnemy. The
		// condition matches the hostility test inside EnemyBehavior.
		bool isEnemy = false;
		if(this.isEnemy == 1 || 
		   GlobalCtrl.player.relationship[(int)race] == -1 ||
		   (race == GlobalCtrl.Race.DEMON && GlobalCtrl.player.GetMorality() > allowMorality))
		{
			isEnemy = true;
		}

		return isEnemy;
	}

	/// <summary>
	/// 友好NPC行为
	/// </summary>
	public void FriendBehavior()
	{
		// A companion in slot 0 stops following at 3 units and one in slot 1 at 5 units (i * 2 +
		// 3). Other friends keep stopFollow at 0 and never use it.
		bool maybeSave = false;
		float stopFollow = 0;
		for(int i = 0; i < 2; i ++)
		{
			if(GlobalCtrl.player.listFriendName[i] != string.Empty &&
			   gameObject.name.Contains(GlobalCtrl.player.listFriendName[i]))
			{
				stopFollow = i * 2 + 3;
				maybeSave = true;
				break;
			}
		}

		// Fleeing: a companion leaves when life ≤ loyalty × max; any other friend also leaves at
		// or below 80%. With max 100 and loyalty 0.5, a companion flees at 50 and a bribed friend
		// at 80. The NPC deactivates and its friend slot is cleared.
		if(lifeCurrentVal <= GetLimitLifeVal() * loyalty || (!maybeSave && lifeCurrentVal <= GetLimitLifeVal() * 0.8f))
		{
			if(GlobalCtrl.languageVer == 1)
			{
				GlobalCtrl.notifyText += "\n" + GetName() + "逃跑了！";
			}
			else if(GlobalCtrl.languageVer == 2)
			{
				GlobalCtrl.notifyText += "\n" + GetName() + " escaped!";
			}
			else if(GlobalCtrl.languageVer == 3)
			{
				GlobalCtrl.notifyText += "\n" + GetName() + "逃跑了！";
			}
			// Keeps the appended escape message visible for 5 seconds.
			GlobalCtrl.notifyTime = 5.0f;
			gameObject.SetActive(false);

			for(int i = 0; i < 2; i ++)
			{
				if(GlobalCtrl.player.listFriendName[i] != string.Empty &&
				   gameObject.name.Contains(GlobalCtrl.player.listFriendName[i]))
				{
					GlobalCtrl.player.listFriendName[i] = string.Empty;
					GlobalCtrl.player.listFriend[i] = null;
				}
			}
		}
		else
		{
			if(maybeSave)
			{
				AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);

				// 查找攻击对象
				if(GlobalCtrl.isAttacking && Skill.peaceDurTime < 0 && Skill.invisibleDurTime < 0)
				{
					GameObject targetForAttack = null;
					NPCControl npcTarget = null;
					float targetRadius = 0;
					// 9999 acts as "no candidate yet", so any active NPC that is hostile by flag
					// or by race can become the nearest target.
					float currentDis = 9999;

					for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
					{
						if(GlobalCtrl.listNPC[i] && GlobalCtrl.listNPC[i].activeSelf)
						{
							npcTarget = GlobalCtrl.listNPCCtrl[i];
							// 只有敌对的NPC，或者玩家对其种族的仇恨值为-1时，才能锁定
							if(npcTarget.isEnemy == 0 && GlobalCtrl.player.relationship[(int)npcTarget.race] != -1)
							{
								continue;
							}
							else
							{
								float dis = (GlobalCtrl.listNPC[i].transform.position - transform.position).magnitude;
								if(dis < currentDis)
								{
									currentDis = dis;
									targetForAttack = GlobalCtrl.listNPC[i];
									targetRadius = npcTarget.modelRadius;
								}
								else
								{
									continue;
								}
							}
						}
					}

					// With no hostile NPC, the frame ends and the agent and animator keep their
					// previous settings.
					if(targetForAttack == null)
						return;

					npcTarget = targetForAttack.GetComponent<NPCControl>();
					
					if(currentDis > attackDis + npcTarget.modelRadius + modelRadius)
					{
						// The obstacle is disabled one frame before the agent is enabled, so the
						// two components are never on together. Every movement branch in this
						// class repeats this handoff.
						if(!startNav)
						{
							startNav = true;
							navMeshObstacle.enabled = false;
							return;
						}
						else
						{
							animator.SetBool("Walk", true);
							animator.SetBool("Attack1", false);
							
							navMeshAgent.enabled = true;
							navMeshAgent.destination = targetForAttack.transform.position;
							// Companions use raw moveSpeed rather than GetMoveSpeed, so night and
							// slow debuffs do not affect their pursuit. The walk animation plays
							// at 0.2 × speed, e.g. 0.6 for speed 3.
							navMeshAgent.speed = moveSpeed;
							animator.speed = moveSpeed * 0.2f;
							newAttack = true;
						}
					}	
					else
					{
						Vector3 dir = targetForAttack.transform.position - transform.position;
						dir.Normalize();
						Quaternion dstRotate = new Quaternion();
						dstRotate.SetLookRotation(new Vector3(dir.x, 0, dir.z));
						// Turns 20% of the way per frame toward the target, using only the
						// horizontal direction.
						transform.rotation = Quaternion.Lerp(transform.rotation, dstRotate, 0.2f);
						
						navMeshAgent.enabled = false;
						startNav = false;
						navMeshObstacle.enabled = true;
						animator.SetBool("Walk", false);
						animator.SetBool("Attack1", true);
						animator.speed = attackSpeed;

						// The fractional part of normalizedTime is the position within the current
						// loop of the looping attack clip. Arming below attackJudge - 0.1 and
						// firing above attackJudge gives exactly one hit per loop.
						if((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) < attackJudge - 0.1f && 
						   stateInfo.IsName("attack01") &&
						   !newAttack)
						{
							newAttack = true;
						}
						else if ((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) > attackJudge && 
						         stateInfo.IsName("attack01") && 
						         newAttack)
						{
							if(GlobalCtrl.playYX == 1)
								AudioCenter.PlaySound(GlobalCtrl.attackSound,
								                      GlobalCtrl.audioVolume);
							newAttack = false;
							// CalDamage receives this NPC's scaled attack and the target's scaled
							// defence together with both battle types; its result is subtracted
							// directly from the target's life.
							float rlt = AssistFunc.CalDamage(GetAttackVal(), attackType,
							                                           npcTarget.GetDefenceVal(), npcTarget.defenceType);
							
							npcTarget.lifeCurrentVal -= rlt;
						}
					}

					isStatic = false;
				}
				else
				{
					// 寻路至主角身边
					float dis = (GlobalCtrl.player.model.transform.position - transform.position).magnitude;
					if(dis > stopFollow)
					{
						if(!startNav)
						{
							startNav = true;
							navMeshObstacle.enabled = false;
							return;
						}
						else
						{
							animator.SetBool("Walk", true);
							animator.SetBool("Attack1", false);
							
							navMeshAgent.enabled = true;
							navMeshAgent.destination = GlobalCtrl.player.model.transform.position;
							navMeshAgent.speed = moveSpeed;
							animator.speed = moveSpeed * 0.2f;
						}

						isStatic = false;
					}
					else
					{
						if(isStatic)
							return;

						navMeshAgent.enabled = false;
						startNav = false;
						navMeshObstacle.enabled = true;
						animator.SetBool("Walk", false);
						animator.SetBool("Attack1", false);
						animator.SetTrigger("Idle");
						animator.speed = 1.0f;

						isStatic = true;
					}
				}
			}
			else
			{
				// A non-companion friend guards its spawn. It picks the nearest hostile NPC the
				// same way the companion does, then applies range and leash checks.
				AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
				// 查找攻击对象
				GameObject targetForAttack = null;
				NPCControl npcTarget = null;
				float targetRadius = 0;
				float currentDis = 9999;

				for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
				{
					if(GlobalCtrl.listNPC[i] && GlobalCtrl.listNPC[i].activeSelf)
					{
						npcTarget = GlobalCtrl.listNPCCtrl[i];
						// 只有敌对的NPC，或者玩家对其种族的仇恨值为-1时，才能锁定
						if(npcTarget.isEnemy == 0 && GlobalCtrl.player.relationship[(int)npcTarget.race] != -1)
						{
							continue;
						}
						else
						{
							float dis = (GlobalCtrl.listNPC[i].transform.position - transform.position).magnitude;
							if(dis < currentDis)
							{
								currentDis = dis;
								targetForAttack = GlobalCtrl.listNPC[i];
								targetRadius = npcTarget.modelRadius;
							}
							else
							{
								continue;
							}
						}
					}
				}

				if(targetForAttack)
				{
					// The leash is measured from this NPC's spawn to the target, not to the NPC
					// itself.
					float dis = Vector3.Distance(initPosition, targetForAttack.transform.position);
					// Aggro range is 60% of attackRange by day and 30% at night: 6 and 3 for
					// attackRange 10.
					float fTmp = attackRange * 0.6f;
					if(GlobalCtrl.dayState == 1)
						fTmp = attackRange * 0.3f;
					float acRadius = activeRadius;
					// The leash shrinks with damage. At 90% life or more it is the full
					// activeRadius; from 85% to under 90% it is 60%; below 85% it is 20%. With
					// activeRadius 20 that gives 20, 12 and 4.
					float percent = lifeCurrentVal / GetLimitLifeVal();
					if(percent < 0.9f)
					{
						if(percent < 0.85f)
						{
							acRadius = activeRadius * 0.2f;
						}
						else
						{
							acRadius = activeRadius * 0.6f;
						}
					}
					// Engages only when the target is both near this NPC and near its spawn, and
					// the peace skill is not running. Otherwise it walks home.
					if(currentDis < fTmp && dis < acRadius && Skill.peaceDurTime < 0)
					{
						if(currentDis > attackDis + targetRadius + modelRadius)
						{
							if(!startNav)
							{
								startNav = true;
								navMeshObstacle.enabled = false;
								return;
							}
							else
							{
								animator.SetBool("Walk", true);
								animator.SetBool("Attack1", false);
								
								navMeshAgent.enabled = true;
								navMeshAgent.destination = targetForAttack.transform.position;

								navMeshAgent.speed = GetMoveSpeed();
								animator.speed = GetMoveSpeed() * 0.2f;
							}
						}	
						else
						{
							Vector3 dir = targetForAttack.transform.position - transform.position;
							dir.Normalize();
							Quaternion dstRotate = new Quaternion();
							dstRotate.SetLookRotation(new Vector3(dir.x, 0, dir.z));
							transform.rotation = Quaternion.Lerp(transform.rotation, dstRotate, 0.2f);
							
							navMeshAgent.enabled = false;
							startNav = false;
							navMeshObstacle.enabled = true;
							animator.SetBool("Walk", false);
							animator.SetBool("Attack1", true);
							animator.speed = GetAttackSpeed();
							
							if((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) < attackJudge - 0.1f && 
							   stateInfo.IsName("attack01") &&
							   !newAttack)
							{
								newAttack = true;
							}
							else if ((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) > attackJudge && 
							         stateInfo.IsName("attack01") && 
							         newAttack)
							{
								newAttack = false;
								if(GlobalCtrl.playYX == 1)
									AudioCenter.PlaySound(GlobalCtrl.npcAttackSound,
									                      GlobalCtrl.audioVolume);
								NPCControl npcCtrl = targetForAttack.GetComponent<NPCControl>();
								float rlt = AssistFunc.CalDamage(GetAttackVal(), attackType,
								                                           npcCtrl.GetDefenceVal(), npcCtrl.defenceType);
								
								npcCtrl.lifeCurrentVal -= rlt;
							}
						}
					}
					else
					{
						// Reuses dis, now as this NPC's own distance from spawn; 0.5 units counts
						// as home.
						dis = (initPosition - transform.position).magnitude;
						if(dis > 0.5)
						{
							if(!startNav)
							{
								startNav = true;
								navMeshObstacle.enabled = false;
								return;
							}
							else
							{
								animator.SetBool("Walk", true);
								animator.SetBool("Attack1", false);
								
								navMeshAgent.enabled = true;
								navMeshAgent.destination = initPosition;
								
								navMeshAgent.speed = GetMoveSpeed();
								animator.speed = GetMoveSpeed() * 0.2f;
							}

							isStatic = false;
						}
						else
						{
							if(isStatic)
								return;

							navMeshAgent.enabled = false;
							startNav = false;
							navMeshObstacle.enabled = true;
							animator.SetBool("Walk", false);
							animator.SetBool("Attack1", false);
							animator.SetTrigger("Idle");
							animator.speed = 1.0f;

							isStatic = true;
						}
					}
				}
				else
				{
					float dis = (initPosition - transform.position).magnitude;
					if(dis > 0.5)
					{
						if(!startNav)
						{
							startNav = true;
							navMeshObstacle.enabled = false;
							return;
						}
						else
						{
							animator.SetBool("Walk", true);
							animator.SetBool("Attack1", false);
							
							navMeshAgent.enabled = true;
							navMeshAgent.destination = initPosition;
							
							navMeshAgent.speed = GetMoveSpeed();
							animator.speed = GetMoveSpeed() * 0.2f;
						}

						isStatic = false;
					}
					else
					{
						if(isStatic)
							return;

						navMeshAgent.enabled = false;
						startNav = false;
						navMeshObstacle.enabled = true;
						animator.SetBool("Walk", false);
						animator.SetBool("Attack1", false);
						animator.SetTrigger("Idle");
						animator.speed = 1.0f;

						isStatic = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// 敌对NPC行为
	/// </summary>
	public void EnemyBehavior()
	{
		// Per-frame logic for a hostile NPC: death and rewards, target choice among the player,
		// summons and friendly NPCs, the attack or pursuit decision, and otherwise the return
		// home.
		AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);

		// 死亡状态处理
		if(lifeCurrentVal <= 0.0f)
		{
			// Until the animator is in the die state, this hides the bar, fires the Die trigger
			// and swaps the agent for the obstacle.
			if(!stateInfo.IsName("die"))
			{
				hpCanvas.gameObject.SetActive(false);
				animator.SetTrigger("Die");
				animator.speed = 1.0f;

				navMeshAgent.enabled = false;
				startNav = false;
				navMeshObstacle.enabled = true;
			}
			
			// Rewards are paid once the die clip is 90% done; deactivating the object then stops
			// further frames.
			if(stateInfo.normalizedTime > 0.9 && stateInfo.IsName("die"))
			{
				// 如果有友好的NPC，则被友好NPC分走约定百分比
				int tmpM = money;
				int tmpE = experience;
				for(int i = 0; i < 2; i ++)
				{
					if(GlobalCtrl.player.listFriendName[i] != string.Empty)
					{
						NPCControl npcCtrl = GlobalCtrl.player.listFriend[i].GetComponent<NPCControl>();
						tmpE -= (int)(experience * npcCtrl.salary);
						tmpM -= (int)(money * npcCtrl.salary);
					}
				}
				
				if(tmpE < 0)
					tmpE = 0;
				if(tmpM < 0)
					tmpM = 0;
				GlobalCtrl.player.expCurrentVal += tmpE;
				GlobalCtrl.player.money += tmpM;
				GlobalCtrl.moneyScores += tmpM;
				GlobalCtrl.player.morality += morality;

				// Killing a mission target moves that mission to state 2, but only when the
				// mission sits in one of the player's 8 slots.
				if(GlobalCtrl.dicMission.ContainsKey(missionNameTarget))
				{
					for(int i = 0; i < 8; i ++)
					{
						if(GlobalCtrl.player.listMission[i] == missionNameTarget)
						{
							GlobalCtrl.dicMissionState[missionNameTarget] = 2;
							break;
						}
					}
				}

				isDead = 1;

				// The kill score adds the full experience, before any companion share is deducted.
				GlobalCtrl.killScores += experience;

				if(isBoss)
				{
					ConfirmBossDeath();
				}

				gameObject.SetActive(false);
			}
			return;
		}

		// Debuff timers only tick while the NPC is alive.
		RefreshSkillState();

		GameObject targetForAttack = null;
		SummonControl summonTarget = null;
		bool haveSummon = false;
		// The player is the first candidate. While the god skill runs, the distance is forced to
		// 9999 so only summons or friendly NPCs can be chosen.
		float currentDis = (GlobalCtrl.player.model.transform.position - transform.position).magnitude;
		if(Skill.godDurTime > 0)
			currentDis = 9999;
		// Reach radius used for the player; a chosen summon or friend replaces it with its
		// modelRadius.
		float targetRadius = 0.7f;

		for(int i = 0; i < GlobalCtrl.listSummon.Count; i ++)
		{
			if(GlobalCtrl.listSummon[i] && GlobalCtrl.listSummon[i].activeSelf)
			{
				float dis = (GlobalCtrl.listSummon[i].transform.position - transform.position).magnitude;
				if(dis < currentDis)
				{
					currentDis = dis;
					targetForAttack = GlobalCtrl.listSummon[i];
					summonTarget = GlobalCtrl.listSummonCtrl[i];
					targetRadius = summonTarget.modelRadius;
					haveSummon = true;
				}
			}
		}

		GameObject npcTargetForAttack = null;
		NPCControl npcTarget = null;
		bool haveFriend = false;

		// 寻找该怪物敌对的且为友好的NPC(如果它们统一属于一个大族中的子族)
		for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
		{
			if(GlobalCtrl.listNPC[i] && GlobalCtrl.listNPC[i].activeSelf)
			{
				NPCControl candidate = GlobalCtrl.listNPCCtrl[i];
				if(!candidate.IsFriend() || candidate.race == race)
				{
					continue;
				}
				else
				{
					float dis = (GlobalCtrl.listNPC[i].transform.position - transform.position).magnitude;
					if(dis < currentDis)
					{
						currentDis = dis;
						npcTargetForAttack = GlobalCtrl.listNPC[i];
						npcTarget = candidate;
						targetRadius = npcTarget.modelRadius;
						haveSummon = false;
						haveFriend = true;
					}
				}
			}
		}

		// Leash distance from spawn to whichever target was chosen.
		float disFromInitPos = Vector3.Distance(initPosition, GlobalCtrl.player.model.transform.position);
		if(haveSummon)
			disFromInitPos = Vector3.Distance(initPosition, targetForAttack.transform.position);
        else if(haveFriend)
            disFromInitPos = Vector3.Distance(initPosition, npcTargetForAttack.transform.position);

		// Aggro range is halved at night: 10 becomes 5.
		float fTmp = attackRange;
		if(GlobalCtrl.dayState == 1)
			fTmp = attackRange * 0.5f;
		float acRadius = activeRadius;
		bool isLifeLower = false;
		// Below 50% life the leash drops to 60% of activeRadius, and below 20% to 20% of it.
		// isLifeLower also stops chain pulls and doubles the retreat speed.
		float percent = lifeCurrentVal / GetLimitLifeVal();
		if(percent < 0.5)
		{
			if(percent < 0.2)
			{
				acRadius = activeRadius * 0.2f;
			}
			else
			{
				acRadius = activeRadius * 0.6f;
			}
			isLifeLower = true;
		}
		if (currentDis < fTmp && disFromInitPos < acRadius)
		{
			isInAtkRange = true;
		}
		else
		{
			isInAtkRange = false;
		}

		// Hostility is re-checked here with the same conditions as IsEnemy, so a friend-flagged
		// NPC that reaches this method still only goes home.
		if(GlobalCtrl.player.relationship[(int)race] == -1 || 
		   isEnemy == 1 || 
		   (race == GlobalCtrl.Race.DEMON && GlobalCtrl.player.GetMorality() > allowMorality))
		{
			// A chain member joins the fight out of range while another member is in range, unless
			// its own life is low.
			if(isInAtkRange || (!isLifeLower && isChainAttack()))
			{
				if(Skill.invisibleDurTime < 0 && Skill.peaceDurTime < 0)
				{
					// While the god skill runs, it only engages when a summon or friendly NPC was
					// chosen.
					if(Skill.godDurTime < 0 || haveSummon || haveFriend)
					{
						if(currentDis > attackDis + targetRadius + modelRadius)
						{
							if(!startNav)
							{
								startNav = true;
								navMeshObstacle.enabled = false;
								return;
							}
							else
							{
								animator.SetBool("Walk", true);
								animator.SetBool("Attack1", false);
								
								navMeshAgent.enabled = true;
								if(haveSummon && targetForAttack.activeSelf)
								{
									navMeshAgent.destination = targetForAttack.transform.position;
								}
								else if(haveFriend && npcTargetForAttack.activeSelf)
								{
									navMeshAgent.destination = npcTargetForAttack.transform.position;
								}
								else
								{
									navMeshAgent.destination = GlobalCtrl.player.model.transform.position;
								}
								
								navMeshAgent.speed = GetMoveSpeed();
								animator.speed = GetMoveSpeed() * 0.2f;
							}
						}	
						else
						{
							// Called every frame in melee range; ExecuteSkill only acts when mana
							// is within 1 of its limit.
							ExecuteSkill();

							Vector3 dir = GlobalCtrl.player.model.transform.position - transform.position;
							if(haveSummon && targetForAttack.activeSelf)
							{
								dir = targetForAttack.transform.position - transform.position;
							}
							else if(haveFriend && npcTargetForAttack.activeSelf)
							{
								dir = npcTargetForAttack.transform.position - transform.position;
							}
							dir.Normalize();
							Quaternion dstRotate = new Quaternion();
							dstRotate.SetLookRotation(new Vector3(dir.x, 0, dir.z));
							transform.rotation = Quaternion.Lerp(transform.rotation, dstRotate, 0.2f);

							navMeshAgent.enabled = false;
							startNav = false;
							navMeshObstacle.enabled = true;
							animator.SetBool("Walk", false);
							animator.SetBool("Attack1", true);
							animator.speed = GetAttackSpeed();
							
							if((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) < attackJudge - 0.1f && 
							   stateInfo.IsName("attack01") &&
							   !newAttack)
							{
								newAttack = true;
							}
							else if ((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) > attackJudge && 
							         stateInfo.IsName("attack01") && 
							         newAttack)
							{
								newAttack = false;
								
								// The avoid value works as a percent chance. Random.Range with int
								// arguments excludes the maximum, so the roll is 1 to 99, and a
								// value of 30 dodges 30 rolls out of 99.
								int val = GlobalCtrl.player.GetAvoidVal();
								if(val > 0 && Random.Range(1, 100) <= val)
								{
									// 闪避
								}
								else
								{
									if(GlobalCtrl.playYX == 1)
										AudioCenter.PlaySound(GlobalCtrl.npcAttackSound,
										                      GlobalCtrl.audioVolume);
									float lostHp = 0.0f;
									if(haveSummon && targetForAttack.activeSelf)
									{
										// Summons are hit with their raw defenceVal; NPCs and the
										// player go through their own GetDefenceVal.
										lostHp = AssistFunc.CalDamage(GetAttackVal(), attackType,
										                                           summonTarget.defenceVal, summonTarget.defenceType);
										summonTarget.lifeCurrentVal -= lostHp;
									}
									else if(haveFriend && npcTargetForAttack.activeSelf)
									{
										lostHp = AssistFunc.CalDamage(GetAttackVal(), attackType,
											npcTarget.GetDefenceVal(), npcTarget.defenceType);
										npcTarget.lifeCurrentVal -= lostHp;
									}
									else
									{
										lostHp = AssistFunc.CalDamage(GetAttackVal(), attackType,
										                                           GlobalCtrl.player.GetDefenceVal(true), GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName].m_battleType);
										GlobalCtrl.player.lifeCurrentVal -= lostHp;
									}
								}
							}
						}
						// Returning here skips the walk home for every engaging frame.
						return;
					}
				}
			}
		}
		
		// 寻路,回到初始位置
		currentDis = (initPosition - transform.position).magnitude;
		if(currentDis > 0.5)
		{
			if(!startNav)
			{
				startNav = true;
				navMeshObstacle.enabled = false;
				return;
			}
			else
			{
				animator.SetBool("Walk", true);
				animator.SetBool("Attack1", false);
				
				navMeshAgent.enabled = true;
				navMeshAgent.destination = initPosition;
				
				navMeshAgent.speed = GetMoveSpeed();
				animator.speed = GetMoveSpeed() * 0.2f;
				// At low life it retreats at double speed, and the walk animation plays at 0.4 ×
				// speed.
				if(isLifeLower)
				{
					navMeshAgent.speed = GetMoveSpeed() * 2;
					animator.speed = GetMoveSpeed() * 0.4f;
				}
			}

			isStatic = false;
		}
		else
		{
			if(isStatic)
				return;

			navMeshAgent.enabled = false;
			startNav = false;
			navMeshObstacle.enabled = true;
			animator.SetBool("Walk", false);
			animator.SetBool("Attack1", false);
			animator.SetTrigger("Idle");
			animator.speed = 1.0f;

			isStatic = true;
		}
	}

	/// <summary>
	/// 演武场怪物行为
	/// </summary>
	public void ChallengeBehavior()
	{
		// Arena version of EnemyBehavior. There is no aggro range, leash or chain check, so the
		// NPC always pursues, and isInAtkRange is not updated.
		AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);

		//死亡状态处理
		if(lifeCurrentVal <= GetLimitLifeVal() * 0.1f)
		{
			if(name == "阿拉贡")
			{
				GlobalCtrl.bossState[0] = 1;
			}
			else if(name == "托马斯")
			{
				GlobalCtrl.bossState[3] = 1;
			}
			else if(name == "凯兰睿儿")
			{
				GlobalCtrl.bossState[1] = 1;
			}
			else if(name == "索伦")
			{
				GlobalCtrl.bossState[2] = 1;
			}
			else if(name == "米迦勒")
			{
				GlobalCtrl.bossState[4] = 1;
			}
			else if(name == "撒旦")
			{
				GlobalCtrl.bossState[5] = 1;
			}

			for(int i = 0; i < 6; i ++)
			{
				PlayerPrefs.SetInt("BossState" + i, GlobalCtrl.bossState[i]);
			}
			
			GlobalCtrl.challengeWin = true;
			
			gameObject.SetActive(false);
			return;
		}

		RefreshSkillState();
		
		GameObject targetForAttack = null;
		SummonControl summonTarget = null;
		bool haveSummon = false;
		float currentDis = (GlobalCtrl.player.model.transform.position - transform.position).magnitude;
		if(Skill.godDurTime > 0)
			currentDis = 9999;
		float targetRadius = 0.7f;
		
		for(int i = 0; i < GlobalCtrl.listSummon.Count; i ++)
		{
			if(GlobalCtrl.listSummon[i] && GlobalCtrl.listSummon[i].activeSelf)
			{
				float dis = (GlobalCtrl.listSummon[i].transform.position - transform.position).magnitude;
				if (dis < currentDis)
				{
					currentDis = dis;
					targetForAttack = GlobalCtrl.listSummon[i];
					summonTarget = GlobalCtrl.listSummonCtrl[i];
					targetRadius = summonTarget.modelRadius;
					haveSummon = true;
				}
			}
		}
		
		GameObject npcTargetForAttack = null;
		NPCControl npcTarget = null;
		bool haveFriend = false;
		
		// 寻找该怪物敌对的且为友好的NPC(如果它们统一属于一个大族中的子族)
		for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
		{
			if(GlobalCtrl.listNPC[i] && GlobalCtrl.listNPC[i].activeSelf)
			{
				NPCControl candidate = GlobalCtrl.listNPCCtrl[i];
				if(!candidate.IsFriend() || candidate.race == race)
				{
					continue;
				}
				else
				{
					float dis = (GlobalCtrl.listNPC[i].transform.position - transform.position).magnitude;
					if(dis < currentDis)
					{
						currentDis = dis;
						npcTargetForAttack = GlobalCtrl.listNPC[i];
						npcTarget = candidate;
						targetRadius = npcTarget.modelRadius;
						haveSummon = false;
						haveFriend = true;
					}
				}
			}
		}

		if(Skill.invisibleDurTime < 0 && Skill.peaceDurTime < 0)
		{
			if(Skill.godDurTime < 0 || haveSummon || haveFriend)
			{
				if(currentDis > attackDis + targetRadius + modelRadius)
				{
					if(!startNav)
					{
						startNav = true;
						navMeshObstacle.enabled = false;
						return;
					}
					else
					{
						animator.SetBool("Walk", true);
						animator.SetBool("Attack1", false);
						
						navMeshAgent.enabled = true;
						if(haveSummon && targetForAttack.activeSelf)
						{
							navMeshAgent.destination = targetForAttack.transform.position;
						}
						else if(haveFriend && npcTargetForAttack.activeSelf)
						{
							navMeshAgent.destination = npcTargetForAttack.transform.position;
						}
						else
						{
							navMeshAgent.destination = GlobalCtrl.player.model.transform.position;
						}
						
						navMeshAgent.speed = GetMoveSpeed();
						animator.speed = GetMoveSpeed() * 0.2f;
					}
				}	
				else
				{
					ExecuteSkill();
					
					Vector3 dir = GlobalCtrl.player.model.transform.position - transform.position;
					if(haveSummon && targetForAttack.activeSelf)
					{
						dir = targetForAttack.transform.position - transform.position;
					}
					else if(haveFriend && npcTargetForAttack.activeSelf)
					{
						dir = npcTargetForAttack.transform.position - transform.position;
					}
					dir.Normalize();
					Quaternion dstRotate = new Quaternion();
					dstRotate.SetLookRotation(new Vector3(dir.x, 0, dir.z));
					transform.rotation = Quaternion.Lerp(transform.rotation, dstRotate, 0.2f);
					
					navMeshAgent.enabled = false;
					startNav = false;
					navMeshObstacle.enabled = true;
					animator.SetBool("Walk", false);
					animator.SetBool("Attack1", true);
					animator.speed = GetAttackSpeed();
					
					if((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) < attackJudge - 0.1f && 
					   stateInfo.IsName("attack01") &&
					   !newAttack)
					{
						newAttack = true;
					}
					else if ((stateInfo.normalizedTime - (int)stateInfo.normalizedTime) > attackJudge && 
					         stateInfo.IsName("attack01") && 
					         newAttack)
					{
						newAttack = false;
						
						int val = GlobalCtrl.player.GetAvoidVal();
						if(val > 0 && Random.Range(1, 100) <= val)
						{
							// 闪避
						}
						else
						{
							if(GlobalCtrl.playYX == 1)
								AudioCenter.PlaySound(GlobalCtrl.npcAttackSound,
								                      GlobalCtrl.audioVolume);
							float lostHp = 0.0f;
							if(haveSummon && targetForAttack.activeSelf)
							{
								lostHp = AssistFunc.CalDamage(GetAttackVal(), attackType,
								                                           summonTarget.defenceVal, summonTarget.defenceType);
								summonTarget.lifeCurrentVal -= lostHp;
							}
							else if(haveFriend && npcTargetForAttack.activeSelf)
							{
								lostHp = AssistFunc.CalDamage(GetAttackVal(), attackType,
									npcTarget.GetDefenceVal(), npcTarget.defenceType);
								npcTarget.lifeCurrentVal -= lostHp;
							}
							else
							{
								lostHp = AssistFunc.CalDamage(GetAttackVal(), attackType,
								                                           GlobalCtrl.player.GetDefenceVal(true), GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName].m_battleType);
								GlobalCtrl.player.lifeCurrentVal -= lostHp;
							}
						}
					}
				}
				return;
			}
		}

		// 寻路,回到初始位置
		currentDis = (initPosition - transform.position).magnitude;
		if(currentDis > 0.5)
		{
			if(!startNav)
			{
				startNav = true;
				navMeshObstacle.enabled = false;
				return;
			}
			else
			{
				animator.SetBool("Walk", true);
				animator.SetBool("Attack1", false);
				
				navMeshAgent.enabled = true;
				navMeshAgent.destination = initPosition;
				
				navMeshAgent.speed = GetMoveSpeed();
				animator.speed = GetMoveSpeed() * 0.2f;
			}

			isStatic = false;
		}
		else
		{
			if(isStatic)
				return;
			
			navMeshAgent.enabled = false;
			startNav = false;
			navMeshObstacle.enabled = true;
			animator.SetBool("Walk", false);
			animator.SetBool("Attack1", false);
			animator.SetTrigger("Idle");
			animator.speed = 1.0f;

			isStatic = true;
		}
	}
	
	/// <summary>
	/// 连续是否攻击玩家
	/// </summary>
	/// <returns><c>true</c>, if chain attack was ised, <c>false</c> otherwise.</returns>
	public bool isChainAttack()
	{
		// 如果不构成攻击链
		if(chainAttack == 0)
			return false;
		
		// 如果有另一个NPC已经在攻击范围内且构成攻击链，则无需进入攻击范围
		for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
		{
			// Skips inactive entries and itself. Returns true as soon as one other NPC with the
			// same non-zero chain value is in attack range.
			if(!GlobalCtrl.listNPC[i].activeSelf || GlobalCtrl.listNPC[i] == gameObject)
				continue;

			NPCControl npcCtrl = GlobalCtrl.listNPCCtrl[i];
			if(npcCtrl.chainAttack == chainAttack && npcCtrl.isInAtkRange)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 当检测到物理碰撞时，自动推开较小的物体
	/// </summary>
	/// <param name="other">Other.</param>
	void OnCollisionEnter(Collision other) 
	{
		// When it touches another NPC, this object moves 0.1 units along the normalized vector
		// away from it. Translate uses the object's local space by default. Both NPCs receive
		// their own collision callback.
		NPCControl modelCtrl = other.gameObject.GetComponent<NPCControl>();
		if(modelCtrl)
		{
			Vector3 tmpVec = this.transform.position - other.transform.position;
			tmpVec = Vector3.Normalize(tmpVec);
			this.transform.Translate(tmpVec * 0.1f);
		}
	}

	public void ConfirmBossDeath()
	{
		// Marks the slot for this NPC's name, then walks an else-if chain. It instantiates
		// gameEndUI at most once per call: when a positive relationship index is paired with a set
		// boss slot, when index 5 is positive and the other five slots are set, or when all six
		// slots are set. Unlike ChallengeBehavior, it writes nothing to PlayerPrefs.
		if(name == "阿拉贡")
		{
			GlobalCtrl.bossState[0] = 1;
		}
		else if(name == "托马斯")
		{
			GlobalCtrl.bossState[3] = 1;
		}
		else if(name == "凯兰睿儿")
		{
			GlobalCtrl.bossState[1] = 1;
		}
		else if(name == "索伦")
		{
			GlobalCtrl.bossState[2] = 1;
		}
		else if(name == "米迦勒")
		{
			GlobalCtrl.bossState[4] = 1;
		}
		else if(name == "撒旦")
		{
			GlobalCtrl.bossState[5] = 1;
		}

		if(GlobalCtrl.player.relationship[0] > 0 && GlobalCtrl.bossState[2] == 1)
		{
			GameObject gameObj = (GameObject)Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[3] > 0 && GlobalCtrl.bossState[1] == 1)
		{
			GameObject gameObj = (GameObject)Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[1] > 0 && GlobalCtrl.bossState[3] == 1)
		{
			GameObject gameObj = (GameObject)Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[2] > 0 && GlobalCtrl.bossState[0] == 1)
		{
			GameObject gameObj = (GameObject)Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[4] > 0 && GlobalCtrl.bossState[5] == 1)
		{
			GameObject gameObj = (GameObject)Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[5] > 0 && 
		   GlobalCtrl.bossState[0] == 1 &&
		   GlobalCtrl.bossState[3] == 1 &&
		   GlobalCtrl.bossState[1] == 1 &&
		   GlobalCtrl.bossState[2] == 1 &&
		   GlobalCtrl.bossState[4] == 1)
		{
			GameObject gameObj = (GameObject)Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.bossState[0] == 1 &&
		   GlobalCtrl.bossState[3] == 1 &&
		   GlobalCtrl.bossState[1] == 1 &&
		   GlobalCtrl.bossState[2] == 1 &&
		   GlobalCtrl.bossState[4] == 1 &&
		   GlobalCtrl.bossState[5] == 1)
		{
			GameObject gameObj = (GameObject)Instantiate(GlobalCtrl.gameEndUI);
		}
	}

	private void UpdateSkillTips()
	{
		// Does nothing when no tip object is assigned; ExecuteSkill also needs it to be non-null.
		if(skillTips == null)
		{
			return;
		}

		// Outside the arena, non-hostile NPCs keep the tip in its current state.
		if(GlobalCtrl.player.relationship[(int)race] >= 0 && isEnemy == 0 && 
		   !GlobalCtrl.isChallenging)
		{
			// 非敌对状态下，不更新技能提示按钮
			return;
		}

		// Shown within 5 of the limit: with a limit of 50, 46 mana leaves 4 and shows the tip,
		// while 44 hides it.
		float remain = magicLimitVal - magicCurrentVal;
		if(remain > 5.0f)
		{
			skillTips.SetActive(false);
		}
		else
		{
			skillTips.SetActive(true);
		}
	}

	private void ExecuteSkill()
	{
		// Needs both a skill name and a tip object; otherwise the NPC never casts.
		if(skillName == string.Empty || skillTips == null)
			return;

		float remain = magicLimitVal - magicCurrentVal;
		// Casting happens within 1 of the limit and resets mana to 0. With limit 50 and recovery
		// 0.5, refilling to 49 takes about 98 seconds.
		if(remain < 1.0f)
		{
			magicCurrentVal = 0.0f;
			// 执行特殊技能

			if(skillName == "自然之力")
			{
				// 宙斯，10米以内同种族怪物的生命值增强十分之一
				if(GlobalCtrl.playYX == 1)
					AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,
					                      GlobalCtrl.audioVolume);
				// The effect prefab is spawned at this NPC's position with its own rotation and
				// destroyed after 1 second; every branch does the same with a different index.
				GameObject effect = (GameObject)Instantiate(GlobalCtrl.skillEffectForNPC[13], transform.position, GlobalCtrl.skillEffectForNPC[13].transform.rotation);
				Destroy(effect, 1.0f);
				for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listNPC[i];
					if(obj && obj.activeSelf)
					{
						NPCControl ctrl = GlobalCtrl.listNPCCtrl[i];
						float tmp = Vector3.Distance(obj.transform.position, transform.position);
						// Heals every active same-race NPC within 10 units, including this one
						// when it is in listNPC, by 10% of each NPC's cap, clamped to that cap.
						if(ctrl.race == race && tmp < 10)
						{
							ctrl.lifeCurrentVal += ctrl.GetLimitLifeVal() * 0.1f;
							if(ctrl.lifeCurrentVal > ctrl.GetLimitLifeVal())
								ctrl.lifeCurrentVal = ctrl.GetLimitLifeVal();
						}
					}
				}
			}
			else if(skillName == "乱箭穿心")
			{
				// 狄安娜，攻击扩散范围7米以内的敌人
				if(GlobalCtrl.playYX == 1)
					AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,
					                      GlobalCtrl.audioVolume);
				GameObject effect = (GameObject)Instantiate(GlobalCtrl.skillEffectForNPC[15], transform.position, GlobalCtrl.skillEffectForNPC[15].transform.rotation);
				Destroy(effect, 1.0f);

				float dis = Vector3.Distance(GlobalCtrl.player.model.transform.position, transform.position);
				if(dis < 7)
				{
					// Deals 2 × attack to the player, reduced by magic immunity: attack 20 with
					// immunity 0.25 gives 30.
					GlobalCtrl.player.lifeCurrentVal -= GetAttackVal() * 2 * (1 - GlobalCtrl.player.GetMagicImmune(false));
				}

				for(int i = 0; i < GlobalCtrl.listSummon.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listSummon[i];
					if(obj && obj.activeSelf)
					{
						SummonControl summonCtrl = GlobalCtrl.listSummonCtrl[i];
						// Summon and NPC distances subtract the target's radius, so large models
						// are hit from further away. Summons take 3 × attack with no immunity, and
						// friendly NPCs take 2 ×.
						dis = Vector3.Distance(obj.transform.position, transform.position) - summonCtrl.modelRadius;
						if(dis < 7)
						{
							summonCtrl.lifeCurrentVal -= GetAttackVal() * 3;
						}
					}
				}

				for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listNPC[i];
					if(obj && obj.activeSelf)
					{
						NPCControl npcTarget = GlobalCtrl.listNPCCtrl[i];
						if(npcTarget.IsFriend())
						{
							dis = Vector3.Distance(obj.transform.position, transform.position) - npcTarget.modelRadius;
							if(dis < 7)
							{
								npcTarget.lifeCurrentVal -= GetAttackVal() * 2;
							}
						}
					}
				}
			}
			else if(skillName == "远古咆哮")
			{
				// 库珀洛斯，攻击扩散范围10米以内的敌人
				if(GlobalCtrl.playYX == 1)
					AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,
					                      GlobalCtrl.audioVolume);
				GameObject effect = (GameObject)Instantiate(GlobalCtrl.skillEffectForNPC[34], transform.position, GlobalCtrl.skillEffectForNPC[34].transform.rotation);
				Destroy(effect, 1.0f);

				float dis = Vector3.Distance(GlobalCtrl.player.model.transform.position, transform.position);
				if(dis < 10)
				{
					// Damage falls off linearly to 0 at 10 units. Attack 20, player at 4 units,
					// immunity 0: 60 × 0.6 = 36.
					GlobalCtrl.player.lifeCurrentVal -= GetAttackVal() * 3 * (10.0f - dis) * 0.1f * (1 - GlobalCtrl.player.GetMagicImmune(false));
				}
				
				for(int i = 0; i < GlobalCtrl.listSummon.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listSummon[i];
					if(obj && obj.activeSelf)
					{
						SummonControl summonCtrl = GlobalCtrl.listSummonCtrl[i];
						dis = Vector3.Distance(obj.transform.position, transform.position) - summonCtrl.modelRadius;
						if(dis < 10)
						{
							summonCtrl.lifeCurrentVal -= GetAttackVal() * 3 * (10.0f - dis) * 0.1f;
						}
					}
				}

				for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listNPC[i];
					if(obj && obj.activeSelf)
					{
						NPCControl npcTarget = GlobalCtrl.listNPCCtrl[i];
						if(npcTarget.IsFriend())
						{
							dis = Vector3.Distance(obj.transform.position, transform.position) - npcTarget.modelRadius;
							if(dis < 10)
							{
								npcTarget.lifeCurrentVal -= GetAttackVal() * 3 * (10.0f - dis) * 0.1f;
							}
						}
					}
				}
			}
			else if(skillName == "亡灵召唤")
			{
				// 冥王哈迪斯，以自身为中心攻击扩散范围7米以内的敌人
				if(GlobalCtrl.playYX == 1)
					AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,
					                      GlobalCtrl.audioVolume);
				GameObject effect = (GameObject)Instantiate(GlobalCtrl.skillEffectForNPC[39], transform.position, GlobalCtrl.skillEffectForNPC[39].transform.rotation);
				Destroy(effect, 1.0f);
				
				float dis = Vector3.Distance(GlobalCtrl.player.model.transform.position, transform.position);
				if(dis < 7)
				{
					GlobalCtrl.player.lifeCurrentVal -= GetAttackVal() * (1 - GlobalCtrl.player.GetMagicImmune(false));
				}
				
				for(int i = 0; i < GlobalCtrl.listSummon.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listSummon[i];
					if(obj && obj.activeSelf)
					{
						SummonControl summonCtrl = GlobalCtrl.listSummonCtrl[i];
						dis = Vector3.Distance(obj.transform.position, transform.position) - summonCtrl.modelRadius;
						if(dis < 7)
						{
							// Summons within 7 units are set straight to -1 life regardless of
							// their health; the player and friends take 1 × attack.
							summonCtrl.lifeCurrentVal = -1;
						}
					}
				}

				for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listNPC[i];
					if(obj && obj.activeSelf)
					{
						NPCControl npcTarget = GlobalCtrl.listNPCCtrl[i];
						if(npcTarget.IsFriend())
						{
							dis = Vector3.Distance(obj.transform.position, transform.position) - npcTarget.modelRadius;
							if(dis < 7)
							{
								npcTarget.lifeCurrentVal -= GetAttackVal();
							}
						}
					}
				}
			}
			else if(skillName == "天崩地裂")
			{
				// 提丰，以自身为中心攻击扩散范围5米以内的敌人
				if(GlobalCtrl.playYX == 1)
					AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,
					                      GlobalCtrl.audioVolume);
				GameObject effect = (GameObject)Instantiate(GlobalCtrl.skillEffectForNPC[43], transform.position, GlobalCtrl.skillEffectForNPC[43].transform.rotation);
				Destroy(effect, 1.0f);
				
				float dis = Vector3.Distance(GlobalCtrl.player.model.transform.position, transform.position);
				if(dis < 5)
				{
					// Flat 3 × attack within 5 units to the player (scaled by immunity), summons
					// and friendly NPCs.
					GlobalCtrl.player.lifeCurrentVal -= GetAttackVal() * 3 * (1 - GlobalCtrl.player.GetMagicImmune(false));
				}
				
				for(int i = 0; i < GlobalCtrl.listSummon.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listSummon[i];
					if(obj && obj.activeSelf)
					{
						SummonControl summonCtrl = GlobalCtrl.listSummonCtrl[i];
						dis = Vector3.Distance(obj.transform.position, transform.position) - summonCtrl.modelRadius;
						if(dis < 5)
						{
							summonCtrl.lifeCurrentVal -= GetAttackVal() * 3;
						}
					}
				}

				for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listNPC[i];
					if(obj && obj.activeSelf)
					{
						NPCControl npcTarget = GlobalCtrl.listNPCCtrl[i];
						if(npcTarget.IsFriend())
						{
							dis = Vector3.Distance(obj.transform.position, transform.position) - npcTarget.modelRadius;
							if(dis < 5)
							{
								npcTarget.lifeCurrentVal -= GetAttackVal() * 3;
							}
						}
					}
				}
			}
			else if(skillName == "黑暗吞噬")
			{
				// 邪神，以自身为中心攻击扩散范围5米以内的敌人
				if(GlobalCtrl.playYX == 1)
					AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,
					                      GlobalCtrl.audioVolume);
				GameObject effect = (GameObject)Instantiate(GlobalCtrl.skillEffectForNPC[18], transform.position, GlobalCtrl.skillEffectForNPC[18].transform.rotation);
				Destroy(effect, 1.0f);
				
				float dis = Vector3.Distance(GlobalCtrl.player.model.transform.position, transform.position);
				if(dis < 5)
				{
					// Drains 10% of the player's current life, scaled by immunity, and gives it to
					// this NPC. The gain is computed before the loss, so both use the same value:
					// 200 life with immunity 0.2 moves 16. Own life is not clamped to the cap, and
					// summons are not hit.
					lifeCurrentVal += GlobalCtrl.player.lifeCurrentVal * 0.1f * (1 - GlobalCtrl.player.GetMagicImmune(false));
					GlobalCtrl.player.lifeCurrentVal -= GlobalCtrl.player.lifeCurrentVal * 0.1f * (1 - GlobalCtrl.player.GetMagicImmune(false));
				}

				for(int i = 0; i < GlobalCtrl.listNPC.Count; i ++)
				{
					GameObject obj = GlobalCtrl.listNPC[i];
					if(obj && obj.activeSelf)
					{
						NPCControl npcTarget = GlobalCtrl.listNPCCtrl[i];
						if(npcTarget.IsFriend())
						{
							dis = Vector3.Distance(obj.transform.position, transform.position) - npcTarget.modelRadius;
							if(dis < 5)
							{
								// Friendly NPCs within 5 units each lose 10% of their current life
								// to this NPC.
								lifeCurrentVal += npcTarget.lifeCurrentVal * 0.1f;
								npcTarget.lifeCurrentVal -= npcTarget.lifeCurrentVal * 0.1f;
							}
						}
					}
				}
			}
		}
	}
}
