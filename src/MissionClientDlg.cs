/*
 * Shows a character's quest offer and lets the player accept or dismiss it. All of its state is
 * shared through GlobalCtrl: the mission is looked up in GlobalCtrl.dicMission under
 * GlobalCtrl.clientMissionName, and the offer text comes from GlobalCtrl.clientDialog. Start fills
 * the labels in the language chosen by GlobalCtrl.languageVer and uses GlobalCtrl.clientState to
 * decide which buttons appear. Accepting first runs joining checks for missions whose m_level is
 * 6, then places the mission in the first free slot of the player's listMission, and for those
 * missions applies the faction's model change and bonus. Every closing path clears
 * GlobalCtrl.isConfirming and destroys the dialog, while a refusal leaves the dialog open with the
 * reason written into the description.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionClientDlg : MonoBehaviour
{
    public Button ButtonAccept;
    public Text ClientNameTxt,ClientDescriptTxt, MissionLevelTxt, ButtonAcceptTxt, ButtonCancelTxt;
    public RawImage missionClient;
    /// <summary>
    /// Start shows element 0 of this array in missionClient as the client portrait.
    /// </summary>
    public RenderTexture[] clientCamera = new RenderTexture[20];

    // Use this for initialization
    void Start()
    {
        missionClient.texture = clientCamera[0];
        ClientDescriptTxt.text = GlobalCtrl.clientDialog;

        // languageVer 1, 2 and 3 select Simplified Chinese, English and Traditional Chinese text,
        // and any other value leaves the label unchanged. clientMissionName must already be a key
        // of dicMission, or the indexer throws before the level label is set.
        if (GlobalCtrl.languageVer == 1)
        {
            MissionLevelTxt.text = "任务等级:" + System.Convert.ToString(GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_level);
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            MissionLevelTxt.text = "Mission Level:" + System.Convert.ToString(GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_level);
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            MissionLevelTxt.text = "任務等級:" + System.Convert.ToString(GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_level);
        }

        // clientState 0 offers the mission with confirm and cancel buttons. Any other value hides
        // the accept button and relabels cancel as close, so the dialog can only be dismissed.
        if (GlobalCtrl.clientState == 0)
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ButtonAcceptTxt.text = "确认";
                ButtonCancelTxt.text = "取消";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ButtonAcceptTxt.text = "OK";
                ButtonCancelTxt.text = "Cancel";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ButtonAcceptTxt.text = "確認";
                ButtonCancelTxt.text = "取消";
            }
        }
        else
        {
            ButtonAccept.gameObject.SetActive(false);
            if (GlobalCtrl.languageVer == 1)
            {
                ButtonCancelTxt.text = "关闭";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ButtonCancelTxt.text = "Close";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ButtonCancelTxt.text = "關閉";
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Escape closes the dialog the same way the cancel button does: it plays the sound when
        // playYX is 1, clears isConfirming and leaves missionAccept untouched.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);  
            }
            Debug.Log("关");
            GlobalCtrl.isConfirming = false;  
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Accepts the offered mission. Level-6 missions must first pass the faction checks, and each
    /// failed check writes its reason into ClientDescriptTxt and returns before any player state
    /// changes. The mission then goes into the first free slot, and only when a slot is found are
    /// missionAccept and the dialog's closing reached.
    /// </summary>
    public void ButtonAcceptPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);    
        }
        if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_level == 6)
        {
            // Any of the 13 relationship entries above zero blocks a second join, because each
            // join below sets the joined faction's entry to 1. The -1 entries that a join sets for
            // rival factions do not block.
            for (int i = 0; i < 13; i++)
            {
                if (GlobalCtrl.player.relationship[i] > 0)
                {
                    if (GlobalCtrl.languageVer == 1)
                    {
                        ClientDescriptTxt.text = "你已经加入其他族，无法再加入我族！";
                    }
                    else if (GlobalCtrl.languageVer == 2)
                    {
                        ClientDescriptTxt.text = "You have joined other race. We can't accept you.";
                    }
                    else if (GlobalCtrl.languageVer == 3)
                    {
                        ClientDescriptTxt.text = "你已經加入其他族，無法再加入我族！";
                    }
                    return;
                }
            }
            // Angel needs morality of at least 101: a morality of 100 is refused and 101 passes.
            if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.ANGEL && GlobalCtrl.player.morality < 101)
            {
                if (GlobalCtrl.languageVer == 1)
                {
                    ClientDescriptTxt.text = "加入我族需要道德值大于100！";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    ClientDescriptTxt.text = "Your morality need to be more than 100 before you join us.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    ClientDescriptTxt.text = "加入我族需要道德值大於100！";
                }
                return;
            }
            // Demon compares GetShowAttackVal, not the raw attackVal, with 200: a value of 199 is
            // refused and 200 passes.
            if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.DEMON && GlobalCtrl.player.GetShowAttackVal() < 200)
            {
                if (GlobalCtrl.languageVer == 1)
                {
                    ClientDescriptTxt.text = "加入我族需要攻击力大于200！";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    ClientDescriptTxt.text = "Your damage need to be more than 200 before you join us.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    ClientDescriptTxt.text = "加入我族需要攻擊力大於200！";
                }
                return;
            }
            // Magician compares GetMagicLimitVal with 1500, so a limit of 1499 is refused.
            if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.MAGICIAN && GlobalCtrl.player.GetMagicLimitVal() < 1500)
            {
                if (GlobalCtrl.languageVer == 1)
                {
                    ClientDescriptTxt.text = "加入我族需要魔法值大于1500！";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    ClientDescriptTxt.text = "Your mana need to be more than 1500 before you join us.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    ClientDescriptTxt.text = "加入我族需要魔法值大於1500！";
                }
                return;
            }
            // Ghost needs player level 16 or higher, so level 15 is refused.
            if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.GHOST && GlobalCtrl.player.level < 16)
            {
                if (GlobalCtrl.languageVer == 1)
                {
                    ClientDescriptTxt.text = "加入我族需要等级大于15！";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    ClientDescriptTxt.text = "Your level need to be more than 15 before you join us.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    ClientDescriptTxt.text = "加入我族需要等級大於15！";
                }
                return;   
            }
            // Fairy checks raceState[1] against 40, so 39 is refused. Warrior missions have no check
            // in this chain, so they pass once the relationship check does.
            if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.FAIRY && GlobalCtrl.player.raceState[1] < 40)
            {
                if (GlobalCtrl.languageVer == 1)
                {
                    ClientDescriptTxt.text = "你必须对我族作出一定的贡献才能加入我族！";
                }
                else if (GlobalCtrl.languageVer == 2)
                {
                    ClientDescriptTxt.text = "Your need to make certain contribution to our race before you join us.";
                }
                else if (GlobalCtrl.languageVer == 3)
                {
                    ClientDescriptTxt.text = "你必須對我族作出一定的貢獻才能加入我族！";
                }
                return;
            }
        }

        // In gameMode 0 the search starts at slot 1 and never fills slot 0. Any other mode tries
        // all eight slots, 0 to 7.
        bool missionSuccess = false;
        int m = 0;
        if (GlobalCtrl.gameMode == 0)
        {
            m = 1;
        }
        for (; m < 8; m++)
        {
            // A slot counts as free when the name stored in it is not a key of dicMission.
            // Example: in gameMode 0 with slots 1 and 2 holding known missions and slot 3 not, the
            // mission goes to slot 3, and the break stops the loop so it is stored only once.
            if (!GlobalCtrl.dicMission.ContainsKey(GlobalCtrl.player.listMission[m]))
            {
                GlobalCtrl.player.listMission[m] = GlobalCtrl.clientMissionName;
                // The accepted mission is recorded with state 1, and MissionDlg marks missions in
                // state 2 with a check mark.
                GlobalCtrl.dicMissionState[GlobalCtrl.clientMissionName] = 1;
                // GlobalCtrl.selected must carry an NPCControl, or sc is null and the increment
                // throws. Each accepted mission raises that NPC's friendMoney by one and sets
                // isUpdateFriendship.
                NPCControl sc = GlobalCtrl.selected.GetComponent<NPCControl>();
                sc.friendMoney++;
                GlobalCtrl.isUpdateFriendship = true;
                missionSuccess = true;

                // Joining happens only after the mission has a slot, so a full mission list
                // refuses the join as well.
                if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_level == 6)
                { 
                    if (GlobalCtrl.playYX == 1)
                    {
                        AudioCenter.PlaySound(GlobalCtrl.upgradeSound, GlobalCtrl.audioVolume);
                    }
                    // The effect is spawned at the player model's position, added to
                    // listSkillEffect and destroyed after one second.
                    GameObject tempEffect = (GameObject)Instantiate(GlobalCtrl.playerModelEffect[0], GlobalCtrl.player.model.transform.position, GlobalCtrl.playerModelEffect[0].transform.rotation);
                    GlobalCtrl.listSkillEffect.Add(tempEffect);
                    Destroy(tempEffect, 1f);
                    if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.ANGEL)
                    {
                        // The replacement model takes the old model's position and rotation before
                        // the old one is hidden. The animator is then fetched again from the new
                        // model so that later animation calls drive it.
                        GlobalCtrl.playerModelEx[0].transform.position = GlobalCtrl.player.model.transform.position;
                        GlobalCtrl.playerModelEx[0].transform.rotation = GlobalCtrl.player.model.transform.rotation;
                        GlobalCtrl.player.model.SetActive(false);
                        GlobalCtrl.player.model = GlobalCtrl.playerModelEx[0];
                        GlobalCtrl.player.animator = GlobalCtrl.player.model.GetComponent<Animator>();
                        // Angel sets its own entry to 1 and Demon's to -1, and adds 20 to defence.
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.ANGEL] = 1;
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.DEMON] = -1;
                        GlobalCtrl.player.defenceVal = GlobalCtrl.player.defenceVal + 20.0f;
                        GlobalCtrl.getNewFriend = true;
                    }
                    else if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.DEMON)
                    {
                        GlobalCtrl.playerModelEx[1].transform.position = GlobalCtrl.player.model.transform.position;
                        GlobalCtrl.playerModelEx[1].transform.rotation = GlobalCtrl.player.model.transform.rotation;
                        GlobalCtrl.player.model.SetActive(false);
                        GlobalCtrl.player.model = GlobalCtrl.playerModelEx[1];
                        GlobalCtrl.player.animator = GlobalCtrl.player.model.GetComponent<Animator>();
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.DEMON] = 1;
                        // Demon sets its own entry to 1 and every other of the 13 entries to -1.
                        for (int k = 0; k < 13; k++)
                        {
                            if (k != (int)GlobalCtrl.Race.DEMON)
                            {
                                GlobalCtrl.player.relationship[k] = -1;
                            }
                        }
                        // Morality drops by 10000, which puts it far below the 101 that the Angel
                        // check needs.
                        GlobalCtrl.player.morality -= 10000;
                        GlobalCtrl.player.attackVal = GlobalCtrl.player.attackVal + 80.0f;
                        GlobalCtrl.getNewFriend = true;
                    }
                    else if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.WARRIOR)
                    {
                        // Warrior keeps the current model and changes only relationships: Warrior
                        // becomes 1, Ghost -1, and the life limit rises by 700.
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.WARRIOR] = 1;
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.GHOST] = -1;
                        GlobalCtrl.player.lifeLimitVal = GlobalCtrl.player.lifeLimitVal + 700.0f;
                        GlobalCtrl.getNewFriend = true;
                    }
                    else if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.MAGICIAN)
                    {
                        // Magician and Fairy set each other to -1. Magician adds 500 to the magic
                        // limit.
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.MAGICIAN] = 1;
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.FAIRY] = -1;
                        GlobalCtrl.player.magicLimitVal = GlobalCtrl.player.magicLimitVal + 500.0f;
                        GlobalCtrl.getNewFriend = true;
                    }
                    else if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.FAIRY)
                    {
                        // Fairy adds 2 to both life and magic recovery.
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.FAIRY] = 1;
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.MAGICIAN] = -1;
                        GlobalCtrl.player.lifeRecovery += 2;
                        GlobalCtrl.player.magicRecovery += 2;
                        GlobalCtrl.getNewFriend = true;
                    }
                    else if (GlobalCtrl.dicMission[GlobalCtrl.clientMissionName].m_race == GlobalCtrl.Race.GHOST)
                    {
                        // Ghost sets Warrior to -1 and adds 0.1 to nightFactor.
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.GHOST] = 1;
                        GlobalCtrl.player.relationship[(int)GlobalCtrl.Race.WARRIOR] = -1;
                        GlobalCtrl.player.nightFactor += 0.1f;
                        GlobalCtrl.getNewFriend = true;
                    }
                }
                break;
            }
        }
        // When no slot is free, the reason is shown and the dialog stays open with the player's
        // missions unchanged.
        if (!missionSuccess)
        {
            if (GlobalCtrl.languageVer == 1)
            {
                ClientDescriptTxt.text = "你的任务太多了，先完成它们再说吧！";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                ClientDescriptTxt.text = "You have too many missions.Please complete them first.";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                ClientDescriptTxt.text = "你的任務太多了，先完成它們再說吧！";
            }
            return;
        }
        // missionAccept is set only on this success path; the cancel and Escape paths never set
        // it.
        GlobalCtrl.missionAccept = true;
        GlobalCtrl.isConfirming = false;
        Destroy(gameObject);
    }

    /// <summary>
    /// Dismisses the offer without touching any mission state: it plays the sound when playYX is 1,
    /// clears isConfirming and destroys the dialog.
    /// </summary>
    public void ButtonCancelPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);    
        }
        GlobalCtrl.isConfirming = false;
        Destroy(gameObject);
    }
}
