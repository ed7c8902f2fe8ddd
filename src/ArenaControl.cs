/*
 * Runs every scene, the maps and the arena duel, from load to exit. Awake rebuilds the static
 * GlobalCtrl lists from tagged scene objects and picks the player model. In the arena it either
 * spawns a new challenger or resumes saved challenge data; on a map it places the player and brings
 * the companions along. It then hands the scene's sounds, effects and UI panels to GlobalCtrl. Each
 * frame, Update first handles the arena's three ways out (surrender, win, loss), which all save and
 * load GlobalCtrl.preSceneName, or on a map a confirmed attack and the player's death. It then steps
 * the notification, skill, player, target panel, day/night, melee and picking logic in a fixed
 * order. Picking on a map opens the window of the NPC, store, farm, house or reward picked. UI
 * button handlers cast skills through ExecuteSkills and use potions through ExecuteDrugs, and both
 * work through the timed Skill fields that UpdateSkillState counts down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Nearly all game state lives in static GlobalCtrl, Skill and SceneCtrl members, so this component
/// mostly moves values between those and the Inspector-assigned scene objects below.
/// </summary>
public class ArenaControl : MonoBehaviour {
	/// <summary>
	/// Index 0 is the default model, 1 is used when relationship[4] is 1 and 2 when relationship[5]
	/// is 1. Awake also copies entries 1 and 2 into GlobalCtrl.playerModelEx.
	/// </summary>
	public GameObject[] playerModel = new GameObject[3];
    public GameObject loadingUI,confirmUI,settingUI,bagUI,helpUI,missionUI,transferUI,gameGuideUI,gameEndUI;
    /// <summary>
    /// The map windows that picking opens: an NPC's dialog, the store confirm, the farm, the house
    /// and the reward pickup.
    /// </summary>
    public GameObject npcDialogUI,storeConfirmUI,farmUI,houseUI,rewardUI;
    /// <summary>
    /// True in "29Arena" (SettingMenuScript tells the arena the same way); the duel's parts run only
    /// there.
    /// </summary>
    private bool isArena;
    /// <summary>
    /// The two clone objects that the skill using skillEffect[35] places beside the player.
    /// playerAngelFS and playerDemonFS replace them index for index when the matching relationship
    /// flag is 1.
    /// </summary>
    public GameObject[] playerFS = new GameObject[2];
    public GameObject[] playerAngelFS = new GameObject[2];
    public GameObject[] playerDemonFS = new GameObject[2];
    /// <summary>
    /// Fixed summon objects that are reconfigured and re-enabled on each cast, by the skills using
    /// skillEffect[36] and skillEffect[39], rather than instantiated.
    /// </summary>
    public GameObject summonMonster,summonDeath;
    /// <summary>
    /// One prefab per skill branch in ExecuteSkills, indexed 0 to 44. Awake copies all 45 into
    /// GlobalCtrl.skillEffectForNPC, so the array must be fully sized.
    /// </summary>
    public GameObject[] skillEffect = new GameObject[45];
    /// <summary>
    /// Indexed by the integer value of a drug's m_drugType in ExecuteDrugs, so every DrugType value
    /// used by a drug needs a slot here.
    /// </summary>
    public GameObject[] drugEffect = new GameObject[6];
    /// <summary>
    /// Entries 0 and 1 go to GlobalCtrl.playerModelEffect in Awake. Entry 2 is spawned on level-up
    /// and entry 3 on a critical strike.
    /// </summary>
    public GameObject[] changeEffect = new GameObject[4];

    /// <summary>
    /// Awake picks one of these by GlobalCtrl.languageVer (1, 2 or 3). Any other value leaves
    /// sceneNameTxt as it was authored.
    /// </summary>
    public string sceneName = string.Empty, sceneNameEn = string.Empty, sceneNameFan = string.Empty;
    /// <summary>
    /// Awake publishes these to the matching GlobalCtrl sound source fields, so other scripts play
    /// through this scene's sources.
    /// </summary>
    public AudioSource attackSoundS,npcAttackSoundS,menuSoundS,buttonSoundS,skillBlastSound,skillSingleSoundS,skillEnhanceSoundS,drugSoundS,walkSoundS,upgradeSoundS,casinoWinSoundS,casinoLoseSoundS,storeSoundS;
    public Button[] drugButton = new Button[3];
    public Button[] skillButton = new Button[4];
    /// <summary>
    /// Each drug sprite array is indexed by the drug's m_textureIndex within its colour type, so
    /// that index must stay below the array length (15, 20, 17, 15, 15 or 12).
    /// </summary>
    public Sprite[] DrugRed = new Sprite[15];
    public Sprite[] DrugBlue = new Sprite[20];
    public Sprite[] DrugGreen = new Sprite[17];
    public Sprite[] DrugPurple = new Sprite[15];
    public Sprite[] DrugYellow = new Sprite[15];
    public Sprite[] DrugSuper = new Sprite[12];
    public Sprite[] SkillAll = new Sprite[46];
    /// <summary>
    /// Overlay per skill slot, shown either with the remaining cooldown seconds or with "!" when
    /// magic is short.
    /// </summary>
    public Image[] SkillState = new Image[4];
    public Text[] SkillStateTxt = new Text[4];
    /// <summary>
    /// Per-slot accumulators of elapsed time. A slot's integer cooldown drops by one each time its
    /// accumulator passes 0.99 seconds.
    /// </summary>
    private float[] SkillStateTime = new float[4];
    /// <summary>
    /// Per-slot result of the last magic check in UpdateSkillState. While false, the "!" overlay is
    /// kept and the cooldown number is not written over it.
    /// </summary>
    private bool[] magicEnough = new bool[]{true,true,true,true};

    public Text sceneNameTxt,moneyTxt,timeTxt,notifyTxt;
    public Text PlayerLifeTxt;
    public Slider PlayerLifeBar;
    /// <summary>
    /// Fill images of the sliders, cached in Awake so the per-frame colour updates avoid
    /// GetComponent calls.
    /// </summary>
    private Image PlayerLifeBarImage;
    public Text PlayerMagicTxt;
    public Slider PlayerMagicBar;
    private Image PlayerMagicBarImage;

    public GameObject SelectInfo;
    public Text SelectNameTxt;
    public Text SelectLevelRaceTxt;
    public Text SelectAttackTxt;
    public Text SelectDefendTxt;
    public Text SelectLifeTxt;
    public Slider SelectLifeBar;
    public Sprite EmptyDrug;
    private Image SelectLifeBarImage;

    public Light[] DirectLight = new Light[2];
    /// <summary>
    /// Current grey level of both directional lights, kept between MinLightColor and MaxLightColor
    /// by UpdateDayState.
    /// </summary>
    private float LightColor = 1f;
    /// <summary>
    /// Extra lights switched on only at night (dayState 1), together with PointLight.
    /// </summary>
    public GameObject[] PlayerLight = new GameObject[3];
    public GameObject PointLight;
    public float MaxLightColor = 0.99f;
    public float MinLightColor = 0.41f;

    void Awake() {
        // Resets battle flags that GlobalCtrl keeps across scene loads. challengeWin must start
        // false so an old win does not end this duel on the first frame.
        isArena = SceneCtrl.curSceneName == "29Arena";
        GlobalCtrl.isAttacking = false;
        GlobalCtrl.isChallenging = isArena;
        GlobalCtrl.challengeWin = false;

        // isTranScene true means the player has just arrived from another map, which starts a new
        // duel rather than continuing a saved one.
        if (SceneCtrl.isTranScene) {
            GlobalCtrl.continueGame = false;
        }

        if (GlobalCtrl.languageVer == 1) {
            sceneNameTxt.text = sceneName;
        }
        else if (GlobalCtrl.languageVer == 2) {
            sceneNameTxt.text = sceneNameEn;
        }
        else if (GlobalCtrl.languageVer == 3) {
            sceneNameTxt.text = sceneNameFan;
        }
        
        // The settings panel sets timeScale to 0. This restores normal speed in case the scene was
        // entered or reloaded from a paused state.
        Time.timeScale = 1f;

        //initial
        GlobalCtrl.listNPC.Clear();
        GlobalCtrl.listNPCCtrl.Clear();
        GlobalCtrl.listReward.Clear();
        GlobalCtrl.listSummon.Clear();
        GlobalCtrl.listSummonCtrl.Clear();
        GlobalCtrl.isPause = false;

        // listNPC and listNPCCtrl are filled in step so that index i in one matches index i in the
        // other. Button1Press, the splash code and the area skills all rely on that pairing.
        GameObject[] npc = GameObject.FindGameObjectsWithTag("NPC");
        foreach (GameObject d in npc) {
            GlobalCtrl.listNPC.Add(d);
            NPCControl nc = d.GetComponent<NPCControl>();
            nc.initPosition = d.transform.position;
            if (!isArena) {
                nc.friendMoney = GlobalCtrl.ReadNPCFriendMoney(SceneCtrl.curSceneName, d.name, nc.friendMoney);
            }
            GlobalCtrl.listNPCCtrl.Add(nc);
        }
        foreach (HouseControl house in FindObjectsOfType<HouseControl>()) {
            house.houseState = GlobalCtrl.ReadHouseState(SceneCtrl.curSceneName, house.name);
        }
        GameObject[] reward = GameObject.FindGameObjectsWithTag("Reward");
        foreach (GameObject d in reward) {
            GlobalCtrl.listReward.Add(d);
        }
        GameObject[] summon = GameObject.FindGameObjectsWithTag("Summon");
        foreach (GameObject d in summon) {
            GlobalCtrl.listSummon.Add(d);
            GlobalCtrl.listSummonCtrl.Add(d.GetComponent<SummonControl>());
        }

        // The default model is used unless the saved relationship flags say otherwise. The angel
        // flag is checked first, so it wins if both are 1.
        GlobalCtrl.player.model = playerModel[0];
        GlobalCtrl.player.relationship[4] = PlayerPrefs.GetInt("AngelRelation",0);
        GlobalCtrl.player.relationship[5] = PlayerPrefs.GetInt("DemonRelation",0);
        if (GlobalCtrl.player.relationship[4] == 1) {
            GlobalCtrl.player.model = playerModel[1];
        }
        else if (GlobalCtrl.player.relationship[5] == 1) {
            GlobalCtrl.player.model = playerModel[2];
        }
        // Runs after the model is chosen and before the model-dependent setup below. The arena
        // places the player itself; a map takes the saved position.
        GlobalCtrl.ReadGameData(!isArena);
        // Every scene NPC starts at full health, whether the duel is new or resumed, with the
        // difficulty just read.
        foreach (NPCControl nc in GlobalCtrl.listNPCCtrl) {
            nc.lifeCurrentVal = nc.GetLimitLifeVal();
        }

        for (int i = 0; i < 2; i++) {
            GlobalCtrl.playerModelEx[i] = playerModel[i+1];
            GlobalCtrl.playerModelEffect[i] = changeEffect[i];
        }
        GlobalCtrl.player.animator = GlobalCtrl.player.model.GetComponent<Animator>();

        // New duel: place the player at SceneCtrl.newScenePos, save, refill life and magic, and
        // spawn the challenger prefab named by GlobalCtrl.challengerName. isTranScene is cleared
        // so a later reload of this scene resumes instead. On a map PlaceOnMap places the player.
        if (!isArena) {
            PlaceOnMap();
        }
        else if (SceneCtrl.isTranScene) {
            SceneCtrl.isTranScene = false;
            GlobalCtrl.player.model.transform.position = SceneCtrl.newScenePos;
            GlobalCtrl.player.model.transform.rotation = Quaternion.Euler(0,-45f,0);
            GlobalCtrl.player.SavePlayerData();
            GlobalCtrl.player.lifeCurrentVal = GlobalCtrl.player.GetLifeLimitVal();
            GlobalCtrl.player.magicCurrentVal = GlobalCtrl.player.GetMagicLimitVal();
            
            // If Resources.Load finds nothing, the cast yields null and no challenger is added.
            // The scene then has only its pre-placed NPCs.
            GameObject go = Instantiate(Resources.Load(GlobalCtrl.challengerName)) as GameObject;
            if(go) {
                go.transform.position = new Vector3(6.54f,2.84f,13.34f);
                go.transform.rotation = Quaternion.Euler(0,135f,0);
                // The spawned challenger is appended to both parallel lists so that index pairing
                // still holds.
                GlobalCtrl.listNPC.Add(go);
                NPCControl npcc = go.GetComponent<NPCControl>();
                GlobalCtrl.listNPCCtrl.Add(npcc);
                npcc.lifeCurrentVal = npcc.GetLimitLifeVal();
            }
        }
        else {
            // Resumed duel (for example after the settings panel saved state): challenge progress
            // is read back instead of spawning a new challenger.
            GlobalCtrl.ReadChallengeData();
        }
        
        // Marks the current scene as visited in GlobalCtrl.sceneState.
        GlobalCtrl.sceneState[SceneCtrl.curSceneName] = 1;

        // Must run after ReadGameData so the skill and drug slot names are loaded before the
        // buttons are built.
        UpdateDrugAndSkillButton();

        Skill.InitAllSkillState();

        GlobalCtrl.attackSoundSource = attackSoundS;
        GlobalCtrl.npcAttackSoundSource = npcAttackSoundS;
        GlobalCtrl.menuSoundSource = menuSoundS;
        GlobalCtrl.buttonSoundSource = buttonSoundS;

        GlobalCtrl.skillBlastSoundSource = skillBlastSound;
        GlobalCtrl.skillSingleSoundSource = skillSingleSoundS;
        GlobalCtrl.skillEnhanceSoundSource = skillEnhanceSoundS;
        GlobalCtrl.drugSoundSource = drugSoundS;
        GlobalCtrl.walkSoundSource = walkSoundS;
        GlobalCtrl.upgradeSoundSource = upgradeSoundS;
        GlobalCtrl.casinoWinSoundSource = casinoWinSoundS;
        GlobalCtrl.casinoLoseSoundSource = casinoLoseSoundS;
        GlobalCtrl.storeSoundSource = storeSoundS;

        // Lighting starts at the fully bright or fully dark end that matches the saved dayState.
        // This way UpdateDayState continues the cycle from a consistent colour.
        if (GlobalCtrl.dayState == 0) {
            for(int i=0;i<3;i++) {
                PlayerLight[i].SetActive(false);
            }         
            PointLight.SetActive(false);
            Light dl = DirectLight[0];
            Color dlte = new Color(MaxLightColor,MaxLightColor,MaxLightColor);
            DirectLight[1].color = dlte;
            dl.color = dlte;
            LightColor = MaxLightColor;
        }
        else if(GlobalCtrl.dayState == 1) {
            for(int i=0;i<3;i++) {
                PlayerLight[i].SetActive(true);
            }         
            PointLight.SetActive(true);
            Light dl = DirectLight[0];
            Color dlte = new Color(MinLightColor,MinLightColor,MinLightColor);
            DirectLight[1].color = dlte;
            dl.color = dlte;
            LightColor = MinLightColor;
        }

        // Clears any selection carried over from the previous scene, whose GameObject no longer
        // exists.
        GlobalCtrl.selected = null;

        GlobalCtrl.gameEndUI = gameEndUI;

        for (int i = 0; i < 45; i++) {
            GlobalCtrl.skillEffectForNPC[i] = skillEffect[i];
        }

        // The game guide is shown once. showGuideUI is set to 0 and isSetting blocks picking and
        // Escape while the guide is open.
        if (gameGuideUI && GlobalCtrl.showGuideUI == 1) {
            GlobalCtrl.showGuideUI = 0;
            GlobalCtrl.isSetting = true;
            Instantiate(gameGuideUI);
        }

        // Cached last in Awake. Update uses these images every frame, and Update only starts after
        // Awake has finished.
        PlayerLifeBarImage = PlayerLifeBar.fillRect.GetComponent<Image>();
        PlayerMagicBarImage = PlayerMagicBar.fillRect.GetComponent<Image>();
        SelectLifeBarImage = SelectLifeBar.fillRect.GetComponent<Image>();
    }

    /// <summary>
    /// Places the player on a map: at SceneCtrl.newScenePos after a transfer or a return from the
    /// arena, at the first scene's start point in a new game, else where ReadGameData put it. The
    /// companions who came along join the scene's NPC lists beside the player.
    /// </summary>
    private void PlaceOnMap() {
        Transform model = GlobalCtrl.player.model.transform;
        if (SceneCtrl.isTranScene || GlobalCtrl.arenaState != 0) {
            model.position = SceneCtrl.newScenePos;
        }
        else if (!GlobalCtrl.readData) {
            model.position = new Vector3(GlobalCtrl.firstSceneX, model.position.y, GlobalCtrl.firstSceneZ);
        }
        // Back from the arena, the challenge fee (the challenger's level × 10) is settled: a win
        // pays 5 times the fee, a surrender costs half of it and a loss all of it.
        foreach (NPCControl npc in GlobalCtrl.listNPCCtrl) {
            if (GlobalCtrl.arenaState != 0 && npc.gameObject.name == GlobalCtrl.challengerName) {
                int fee = npc.level * 10;
                GlobalCtrl.player.money += GlobalCtrl.arenaState == 2 ? 5 * fee : GlobalCtrl.arenaState == 3 ? -fee / 2 : -fee;
            }
        }
        SceneCtrl.isTranScene = false;
        GlobalCtrl.arenaState = 0;
        for (int i = 0; i < 2; i++) {
            string friendName = GlobalCtrl.player.listFriendName[i];
            if (friendName == string.Empty) {
                continue;
            }
            GameObject friend = GlobalCtrl.player.listFriend[i];
            if (!friend && Resources.Load(friendName)) {
                friend = Instantiate(Resources.Load(friendName)) as GameObject;
                friend.name = friendName;
                GlobalCtrl.player.listFriend[i] = friend;
            }
            if (!friend) {
                continue;
            }
            friend.transform.position = model.position + new Vector3(1.5f * (i + 1), 0, 0);
            if (!GlobalCtrl.listNPC.Contains(friend)) {
                GlobalCtrl.listNPC.Add(friend);
                GlobalCtrl.listNPCCtrl.Add(friend.GetComponent<NPCControl>());
            }
        }
    }

    /// <summary>
    /// The confirmed answer to NPCDialog's Attack: the NPC's race turns hostile (a race-UNKNOW NPC
    /// alone becomes an enemy) and the NPC becomes the attack target.
    /// </summary>
    private void DeclareWar() {
        GlobalCtrl.confirmRetVal = false;
        GlobalCtrl.isConfirmingEnemy = false;
        if (!GlobalCtrl.selected) {
            return;
        }
        NPCControl npc = GlobalCtrl.selected.GetComponent<NPCControl>();
        if (npc.race == GlobalCtrl.Race.UNKNOW) {
            npc.isEnemy = 1;
        }
        else {
            GlobalCtrl.player.relationship[(int)npc.race] = -1;
        }
        npc.yellowCircle.SetActive(false);
        npc.greenCircle.SetActive(false);
        npc.redCircle.SetActive(true);
        GlobalCtrl.attackTarget = GlobalCtrl.selected;
        GlobalCtrl.isAttacking = true;
        GlobalCtrl.newAttack = true;
    }

    /// <summary>
    /// Death on a map costs a life. With lives left the player goes back to the game's start point
    /// with full life ("自灭可立即回到游戏起点，但会减少一次生命"); the last one ends the game.
    /// </summary>
    private void Die() {
        GlobalCtrl.playerLife--;
        GlobalCtrl.isAttacking = false;
        GlobalCtrl.attackTarget = null;
        ClearSummons();
        if (GlobalCtrl.playerLife <= 0) {
            GlobalCtrl.selected = null;
            Instantiate(gameEndUI);
            return;
        }
        GlobalCtrl.player.lifeCurrentVal = GlobalCtrl.player.GetLifeLimitVal();
        GlobalCtrl.player.magicCurrentVal = GlobalCtrl.player.GetMagicLimitVal();
        GlobalCtrl.isSetting = false;
        GlobalCtrl.SaveNPCData(1);
        SceneCtrl.isTranScene = true;
        SceneCtrl.curSceneName = GlobalCtrl.firstSceneName;
        SceneCtrl.newScenePos = new Vector3(GlobalCtrl.firstSceneX, GlobalCtrl.player.model.transform.position.y, GlobalCtrl.firstSceneZ);
        GlobalCtrl.readData = true;
        GlobalCtrl.SaveGameData(2);
        Instantiate(loadingUI);
        SceneManager.LoadScene(GlobalCtrl.firstSceneName);
    }

    void OnApplicationPause(bool isPause) {
        if (isPause) {
            // Saves when the app is sent to the background. Resuming does nothing extra.
            if (!isArena) {
                GlobalCtrl.SaveNPCData(1);
            }
            GlobalCtrl.SaveGameData(isArena ? 2 : 1);
        }
    }

	void Update () {
        string temp = string.Empty;
        // The clock pads minutes below 10 with a zero, so 9 hours 5 minutes shows "9:05". Hours
        // are not padded.
        if (System.DateTime.Now.Minute >= 10) {
            temp = System.Convert.ToString(System.DateTime.Now.Hour) + ":" + System.DateTime.Now.Minute;
        }
        else {
            temp = System.Convert.ToString(System.DateTime.Now.Hour) + ":0" + System.DateTime.Now.Minute;
        }
        timeTxt.text = temp;

        // Advanced by scaled time, so it stands still while timeScale is 0 in the settings panel.
        GlobalCtrl.gameTime += Time.deltaTime;

        // When paused, only the clock and game time above still run. Exits, input, combat and
        // timers all stop.
        if (GlobalCtrl.isPause) {
            return;
        }

        // doneBag is a one-shot flag raised outside this class. It is cleared before refreshing so
        // the slot buttons are rebuilt once per change.
        if (GlobalCtrl.doneBag) {
            GlobalCtrl.doneBag = false;
            UpdateDrugAndSkillButton();
        }

        // confirmRetVal is the one-shot answer of the surrender dialog. arenaState 3 marks
        // surrender. The win (2) and loss (1) exits repeat this same sequence with a different
        // arenaState.
        // On a map the one-shot answer that counts here is the attack confirm NPCDialog opened.
        if (!isArena && GlobalCtrl.confirmRetVal && GlobalCtrl.isConfirmingEnemy) {
            DeclareWar();
        }
        // While the bag is open (isSetting) the answer is its Abandon's.
        if (isArena && GlobalCtrl.confirmRetVal && !GlobalCtrl.isSetting) {
            GlobalCtrl.confirmRetVal = false;
            GlobalCtrl.arenaState = 3;
            // Summons are retired before saving and leaving, so none survive into the previous
            // map.
            ClearSummons();
            GlobalCtrl.SaveGameData(2);
            SceneCtrl.isTranScene = false;
            GlobalCtrl.continueGame = true;
            SceneCtrl.curSceneName = GlobalCtrl.preSceneName;
            PlayerPrefs.SetString("CurSceneName",SceneCtrl.curSceneName);
            // Restores the player to the stored position in the previous map, which the next scene
            // reads from SceneCtrl.newScenePos.
            Vector3 posNew = new Vector3(GlobalCtrl.playerPX,GlobalCtrl.playerPY,GlobalCtrl.playerPZ);
            SceneCtrl.newScenePos = posNew;
            Instantiate(loadingUI);
            // SceneManager.LoadScene completes on the next frame, so the rest of this Update still
            // runs once.
            SceneManager.LoadScene(GlobalCtrl.preSceneName);
        }

        // challengeWin is raised outside this class when the challenger is beaten. It is reset at
        // once so the win is handled only once.
        if (isArena && GlobalCtrl.challengeWin) {
            GlobalCtrl.challengeWin = false;
            // When all six bossState entries are 1, the end-of-game panel is shown and the player
            // stays in the arena. Otherwise the win exit runs with arenaState 2.
            if (GlobalCtrl.bossState[0] == 1 && GlobalCtrl.bossState[3] == 1 && GlobalCtrl.bossState[1] == 1 && GlobalCtrl.bossState[2] == 1 && GlobalCtrl.bossState[4] == 1 && GlobalCtrl.bossState[5] == 1) {
                GlobalCtrl.isAttacking = false;
                GlobalCtrl.selected = null;
                Instantiate(GlobalCtrl.gameEndUI);
            }
            else {
                GlobalCtrl.arenaState = 2;
                ClearSummons();
                GlobalCtrl.SaveGameData(2);
                SceneCtrl.curSceneName = GlobalCtrl.preSceneName;
                SceneCtrl.isTranScene = false;
                GlobalCtrl.continueGame = true;
                PlayerPrefs.SetString("CurSceneName",SceneCtrl.curSceneName);
                Vector3 posNew = new Vector3(GlobalCtrl.playerPX,GlobalCtrl.playerPY,GlobalCtrl.playerPZ);
                SceneCtrl.newScenePos = posNew;
                Instantiate(loadingUI);
                SceneManager.LoadScene(GlobalCtrl.preSceneName);
            }
        }

        // UpdateNotifyState runs first so messages added later this frame show next frame.
        // UpdatePlayerState may start the loss exit, but the remaining updates still run this
        // frame.
        UpdateNotifyState();
        UpdateSkillState();
        UpdatePlayerState();
        UpdateSelectInfo();
        UpdateDayState();
        Attacking();
        MousePick();

        //Button escape
        if (Input.GetKeyDown(KeyCode.Escape)) {   
            if (!GlobalCtrl.isSetting && !GlobalCtrl.isConfirming) {
                SaveBeforeSettings();
                GlobalCtrl.isSetting = true;
                GlobalCtrl.isPause = true;
                Time.timeScale = 0f;
                Instantiate(settingUI);
            }
        }

        // Time.time counts from app start, so the warnings come at 7200 s (2 h) and 14400 s (4 h).
        // The else-if and the two flags make each warning fire at most once.
        if (!GlobalCtrl.playTimeWarning1 && Time.time > 7200f) {
            GlobalCtrl.playTimeWarning1 = true;
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.notifyText += "\n您已连续游戏2小时，请休息一下。";
            }
            else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.notifyText += "\nYou have played for 2 hours.Please take a rest.";
            }
            else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.notifyText += "\n您已連續遊戲2小時，請休息一下。";
            }
            // Extends the notification display to 10 seconds, which UpdateNotifyState counts down.
            GlobalCtrl.notifyTime = 10f;
        }
        else if (!GlobalCtrl.playTimeWarning2 && Time.time > 14400f) {
            GlobalCtrl.playTimeWarning2 = true;
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.notifyText += "\n您已连续游戏4小时，为了您的健康请暂时停止游戏！";
            }
            else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.notifyText += "\nYou have played for 4 hours.Please stop playing!";
            }
            else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.notifyText += "\n您已連續遊戲4小時，為了您的健康請暫時停止遊戲！";
            }
            GlobalCtrl.notifyTime = 10f;
        }
	}

    /// <summary>
    /// The save made before the settings panel opens: in the arena the duel, on a map the NPC data
    /// and where the player stands.
    /// </summary>
    private void SaveBeforeSettings() {
        if (isArena) {
            GlobalCtrl.SaveGameData(2);
            GlobalCtrl.SaveChallengeData();
        }
        else {
            GlobalCtrl.SaveNPCData(1);
            GlobalCtrl.SaveGameData(1);
        }
    }

    //Button setting
    public void SettingPress() {
        // Button sound plays only when playYX is 1. The same check guards every sound in this
        // class.
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // Same save-and-pause sequence as the Escape key, minus the dialog checks.
        SaveBeforeSettings();
        GlobalCtrl.isSetting = true;
        GlobalCtrl.isPause = true;
        Time.timeScale = 0f;
        Instantiate(settingUI);
    }

    //Attack Button
    public void Button1Press() {
        // Set before anything else so MousePick ignores the mouse-up that belongs to this button
        // click and does not clear the selection.
        GlobalCtrl.isOutOfUIOrWalk = true;
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }

        // No melee start while a peace effect is active, no animator exists, or the player is
        // walking.
        if(Skill.peaceDurTime > 0f || GlobalCtrl.player.animator == null || GlobalCtrl.isWalking) {
            return;
        }
        else {
            // Pressing attack again on the current target changes nothing.
            if(GlobalCtrl.isAttacking && GlobalCtrl.attackTarget == GlobalCtrl.selected) {
                return;
            }
            Debug.Log("button1");

            //Defalt attack last NPC
            bool hasAttackTarget = false;
            float dis = 9999f;

            // A current selection that is active, tagged NPC and has isGod 0 is attacked directly.
            if(GlobalCtrl.selected != null && GlobalCtrl.selected.activeSelf) {
                NPCControl nc = GlobalCtrl.selected.GetComponent<NPCControl>();
                if (GlobalCtrl.selected.tag == "NPC" && nc != null && nc.isGod == 0) {
                    hasAttackTarget = true;
                }
            }

            // Otherwise the nearest attackable NPC within 10 units becomes the selection. For
            // example, with valid NPCs at 3 and 7 units, the one at 3 wins. Inactive, non-NPC and
            // isGod 1 entries are skipped.
            if(!hasAttackTarget) {
                for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                    GameObject go = GlobalCtrl.listNPC[i];
                    NPCControl nc = GlobalCtrl.listNPCCtrl[i];
                    if(!go.activeSelf || go.tag != "NPC" || nc == null || nc.isGod == 1) {
                        continue;
                    }
                    float temp = (GlobalCtrl.player.model.transform.position - go.transform.position).magnitude;
                    if(temp < 10f) {
                        if(dis > temp) { //Select close to
                            dis = temp;
                            GlobalCtrl.selected = go;
                            hasAttackTarget = true;
                        }
                    }
                }
            }


            if(hasAttackTarget) {
                // The red circle marks the target. MousePick clears it when the selection changes.
                GlobalCtrl.attackTarget = GlobalCtrl.selected;
                if (GlobalCtrl.selected != null) {
                    GlobalCtrl.selected.GetComponent<NPCControl>().redCircle.SetActive(true);
                }

                // Turns the player 20% of the way toward the target this frame. The flat direction
                // is stored in vecX and vecZ, which the summon skills later use to place clones
                // and summons.
                Vector3 dir = GlobalCtrl.attackTarget.transform.position - GlobalCtrl.player.model.transform.position;
                dir.Normalize();
                Quaternion dirRot;
                dirRot = new Quaternion();
                GlobalCtrl.player.vecX = dir.x;
                GlobalCtrl.player.vecZ = dir.z;
                dirRot.SetLookRotation(new Vector3(dir.x,0,dir.z));
                GlobalCtrl.player.model.transform.rotation = Quaternion.Lerp(GlobalCtrl.player.model.transform.rotation,dirRot,0.2f);

                GlobalCtrl.isAttacking = true;
                // Attacking ends invisibility at once (-1 is below zero).
                Skill.invisibleDurTime =  -1f;
                // Arms the first swing so the next hit window in Attacking deals damage.
                GlobalCtrl.newAttack = true;
            }
            else {
                if(GlobalCtrl.languageVer == 1) {
                    GlobalCtrl.notifyText += "\n提示：10米范围内没有敌人。";
                }
                else if (GlobalCtrl.languageVer == 2) {
                    GlobalCtrl.notifyText += "\nTips:No enemy in 10 meters radius.";
                }
                else if (GlobalCtrl.languageVer == 3) {
                    GlobalCtrl.notifyText += "\n提示：10米範圍內沒有敵人。";
                }
                // The notice stays for 5 seconds.
                GlobalCtrl.notifyTime = 5f;
            }
        }
    }

    //Skill Button1
    public void Button2Press() {
        GlobalCtrl.isOutOfUIOrWalk = true;
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // skillState[0] holds whole seconds of cooldown left. Any positive value blocks the cast.
        if (GlobalCtrl.player.skillState[0] > 0) {
            return;
        }
        
        // Empty or unknown slot names are ignored. Magic is charged and cooldown started only when
        // ExecuteSkills returns true, so out-of-range or targetless casts cost nothing.
        if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.showSkill[0])) {
            if (ExecuteSkills(GlobalCtrl.player.showSkill[0])) {
                GlobalCtrl.player.magicCurrentVal -= GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[0]].m_magicConsume;
                GlobalCtrl.player.skillState[0] = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[0]].m_coolTime;
            }
        }
    }

    //Skill Button2
    public void Button3Press() {
        GlobalCtrl.isOutOfUIOrWalk = true;
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // Same flow as the first skill button, for slot 1.
        if (GlobalCtrl.player.skillState[1] > 0) {
            return;
        }

        if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.showSkill[1])) {
            if (ExecuteSkills(GlobalCtrl.player.showSkill[1])) {
                GlobalCtrl.player.magicCurrentVal -= GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[1]].m_magicConsume;
                GlobalCtrl.player.skillState[1] = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[1]].m_coolTime;
            }
        }
    }

    //Skill Button3
    public void Button4Press() {
        GlobalCtrl.isOutOfUIOrWalk = true;
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // Same flow as the first skill button, for slot 2.
        if (GlobalCtrl.player.skillState[2] > 0) {
            return;
        }

        if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.showSkill[2])) {
            if (ExecuteSkills(GlobalCtrl.player.showSkill[2])) {
                GlobalCtrl.player.magicCurrentVal -= GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[2]].m_magicConsume;
                GlobalCtrl.player.skillState[2] = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[2]].m_coolTime;
            }
        }
    }

    //Skill Button4
    public void Button5Press() {
        GlobalCtrl.isOutOfUIOrWalk = true;
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // Same flow as the first skill button, for slot 3.
        if (GlobalCtrl.player.skillState[3] > 0) {
            return;
        }

        if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.showSkill[3])) {
            if (ExecuteSkills(GlobalCtrl.player.showSkill[3])) {
                GlobalCtrl.player.magicCurrentVal -= GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[3]].m_magicConsume;
                GlobalCtrl.player.skillState[3] = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[3]].m_coolTime;
            }
        }
    }

    //Bag Button
    public void ButtonBagPress() {
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // isSetting blocks MousePick and Escape while the bag is open, but the game keeps running
        // because isPause and timeScale are left alone.
        GlobalCtrl.isSetting = true;
        Instantiate(bagUI);
    }

    //Transfer Button
    public void ButtonTransferPress() {
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        GlobalCtrl.isSetting = true;
        Instantiate(transferUI);
    }

    //Help Button
    public void ButtonHelpPress() {
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // Opens help with the same isSetting guard as the bag.
        GlobalCtrl.isSetting = true;
        Instantiate(helpUI);
    }


    //Mission Button
    public void ButtonMissionPress() {
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // Opens the mission panel with the same isSetting guard as the bag.
        GlobalCtrl.isSetting = true;
        Instantiate(missionUI);
    }


    //Surrender Button
    public void ButtonSurrenderPress() {
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
        }
        // isConfirming blocks Escape and picking until the dialog closes. Update acts on the
        // answer through GlobalCtrl.confirmRetVal.
        GlobalCtrl.isConfirming = true;

        if (GlobalCtrl.languageVer == 1) {
            GlobalCtrl.confirmText = "投降输一半？";
        }
        else if (GlobalCtrl.languageVer == 2) {
            // Only the English prompt states the fee detail, which is half of the challenge fee.
            GlobalCtrl.confirmText = "Do you want to surrender? You will lose half of challenge fee.";
        }
        else if (GlobalCtrl.languageVer == 3) {
            GlobalCtrl.confirmText = "投降輸一半？";
        }
        
        Instantiate(confirmUI);
    }


    //Drug Button1
    public void ButtonDrug1Press() {
        GlobalCtrl.isOutOfUIOrWalk = true;
        // An empty slot plays the plain button sound and does nothing else.
        if (!GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.showDrug[0])) {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
            }
            return;
        }
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.drugSound,GlobalCtrl.audioVolume);
        }

        // The slot is cleared after use, so each equipped drug is used once, and the buttons are
        // rebuilt to show the empty sprite.
        ExecuteDrugs(GlobalCtrl.player.showDrug[0]);

        GlobalCtrl.player.showDrug[0] = string.Empty;
        UpdateDrugAndSkillButton();
    }

    //Drug Button2
    public void ButtonDrug2Press() {
        GlobalCtrl.isOutOfUIOrWalk = true;
        // Same flow as the first drug button, for slot 1.
        if (!GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.showDrug[1])) {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
            }
            return;
        }
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.drugSound,GlobalCtrl.audioVolume);
        }

        ExecuteDrugs(GlobalCtrl.player.showDrug[1]);

        GlobalCtrl.player.showDrug[1] = string.Empty;
        UpdateDrugAndSkillButton();
    }

    //Drug Button3
    public void ButtonDrug3Press() {
        GlobalCtrl.isOutOfUIOrWalk = true;
        // Same flow as the first drug button, for slot 2.
        if (!GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.showDrug[2])) {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.buttonSound,GlobalCtrl.audioVolume);
            }
            return;
        }
        if(GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.drugSound,GlobalCtrl.audioVolume);
        }

        ExecuteDrugs(GlobalCtrl.player.showDrug[2]);

        GlobalCtrl.player.showDrug[2] = string.Empty;
        UpdateDrugAndSkillButton();
    }

    //Attack
    private void Attacking() {
        // Walking, which is driven outside this class, overrides melee entirely for the frame.
        if (GlobalCtrl.isWalking) {
            return;
        }

        // Melee runs only while peaceDurTime is below zero. The Skill timers count down past zero
        // in UpdateSkillState, so an expired peace effect ends slightly negative. Any other case
        // drops to the idle branch.
        if(GlobalCtrl.isAttacking && Skill.peaceDurTime < 0f) {
            float dis = (GlobalCtrl.player.model.transform.position - GlobalCtrl.attackTarget.transform.position).magnitude;
            NPCControl attackNPC = GlobalCtrl.attackTarget.GetComponent<NPCControl>();

            // Reach is the player's attack distance plus the target's modelRadius. Outside that,
            // the player walks toward the target instead of swinging.
            if(dis > GlobalCtrl.player.GetAttackDis() + attackNPC.modelRadius) {
                //Move Attack
                Vector3 dir = GlobalCtrl.attackTarget.transform.position - GlobalCtrl.player.model.transform.position;
                dir.Normalize();
                // Frame-rate independent step. For example, a move speed of 5 at 0.02 s per frame
                // moves 0.1 units.
                float realtimeSpeed = Time.deltaTime * GlobalCtrl.player.GetMoveSpeed(true);
                GlobalCtrl.player.model.transform.Translate(new Vector3(dir.x*realtimeSpeed,0,dir.z*realtimeSpeed),Space.World);
                GlobalCtrl.player.vecX = dir.x;
                GlobalCtrl.player.vecZ = dir.z;

                GlobalCtrl.player.animator.SetBool("Walk",true);
                GlobalCtrl.player.animator.SetBool("Attack1",false);
                // The walk animation speed follows move speed (5 gives 1.0). newAttack is re-armed
                // so the first swing after arriving can hit.
                GlobalCtrl.player.animator.speed = GlobalCtrl.player.GetMoveSpeed(true) * 0.2f;
                GlobalCtrl.isPlayerStatic = false;
                GlobalCtrl.newAttack = true;

                // Effects in listSkillEffect follow the player while it moves. The list is walked
                // backwards so that removing destroyed entries does not skip any.
                for (int i = GlobalCtrl.listSkillEffect.Count-1; i >= 0; i--) {
                    if (GlobalCtrl.listSkillEffect[i] == null) {
                        GlobalCtrl.listSkillEffect.RemoveAt(i);
                    }
                    else {
                        GlobalCtrl.listSkillEffect[i].transform.position = GlobalCtrl.player.model.transform.position;
                    }
                }
            }
            else {
                //Attack
                GlobalCtrl.player.animator.SetBool("Walk",false);
                GlobalCtrl.player.animator.SetBool("Attack1",true);
                GlobalCtrl.player.animator.speed = GlobalCtrl.player.GetAttackSpeed(true);
                GlobalCtrl.isPlayerStatic = false;

                // Only the fractional part of normalizedTime is used, so each loop of the attack
                // clip is handled on its own. The hit point is 0.37 of the clip, or 0.3 with
                // relationship[5] set.
                AnimatorStateInfo attackInfo = GlobalCtrl.player.animator.GetCurrentAnimatorStateInfo(0);
                float timerJudge = 0.37f; //Ataack step anim time
                if(GlobalCtrl.player.relationship[5] == 1) {
                    timerJudge = 0.3f;
                }

                // Two-step latch so each loop deals one hit. Before the hit point minus 0.1 the
                // swing is re-armed, and after the hit point an armed swing lands and disarms. For
                // example, with 0.37: a fraction of 0.2 arms, 0.4 hits, 0.9 does nothing, and the
                // next loop's 0.1 arms again.
                if (attackInfo.normalizedTime-(int)attackInfo.normalizedTime < timerJudge-0.1f && attackInfo.IsName("attack01") && GlobalCtrl.newAttack == false) {
                    GlobalCtrl.newAttack = true;
                }
                else if (attackInfo.normalizedTime-(int)attackInfo.normalizedTime > timerJudge && attackInfo.IsName("attack01") && GlobalCtrl.newAttack == true) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.attackSound,GlobalCtrl.audioVolume);
                    }
                    GlobalCtrl.newAttack = false;

                    //Attack target
                    float atkVal = AssistFunc.CalDamage(GlobalCtrl.player.GetAttackVal(true),GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_battleType,attackNPC.GetDefenceVal(),attackNPC.defenceType);
                    // criticalStrike is a one-shot flag raised elsewhere. Here it only adds sound
                    // and the changeEffect[3] burst and is cleared. atkVal is already computed.
                    if (GlobalCtrl.criticalStrike) {
                        if(GlobalCtrl.playYX == 1) {
                            AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                        }
                        GlobalCtrl.criticalStrike = false;
                        GameObject go = Instantiate(changeEffect[3],GlobalCtrl.attackTarget.transform.position,changeEffect[3].transform.rotation) as GameObject;
                        Destroy(go,1f);
                    }
                    attackNPC.lifeCurrentVal -= atkVal;
                    // Life steal is based on the damage just dealt, then capped at the life limit.
                    GlobalCtrl.player.lifeCurrentVal += GlobalCtrl.player.GetBloodSuckVal(atkVal);
                    if(GlobalCtrl.player.lifeCurrentVal > GlobalCtrl.player.GetLifeLimitVal()) {
                        GlobalCtrl.player.lifeCurrentVal = GlobalCtrl.player.GetLifeLimitVal();
                    }

                    //Splash
                    float splash = GlobalCtrl.player.GetSplashVal();
                    // Splash applies only above 0.05. It hits other NPCs within 4 units of the
                    // player (not of the target) that are hostile by relationship or isEnemy. For
                    // example, 200 damage with splash 0.2 deals 40 to each.
                    if (splash > 0.05f) {
                        for (int i = 0; i < GlobalCtrl.listNPC.Count; i++) {
                            float test = Vector3.Distance(GlobalCtrl.listNPC[i].transform.position,GlobalCtrl.player.model.transform.position);
                            // The main target is excluded by name, so any other NPC sharing that
                            // name is also skipped.
                            if (test < 4f && GlobalCtrl.listNPC[i].name != GlobalCtrl.attackTarget.name) {
                                NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                                if( GlobalCtrl.player.relationship[(int)ntemp.race]<0 || ntemp.isEnemy == 1) {
                                    ntemp.lifeCurrentVal -= atkVal * splash;
                                }
                            }
                        }
                    }
                    // Landing a hit ends invisibility.
                    Skill.invisibleDurTime = -1f;

                    // A killed target ends melee. The next frame falls into the idle branch.
                    if (attackNPC.lifeCurrentVal <= 0) {
                        GlobalCtrl.isAttacking = false;
                        GlobalCtrl.attackTarget = null;
                    }
                }
            }
        }
        else {
            // Any frame without valid melee clears the attack state.
            GlobalCtrl.isAttacking = false;
            GlobalCtrl.attackTarget = null;

            // isPlayerStatic makes the idle reset happen once, instead of re-firing the Idle
            // trigger every frame.
            if (GlobalCtrl.isPlayerStatic) {
                return;
            }
            GlobalCtrl.player.animator.SetBool("Attack1",false);
            GlobalCtrl.player.animator.SetBool("Walk",false);
            GlobalCtrl.player.animator.SetTrigger("Idle");
            GlobalCtrl.player.animator.speed = 1f;
            GlobalCtrl.isPlayerStatic = true;
        }
    }

    //Picking
    private void MousePick() {
        // No picking while settings, a confirm dialog or the enemy-confirm state is active.
        if (GlobalCtrl.isSetting || GlobalCtrl.isConfirming || GlobalCtrl.isConfirmingEnemy) {
            return;
        }

        if (Input.GetMouseButtonUp(0)) {
            // Consumes the flag set by the attack, skill and drug buttons, so their click is not
            // treated as a pick.
            if (GlobalCtrl.isOutOfUIOrWalk) {
                GlobalCtrl.isOutOfUIOrWalk = false;
                return;
            }

            // Clicks over UI are ignored unless the selected UI object is the one named
            // "MoveControl".
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) && EventSystem.current.currentSelectedGameObject != null && EventSystem.current.currentSelectedGameObject.name != "MoveControl") {
                return;
            }

            Debug.Log("pick");
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit)) {
                if (!isArena && OpenMapWindow(hit.collider.gameObject)) {
                    return;
                }
                // Clicking ground, untagged objects or the player clears any NPC selection and its
                // circles.
                if (hit.transform.tag.Equals("Scene") || hit.transform.tag.Equals("Untagged") || hit.transform.tag.Equals("Player")) {
                    if (GlobalCtrl.selected != null && GlobalCtrl.selected.tag.Equals("NPC")) {
                        GlobalCtrl.selected.GetComponent<NPCControl>().redCircle.SetActive(false);
                        GlobalCtrl.selected.GetComponent<NPCControl>().greenCircle.SetActive(false);
                        GlobalCtrl.selected.GetComponent<NPCControl>().yellowCircle.SetActive(false);
                        GlobalCtrl.selected = null;
                    }
                    return;
                }

                // The old selection's circles are cleared before switching, so only one NPC shows
                // a circle.
                if (GlobalCtrl.selected != null && GlobalCtrl.selected.tag.Equals("NPC")) {
                    GlobalCtrl.selected.GetComponent<NPCControl>().redCircle.SetActive(false);
                    GlobalCtrl.selected.GetComponent<NPCControl>().greenCircle.SetActive(false);
                    GlobalCtrl.selected.GetComponent<NPCControl>().yellowCircle.SetActive(false);
                    GlobalCtrl.selected = null;
                }
                Debug.Log(hit.transform.name);
                // Any other tagged object becomes the selection. Only NPC-tagged selections get a
                // coloured circle.
                GlobalCtrl.selected = hit.collider.gameObject;
                if (GlobalCtrl.selected != null && GlobalCtrl.selected.tag.Equals("NPC")) {
                    NPCControl toJudge = GlobalCtrl.selected.GetComponent<NPCControl>();
                    // The circle colour shows standing: red when the race relationship is -1 or
                    // the NPC is marked isEnemy, yellow when the relationship is 0, green
                    // otherwise.
                    if (GlobalCtrl.player.relationship[(int)toJudge.race] == -1 || toJudge.isEnemy == 1) {
                        toJudge.redCircle.SetActive(true);
                    }
                    else if (GlobalCtrl.player.relationship[(int)toJudge.race] == 0) {
                        toJudge.yellowCircle.SetActive(true);
                    }
                    else {
                        toJudge.greenCircle.SetActive(true);
                    }
                    
                    if (toJudge.race == GlobalCtrl.Race.DEMON) {
                        if (GlobalCtrl.player.GetMorality() > toJudge.allowMorality && toJudge.friendMoney < toJudge.GetLimitMoney()) {
                            return;
                        }
                    }
                    // A non-hostile NPC on a map also opens its dialog.
                    if (!isArena && !toJudge.redCircle.activeSelf) {
                        GlobalCtrl.isSetting = true;
                        Instantiate(npcDialogUI);
                    }
                }
            }
            else {
                Debug.Log("picknull");
            }
        }
    }

    /// <summary>
    /// Opens the window of a picked store, farm, house or unclaimed reward, which goes to its own
    /// GlobalCtrl field rather than into selected. Returns false for anything else.
    /// </summary>
    private bool OpenMapWindow(GameObject picked) {
        StoreControl store = picked.GetComponent<StoreControl>();
        FarmCtrl farm = picked.GetComponent<FarmCtrl>();
        RewardControl reward = picked.GetComponent<RewardControl>();
        if (store) {
            GlobalCtrl.selStore = picked;
            store.UpdateToGlobal();
            GlobalCtrl.isConfirming = true;
            Instantiate(storeConfirmUI);
        }
        else if (farm) {
            GlobalCtrl.selFarm = picked;
            for (int i = 0; i < GlobalCtrl.cropsName.Length; i++) {
                GlobalCtrl.cropsName[i] = farm.CropsName[i];
            }
            GlobalCtrl.isSetting = true;
            Instantiate(farmUI);
        }
        else if (picked.GetComponent<HouseControl>()) {
            GlobalCtrl.selHouse = picked;
            GlobalCtrl.isSetting = true;
            Instantiate(houseUI);
        }
        else if (reward) {
            // As RewardControl shows it: its NPC dead and an item left.
            if (reward.rewardState == 0 && reward.rewardNPC.GetComponent<NPCControl>().isDead == 1 && reward.rewardName != string.Empty) {
                GlobalCtrl.selReward = picked;
                GlobalCtrl.isSetting = true;
                Instantiate(rewardUI);
            }
        }
        else {
            return false;
        }
        return true;
    }

    //Player State change
    private void UpdatePlayerState() {
        //lifeVal limit
        if (!isArena && GlobalCtrl.player.lifeCurrentVal <= 0 && GlobalCtrl.playerLife > 0) {
            Die();
        }
        if (isArena && (GlobalCtrl.player.lifeCurrentVal <= GlobalCtrl.player.GetLifeLimitVal()*0.1f || GlobalCtrl.player.model.transform.position.y < -10f)) {
            GlobalCtrl.player.animator.speed = 1f;
            GlobalCtrl.arenaState = 1;
            ClearSummons();
            GlobalCtrl.SaveGameData(2);
            SceneCtrl.isTranScene = false;
            GlobalCtrl.continueGame = true;
            SceneCtrl.curSceneName = GlobalCtrl.preSceneName;
            PlayerPrefs.SetString("CurSceneName",SceneCtrl.curSceneName);
            Vector3 posNew = new Vector3(GlobalCtrl.playerPX,GlobalCtrl.playerPY,GlobalCtrl.playerPZ);
            SceneCtrl.newScenePos = posNew;
            Instantiate(loadingUI);
            SceneManager.LoadScene(GlobalCtrl.preSceneName);
        }
        float limit = GlobalCtrl.player.GetLifeLimitVal();
        // Values are shown truncated to whole numbers.
        PlayerLifeTxt.text = System.Convert.ToString((int)GlobalCtrl.player.lifeCurrentVal)+"/"+System.Convert.ToString((int)limit);
        float tempLifeRate;
        float tempLife = GlobalCtrl.player.lifeCurrentVal/limit;
        PlayerLifeBar.value = tempLife;
        tempLifeRate = tempLife;
        // The bar shades from green at full to red at empty. For example, a ratio of 0.75 gives
        // red 0.25 and green 0.75.
        float tempLifeRate2 = 1f-tempLifeRate;
        PlayerLifeBarImage.color = new Color(tempLifeRate2,tempLifeRate,0f,0.8f);

        // Regeneration uses GetLifeRecover(true). It is clamped only once life exceeds the limit
        // by more than 0.5, so a small overshoot can show for a frame.
        if(GlobalCtrl.player.lifeCurrentVal < limit) {
            GlobalCtrl.player.lifeCurrentVal += Time.deltaTime * GlobalCtrl.player.GetLifeRecover(true);
        }
        else if(GlobalCtrl.player.lifeCurrentVal > (limit+0.5f)) {
            GlobalCtrl.player.lifeCurrentVal = limit;
        }

        //magicVal limit
        float magicLimit = GlobalCtrl.player.GetMagicLimitVal();
        PlayerMagicTxt.text = System.Convert.ToString((int)GlobalCtrl.player.magicCurrentVal)+"/"+System.Convert.ToString((int)magicLimit);
        PlayerMagicBar.value = GlobalCtrl.player.magicCurrentVal/magicLimit;
        PlayerMagicBarImage.color = new Color(0f,0f,1f,0.8f);
        if(GlobalCtrl.player.magicCurrentVal < magicLimit) {
            GlobalCtrl.player.magicCurrentVal += Time.deltaTime * GlobalCtrl.player.GetMagicRecover(true);

        }
        else if(GlobalCtrl.player.magicCurrentVal > (magicLimit+0.5f)) {
            GlobalCtrl.player.magicCurrentVal = magicLimit;
        }

        moneyTxt.text = System.Convert.ToString(GlobalCtrl.player.money);

        // Level-up on reaching expLimitVal. expCurrentVal is not reduced here, so a large surplus
        // levels again on following frames, one level per frame.
        if (GlobalCtrl.player.expCurrentVal >= GlobalCtrl.player.expLimitVal) {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.upgradeSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(changeEffect[2],GlobalCtrl.player.model.transform.position,changeEffect[2].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,1f);
            // The next threshold grows by level band and is truncated to an int. At level 3, 100
            // becomes 200. At level 8, 1000 becomes 1300. At level 20, 1000 becomes 1100.
            if (GlobalCtrl.player.level <= 5) {
                GlobalCtrl.player.expLimitVal *= 2;
            }
            else if (GlobalCtrl.player.level <= 10) {
                GlobalCtrl.player.expLimitVal = (int)(GlobalCtrl.player.expLimitVal * 1.3f);
            }
            else if (GlobalCtrl.player.level <= 30) {
                GlobalCtrl.player.expLimitVal = (int)(GlobalCtrl.player.expLimitVal * 1.1f);
            }
            else if (GlobalCtrl.player.level < 99) {
                GlobalCtrl.player.expLimitVal = (int)(GlobalCtrl.player.expLimitVal * 1.05f);
            }
            else {
                // At level 99 or above, experience is held one below the limit and no level is
                // gained.
                GlobalCtrl.player.expCurrentVal = GlobalCtrl.player.expLimitVal - 1;
                return;
            }

            GlobalCtrl.player.level ++;
            // Fixed base stat gains per level. Life and magic are then refilled to the new limits.
            GlobalCtrl.player.lifeLimitVal += 100f;
            GlobalCtrl.player.lifeCurrentVal = GlobalCtrl.player.GetLifeLimitVal();
            GlobalCtrl.player.magicLimitVal += 40f;
            GlobalCtrl.player.magicCurrentVal = GlobalCtrl.player.GetMagicLimitVal();
            GlobalCtrl.player.lifeRecovery += 0.1f;
            GlobalCtrl.player.magicRecovery += 0.05f;
            GlobalCtrl.player.attackSpeed += 0.01f;
            GlobalCtrl.player.attackVal += 3f;
            GlobalCtrl.player.defenceVal += 0.3f;
        }
    }

    //Updtae bottom panle
    private void UpdateSelectInfo() {
        // The target panel hides when there is no active selection.
        if (GlobalCtrl.selected == null || !GlobalCtrl.selected.activeSelf || GlobalCtrl.selected.GetComponent<NPCControl>() == null) {
            SelectInfo.SetActive(false);
        }
        else {
            SelectInfo.SetActive(true);

            NPCControl nc = GlobalCtrl.selected.GetComponent<NPCControl>();
            SelectNameTxt.text = nc.GetName();
            SelectLevelRaceTxt.text = nc.GetRaceName()+"\n"+System.Convert.ToString(nc.level);
            SelectAttackTxt.text = nc.GetDamageType()+"\n"+System.Convert.ToString((int)nc.GetAttackVal());
            SelectDefendTxt.text = nc.GetArmorType()+"\n"+System.Convert.ToString((int)nc.GetDefenceVal());
            // Negative life is shown as 0, but the bar below uses the raw value.
            if (nc.lifeCurrentVal < 0) {
                SelectLifeTxt.text = System.Convert.ToString("0/"+(int)nc.GetLimitLifeVal());
            }
            else {
                SelectLifeTxt.text = System.Convert.ToString((int)nc.lifeCurrentVal)+"/"+System.Convert.ToString((int)nc.GetLimitLifeVal());
            }

            SelectLifeBar.value = nc.lifeCurrentVal/nc.GetLimitLifeVal();
            // Same green-to-red shading as the player's bar.
            float tempLifeRate = nc.lifeCurrentVal/nc.GetLimitLifeVal();
            float tempLifeRate2 = 1f-tempLifeRate;
            SelectLifeBarImage.color = new Color(tempLifeRate2,tempLifeRate,0f,0.8f);
        }
    }

    private void UpdateDrugAndSkillButton () {
        // Skill buttons are hidden for empty slots. Otherwise the sprite is SkillAll at the
        // skill's m_textureIndex.
        for(int i=0;i<4;i++) {
            if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.showSkill[i])) {
                skillButton[i].gameObject.SetActive(true);
                skillButton[i].GetComponent<Image>().sprite = SkillAll[GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[i]].m_textureIndex];
            }
            else {
                skillButton[i].gameObject.SetActive(false);
            }
        }

        // Drug buttons are shown for filled slots but never hidden here. An emptied slot keeps its
        // button with the EmptyDrug sprite.
        for(int i=0;i<3;i++) {
            if (GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.showDrug[i])) {
                drugButton[i].gameObject.SetActive(true);

                // The drug's type picks the sprite array and m_textureIndex picks within it. Any
                // other type falls back to EmptyDrug.
                GlobalCtrl.DrugType tempType = GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[i]].m_drugType;
                if (tempType == GlobalCtrl.DrugType.RED) {
                    drugButton[i].GetComponent<Image>().sprite = DrugRed[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[i]].m_textureIndex];
                }
                else if (tempType == GlobalCtrl.DrugType.BLUE) {
                    drugButton[i].GetComponent<Image>().sprite = DrugBlue[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[i]].m_textureIndex];
                }
                else if (tempType == GlobalCtrl.DrugType.GREEN) {
                    drugButton[i].GetComponent<Image>().sprite = DrugGreen[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[i]].m_textureIndex];
                }
                else if (tempType == GlobalCtrl.DrugType.PURPLE) {
                    drugButton[i].GetComponent<Image>().sprite = DrugPurple[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[i]].m_textureIndex];
                }
                else if (tempType == GlobalCtrl.DrugType.YELLOW) {
                    drugButton[i].GetComponent<Image>().sprite = DrugYellow[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[i]].m_textureIndex];
                }
                else if (tempType == GlobalCtrl.DrugType.SUPER) {
                    drugButton[i].GetComponent<Image>().sprite = DrugSuper[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[i]].m_textureIndex];
                }
                else {
                    drugButton[i].GetComponent<Image>().sprite = EmptyDrug;
                }
            }
            else {
                drugButton[i].GetComponent<Image>().sprite = EmptyDrug;
            }
        }
    }

    //Update skill state
    private void UpdateSkillState() {
        for(int i=0;i<4;i++) {
            if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.showSkill[i])) {                
                // Insufficient magic shows "!" and sets magicEnough to false, so the cooldown text
                // below does not overwrite it.
                if (GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[i]].m_magicConsume > GlobalCtrl.player.magicCurrentVal) {
                    magicEnough[i] = false;
                    SkillState[i].gameObject.SetActive(true);
                    SkillStateTxt[i].text = "!";
                }
                else {
                    magicEnough[i] = true;
                }
            }

            // A ready slot hides its overlay unless the "!" warning holds it visible.
            if(GlobalCtrl.player.skillState[i] == 0) {
                if (magicEnough[i]) {
                    SkillState[i].gameObject.SetActive(false);
                }
                continue;
            }
            else {
                if (magicEnough[i]) {
                    SkillState[i].gameObject.SetActive(true);
                    SkillStateTxt[i].text = System.Convert.ToString(GlobalCtrl.player.skillState[i]);
                }
                // Cooldown counts whole seconds. For example, a cooldown of 3 shows "3", "2" and
                // "1" for about a second each before the overlay hides.
                SkillStateTime[i] += Time.deltaTime;
                if(SkillStateTime[i] > 0.99f) {
                    SkillStateTime[i] = 0f;
                    GlobalCtrl.player.skillState[i] -= 1;
                }
            }
        }

        //Execute skill state
        if(Skill.moveSpeedDurTime > 0f) {
            Skill.moveSpeedDurTime -= Time.deltaTime;
        }
        if(Skill.attackSpeedDurTime > 0f) {
            Skill.attackSpeedDurTime -= Time.deltaTime;
        }
        if(Skill.attackValDurTime > 0f) {
            Skill.attackValDurTime -= Time.deltaTime;
        }
        if(Skill.defenceValDurTime > 0f) {
            Skill.defenceValDurTime -= Time.deltaTime;
        }
        if(Skill.lifeRecoverValDurTime > 0f) {
            Skill.lifeRecoverValDurTime -= Time.deltaTime;
        }
        if(Skill.magicRecoverValDurTime > 0f) {
            Skill.magicRecoverValDurTime -= Time.deltaTime;
        }
        if(Skill.avoidDurTime > 0f) {
            Skill.avoidDurTime -= Time.deltaTime;
        }
        if(Skill.splashDurTime > 0f) {
            Skill.splashDurTime -= Time.deltaTime;
        }
        if(Skill.critDurTime > 0f) {
            Skill.critDurTime -= Time.deltaTime;
        }
        if(Skill.bloodDurTime > 0f) {
            Skill.bloodDurTime -= Time.deltaTime;
        }
        if(Skill.peaceDurTime > 0f) {
            Skill.peaceDurTime -= Time.deltaTime;
        }
        if(Skill.invisibleDurTime > 0f) {
            Skill.invisibleDurTime -= Time.deltaTime;
        }
        if(Skill.godDurTime > 0f) {
            Skill.godDurTime -= Time.deltaTime;
        }
        if(Skill.nightImproveTime > 0f) {
            Skill.nightImproveTime -= Time.deltaTime;
        }
    }

    //show notify text
    private void UpdateNotifyState() {
        // Messages are appended with line breaks and build up until the timer lapses. Each new
        // message resets the timer (usually 5 or 10 seconds), and the joined text is cleared only
        // after it expires.
        if (GlobalCtrl.notifyTime < 0f) {
            GlobalCtrl.notifyText = string.Empty;
            notifyTxt.gameObject.SetActive(false);
        }
        else {
            notifyTxt.gameObject.SetActive(true);
            notifyTxt.text = GlobalCtrl.notifyText;
            GlobalCtrl.notifyTime -= Time.deltaTime;
        }
    }

    //day night
    //darkest-Color(0.41f,0.41f,0.41f)
    //brightest-Color(0.99f,0.99f,0.99f)
    private void UpdateDayState() {
        // Day lasts 420 seconds (7 minutes) before dusk starts, and night 180 seconds before dawn
        // starts. dayTime keeps growing during the fade and is reset only when the fade finishes.
        GlobalCtrl.dayTime += Time.deltaTime;

        Color tempColor;
        if (GlobalCtrl.dayTime > 60f*7f && GlobalCtrl.dayState == 0) {
            if (LightColor > MinLightColor) {
                // The fade steps 0.005 per frame, so it depends on frame rate. Going from 0.99 to
                // 0.41 takes about 116 frames.
                LightColor -= 0.005f;
                Light dl = DirectLight[0];
                tempColor = new Color(LightColor,LightColor,LightColor);
                DirectLight[1].color = tempColor;
                dl.color = tempColor;
            }
            else {
                // At full dark the state flips to night and the night-only lights turn on.
                GlobalCtrl.dayTime = 0;
                GlobalCtrl.dayState = 1;
                PointLight.SetActive(true);
                for(int i=0;i<3;i++) {
                    PlayerLight[i].SetActive(true);
                }
            }
        }
        else if (GlobalCtrl.dayTime > 60f*3f && GlobalCtrl.dayState == 1) {
            if (GlobalCtrl.dayState == 1 && LightColor < MaxLightColor) {
                LightColor += 0.005f;
                Light dl = DirectLight[0];
                tempColor = new Color(LightColor,LightColor,LightColor);
                DirectLight[1].color = tempColor;
                dl.color = tempColor;
            }
            else {
                // At full bright the state flips to day and the night-only lights turn off.
                GlobalCtrl.dayTime = 0;
                GlobalCtrl.dayState = 0;
                PointLight.SetActive(false);
                for(int i=0;i<3;i++) {
                    PlayerLight[i].SetActive(false);
                }
            }
        }
    }

    //Execute skill
    private bool ExecuteSkills(string skillName) {
        // Magic is checked first. If it falls short, a warning with the required amount is posted
        // and false is returned with no effect. The caller subtracts the cost only after a true
        // result.
        if (GlobalCtrl.dicSkills[skillName].m_magicConsume > GlobalCtrl.player.magicCurrentVal) {
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.notifyText += "\n警告：魔法值不足"+System.Convert.ToString(GlobalCtrl.dicSkills[skillName].m_magicConsume);
            }
            else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.notifyText += "\nWarning:Magic value is less than "+System.Convert.ToString(GlobalCtrl.dicSkills[skillName].m_magicConsume);
            }
            else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.notifyText += "\n警告：魔法值不足"+System.Convert.ToString(GlobalCtrl.dicSkills[skillName].m_magicConsume);
            }
            GlobalCtrl.notifyTime = 5f;
            return false;
        }

        // Targeted skills set one of these flags instead of acting when the attack target is
        // missing or out of range. The shared messages at the end then return false so the caller
        // charges nothing.
        bool executeFail = false;
        bool noAtkTarget = false;

        // Targeted strike within 5 units. It deals twice the player's attack, scaled by
        // GetMagicAmplify, and sets a defence debuff of 20% of the target's defenceVal for the
        // skill's duration.
        if (skillName == "毒刃") {
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 5f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[0],GlobalCtrl.attackTarget.transform.position,skillEffect[0].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.lifeCurrentVal -= GlobalCtrl.player.GetAttackVal(true)*2f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDefenceVal = nc.defenceVal*0.2f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDefenceValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "停战协议") {
            // Starts peaceDurTime, which blocks melee in Attacking and Button1Press until it runs
            // out. Its effect is kept in listSkillEffect so it follows the player.
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[1],GlobalCtrl.player.model.transform.position,skillEffect[1].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            Skill.peaceDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "死亡之力") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[2],GlobalCtrl.player.model.transform.position,skillEffect[2].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Costs half of current life, for example 800 becomes 400, in exchange for attack
            // raised by 2.5 times GetAttackVal(false), scaled by amplify, for the duration.
            GlobalCtrl.player.lifeCurrentVal *= 0.5f;
            Skill.attackValImprove = GlobalCtrl.player.GetAttackVal(false)*2.5f * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "召唤陨石") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[3],GlobalCtrl.player.model.transform.position,skillEffect[3].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,1f);
            // The blast also costs the player 500 life, scaled by amplify, and hits every listed
            // NPC within 10 units for 1000, scaled by amplify, with no check for hostility.
            GlobalCtrl.player.lifeCurrentVal -= 500f * GlobalCtrl.player.GetMagicAmplify();
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 10f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.lifeCurrentVal -= 1000f * GlobalCtrl.player.GetMagicAmplify();
                }
            }
        }
        else if (skillName == "暗箭伤人") {
            // Targeted strike within 5 units for a flat 100 damage plus a flat defence debuff of
            // 5, both scaled by amplify.
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 5f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[4],GlobalCtrl.attackTarget.transform.position,skillEffect[4].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.lifeCurrentVal -= 100f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDefenceVal = 5f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDefenceValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "急速冲刺") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[5],GlobalCtrl.player.model.transform.position,skillEffect[5].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Self buffs overwrite the shared Skill improve value, so a later cast or drug of the
            // same kind replaces an earlier one rather than stacking.
            Skill.moveSpeedImprove = GlobalCtrl.player.GetMoveSpeed(false)*0.6f * GlobalCtrl.player.GetMagicAmplify();
            Skill.moveSpeedDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "深渊的恐吓") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[6],GlobalCtrl.player.model.transform.position,skillEffect[6].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,1f);
            // Every listed NPC within 5 units gets attack and defence debuffs of 30% of its base
            // values for the duration.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 5f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.SkillAttackVal = ntemp.attackVal*0.3f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillDefenceVal = ntemp.defenceVal*0.3f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillAttackValTime = ntemp.SkillDefenceValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
            }
        }
        else if (skillName == "霜之冻结") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[7],GlobalCtrl.player.model.transform.position,skillEffect[7].transform.rotation) as GameObject;
            Destroy(go,1f);
            // Every listed NPC within 5 units gets attack speed and move speed debuffs of 30% of
            // its base values.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 5f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.SkillAttackSpeed = ntemp.attackSpeed*0.3f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillMoveSpeed = ntemp.moveSpeed*0.3f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillAttackSpeedTime = ntemp.SkillMoveSpeedTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
            }
        }
        else if (skillName == "神圣之光") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[8],GlobalCtrl.player.model.transform.position,skillEffect[8].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // The avoid bonus is truncated to an int. For example, amplify 1.5 gives 45. It shares
            // avoidImprove and avoidDurTime with the skill using skillEffect[11], so the two
            // replace each other.
            Skill.avoidImprove = (int)(30f * GlobalCtrl.player.GetMagicAmplify());
            Skill.avoidDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "巫师的诅咒") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[9],GlobalCtrl.player.model.transform.position,skillEffect[9].transform.rotation) as GameObject;
            Destroy(go,1f);
            // Every listed NPC within 5 units takes the damage-over-time value of 50, scaled by
            // amplify, for the duration.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 5f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.SkillDamageVal = 50f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillDamageValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
            }
        }
        else if (skillName == "神秘守护") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[10],GlobalCtrl.player.model.transform.position,skillEffect[10].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Raises defence by 70% of GetDefenceVal(false), scaled by amplify.
            Skill.defenceValImprove = GlobalCtrl.player.GetDefenceVal(false)*0.7f * GlobalCtrl.player.GetMagicAmplify();
            Skill.defenceValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "洞察之眼") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[11],GlobalCtrl.player.model.transform.position,skillEffect[11].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // A stronger avoid buff of 50 that shares the timer with the skill using
            // skillEffect[8].
            Skill.avoidImprove = (int)(50f * GlobalCtrl.player.GetMagicAmplify());
            Skill.avoidDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "盲目飞镖") {
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 5f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[12],GlobalCtrl.attackTarget.transform.position,skillEffect[12].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    // The integer Random.Range excludes its upper bound, so this yields 1 or 2, a
                    // 50% chance to deal 1000 damage scaled by amplify. A miss still counts as a
                    // cast and is charged.
                    int hitJudge = UnityEngine.Random.Range(1,3);
                    if (hitJudge == 1) {
                        nc.lifeCurrentVal -= 1000f * GlobalCtrl.player.GetMagicAmplify();
                        if (GlobalCtrl.languageVer == 1) {
                            GlobalCtrl.notifyText += "\n提示：击中目标";
                        }
                        else if (GlobalCtrl.languageVer == 2) {
                            GlobalCtrl.notifyText += "\nTips:Hit the target.";
                        }
                        else if (GlobalCtrl.languageVer == 3) {
                            GlobalCtrl.notifyText += "\n提示：擊中目標";
                        }
                        GlobalCtrl.notifyTime = 5f;
                    }
                    else {
                        if (GlobalCtrl.languageVer == 1) {
                            GlobalCtrl.notifyText += "\n提示：未击中";
                        }
                        else if (GlobalCtrl.languageVer == 2) {
                            GlobalCtrl.notifyText += "\nTips:Miss the target.";
                        }
                        else if (GlobalCtrl.languageVer == 3) {
                            GlobalCtrl.notifyText += "\n提示：未擊中";
                        }
                        GlobalCtrl.notifyTime = 5f;
                    }
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "自然之力") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[13],GlobalCtrl.player.model.transform.position,skillEffect[13].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,1f);
            // Heals 10% of the life limit, scaled by amplify and capped. It also heals each active
            // summon by 10% of its own limit, using the paired listSummon and listSummonCtrl
            // indexes.
            GlobalCtrl.player.lifeCurrentVal += GlobalCtrl.player.GetLifeLimitVal()*0.1f * GlobalCtrl.player.GetMagicAmplify();
            if (GlobalCtrl.player.lifeCurrentVal > GlobalCtrl.player.GetLifeLimitVal()) {
                GlobalCtrl.player.lifeCurrentVal = GlobalCtrl.player.GetLifeLimitVal();
            }
            for(int i=0;i<GlobalCtrl.listSummon.Count;i++) {
                GameObject obj = GlobalCtrl.listSummon[i];
                if (!obj.activeSelf) {
                    continue;
                }
                SummonControl scTemp = GlobalCtrl.listSummonCtrl[i];
                scTemp.lifeCurrentVal += scTemp.lifeLimitVal*0.1f * GlobalCtrl.player.GetMagicAmplify();
                if (scTemp.lifeCurrentVal > scTemp.lifeLimitVal) {
                    scTemp.lifeCurrentVal = scTemp.lifeLimitVal;
                }
            }
        }
        else if (skillName == "攻击之爪") {
            // Targeted strike within 4 units for 300, scaled by amplify.
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 4f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[14],GlobalCtrl.attackTarget.transform.position,skillEffect[14].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.lifeCurrentVal -= 300f * GlobalCtrl.player.GetMagicAmplify();
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "乱箭穿心") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[15],GlobalCtrl.player.model.transform.position,skillEffect[15].transform.rotation) as GameObject;
            Destroy(go,1f);
            // Every listed NPC within 10 units takes 150, scaled by amplify, with no hostility
            // check.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 10f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.lifeCurrentVal -= 150f * GlobalCtrl.player.GetMagicAmplify();
                }
            }
        }
        else if (skillName == "毒刺") {
            // Targeted strike within 4 units for 200 plus a damage-over-time value of 20, both
            // scaled by amplify.
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 4f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[16],GlobalCtrl.attackTarget.transform.position,skillEffect[16].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.lifeCurrentVal -= 200f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDamageVal = 20f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDamageValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "天神之力") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[17],GlobalCtrl.player.model.transform.position,skillEffect[17].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Raises attack by 50% and sets godDurTime to the same duration.
            Skill.attackValImprove = GlobalCtrl.player.GetAttackVal(false)*0.5f * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackValDurTime = Skill.godDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "黑暗吞噬") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[18],GlobalCtrl.player.model.transform.position,skillEffect[18].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,1f);
            // Drains 10% of each nearby NPC's current life, scaled by amplify, into the player.
            // For example, an NPC at 600 with amplify 1 gives 60. Life is capped once after all
            // NPCs are processed.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 5f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    float val = ntemp.lifeCurrentVal*0.1f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.lifeCurrentVal -= val;
                    GlobalCtrl.player.lifeCurrentVal += val;
                }
            }
            if (GlobalCtrl.player.lifeCurrentVal > GlobalCtrl.player.GetLifeLimitVal()) {
                GlobalCtrl.player.lifeCurrentVal = GlobalCtrl.player.GetLifeLimitVal();
            }
        }
        else if (skillName == "魔王之力") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[19],GlobalCtrl.player.model.transform.position,skillEffect[19].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Raises attack by 70%. The night-power skill at the end reuses this effect prefab.
            Skill.attackValImprove = GlobalCtrl.player.GetAttackVal(false)*0.7f * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "破甲") {
            // Targeted within 4 units. Applies a defence debuff of half the target's defenceVal
            // with no direct damage.
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 4f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[20],GlobalCtrl.attackTarget.transform.position,skillEffect[20].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.SkillDefenceVal = nc.defenceVal * 0.5f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDefenceValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "专注防御") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[21],GlobalCtrl.player.model.transform.position,skillEffect[21].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Trades 20% of attack for 50% more defence, both scaled by amplify, over one shared
            // duration.
            Skill.attackValImprove = -GlobalCtrl.player.GetAttackVal(false)*0.2f * GlobalCtrl.player.GetMagicAmplify();
            Skill.defenceValImprove = GlobalCtrl.player.GetDefenceVal(false)*0.5f * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackValDurTime = Skill.defenceValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "催眠") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[22],GlobalCtrl.player.model.transform.position,skillEffect[22].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Only starts the invisibility timer. A melee swing or pressing attack cancels it by
            // setting it to -1.
            Skill.invisibleDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "碎骨一击") {
            // Targeted within 4 units. Deals 300 plus an attack speed debuff of 20% of the
            // target's base attack speed.
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 4f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[23],GlobalCtrl.attackTarget.transform.position,skillEffect[23].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.lifeCurrentVal -= 300f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillAttackSpeed = nc.attackSpeed*0.2f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillAttackSpeedTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "森林的束缚") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[24],GlobalCtrl.player.model.transform.position,skillEffect[24].transform.rotation) as GameObject;
            Destroy(go,1f);
            // Every listed NPC within 10 units gets a move speed debuff of 70% of its base speed.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 10f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.SkillMoveSpeed = ntemp.moveSpeed*0.7f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillMoveSpeedTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
            }
        }
        else if (skillName == "毒网") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[25],GlobalCtrl.player.model.transform.position,skillEffect[25].transform.rotation) as GameObject;
            Destroy(go,1f);
            // Every listed NPC within 10 units gets a flat move debuff of 2 and damage over time
            // of 50, both scaled by amplify.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 10f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.SkillMoveSpeed = 2f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillDamageVal = 50f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillMoveSpeedTime = ntemp.SkillDamageValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
            }
        }
        else if (skillName == "发狂") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[26],GlobalCtrl.player.model.transform.position,skillEffect[26].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Doubles attack speed at amplify 1 but removes all of GetDefenceVal(false) from
            // defence for the same duration.
            Skill.attackSpeedImprove = GlobalCtrl.player.GetAttackSpeed(false) * GlobalCtrl.player.GetMagicAmplify();
            Skill.defenceValImprove = -GlobalCtrl.player.GetDefenceVal(false) * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackSpeedDurTime = Skill.defenceValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "投毒") {
            // Targeted within 4 units. Applies damage over time of 20 and an attack speed debuff
            // of 25%, with no direct damage.
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 4f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[27],GlobalCtrl.attackTarget.transform.position,skillEffect[27].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.SkillDamageVal = 20f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillAttackSpeed = nc.attackSpeed*0.25f * GlobalCtrl.player.GetMagicAmplify();
                    nc.SkillDamageValTime = nc.SkillAttackSpeedTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "骑士精神") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[28],GlobalCtrl.player.model.transform.position,skillEffect[28].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Adds 100% attack and removes 70% defence at amplify 1.
            Skill.attackValImprove = GlobalCtrl.player.GetAttackVal(false) * GlobalCtrl.player.GetMagicAmplify();
            Skill.defenceValImprove = -GlobalCtrl.player.GetDefenceVal(false) * 0.7f * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackValDurTime = Skill.defenceValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "自愈") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[29],GlobalCtrl.player.model.transform.position,skillEffect[29].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Doubles life regeneration at amplify 1 by adding GetLifeRecover(false) again.
            Skill.lifeRecoverValImprove = GlobalCtrl.player.GetLifeRecover(false) * GlobalCtrl.player.GetMagicAmplify();
            Skill.lifeRecoverValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "本草纲目") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[30],GlobalCtrl.player.model.transform.position,skillEffect[30].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Adds a flat 100 life per second of regeneration, scaled by amplify.
            Skill.lifeRecoverValImprove = 100f * GlobalCtrl.player.GetMagicAmplify();
            Skill.lifeRecoverValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "蛮牛之力") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[31],GlobalCtrl.player.model.transform.position,skillEffect[31].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Adds 20% attack speed and a flat 100 attack.
            Skill.attackSpeedImprove = GlobalCtrl.player.GetAttackSpeed(false)*0.2f * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackValImprove = 100f * GlobalCtrl.player.GetMagicAmplify();
            Skill.attackSpeedDurTime = Skill.attackValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "恶魔的交易") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[32],GlobalCtrl.player.model.transform.position,skillEffect[32].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,1f);
            // Moves half of current magic into life. For example, 300 magic with amplify 1 moves
            // 150. This runs before the button subtracts the skill's own cost, so the half is
            // taken from the magic held before the cost.
            float val = GlobalCtrl.player.magicCurrentVal*0.5f * GlobalCtrl.player.GetMagicAmplify();
            GlobalCtrl.player.magicCurrentVal -= val;
            GlobalCtrl.player.lifeCurrentVal += val;
            if (GlobalCtrl.player.lifeCurrentVal > GlobalCtrl.player.GetLifeLimitVal()) {
                GlobalCtrl.player.lifeCurrentVal = GlobalCtrl.player.GetLifeLimitVal();
            }
        }
        else if (skillName == "溅射增强") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[33],GlobalCtrl.player.model.transform.position,skillEffect[33].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Sets splash to 0.2, scaled by amplify, which clears the 0.05 threshold that melee
            // splash needs.
            Skill.splashImprove = 0.2f * GlobalCtrl.player.GetMagicAmplify();
            Skill.splashDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "远古咆哮") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[34],GlobalCtrl.player.model.transform.position,skillEffect[34].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,1f);
            // Only hostile NPCs within 10 units, by relationship below 0 or isEnemy, get a flat
            // defence debuff of 10.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 10f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    if( GlobalCtrl.player.relationship[(int)ntemp.race]<0 || ntemp.isEnemy == 1) {
                        ntemp.SkillDefenceVal = 10f * GlobalCtrl.player.GetMagicAmplify();
                        ntemp.SkillDefenceValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                    }
                }
            }
        }
        else if (skillName == "分身") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[35],GlobalCtrl.player.model.transform.position,skillEffect[35].transform.rotation) as GameObject;
            Destroy(go,1f);

            // Two clones are placed. With relationship[4] or relationship[5] set, the plain clone
            // is retired (life -1, the same signal ClearSummons uses) and the angel or demon
            // version is used instead, with the angel flag checked first.
            for(int i=0;i<2;i++) {
                GameObject obj = playerFS[i];
                if (GlobalCtrl.player.relationship[4] == 1) { //summon angel
                    obj.GetComponent<SummonControl>().lifeCurrentVal = -1f;
                    obj = playerAngelFS[i];
                    playerFS[i].SetActive(false);
                    playerDemonFS[i].SetActive(false);
                }
                else if (GlobalCtrl.player.relationship[5] == 1) { //summon demon
                    obj.GetComponent<SummonControl>().lifeCurrentVal = -1f;
                    obj = playerDemonFS[i];
                    playerFS[i].SetActive(false);
                    playerAngelFS[i].SetActive(false);
                }
                
                SummonControl sc = obj.GetComponent<SummonControl>();

                if(GlobalCtrl.player.relationship[5] == 1) {
                    sc.atkJudge = 0.3f;
                }

                sc.hpCanvas.gameObject.SetActive(true);
                // Clones copy the player's current life and limit, and take part of their speed,
                // attack and defence. Their reach is the player's reach minus their own
                // modelRadius.
                sc.lifeCurrentVal = GlobalCtrl.player.lifeCurrentVal;
                sc.lifeLimitVal = GlobalCtrl.player.GetLifeLimitVal();
                sc.moveSpeed = GlobalCtrl.player.GetMoveSpeed(false)*0.9f;
                sc.attackSpeed = GlobalCtrl.player.GetAttackSpeed(false);
                sc.attackVal = GlobalCtrl.player.GetAttackVal(false)*0.3f * GlobalCtrl.player.GetMagicAmplify();
                sc.defenceVal = GlobalCtrl.player.GetDefenceVal(false)*0.5f * GlobalCtrl.player.GetMagicAmplify();
                sc.attackDis = GlobalCtrl.player.GetAttackDis()-sc.modelRadius;
                sc.attackType = GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_battleType;
                sc.defenceType = GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName].m_battleType;

                // The offset is the facing rotated a quarter turn, 1.5 units out, and mirrored for
                // the second clone. For example, facing (1,0) gives offsets (0,1.5) and (0,-1.5).
                float tempVX = -GlobalCtrl.player.vecZ * 1.5f;
                float tempVZ = GlobalCtrl.player.vecX * 1.5f;
                if(i == 1) {
                    tempVX *= -1f;
                    tempVZ *= -1f;
                    sc.moveSpeed = GlobalCtrl.player.GetMoveSpeed(false)*0.85f;
                    sc.followDis = 3.5f;
                }
                obj.transform.position = GlobalCtrl.player.model.transform.position+new Vector3(tempVX,0,tempVZ);
                obj.transform.rotation = GlobalCtrl.player.model.transform.rotation;
                obj.SetActive(true);
            }
        }
        else if (skillName == "远古召唤") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[36],GlobalCtrl.player.model.transform.position,skillEffect[36].transform.rotation) as GameObject;
            Destroy(go,1f);

            // The same summonMonster object is reset on each cast, so recasting restores it to
            // full stats rather than adding a second monster.
            GameObject obj = summonMonster;
            SummonControl sc = obj.GetComponent<SummonControl>();
            sc.hpCanvas.gameObject.SetActive(true);
            sc.lifeCurrentVal = sc.lifeLimitVal = 200f * GlobalCtrl.player.GetMagicAmplify();
            sc.moveSpeed = GlobalCtrl.player.GetMoveSpeed(false)*0.7f;
            sc.attackSpeed = GlobalCtrl.player.GetAttackSpeed(false)*0.8f;
            sc.attackVal = 120f * GlobalCtrl.player.GetMagicAmplify();
            sc.defenceVal = 5f * GlobalCtrl.player.GetMagicAmplify();
            sc.attackType = sc.defenceType = GlobalCtrl.BattleType.FIRE;
            sc.attackDis = 3f;
            sc.followDis = 8f;
            sc.atkJudge = 0.4f;

            float tempVX = GlobalCtrl.player.vecX*2f;
            float tempVZ = GlobalCtrl.player.vecZ*2f;

            // Placed 2 units behind the player. For example, facing (0,1) puts it at (0,-2) from
            // the player.
            obj.transform.position = GlobalCtrl.player.model.transform.position+new Vector3(-tempVX,0,-tempVZ);
            obj.transform.rotation = GlobalCtrl.player.model.transform.rotation;
            obj.SetActive(true);
        }
        else if (skillName == "潜行") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[37],GlobalCtrl.player.model.transform.position,skillEffect[37].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            Skill.moveSpeedImprove = GlobalCtrl.player.GetMoveSpeed(false)*0.4f * GlobalCtrl.player.GetMagicAmplify();
            // Speeds movement by 40% and starts invisibility over one shared duration.
            Skill.moveSpeedDurTime = Skill.invisibleDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "暴击增强") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[38],GlobalCtrl.player.model.transform.position,skillEffect[38].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Sets crit to 2, scaled by amplify, for the duration.
            Skill.critImprove = 2f * GlobalCtrl.player.GetMagicAmplify();
            Skill.critDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "亡灵召唤") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[39],GlobalCtrl.player.model.transform.position,skillEffect[39].transform.rotation) as GameObject;
            Destroy(go,1f);
            
            GameObject obj = summonDeath;
            SummonControl sc = obj.GetComponent<SummonControl>();
            sc.hpCanvas.gameObject.SetActive(true);
            sc.moveSpeed = GlobalCtrl.player.GetMoveSpeed(false)*0.8f;
            sc.attackSpeed = GlobalCtrl.player.GetAttackSpeed(false);
            // The integer Random.Range excludes 151, so strength is 20 to 150 percent of the
            // player's life limit, attack and defence. For example, 80 with a limit of 1000 gives
            // 800 life at amplify 1.
            int delta = UnityEngine.Random.Range(20,151);
            sc.lifeCurrentVal = sc.lifeLimitVal = GlobalCtrl.player.GetLifeLimitVal()*delta*0.01f * GlobalCtrl.player.GetMagicAmplify();
            sc.attackVal = GlobalCtrl.player.GetAttackVal(false)*delta*0.01f * GlobalCtrl.player.GetMagicAmplify();
            sc.defenceVal = GlobalCtrl.player.GetDefenceVal(false)*delta*0.01f * GlobalCtrl.player.GetMagicAmplify();
            sc.attackType = sc.defenceType = GlobalCtrl.BattleType.DEATH;
            sc.attackDis = 1.7f;
            sc.followDis = 5f;
            sc.atkJudge = 0.22f;

            float tempVX = GlobalCtrl.player.vecX*1.5f;
            float tempVZ = GlobalCtrl.player.vecZ*1.5f;

            // The undead summon is placed 1.5 units in front of the player. The rolled percentage
            // is announced.
            obj.transform.position = GlobalCtrl.player.model.transform.position+new Vector3(tempVX,0,tempVZ);
            obj.transform.rotation = GlobalCtrl.player.model.transform.rotation;
            obj.SetActive(true);
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.notifyText += "\n亡灵能力"+System.Convert.ToString(delta)+"%";
            }
            else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.notifyText += "\nThe dead " + System.Convert.ToString(delta) + "%";
            }
            else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.notifyText += "\n亡靈能力"+System.Convert.ToString(delta)+"%";
            }
            GlobalCtrl.notifyTime = 5f;
        }
        else if (skillName == "斩击") {
            // Targeted strike within 4 units for 200, scaled by amplify.
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 4f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillSingleSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[40],GlobalCtrl.attackTarget.transform.position,skillEffect[40].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    nc.lifeCurrentVal -= 200f * GlobalCtrl.player.GetMagicAmplify();
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "嗜血") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[41],GlobalCtrl.player.model.transform.position,skillEffect[41].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Sets blood to 0.1, scaled by amplify, for the duration.
            Skill.bloodImprove = 0.1f * GlobalCtrl.player.GetMagicAmplify();
            Skill.bloodDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "以攻为守") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[42],GlobalCtrl.player.model.transform.position,skillEffect[42].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Flat 50 attack for a flat 5 defence, both scaled by amplify.
            Skill.attackValImprove = 50f * GlobalCtrl.player.GetMagicAmplify();
            Skill.defenceValImprove = -5f * GlobalCtrl.player.GetMagicAmplify();
            Skill.defenceValDurTime = Skill.attackValDurTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }
        else if (skillName == "天崩地裂") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[43],GlobalCtrl.player.model.transform.position,skillEffect[43].transform.rotation) as GameObject;
            Destroy(go,1f);
            // Every listed NPC within 10 units takes damage over time equal to half the player's
            // GetAttackVal(true), scaled by amplify.
            for(int i=0;i<GlobalCtrl.listNPC.Count;i++) {
                GameObject npc = GlobalCtrl.listNPC[i];
                float dis = Vector3.Distance(npc.transform.position,GlobalCtrl.player.model.transform.position);
                if (dis < 10f) {
                    NPCControl ntemp = GlobalCtrl.listNPCCtrl[i];
                    ntemp.SkillDamageVal = GlobalCtrl.player.GetAttackVal(true)*0.5f * GlobalCtrl.player.GetMagicAmplify();
                    ntemp.SkillDamageValTime = GlobalCtrl.dicSkills[skillName].m_durTime;
                }
            }
        }
        else if (skillName == "穿心一击") {
            if (GlobalCtrl.attackTarget) {
                float dis = Vector3.Distance(GlobalCtrl.attackTarget.transform.position,GlobalCtrl.player.model.transform.position);
                // Targeted within 3 units. Kills outright when life is below a tenth of the limit
                // times amplify. For example, with a limit of 2000 and amplify 1, life under 200
                // is set to -100. Above that the cast still succeeds and is charged, but does
                // nothing.
                if (dis < 3f) {
                    if(GlobalCtrl.playYX == 1) {
                        AudioCenter.PlaySound(GlobalCtrl.skillBlastSound,GlobalCtrl.audioVolume);
                    }
                    GameObject go = Instantiate(skillEffect[44],GlobalCtrl.attackTarget.transform.position,skillEffect[44].transform.rotation) as GameObject;
                    Destroy(go,1f);
                    NPCControl nc = GlobalCtrl.attackTarget.GetComponent<NPCControl>();
                    if(nc.lifeCurrentVal*10f < nc.GetLimitLifeVal() * GlobalCtrl.player.GetMagicAmplify()) {
                        nc.lifeCurrentVal = -100f;
                    }
                }
                else {
                    executeFail = true;
                }
            }
            else {
                noAtkTarget = true;
            }
        }
        else if (skillName == "夜魔之力") {
            if(GlobalCtrl.playYX == 1) {
                AudioCenter.PlaySound(GlobalCtrl.skillEnhanceSound,GlobalCtrl.audioVolume);
            }
            GameObject go = Instantiate(skillEffect[19],GlobalCtrl.player.model.transform.position,skillEffect[19].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicSkills[skillName].m_durTime);
            // Fixed 1.3 night factor, not scaled by amplify. It reuses skillEffect[19].
            Skill.nightImprove = 1.3f;
            Skill.nightImproveTime = GlobalCtrl.dicSkills[skillName].m_durTime;
        }

        // Range failure is checked before the missing-target case. A name matching no branch falls
        // through both checks and returns true.
        if (executeFail) {
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.notifyText += "\n提示：距离太远";
            }
            else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.notifyText += "\nTips:Too far away.";
            }
            else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.notifyText += "\n提示：距離太遠";
            }
            GlobalCtrl.notifyTime = 5f;
            return false;
        }


        if (noAtkTarget) {
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.notifyText += "\n提示：当前没有攻击目标";
            }
            else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.notifyText += "\nTips:You are not attacking.";
            }
            else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.notifyText += "\n提示：當前沒有攻擊目標";
            }
            GlobalCtrl.notifyTime = 5f;
            return false;
        }

        return true;
    }

    //Execute drug
    public void ExecuteDrugs(string drugName) {
        // Unknown names do nothing. The drug's type value picks the drugEffect prefab, and that
        // effect follows the player for the drug's duration.
        if (GlobalCtrl.dicDrugs.ContainsKey(drugName)) {
            //Drug-effect
            int effectIndex = (int)GlobalCtrl.dicDrugs[drugName].m_drugType;
            GameObject go = Instantiate(drugEffect[effectIndex],GlobalCtrl.player.model.transform.position,drugEffect[effectIndex].transform.rotation) as GameObject;
            GlobalCtrl.listSkillEffect.Add(go);
            Destroy(go,GlobalCtrl.dicDrugs[drugName].m_duration);

            // Life and magic totals are spread evenly over the duration as regeneration. For
            // example, m_lifeVal 300 over 10 seconds adds 30 per second. Only fields whose
            // magnitude is above 0.01 are applied.
            if (Mathf.Abs(GlobalCtrl.dicDrugs[drugName].m_lifeVal) > 0.01f) {
                Skill.lifeRecoverValImprove = GlobalCtrl.dicDrugs[drugName].m_lifeVal/GlobalCtrl.dicDrugs[drugName].m_duration;
                Skill.lifeRecoverValDurTime = GlobalCtrl.dicDrugs[drugName].m_duration;
            }
            if (Mathf.Abs(GlobalCtrl.dicDrugs[drugName].m_magicVal) > 0.01f) {
                Skill.magicRecoverValImprove = GlobalCtrl.dicDrugs[drugName].m_magicVal/GlobalCtrl.dicDrugs[drugName].m_duration;
                Skill.magicRecoverValDurTime = GlobalCtrl.dicDrugs[drugName].m_duration;
            }
            if (Mathf.Abs(GlobalCtrl.dicDrugs[drugName].m_attackVal) > 0.01f) {
                // Stat fields are fractions of the player's base value. For example, m_attackVal
                // 0.2 adds 20% of GetAttackVal(false). They replace any skill buff of the same
                // kind.
                Skill.attackValImprove = GlobalCtrl.player.GetAttackVal(false)*GlobalCtrl.dicDrugs[drugName].m_attackVal;
                Skill.attackValDurTime = GlobalCtrl.dicDrugs[drugName].m_duration;
            }
            if (Mathf.Abs(GlobalCtrl.dicDrugs[drugName].m_defenceVal) > 0.01f) {
                Skill.defenceValImprove = GlobalCtrl.player.GetDefenceVal(false)*GlobalCtrl.dicDrugs[drugName].m_defenceVal;
                Skill.defenceValDurTime = GlobalCtrl.dicDrugs[drugName].m_duration;
            }
            if (Mathf.Abs(GlobalCtrl.dicDrugs[drugName].m_attackSpeed) > 0.01f) {
                Skill.attackSpeedImprove = GlobalCtrl.player.GetAttackSpeed(false)*GlobalCtrl.dicDrugs[drugName].m_attackSpeed;
                Skill.attackSpeedDurTime = GlobalCtrl.dicDrugs[drugName].m_duration;
            }
            if (Mathf.Abs(GlobalCtrl.dicDrugs[drugName].m_moveSpeed) > 0.01f) {
                Skill.moveSpeedImprove = GlobalCtrl.player.GetMoveSpeed(false)*GlobalCtrl.dicDrugs[drugName].m_moveSpeed;
                Skill.moveSpeedDurTime = GlobalCtrl.dicDrugs[drugName].m_duration;
            }
        }
    }

    //Clear Summons
    public void ClearSummons() {
        // Retires every listed summon by setting its life to -1, the same signal the clone skill
        // uses, and skips entries whose object has been destroyed.
        foreach(GameObject d in GlobalCtrl.listSummon) {
            if (d == null) {
                continue;
            }
            SummonControl htemp = d.GetComponent<SummonControl>();
            htemp.lifeCurrentVal = -1f;
        }
    }
}
