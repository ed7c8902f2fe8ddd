/*
 * Runs the talk window for the NPC held in GlobalCtrl.selected. Start fills in the stats and the
 * localized labels and decides once which buttons stay visible. Update then polls shared
 * GlobalCtrl flags every frame, so results raised through them are handled here. Button handlers
 * either open a child window (mission, gift or confirm), setting GlobalCtrl.isConfirming first, or
 * act directly on the player's two companion slots and the parallel listNPC/listNPCCtrl lists.
 * Completing a mission writes rewards into the player's fixed 25-slot bag lists and may raise
 * getNewFriend for Update to handle. Every close path switches the NPC camera off, clears
 * isSetting and isStartSetting, and destroys this window's object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Requires GlobalCtrl.selected to hold an object with an NPCControl for as long as the window
/// lives, because every method fetches the NPC from it.
/// </summary>
public class NPCDialog : MonoBehaviour
{
	public Button ButtonMission;	//任务按钮
	public Button ButtonSendGift;	//赠送礼物按钮
	public Button ButtonChallenge;	//挑战按钮
	public Button ButtonAttack;	//攻击按钮
	public Text NameTxt;	//名字文字
	public Text RaceTxt;	//族文字
	public Text LevelTxt;	//等级文字
	public Text HPTxt;	//生命文字
	public Text HPregenTxt;	//生命再生文字
	public Text DamagetTxt;	//攻击类型文字
	public Text DamageValTxt;	//攻击值文字
	public Text ArmorTxt;	//防御类型文字
	public Text ArmorValTxt;	//防御值文字
	public Text DialogTxt;	//对话文字
	public Text FriendTxt;	//友好度文字
	public Text SalaryTxt;	//工资文字
	public Text ButtonMissionTxt;	//任务按钮文字
	public Text ButtonSendGiftTxt;	//赠送礼物按钮文字
	public Text ButtonInviteTxt;	//邀请解散按钮文字
	public Text ButtonCloseTxt;	//关闭按钮文字
	public Text ButtonChallengeTxt;	//挑战按钮文字
	public Text ButtonAttackTxt;	//攻击按钮文字
	public RawImage NPCPicture;	//NPC图像
	/// <summary>
	/// Start shows this render texture in NPCPicture and switches on npc.npcCamera. Each close path
	/// switches that camera off again.
	/// </summary>
	public RenderTexture NPCCamera;	//NPC摄像机
	public GameObject SendGiftUI;	//赠送礼物UI
	public GameObject MissionUI;	//任务UI
	/// <summary>
	/// Instantiated just before the arena scene is loaded in Update.
	/// </summary>
	public GameObject loadingUI;	//加载画面
	/// <summary>
	/// Shared by the challenge and attack buttons, which both set GlobalCtrl.confirmText before
	/// creating it. A confirmed challenge is seen through GlobalCtrl.confirmRetVal in Update.
	/// </summary>
	public GameObject confirmUI;	//确认画面
	/// <summary>
	/// Set in Start when a companion-slot name is contained in the selected object's name, and set
	/// again after a successful invite. It picks the Invite or Dismiss label and the branch taken
	/// in ButtonInvitePress.
	/// </summary>
	private bool isFollowing = false;	//判断是否已经加入
	
	void Start ()
	{
		NPCPicture.texture=NPCCamera;//图像替换摄像机画面
		//初始界面显示
		NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
		// The mission button stays only when missionNameClient is a loaded mission whose state is
		// not Mission.INHERIT. ButtonMissionPress indexes both dictionaries by that name without a
		// key check.
		if(!GlobalCtrl.dicMission.ContainsKey(npc.missionNameClient))	//无任务或没加载
		{
			ButtonMission.gameObject.SetActive(false);
		}
		else if(GlobalCtrl.dicMissionState[npc.missionNameClient]==Mission.INHERIT)	//任务已结束不可继承
		{
			ButtonMission.gameObject.SetActive(false);
		}
		npc.npcCamera.gameObject.SetActive(true);		//开启摄像机
		// For an NPC whose IsFriend() is true, the gift button, friendship counter and challenge
		// button are hidden. Update hides the same gift and friendship UI when getNewFriend is
		// raised.
		if(npc.IsFriend())
		{
			ButtonSendGift.gameObject.SetActive(false);
			FriendTxt.gameObject.SetActive(false);
			ButtonChallenge.gameObject.SetActive(false);
		}
		// The race enum cast gives the relationship index. A value of exactly 1 hides Attack,
		// while other code here tests the same array for 0, below 1 and -1.
		if(GlobalCtrl.player.relationship[(int)npc.race]==1)
		{
			ButtonAttack.gameObject.SetActive(false);
		}
		// Challenge is also hidden when the attack value is below 3. These checks can only hide
		// buttons and never show one again.
		if(npc.GetAttackVal()<3)
		{
			ButtonChallenge.gameObject.SetActive(false);
		}
		// Checks the two companion slots. Empty names are skipped because string.Contains with an
		// empty string matches every name.
		for(int i=0;i<2;i++)
		{
			if(GlobalCtrl.player.listFriendName[i]!=string.Empty && GlobalCtrl.selected.name.Contains(GlobalCtrl.player.listFriendName[i]))
			{
				isFollowing=true;
				break;
			}
		}
		// All three language blocks fill the same labels. A languageVer that matches none of them
		// leaves these texts unchanged.
		if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
		{
			LevelTxt.text="等级 "+System.Convert.ToString(npc.level);
			HPTxt.text="生命 "+System.Convert.ToString(npc.GetLimitLifeVal());
			HPregenTxt.text="生命恢复 "+System.Convert.ToString(npc.lifeRecovery);
			DamagetTxt.text="攻击力";
			ArmorTxt.text="防御力";
			ButtonMissionTxt.text="任务";
			ButtonSendGiftTxt.text="赠礼";
			if(isFollowing)
			{
				ButtonInviteTxt.text="解散";
			}
			else
			{
				ButtonInviteTxt.text="邀请";
			}
			ButtonCloseTxt.text="关闭";
			// Shows current friendMoney over GetLimitMoney(), such as "40 / 100". Update rebuilds
			// this same string when isUpdateFriendship is raised.
			FriendTxt.text="<color=#ffff00>友好度</color>\n"+npc.friendMoney+" / "+npc.GetLimitMoney();
			// salary is a fraction shown as a percentage, so 0.25 prints as 25%.
			SalaryTxt.text="<color=#ffff00>工资</color> "+(npc.salary*100)+"%";
			ButtonChallengeTxt.text="挑战";
			ButtonAttackTxt.text="攻击";
		}
		else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
		{
			LevelTxt.text="Level "+System.Convert.ToString(npc.level);
			HPTxt.text="HP "+System.Convert.ToString(npc.GetLimitLifeVal());
			HPregenTxt.text="HP Regen "+System.Convert.ToString(npc.lifeRecovery);
			DamagetTxt.text="Damage";
			ArmorTxt.text="Armor";
			ButtonMissionTxt.text="Mission";
			ButtonSendGiftTxt.text="Send gift";
			if(isFollowing)
			{
				ButtonInviteTxt.text="Dismiss";
			}
			else
			{
				ButtonInviteTxt.text="Invite";
			}
			ButtonCloseTxt.text="Close";
			FriendTxt.text="<color=#ffff00>Friendship</color>\n"+npc.friendMoney+" / "+npc.GetLimitMoney();
			SalaryTxt.text="<color=#ffff00>Salary</color> "+(npc.salary*100)+"%";
			ButtonChallengeTxt.text="Challenge";
			ButtonAttackTxt.text="Attack";
		}
		else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
		{
			LevelTxt.text="等級 "+System.Convert.ToString(npc.level);
			HPTxt.text="生命 "+System.Convert.ToString(npc.GetLimitLifeVal());
			HPregenTxt.text="生命恢復 "+System.Convert.ToString(npc.lifeRecovery);
			DamagetTxt.text="攻擊力";
			ArmorTxt.text="防禦力";
			ButtonMissionTxt.text="任務";
			ButtonSendGiftTxt.text="贈禮";
			if(isFollowing)
			{
				ButtonInviteTxt.text="解散";
			}
			else
			{
				ButtonInviteTxt.text="邀請";
			}
			ButtonCloseTxt.text="關閉";
			FriendTxt.text="<color=#ffff00>友好度</color>\n"+npc.friendMoney+" / "+npc.GetLimitMoney();
			SalaryTxt.text="<color=#ffff00>工資</color> "+(npc.salary*100)+"%";
			ButtonChallengeTxt.text="挑戰";
			ButtonAttackTxt.text="攻擊";
		}
		// Name, race, damage, armor and dialog come from NPCControl regardless of language. Attack
		// and defence are cast to int, so 12.7 shows as 12.
		NameTxt.text=npc.GetName();
		RaceTxt.text=npc.GetRaceName();
		DamageValTxt.text=npc.GetDamageType()+" "+System.Convert.ToString((int)npc.GetAttackVal());
		ArmorValTxt.text=npc.GetArmorType()+" "+System.Convert.ToString((int)npc.GetDefenceVal());
		DialogTxt.text=npc.GetNPCDialog();//NPC对话
	}
	void Update ()
	{
		// Esc is ignored while GlobalCtrl.isConfirming is set, so it cannot close this window
		// underneath an open mission, gift or confirm window.
		if(Input.GetKeyDown(KeyCode.Escape) && !GlobalCtrl.isConfirming)//按Esc关闭会话
		{
			if(GlobalCtrl.playYX==1)
			{//播放音效
				AudioCenter.PlaySound(GlobalCtrl.menuSound,GlobalCtrl.audioVolume,0,1,1);
			}
			Debug.Log("关");
			NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
			npc.npcCamera.gameObject.SetActive(false);//关闭摄像机
			GlobalCtrl.isSetting=false;
			GlobalCtrl.isStartSetting=false;
			// Destroying this object ends the polling below. The NPC stays selected.
			Destroy(this.gameObject);
		}
		
		// Each flag below is cleared before it is acted on, so each raise is handled once even
		// when the handling raises further flags.
		if(GlobalCtrl.isUpdateFriendship)
		{
			// Only the friendship counter is redrawn. A completed mission in ButtonMissionPress
			// raises this flag after adding m_friendMoney.
			GlobalCtrl.isUpdateFriendship=false;
			NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				FriendTxt.text="<color=#ffff00>友好度</color>\n"+npc.friendMoney+" / "+npc.GetLimitMoney();
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				FriendTxt.text="<color=#ffff00>Friendship</color>\n"+npc.friendMoney+" / "+npc.GetLimitMoney();
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				FriendTxt.text="<color=#ffff00>友好度</color>\n"+npc.friendMoney+" / "+npc.GetLimitMoney();
			}
		}
		
		// Reruns the mission routine. This check comes after isUpdateFriendship but before
		// getNewFriend. So when a completion fills the friendship, its new-friend handling runs in
		// this same frame, while the counter refresh waits for the next frame.
		if(GlobalCtrl.sendMissionItem)
		{
			GlobalCtrl.sendMissionItem=false;
			ButtonMissionPress();	//确认领取奖励
		}
		
		// Hides the gift and friendship UI the way Start does for friends, and turns on the NPC's
		// hpCanvas. An ordinary NPC only gets a new dialog line, while a boss also reshapes the
		// party and the NPC list.
		if(GlobalCtrl.getNewFriend)//得到新朋友
		{
			GlobalCtrl.getNewFriend=false;
			ButtonSendGift.gameObject.SetActive(false);
			FriendTxt.gameObject.SetActive(false);
			NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
			npc.hpCanvas.gameObject.SetActive(true);
			if(!npc.isBoss)
			{
				if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
				{
					DialogTxt.text="以后就是朋友了，需要帮忙的话尽管找我！";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
				{
					DialogTxt.text="My friend.What can I do for you?";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
				{
					DialogTxt.text="以後就是朋友了，需要幫忙的話盡管找我！";
				}
			}
			else//获得BOSS支持
			{
				//更新队员TC与敌人态度
				for(int i=GlobalCtrl.listNPC.Count-1;i>=0;i--)
				{
					// The loop runs backwards so RemoveAt does not shift entries that are still
					// unvisited. listNPC and listNPCCtrl are parallel lists and are removed at the
					// same index. Inactive objects are skipped and left untouched.
					if(!GlobalCtrl.listNPC[i].activeSelf)continue;
					// npc is reused for each list entry, so after this loop it no longer refers to
					// the boss.
					npc=GlobalCtrl.listNPCCtrl[i];
					// Only NPCs hostile to the player (race relationship -1 or isEnemy 1) are
					// processed here. Each one loses any companion slot whose name its object name
					// contains.
					if(GlobalCtrl.player.relationship[(int)npc.race]==-1 || npc.isEnemy==1)	//与玩家敌对才能删除此NPC
					{
						//如果是队员，删除此队员
						for(int q=0;q<2;q++)
						{
							if(GlobalCtrl.player.listFriendName[q]!=string.Empty && GlobalCtrl.listNPC[i].name.Contains(GlobalCtrl.player.listFriendName[q]))
							{
								GlobalCtrl.player.listFriendName[q]=string.Empty;	//删除名字
								GlobalCtrl.player.listFriend[q]=null;	//删除对象
							}
						}
						// A hostile NPC whose initSceneName differs from the current scene is
						// destroyed instead of refreshed. If it was the attack target or the
						// selection, both references are cleared. An escape line is appended to
						// notifyText with notifyTime set to 5.
						if(npc.initSceneName!=SceneCtrl.curSceneName)	//不在场景内，删除NPC
						{
							if(GlobalCtrl.attackTarget==GlobalCtrl.listNPC[i] || GlobalCtrl.selected==GlobalCtrl.listNPC[i] )
							{
								GlobalCtrl.attackTarget=null;
								GlobalCtrl.selected=null;
							}
							if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
							{
								GlobalCtrl.notifyText+="\n"+npc.GetName()+"逃跑了！";
							}
							else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
							{
								GlobalCtrl.notifyText+="\n"+npc.GetName()+" escaped!";
							}
							else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
							{
								GlobalCtrl.notifyText+="\n"+npc.GetName()+"逃跑了！";
							}
							GlobalCtrl.notifyTime=5;
							Destroy(GlobalCtrl.listNPC[i]);
							GlobalCtrl.listNPC.RemoveAt(i);
							GlobalCtrl.listNPCCtrl.RemoveAt(i);
							// Skips RefreshNPCState for the entry that was just removed.
							continue;
						}
					}
					// Every remaining active NPC, hostile or not, refreshes its state straight
					// away.
					npc.RefreshNPCState();	//立即刷新状态
				}
				//胜利判定
				ConfirmGameWin();
				// ConfirmGameWin runs just before this line. The Attack button is then hidden in
				// this window.
				ButtonAttack.gameObject.SetActive(false);
			}
			
		}
		
		if(GlobalCtrl.missionAccept)
		{
			GlobalCtrl.missionAccept=false;
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				DialogTxt.text="成功接受任务";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				DialogTxt.text="Mission is accepted successfully.";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				DialogTxt.text="成功接受任務";
			}
		}
		
		//确认挑战
		if(GlobalCtrl.confirmRetVal)
		{
			// A confirmed challenge. Before the arena loads, GlobalCtrl stores the previous scene
			// name, the challenger's object name, and the player's position plus rotation as
			// separate quaternion components x, y, z and w.
			GlobalCtrl.confirmRetVal=false;
			GlobalCtrl.preSceneName=SceneCtrl.curSceneName;
			GlobalCtrl.challengerName=GlobalCtrl.selected.name;
			GlobalCtrl.playerPX=GlobalCtrl.player.model.transform.position.x;
			GlobalCtrl.playerPY=GlobalCtrl.player.model.transform.position.y;
			GlobalCtrl.playerPZ=GlobalCtrl.player.model.transform.position.z;
			GlobalCtrl.playerRX=GlobalCtrl.player.model.transform.rotation.x;
			GlobalCtrl.playerRY=GlobalCtrl.player.model.transform.rotation.y;
			GlobalCtrl.playerRZ=GlobalCtrl.player.model.transform.rotation.z;
			GlobalCtrl.playerRW=GlobalCtrl.player.model.transform.rotation.w;
			GlobalCtrl.isSetting=false;
			SceneCtrl.isTranScene=true;
			// SaveNPCData(1) runs while curSceneName still names the old scene. curSceneName,
			// newScenePos and readData are all changed before SaveGameData(2), so that save sees
			// the arena values.
			GlobalCtrl.SaveNPCData(1);//更新全局变量
			SceneCtrl.curSceneName="29Arena";
			Vector3 tempPos=new Vector3(14.26f,2.84f,5.7f);
			SceneCtrl.newScenePos=tempPos;
			GlobalCtrl.readData=true;
			GlobalCtrl.SaveGameData(2);
			// The loading screen is created before SceneManager.LoadScene, which with no mode
			// given replaces the current scene.
			Instantiate(loadingUI);
			SceneManager.LoadScene("29Arena");
		}
	}
	
	/************接受任务及领取奖励*****************/
	public void ButtonMissionPress()
	{
		if(GlobalCtrl.playYX==1)
		{//播放音效
			AudioCenter.PlaySound(GlobalCtrl.menuSound,GlobalCtrl.audioVolume,0,1,1);
		}
		NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
		// Precondition: missionNameClient must be a key of dicMission, and its m_name a key of
		// dicMissionState, or the indexers throw KeyNotFoundException.
		Mission ms=GlobalCtrl.dicMission[npc.missionNameClient];//得到任务对象
		int state=GlobalCtrl.dicMissionState[ms.m_name];//获取任务状态
		//任务状态为收集
		if(state>=Mission.UNFINISH &&  ms.m_type==Mission.MissionType.GATHERING)
		{
			// Gathering missions at or past Mission.UNFINISH by numeric value try to hand in
			// m_itemName. Each of the five bags is scanned on its own and stops at its first
			// match, so one copy is taken from every bag that holds the name. flag records whether
			// any copy was found.
			bool flag=false;
			for(int i=0;i<25;i++)
			{//武器栏
				if(GlobalCtrl.player.listWeapon[i]==ms.m_itemName)
				{
					flag=true;
					GlobalCtrl.player.listWeapon[i]=string.Empty;
					break;
				}
			}
			for(int i=0;i<25;i++)
			{//防具栏
				if(GlobalCtrl.player.listArmor[i]==ms.m_itemName)
				{
					flag=true;
					GlobalCtrl.player.listArmor[i]=string.Empty;
					break;
				}
			}
			for(int i=0;i<25;i++)
			{//鞋子栏
				if(GlobalCtrl.player.listShoes[i]==ms.m_itemName)
				{
					flag=true;
					GlobalCtrl.player.listShoes[i]=string.Empty;
					break;
				}
			}
			for(int i=0;i<25;i++)
			{//饰品栏
				if(GlobalCtrl.player.listRing[i]==ms.m_itemName)
				{
					flag=true;
					GlobalCtrl.player.listRing[i]=string.Empty;
					break;
				}
			}
			for(int i=0;i<25;i++)
			{//药水栏
				if(GlobalCtrl.player.listDrug[i]==ms.m_itemName)
				{
					flag=true;
					// Potions stack. A stack of 1 has its name cleared and its count left as it
					// is, while a larger stack loses one, so 3 becomes 2.
					if(GlobalCtrl.player.listDrugNum[i]==1)
					{
						GlobalCtrl.player.listDrug[i]=string.Empty;
					}
					else
					{
						GlobalCtrl.player.listDrugNum[i]--;
					}
					break;
				}
			}
			// The outcome changes only this local state. dicMissionState is written further down,
			// and only when the result is FINISHED.
			if(!flag)//未找到任务物品则状态为未完成
			{
				state=Mission.UNFINISH;
			}
			else
			{//成功交付任务物品
				state=Mission.FINISHED;
			}
		}
		// Sets the values for the MissionUI created at the end. START, UNFINISH and FINISHED pick
		// dialog variant 1, 2 or 3 in the current language. Any other state leaves clientDialog as
		// it was.
		GlobalCtrl.clientState=state;
		GlobalCtrl.clientMissionName=ms.m_name;
		if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
		{
			if(state==Mission.START)GlobalCtrl.clientDialog=ms.m_dialog;
			else if(state==Mission.UNFINISH)GlobalCtrl.clientDialog=ms.m_dialog2;
			else if(state==Mission.FINISHED)GlobalCtrl.clientDialog=ms.m_dialog3;
		}
		else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
		{
			if(state==Mission.START)GlobalCtrl.clientDialog=ms.m_dialogEn;
			else if(state==Mission.UNFINISH)GlobalCtrl.clientDialog=ms.m_dialogEn2;
			else if(state==Mission.FINISHED)GlobalCtrl.clientDialog=ms.m_dialogEn3;
		}
		else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
		{
			if(state==Mission.START)GlobalCtrl.clientDialog=ms.m_dialogFan;
			else if(state==Mission.UNFINISH)GlobalCtrl.clientDialog=ms.m_dialogFan2;
			else if(state==Mission.FINISHED)GlobalCtrl.clientDialog=ms.m_dialogFan3;
		}
		//任务已结束则下次继续显示对话1，并且删除任务状态及任务
		if(state==Mission.FINISHED)
		{
			// A repeatable mission resets to START so the next press offers it again. Any other
			// mission becomes INHERIT, which Start also hides, and loses its button and the NPC's
			// missionSign.
			if(ms.m_isRepeat)
			{//任务结束，可继续重复
				GlobalCtrl.dicMissionState[ms.m_name]=Mission.START;//下次重新开始
			}
			else
			{//任务结束，不可重复
				GlobalCtrl.dicMissionState[ms.m_name]=Mission.INHERIT;//下次继承
				ButtonMission.gameObject.SetActive(false);//隐藏任务按钮
				npc.missionSign.SetActive(false);
			}
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				DialogTxt.text="任务完成";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				DialogTxt.text="Mission complete.";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				DialogTxt.text="任務完成";
			}
			// missionScores grows by the mission level, raceState for m_race by 10, and
			// friendMoney by m_friendMoney. isUpdateFriendship makes Update redraw the counter.
			GlobalCtrl.player.RefreshMissionList();//重置任务栏
			GlobalCtrl.missionScores+=ms.m_level;//获得任务积分
			GlobalCtrl.player.raceState[(int)ms.m_race]+=10;//获得族群支持
			npc.friendMoney+=ms.m_friendMoney;//得到友好度
			GlobalCtrl.isUpdateFriendship=true;
			// Reaching the limit raises getNewFriend for Update to handle. For example, 90 + 20
			// against a limit of 100 reaches it.
			if(npc.friendMoney>=npc.GetLimitMoney())
			{
				GlobalCtrl.getNewFriend=true;//获得队伍
			}
			// Money, experience and morality are applied first, and each appends a yellow
			// rich-text line to clientDialog. Money and experience need a positive amount, while
			// morality needs only a nonzero one, so a negative moral value is also applied and
			// shown.
			if(ms.m_money>0)//获得金钱
			{
				GlobalCtrl.player.money+=ms.m_money;
				GlobalCtrl.clientDialog+="<color=#ffff00>$"+ms.m_money+"</color>\n";
			}
			if(ms.m_experience>0)//获得经验
			{
				GlobalCtrl.player.expCurrentVal+=ms.m_experience;
				if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
				{
					GlobalCtrl.clientDialog+="<color=#ffff00>经验 "+ms.m_experience+"</color>\n";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
				{
					GlobalCtrl.clientDialog+="<color=#ffff00>exp "+ms.m_experience+"</color>\n";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
				{
					GlobalCtrl.clientDialog+="<color=#ffff00>經驗 "+ms.m_experience+"</color>\n";
				}
			}
			if(ms.m_moralVal!=0)//获得道德
			{
				GlobalCtrl.player.morality+=ms.m_moralVal;
				if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
				{
					GlobalCtrl.clientDialog+="<color=#ffff00>道德 "+ms.m_moralVal+"</color>\n";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
				{
					GlobalCtrl.clientDialog+="<color=#ffff00>morality "+ms.m_moralVal+"</color>\n";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
				{
					GlobalCtrl.clientDialog+="<color=#ffff00>道德 "+ms.m_moralVal+"</color>\n";
				}
			}
			// Equipment goes into the first of the 25 slots of its type that is empty or holds a
			// name not in dicEquipments. If every slot holds known equipment, or m_equipType is
			// none of the four handled types, nothing is given and no line is added.
			if(GlobalCtrl.dicEquipments.ContainsKey(ms.m_equipName))
			{
				bool flag=false;
				if(ms.m_equipType==Equipment.EquipType.WEAPON)//武器
				{
					for(int i=0;i<25;i++)
					{
						if(GlobalCtrl.player.listWeapon[i]==string.Empty || !GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listWeapon[i]))
						{
							GlobalCtrl.player.listWeapon[i]=ms.m_equipName;
							flag=true;
							break;
						}
					}
				}
				else if(ms.m_equipType==Equipment.EquipType.ARMOR)//防具
				{
					for(int i=0;i<25;i++)
					{
						if(GlobalCtrl.player.listArmor[i]==string.Empty || !GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listArmor[i]))
						{
							GlobalCtrl.player.listArmor[i]=ms.m_equipName;
							flag=true;
							break;
						}
					}
				}
				else if(ms.m_equipType==Equipment.EquipType.SHOES)//鞋子
				{
					for(int i=0;i<25;i++)
					{
						if(GlobalCtrl.player.listShoes[i]==string.Empty || !GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listShoes[i]))
						{
							GlobalCtrl.player.listShoes[i]=ms.m_equipName;
							flag=true;
							break;
						}
					}
				}
				else if(ms.m_equipType==Equipment.EquipType.RINGS)//饰品
				{
					for(int i=0;i<25;i++)
					{
						if(GlobalCtrl.player.listRing[i]==string.Empty || !GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listRing[i]))
						{
							GlobalCtrl.player.listRing[i]=ms.m_equipName;
							flag=true;
							break;
						}
					}
				}
				if(flag)
				{
					if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
					{
						GlobalCtrl.clientDialog+="<color=#ffff00>"+GlobalCtrl.dicEquipments[ms.m_equipName].m_name+"</color>\n";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
					{
						GlobalCtrl.clientDialog+="<color=#ffff00>"+GlobalCtrl.dicEquipments[ms.m_equipName].m_nameEn+"</color>\n";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
					{
						GlobalCtrl.clientDialog+="<color=#ffff00>"+GlobalCtrl.dicEquipments[ms.m_equipName].m_nameFan+"</color>\n";
					}
				}
			}
			// A potion first joins an existing stack of the same name, so a stack of 2 becomes 3.
			// Only when there is no such stack does it take the first empty or unknown slot with a
			// count of 1. If no slot qualifies, nothing is added.
			if(GlobalCtrl.dicDrugs.ContainsKey(ms.m_drugName))//药水
			{
				bool flag=false;
				for(int i=0;i<25;i++)
				{
					if(GlobalCtrl.player.listDrug[i]==ms.m_drugName)
					{
						GlobalCtrl.player.listDrugNum[i]++;
						flag=true;
						break;
					}
				}
				if(!flag)
				{
					for(int i=0;i<25;i++)
					{
						if(GlobalCtrl.player.listDrug[i]==string.Empty || !GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[i]))
						{
							GlobalCtrl.player.listDrug[i]=ms.m_drugName;
							GlobalCtrl.player.listDrugNum[i]=1;
							flag=true;
							break;
						}
					}
				}
				if(flag)
				{
					if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
					{
						GlobalCtrl.clientDialog+="<color=#ffff00>"+GlobalCtrl.dicDrugs[ms.m_drugName].m_name+"</color>\n";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
					{
						GlobalCtrl.clientDialog+="<color=#ffff00>"+GlobalCtrl.dicDrugs[ms.m_drugName].m_nameEn+"</color>\n";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
					{
						GlobalCtrl.clientDialog+="<color=#ffff00>"+GlobalCtrl.dicDrugs[ms.m_drugName].m_nameFan+"</color>\n";
					}
				}
			}
			// A skill already in listSkill or in the four showSkill slots is not granted again and
			// adds no line. Otherwise it takes the first empty or unknown of the 25 skill slots
			// and is named in blue instead of yellow.
			if(GlobalCtrl.dicSkills.ContainsKey(ms.m_skillName))
			{//技能
				bool flag=false;
				bool duan=false;
				for(int i=0;i<25;i++)
				{//判断副本获得
					if(GlobalCtrl.player.listSkill[i]== ms.m_skillName)
					{
						duan=true;
						break;
					}
				}
				for(int i=0;i<4;i++)
				{//判断试用获得
					if(GlobalCtrl.player.showSkill[i]== ms.m_skillName)
					{
						duan=true;
						break;
					}
				}
				if(!duan)
				{
					for(int i=0;i<25;i++)
					{
						if(GlobalCtrl.player.listSkill[i]==string.Empty || !GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.listSkill[i]))
						{
							GlobalCtrl.player.listSkill[i]=ms.m_skillName;
							flag=true;
							break;
						}
					}
					if(flag)
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							GlobalCtrl.clientDialog+="<color=#00BFFF>"+GlobalCtrl.dicSkills[ms.m_skillName].m_name+"</color>\n";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							GlobalCtrl.clientDialog+="<color=#00BFFF>"+GlobalCtrl.dicSkills[ms.m_skillName].m_nameEn+"</color>\n";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							GlobalCtrl.clientDialog+="<color=#00BFFF>"+GlobalCtrl.dicSkills[ms.m_skillName].m_nameFan+"</color>\n";
						}
					}
				}
			}
		}
		// isConfirming is set before the window is created, so Update's Esc check stays off until
		// the flag is cleared again.
		GlobalCtrl.isConfirming=true;
		Instantiate(MissionUI);//启动对话框
	}
	
	/************赠送礼物按钮动作*****************/
	public void ButtonSendgiftPress()
	{
		if(GlobalCtrl.playYX==1)
		{//播放音效
			AudioCenter.PlaySound(GlobalCtrl.menuSound,GlobalCtrl.audioVolume,0,1,1);
		}
		// Blocks Esc closing through isConfirming while the gift window is open.
		GlobalCtrl.isConfirming=true;
		Instantiate(SendGiftUI);//启动对话框
	}
	
	/************邀请NPC加入队伍按钮动作*****************/
	public void ButtonInvitePress()
	{
		if(GlobalCtrl.playYX==1)
		{//播放音效
			AudioCenter.PlaySound(GlobalCtrl.menuSound,GlobalCtrl.audioVolume,0,1,1);
		}
		// isFollowing chooses between Dismiss, which removes the selected NPC from the party, and
		// Invite, which runs the checks and then joins.
		if(isFollowing)
		{
			//删除队员
			for(int i=GlobalCtrl.listNPC.Count-1;i>=0;i--)
			{
				// Looks for the selected object among the active entries of listNPC, walking
				// backwards because a match may be removed.
				if(GlobalCtrl.listNPC[i].activeSelf && GlobalCtrl.listNPC[i]==GlobalCtrl.selected)
				{
					NPCControl npc=GlobalCtrl.listNPCCtrl[i];
					// A companion from another scene is cleared from its slot and destroyed
					// together with this window. Destroy is deferred to the end of the frame, so
					// the RemoveAt calls and the break still run.
					if(npc.initSceneName!=SceneCtrl.curSceneName)
					{//不在场景内，删除NPC
						for(int q=0;q<2;q++)
						{
							if(GlobalCtrl.player.listFriendName[q]!=string.Empty && GlobalCtrl.listNPC[i].name.Contains(GlobalCtrl.player.listFriendName[q]))
							{
								GlobalCtrl.player.listFriendName[q]=string.Empty;
								GlobalCtrl.player.listFriend[q]=null;
							}
						}
						GlobalCtrl.attackTarget=null;
						GlobalCtrl.selected=null;
						npc.npcCamera.gameObject.SetActive(false);
						GlobalCtrl.isSetting=false;
						GlobalCtrl.isStartSetting=false;
						GlobalCtrl.isOutOfUIOrWalk=true;//清除UI触发状态
						Destroy(this.gameObject);
						Destroy(GlobalCtrl.listNPC[i]);
						GlobalCtrl.listNPC.RemoveAt(i);
						GlobalCtrl.listNPCCtrl.RemoveAt(i);
						break;
					}
					else
					{
						// A companion from this scene only leaves its slot and loses its selection
						// circles, and the window closes. If no slot name matches, nothing changes
						// and the window stays open.
						for(int q=0;q<2;q++)
						{
							if(GlobalCtrl.player.listFriendName[q]!=string.Empty && GlobalCtrl.listNPC[i].name.Contains(GlobalCtrl.player.listFriendName[q]))
							{
								GlobalCtrl.player.listFriendName[q]=string.Empty;
								GlobalCtrl.player.listFriend[q]=null;
								GlobalCtrl.attackTarget=null;
								GlobalCtrl.selected=null;
								npc.npcCamera.gameObject.SetActive(false);
								npc.redCircle.SetActive(false);
								npc.greenCircle.SetActive(false);
								npc.yellowCircle.SetActive(false);
								GlobalCtrl.isSetting=false;
								GlobalCtrl.isStartSetting=false;
								GlobalCtrl.isOutOfUIOrWalk=true;//清除UI触发状态
								Destroy(this.gameObject);
							}
						}
					}
				}
			}
		}
		else
		{
			// From NPC level 25 upward, the player needs at least half the NPC level, truncated. A
			// level-30 NPC turns away players below level 15.
			NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
			//等级限制
			if(npc.level>=25 && GlobalCtrl.player.level<(int)(npc.level*0.5f))
			{
				// The quoted level is the truncated half, so a level-31 NPC quotes 15.
				int needLv=(int)(npc.level*0.5f);
				if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
				{
					DialogTxt.text="你的等级太低了！等你有"+System.Convert.ToString(needLv)+"级再来找我吧！";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
				{
					DialogTxt.text="You are too weak. You should invite me after your level reach "+System.Convert.ToString(needLv)+".";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
				{
					DialogTxt.text="你的等級太低了！等你有"+System.Convert.ToString(needLv)+"級再來找我吧！";
				}
				return;
			}
			//容量限制
			float total=0;
			// Counts occupied listFriend slots, where a null or destroyed GameObject reads as
			// false, and sums their salary fractions.
			int totalNPC=0;
			for(int i=0;i<2;i++)
			{
				if(GlobalCtrl.player.listFriend[i])
				{
					NPCControl friendNPC=GlobalCtrl.player.listFriend[i].GetComponent<NPCControl>();
					total+=friendNPC.salary;
					totalNPC+=1;
				}
			}
			// Two companions means the team is full, regardless of salary.
			if(totalNPC==2)
			{
				if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
				{
					DialogTxt.text="你的队伍已经满员了！";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
				{
					DialogTxt.text="Your team is full.";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
				{
					DialogTxt.text="你的隊伍已經滿員了！";
				}
				return;
			}
			// Salaries together may not exceed 1, and the extra 0.01 lets a sum that is 1 up to
			// float rounding pass. For example, 0.5 + 0.5 joins, while 0.6 + 0.5 = 1.1 is refused.
			if(total+npc.salary>1.01)
			{
				if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
				{
					DialogTxt.text="你的工资空间已不够，先解散其他人吧！";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
				{
					DialogTxt.text="You don't have enough salary capacity. You should dismiss others first.";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
				{
					DialogTxt.text="你的工資空間已不夠，先解散其他人吧！";
				}
				return;
			}
			//加入队伍
			if(GlobalCtrl.player.relationship[(int)npc.race]<1)
			{
				// The friendship gates apply only while the race relationship is below 1; at 1 or
				// more the NPC joins at once. Each gate returns only while friendMoney is below
				// GetLimitMoney(), and once that is reached control falls through to the join
				// step. A boss with full friendship still refuses until the relationship reaches
				// 1.
				if(npc.isBoss && npc.friendMoney>=npc.GetLimitMoney() && GlobalCtrl.player.relationship[(int)npc.race]<1)
				{
					if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
					{
						DialogTxt.text="要想我与你同行，必须先加入我族！";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
					{
						DialogTxt.text="You need to join us before I become your companion.";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
					{
						DialogTxt.text="要想我與你同行，必須先加入我族！";
					}
					return;
				}//如果是恶魔族
				else if(npc.race==GlobalCtrl.Race.DEMON)
				{
					// Demons ask for the missing friendship as money. With a limit of 500 and
					// friendMoney 200 they ask for $300, and at 0 they ask for the whole limit.
					if(npc.friendMoney==0)
					{
						int money=npc.GetLimitMoney();
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="给我价值<color=#ffff00>$"+System.Convert.ToString(money)+"</color>的财物，我们就是朋友了。";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="I will be your friend if you give me <color=#ffff00>$"+System.Convert.ToString(money)+"</color> worth of property.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="給我價值<color=#ffff00>$"+System.Convert.ToString(money)+"</color>的財物，我們就是朋友了。";
						}
						return;
					}
					else if(npc.friendMoney<npc.GetLimitMoney())
					{
						int money=npc.GetLimitMoney()-npc.friendMoney;
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="再给我价值<color=#ffff00>$"+System.Convert.ToString(money)+"</color>的财物，我们就是朋友了。";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="I will be your friend if you give me <color=#ffff00>$"+System.Convert.ToString(money)+"</color> worth of property.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="再給我價值<color=#ffff00>$"+System.Convert.ToString(money)+"</color>的財物，我們就是朋友了。";
						}
						return;
					}
				}
				else if(npc.giftName==string.Empty)
				{
					// Without a wished gift, the reply steps at 0, below half the limit, and below
					// the limit. With a limit of 100, friendMoney 30 gets the second line and 70
					// the third.
					if(npc.friendMoney==0)
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="你谁啊？";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="Who are you?";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="你誰啊？";
						}
						return;
					}
					else if(npc.friendMoney<npc.GetLimitMoney()*0.5)
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="我们还没那么熟吧？";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="We are not that familiar.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="我們還沒那麽熟吧？";
						}
						return;
					}
					else if(npc.friendMoney<npc.GetLimitMoney())
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="好想加入你的队伍，不过我们还不够熟。";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="I really want to join your team,but we are not familiar yet.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="好想加入你的隊伍，不過我們還不夠熟。";
						}
						return;
					}
				}
				else if(GlobalCtrl.dicEquipments.ContainsKey(npc.giftName))
				{
					// The prefixes supply the measure word for the Chinese texts and the article
					// for the English text. Only shoes and gloves change the English form to "a
					// pair of".
					Equipment eq=GlobalCtrl.dicEquipments[npc.giftName];
					string eqPre="一个<color=#ffff00>";
					string eqPreEn=" one <color=#ffff00>";
					string eqPreFan="一個<color=#ffff00>";
					if(eq.m_type==Equipment.EquipType.WEAPON)
					{
						eqPre="一把<color=#ffff00>";
						eqPreFan="一把<color=#ffff00>";
					}
					else if(eq.m_type==Equipment.EquipType.ARMOR)
					{
						eqPre="一件<color=#ffff00>";
						eqPreFan="一件<color=#ffff00>";
					}
					else if(eq.m_type==Equipment.EquipType.SHOES || eq.m_textureType==GlobalCtrl.EquipType.GLOVE)
					{
						eqPre="一双<color=#ffff00>";
						eqPreEn=" a pair of <color=#ffff00>";
						eqPreFan="一雙<color=#ffff00>";
					}
					else if(eq.m_textureType==GlobalCtrl.EquipType.REINFORCE)
					{
						eqPre="一块<color=#ffff00>";
						eqPreFan="一塊<color=#ffff00>";
					}
					else if(eq.m_textureType==GlobalCtrl.EquipType.BOOK)
					{
						eqPre="一本<color=#ffff00>";
						eqPreFan="一本<color=#ffff00>";
					}
					// Uses the same three friendship steps as above, but names the wished
					// equipment.
					if(npc.friendMoney==0)
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="好想要"+eqPre+eq.m_name+"</color>，你能送我吗？";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="I really want"+eqPreEn+eq.m_nameEn+"</color>.Can you give me one?";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="好想要"+eqPreFan+eq.m_nameFan+"</color>，你能送我嗎？";
						}
						return;
					}
					else if(npc.friendMoney<npc.GetLimitMoney()*0.5)
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="你的礼物很不错，不过我更想要<color=#ffff00>"+eq.m_name+"</color>。";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="Your gift is very good,but I want <color=#ffff00>"+eq.m_nameEn+"</color> more.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="你的禮物很不錯，不過我更想要<color=#ffff00>"+eq.m_nameFan+"</color>。";
						}
						return;
					}
					else if(npc.friendMoney<npc.GetLimitMoney())
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="就算没有<color=#ffff00>"+eq.m_name+"</color>，其它礼物也是可以接受的。";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="Even if there is no <color=#ffff00>"+eq.m_nameEn+"</color>,other gifts are acceptable.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="就算沒有<color=#ffff00>"+eq.m_nameFan+"</color>，其它禮物也是可以接受的。";
						}
						return;
					}
				}
				else if(GlobalCtrl.dicDrugs.ContainsKey(npc.giftName))
				{
					// Uses the same steps again, naming the wished potion. A giftName found in
					// neither dictionary passes every gate and joins.
					Drug dr=GlobalCtrl.dicDrugs[npc.giftName];
					if(npc.friendMoney==0)
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="好想要一瓶<color=#ffff00>"+dr.m_name+"</color>，你能送我吗？";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="I really want a bottle of <color=#ffff00>"+dr.m_nameEn+"</color>.Can you give me one?";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="好想要一瓶<color=#ffff00>"+dr.m_nameFan+"</color>，你能送我嗎？";
						}
						return;
					}
					else if(npc.friendMoney<npc.GetLimitMoney()*0.5)
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="你的礼物很不错，不过我更想要<color=#ffff00>"+dr.m_name+"</color>。";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="Your gift is very good,but I want <color=#ffff00>"+dr.m_nameEn+"</color> more.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="你的禮物很不錯，不過我更想要<color=#ffff00>"+dr.m_nameFan+"</color>。";
						}
						return;
					}
					else if(npc.friendMoney<npc.GetLimitMoney())
					{
						if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
						{
							DialogTxt.text="就算没有<color=#ffff00>"+dr.m_name+"</color>，其它礼物也是可以接受的。";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
						{
							DialogTxt.text="Even if there is no <color=#ffff00>"+dr.m_nameEn+"</color>,other gifts are acceptable.";
						}
						else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
						{
							DialogTxt.text="就算沒有<color=#ffff00>"+dr.m_nameFan+"</color>，其它禮物也是可以接受的。";
						}
						return;
					}
				}
			}
			//加入
			bool flag=false;
			// The NPC takes the first slot whose name is empty, storing both its name and its
			// object, and the button label flips to Dismiss. Two occupied slots already returned
			// earlier, so this loop finds no slot only when every slot name is set while some slot
			// object is empty.
			for(int i=0;i<2;i++)
			{
				if(GlobalCtrl.player.listFriendName[i]==string.Empty)
				{
					GlobalCtrl.player.listFriendName[i]=GlobalCtrl.selected.name;
					GlobalCtrl.player.listFriend[i]=GlobalCtrl.selected;
					isFollowing=true;
					flag=true;
					if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
					{
						ButtonInviteTxt.text="解散";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
					{
						ButtonInviteTxt.text="Dismiss";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
					{
						ButtonInviteTxt.text="解散";
					}
					break;
				}
			}
			if(flag)
			{
				// Demons and other NPCs differ only in wording. Both quote the salary as a
				// percentage, so 0.25 reads as 25%.
				if(npc.race==GlobalCtrl.Race.DEMON)
				{
					if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
					{
						DialogTxt.text="一起干掉敌人吧，别忘记我要提成<color=#ffff00>"+System.Convert.ToString(npc.salary*100)+"%</color>的经验值与金钱。";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
					{
						DialogTxt.text="Let's kill the enemies.Don't forget that I will share <color=#ffff00>"+System.Convert.ToString(npc.salary*100)+"%</color> money and experience.";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
					{
						DialogTxt.text="一起殺戮吧，別忘記我要提成<color=#ffff00>"+System.Convert.ToString(npc.salary*100)+"%</color>的經驗值與金錢。";
					}
				}
				else
				{
					if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
					{
						DialogTxt.text="很高兴一起冒险，别忘记我要分享<color=#ffff00>"+System.Convert.ToString(npc.salary*100)+"%</color>的经验值与金钱。";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
					{
						DialogTxt.text="Glad to be your companion.Don't forget that I will share <color=#ffff00>"+System.Convert.ToString(npc.salary*100)+"%</color> money and experience.";
					}
					else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
					{
						DialogTxt.text="很高興一起冒險，別忘記我要分享<color=#ffff00>"+System.Convert.ToString(npc.salary*100)+"%</color>的經驗值與金錢。";
					}
				}
			}
			else
			{
				if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
				{
					DialogTxt.text="你的队伍已经满员了！";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
				{
					DialogTxt.text="Your team is full.";
				}
				else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
				{
					DialogTxt.text="你的隊伍已經滿員了！";
				}
			}
		}
	}
	
	/************关闭会话*****************/
	public void ButtonClosePress()
	{
		if(GlobalCtrl.playYX==1)
		{//播放音效
			AudioCenter.PlaySound(GlobalCtrl.menuSound,GlobalCtrl.audioVolume,0,1,1);
		}
		// Also sets isOutOfUIOrWalk, which the Esc path in Update does not. The NPC stays
		// selected.
		NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
		npc.npcCamera.gameObject.SetActive(false);
		GlobalCtrl.isSetting=false;
		GlobalCtrl.isStartSetting=false;
		GlobalCtrl.isOutOfUIOrWalk=true;//清除UI触发状态
		Destroy(this.gameObject);
	}
	
	/************判断游戏获胜*****************/
	public void ConfirmGameWin()
	{
		// Shows gameEndUI when a positive relationship entry is paired with its bossState entry at
		// 1: 0 with 2, 3 with 1, 1 with 3, 2 with 0, and 4 with 5. Entry 5 needs bossState 0 to 4
		// all at 1. Only the first matching branch runs, so at most one window is created per
		// call.
		if(GlobalCtrl.player.relationship[0]>0 && GlobalCtrl.bossState[2]==1)
		{
			Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[3]>0 && GlobalCtrl.bossState[1]==1)
		{
			Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[1]>0 && GlobalCtrl.bossState[3]==1)
		{
			Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[2]>0 && GlobalCtrl.bossState[0]==1)
		{
			Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[4]>0 && GlobalCtrl.bossState[5]==1)
		{
			Instantiate(GlobalCtrl.gameEndUI);
		}
		else if(GlobalCtrl.player.relationship[5]>0 && GlobalCtrl.bossState[0]==1 &&
			GlobalCtrl.bossState[3]==1 && GlobalCtrl.bossState[1]==1 && 
			GlobalCtrl.bossState[2]==1 && GlobalCtrl.bossState[4]==1)
		{
			Instantiate(GlobalCtrl.gameEndUI);
		}
	}
	
	/************与选中的NPC进行挑战*****************/
	public void ButtonChallengePress()
	{
		if(GlobalCtrl.playYX==1)
		{//播放音效
			AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume,0,1,1);
		}
		GlobalCtrl.isConfirming=true;
		// The stake is ten times the NPC level, so level 12 asks $120, and the fivefold reward is
		// not computed here. Confirming is seen through confirmRetVal in Update, which starts the
		// arena load.
		int value=GlobalCtrl.selected.GetComponent<NPCControl>().level*10;
		if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
		{
			GlobalCtrl.confirmText="是否抵押$"+value+"挑战金进行挑战？挑战成功可获5倍挑战金。";
		}
		else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
		{
			GlobalCtrl.confirmText="Do you want to pledge $"+value+" challenge fee and begin the challenge?You can get 5 times reward if you win the challenge.";
		}
		else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
		{
			GlobalCtrl.confirmText="是否抵押$"+value+"挑戰金進行挑戰？挑戰成功可獲5倍挑戰金。";
		}
		Instantiate(confirmUI);
	}
	
	/************攻击选中的NPC*****************/
	public void ButtonAttackPress()
	{
		if(GlobalCtrl.playYX==1)
		{//播放音效
			AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume,0,1,1);
		}
		GlobalCtrl.isSetting=false;
		GlobalCtrl.isStartSetting=false;
		GlobalCtrl.isOutOfUIOrWalk=true;//清除UI触发状态
		// The window is destroyed first and the destroy is deferred, so every later return still
		// closes it. The attack is skipped while Skill.peaceDurTime is positive, when the player
		// has no animator, while walking, or when the selection is already the current attack
		// target.
		Destroy(this.gameObject);
		//如果静态时限大于0
		if(Skill.peaceDurTime>0 || !GlobalCtrl.player.animator || GlobalCtrl.isWalking)
		{
			return;
		}
		else
		{
			if(GlobalCtrl.isAttacking && GlobalCtrl.attackTarget==GlobalCtrl.selected)return;
		}
		NPCControl npc=GlobalCtrl.selected.GetComponent<NPCControl>();
		// An NPC with isGod 0 whose race relationship is exactly 0 gets a race-specific confirm.
		// isConfirmingEnemy marks it as an attack confirm, and isOutOfUIOrWalk is set to false,
		// unlike the close paths. Race UNKNOW is confirmed whatever its relationship.
		if(npc.isGod==0 && npc.race==GlobalCtrl.Race.WARRIOR && GlobalCtrl.player.relationship[(int)npc.race]==0)
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击战士族单位将与整个战士族为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one warrior will declare war to all warriors.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊戰士族單位將與整個戰士族為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.FAIRY && GlobalCtrl.player.relationship[(int)npc.race]==0)//精灵族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击精灵族单位将与整个精灵族为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one fairy will declare war to all fairies.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊精靈族單位將與整個精靈族為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.GHOST && GlobalCtrl.player.relationship[(int)npc.race]==0)//幽灵族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击幽灵族单位将与整个幽灵族为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one ghost will declare war to all ghosts.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊幽靈族單位將與整個幽靈族為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.MAGICIAN && GlobalCtrl.player.relationship[(int)npc.race]==0)//魔法族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击魔法族单位将与整个魔法族为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one magician will declare war to all magicians.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊魔法族單位將與整個魔法族為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.ANGEL && GlobalCtrl.player.relationship[(int)npc.race]==0)//天使族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击天使族单位将与整个天使族为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one angel will declare war to all angels.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊天使族單位將與整個天使族為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.DEMON && GlobalCtrl.player.relationship[(int)npc.race]==0)//恶魔族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击恶魔族单位将与整个恶魔族为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one demon will declare war to all demons.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊惡魔族單位將與整個惡魔族為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.VILLAGER && GlobalCtrl.player.relationship[(int)npc.race]==0)//村民
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击村民将与整个村为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one villager will declare war to all villagers.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊村民將與整個村為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.CITIZEN && GlobalCtrl.player.relationship[(int)npc.race]==0)//市民
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击市民将与整个城市为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one citizen will declare war to all citizens.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊市民將與整個城市為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.SAMURAI && GlobalCtrl.player.relationship[(int)npc.race]==0)//武士族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击武士单位将与所有武士为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one samurai will declare war to all samurais.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊武士單位將與所有武士為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.VAMPIRE && GlobalCtrl.player.relationship[(int)npc.race]==0)//吸血鬼族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="攻击吸血鬼单位将与所有吸血鬼为敌，是否确认？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Attack one vampire will declare war to all vampires.Are you sure?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="攻擊吸血鬼單位將與所有吸血鬼為敵，是否確認？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==0 && npc.race==GlobalCtrl.Race.UNKNOW)//Boss族
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.confirmText="是否确认攻击该中立单位？";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.confirmText="Are you sure to attack this neutral being?";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.confirmText="是否確認攻擊該中立單位？";
			}
			GlobalCtrl.isConfirmingEnemy=true;//表示触发与NPC攻击确认对话框
			GlobalCtrl.isConfirming=true;
			GlobalCtrl.isOutOfUIOrWalk=false;
			Instantiate(confirmUI);
		}
		else if(npc.isGod==1)
		{
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.notifyText+="\n警告：无法攻击对方！";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.notifyText+="\nWarning:Can not attack.";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.notifyText+="\n警告：無法攻擊對方！";
			}
			// An isGod 1 NPC cannot be attacked. It gets a notice with notifyTime 5, its circles
			// are hidden and the selection is cleared.
			GlobalCtrl.notifyTime=5;
			npc.redCircle.SetActive(false);
			npc.greenCircle.SetActive(false);
			npc.yellowCircle.SetActive(false);
			GlobalCtrl.selected=null;
		}
		else
		{
			// Every remaining case gets the allies warning with the same cleanup. That covers
			// isGod 0 with a nonzero relationship and a race other than UNKNOW, and any other
			// isGod value.
			if(GlobalCtrl.languageVer==GlobalCtrl.LChinese)
			{
				GlobalCtrl.notifyText+="\n警告：无法攻击盟友！";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LEnglish)
			{
				GlobalCtrl.notifyText+="\nWarning:Can not attack allies.";
			}
			else if(GlobalCtrl.languageVer==GlobalCtrl.LTaiwan)
			{
				GlobalCtrl.notifyText+="\n警告：無法攻擊盟友！";
			}
			GlobalCtrl.notifyTime=5;
			npc.redCircle.SetActive(false);
			npc.greenCircle.SetActive(false);
			npc.yellowCircle.SetActive(false);
			GlobalCtrl.selected=null;
		}
	}

}
