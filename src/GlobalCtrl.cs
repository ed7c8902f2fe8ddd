/*
 * Holds nearly all game state as statics shared by every scene: settings, the player record, the
 * catalogues, scene lists, UI flags and sound handles. It saves and reads the settings and the game
 * through PlayerPrefs: settings on their own, so that deleting a game keeps them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GlobalCtrl
{
    /// <summary>
    /// The first six values equal ENUM.Factions' numbers, and the rest count on from 6 to 12.
    /// Player sizes relationship and raceState by this enum's 13 members, so adding a member
    /// lengthens those arrays.
    /// </summary>
    public enum Race { WARRIOR = 0, FAIRY = 1, GHOST = 2, MAGICIAN = 3, ANGEL = 4, DEMON = 5, VILLAGER, CITIZEN, ROBBER, SAMURAI, MONSTER, VAMPIRE, UNKNOW }
    public enum BattleType { METAL, WOOD, WATER, FIRE, EARTH, THUNDER, DARK, DEATH }
    public enum EquipType { SWORD, AXE, HAMMER, KNIFE, STICK, ARMOR, CLOAK, SHOES, BELT, BOOK, BRACER, GLOVE, HALMET, NECKLACE, RING, SHIELD, SHOULDER, REINFORCE, MISSION, SUPER }
    public enum DrugType { RED, BLUE, GREEN, PURPLE, YELLOW, SUPER }

    /// <summary>
    /// Language codes held in languageVer. LChinese is the default until ReadSettingData finds a
    /// saved value.
    /// </summary>
    public const int LChinese = 1, LEnglish = 2, LTaiwan = 3;

    // Settings.
    public static int languageVer = LChinese;
    public static int playYX = 1;
    public static int playBGM = 1;
    public static float audioVolume = 0.8f;
    public static int screenResolution = 2;
    public static int screenRotation = 0;
    public static int firstGame = 1;
    public static int screenWidth, screenHeight;
    public static bool initGame = true;
    public static bool isUpdateScreen;

    // Sound handles from AudioCenter; -1 without the plugin.
    public static AndroidJavaObject audioBypassInstance;
    public static int menuSound = -1, buttonSound = -1, attackSound = -1, npcAttackSound = -1, skillBlastSound = -1,
        skillSingleSound = -1, skillEnhanceSound = -1, drugSound = -1, walkSound = -1, upgradeSound = -1,
        storeSound = -1, casinoLoseSound = -1, casinoWinSound = -1;
    public static AudioSource menuSoundSource, buttonSoundSource, attackSoundSource, npcAttackSoundSource, skillBlastSoundSource,
        skillSingleSoundSource, skillEnhanceSoundSource, drugSoundSource, walkSoundSource, upgradeSoundSource,
        storeSoundSource, casinoLoseSoundSource, casinoWinSoundSource;

    // Dialog and panel flags.
    public static bool confirmRetVal, isConfirming, isConfirmingEnemy, isStartSetting, isSetting, isPause;
    public static bool isOutOfUIOrWalk, doneBag, isOpenBagForDrug;
    public static string confirmText = string.Empty;
    public static string notifyText = string.Empty;
    public static float notifyTime = -1f;

    // New game and the game in progress.
    public static int gameMode;
    public static bool readData, continueGame;
    public static int showGuideUI;
    public static int tmpGameDifficulty = 2, tmpRaceIndex;
    public static float tmpDifficultDegree = 1f;
    public static int gameDifficulty = 2;
    public static float difficultDegree = 1f;
    public static float additionDifficult;
    public static float allyWeakenFactor = 1f;
    public static float moneyFactor = 1f;
    public static string firstSceneName = "01StartTown";
    public static float firstSceneX, firstSceneZ;
    public static int playerLife = 9;
    public static int moneyScores, killScores, missionScores;
    public static float gameTime, dayTime;
    public static int dayState;
    public static bool playTimeWarning1, playTimeWarning2;
    /// <summary>
    /// One slot per key BossState0 to BossState5; the save, read and reset loops take their count
    /// from this array's length.
    /// </summary>
    public static int[] bossState = new int[6];
    /// <summary>Words a player's name may not contain, each between two '、'.</summary>
    public static string keyWords = "、admin、GM、管理员、系统、客服、";

    // Fights and movement.
    public static bool isAttacking, isChallenging, challengeWin, isWalking, isPlayerStatic, newAttack, criticalStrike;
    public static int arenaState;
    public static string challengerName = string.Empty, preSceneName = string.Empty;
    public static float playerPX, playerPY, playerPZ, playerRX, playerRY, playerRZ, playerRW;
    public static float cameraDis = 20f;
    public static Vector2 moveCtrlCen;
    public static float ctrlRadius;

    // Scene objects.
    public static GameObject selected, attackTarget, selStore, selFarm, selHouse, selReward, gameEndUI;
    public static GameObject[] playerModelEx = new GameObject[2];
    public static GameObject[] playerModelEffect = new GameObject[2];
    public static GameObject[] skillEffectForNPC = new GameObject[45];
    /// <summary>
    /// listNPC and listNPCCtrl are parallel: index i of one holds the controller of index i of the
    /// other, and SaveNPCData, SaveChallengeData and ReadChallengeData rely on that pairing.
    /// </summary>
    public static List<GameObject> listNPC = new List<GameObject>();
    public static List<NPCControl> listNPCCtrl = new List<NPCControl>();
    public static List<GameObject> listReward = new List<GameObject>();
    public static List<GameObject> listSummon = new List<GameObject>();
    public static List<SummonControl> listSummonCtrl = new List<SummonControl>();
    public static List<GameObject> listSkillEffect = new List<GameObject>();

    // Stores, farms and the mission hand-off.
    public static int storeType;
    public static string storeName = string.Empty, storeNameEn = string.Empty, storeNameFan = string.Empty;
    public static Race storeRace = Race.UNKNOW;
    /// <summary>
    /// NewNames fills these with empty strings, so an unused slot reads as string.Empty, not null.
    /// </summary>
    public static string[] goodsName = NewNames(25);
    public static string[] destinationName = NewNames(6), destinationNameEn = NewNames(6), destinationNameFan = NewNames(6);
    public static string[] cropsName = NewNames(3);
    public static string clientMissionName = string.Empty, clientDialog = string.Empty;
    public static int clientState;
    public static bool missionAccept, isUpdateFriendship, getNewFriend, sendMissionItem;

    // Catalogues and progress tables.
    public static Dictionary<string, Equipment> dicEquipments = new Dictionary<string, Equipment>();
    public static Dictionary<string, Drug> dicDrugs = new Dictionary<string, Drug>();
    public static Dictionary<string, Skill> dicSkills = new Dictionary<string, Skill>();
    public static Dictionary<string, Crops> dicCrops = new Dictionary<string, Crops>();
    public static Dictionary<string, Mission> dicMission = new Dictionary<string, Mission>();
    /// <summary>
    /// Keyed by mission name. SaveGameData flattens this, sceneState and dicMissionRewardJudge with
    /// Join, and ReadGameData restores them with Split.
    /// </summary>
    public static Dictionary<string, int> dicMissionState = new Dictionary<string, int>();
    public static Dictionary<string, int> dicMissionRewardJudge = new Dictionary<string, int>();
    public static Dictionary<int, StoryControl> dicStory = new Dictionary<int, StoryControl>();
    public static Dictionary<string, int> sceneState = new Dictionary<string, int>();

    /// <summary>
    /// Built once with the class. Its constructor runs InitPlayerData, so the bag arrays exist
    /// before ReadPlayerData fills them in place.
    /// </summary>
    public static Player player = new Player();

    /// <summary>
    /// Gives an array of n empty strings; n of 0 gives an empty array, and a negative n throws.
    /// </summary>
    public static string[] NewNames(int n)
    {
        string[] a = new string[n];
        for (int i = 0; i < n; i++) a[i] = string.Empty;
        return a;
    }

    /// <summary>
    /// The effective difficulty is the base degree plus the bonus, e.g. 1 + 0.5 = 1.5. Both parts
    /// are saved apart, so the sum is rebuilt after each load.
    /// </summary>
    public static float GetDifficultDegree()
    {
        return difficultDegree + additionDifficult;
    }

    /// <summary>
    /// Each read falls back on the value already in memory, so a missing key keeps the field as it
    /// is.
    /// </summary>
    public static void ReadSettingData()
    {
        languageVer = PlayerPrefs.GetInt("LanguageVer", languageVer);
        playYX = PlayerPrefs.GetInt("PlayYX", playYX);
        playBGM = PlayerPrefs.GetInt("PlayBGM", playBGM);
        audioVolume = PlayerPrefs.GetFloat("AudioVolume", audioVolume);
        screenResolution = PlayerPrefs.GetInt("ScreenResolution", screenResolution);
        screenRotation = PlayerPrefs.GetInt("ScreenRotation", screenRotation);
        // Unlike the others, firstGame falls back on 1 whatever is held now, so a first run with
        // no saved key counts as a first game.
        firstGame = PlayerPrefs.GetInt("firstGame", 1);
        // The start menu applies the saved resolution and rotation on its next frame.
        isUpdateScreen = true;
    }

    public static void SaveSettingData()
    {
        PlayerPrefs.SetInt("LanguageVer", languageVer);
        PlayerPrefs.SetInt("PlayYX", playYX);
        PlayerPrefs.SetInt("PlayBGM", playBGM);
        PlayerPrefs.SetFloat("AudioVolume", audioVolume);
        PlayerPrefs.SetInt("ScreenResolution", screenResolution);
        PlayerPrefs.SetInt("ScreenRotation", screenRotation);
        PlayerPrefs.SetInt("firstGame", firstGame);
        // Flushes the keys to storage; until then they are held only in memory.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves the game with the settings; firstGame is left as InputNameDlg or GameEnd set it. 1
    /// keeps where the player stands now (the first scene's start point while no model exists, as
    /// at a new game); 2 keeps SceneCtrl.newScenePos, which the callers have set for the scene to
    /// come.
    /// </summary>
    public static void SaveGameData(int mode)
    {
        // Writes and flushes the settings first, so they reach storage ahead of the game keys.
        SaveSettingData();
        PlayerPrefs.SetString("CurSceneName", SceneCtrl.curSceneName);
        PlayerPrefs.SetInt("GameMode", gameMode);
        PlayerPrefs.SetInt("ShowGuideUI", showGuideUI);
        // Only these two relations get keys of their own here; the whole relationship array is
        // also written by player.SavePlayerData below.
        PlayerPrefs.SetInt("AngelRelation", player.relationship[(int)Race.ANGEL]);
        PlayerPrefs.SetInt("DemonRelation", player.relationship[(int)Race.DEMON]);
        for (int i = 0; i < bossState.Length; i++)
            PlayerPrefs.SetInt("BossState" + i, bossState[i]);
        PlayerPrefs.SetInt("GameDifficulty", gameDifficulty);
        PlayerPrefs.SetFloat("DifficultDegree", difficultDegree);
        PlayerPrefs.SetFloat("AdditionDifficult", additionDifficult);
        PlayerPrefs.SetFloat("AllyWeakenFactor", allyWeakenFactor);
        PlayerPrefs.SetString("FirstSceneName", firstSceneName);
        PlayerPrefs.SetFloat("FirstSceneX", firstSceneX);
        PlayerPrefs.SetFloat("FirstSceneZ", firstSceneZ);
        PlayerPrefs.SetInt("PlayerLife", playerLife);
        PlayerPrefs.SetInt("MoneyScores", moneyScores);
        PlayerPrefs.SetInt("KillScores", killScores);
        PlayerPrefs.SetInt("MissionScores", missionScores);
        PlayerPrefs.SetFloat("GameTime", gameTime);
        PlayerPrefs.SetFloat("DayTime", dayTime);
        PlayerPrefs.SetInt("DayState", dayState);
        // Each dictionary becomes one string through Join, such as "a=1|b=2".
        PlayerPrefs.SetString("SceneState", Join(sceneState));
        PlayerPrefs.SetString("MissionState", Join(dicMissionState));
        PlayerPrefs.SetString("MissionRewardJudge", Join(dicMissionRewardJudge));

        // Any mode other than 1 keeps the position SceneCtrl.newScenePos holds.
        Vector3 pos = SceneCtrl.newScenePos;
        if (mode == 1)
            pos = player.model ? player.model.transform.position : new Vector3(firstSceneX, 0, firstSceneZ);
        PlayerPrefs.SetFloat("PosX", pos.x);
        PlayerPrefs.SetFloat("PosY", pos.y);
        PlayerPrefs.SetFloat("PosZ", pos.z);
        // Writes every public int, float, string and array field of the player under
        // Player.<field>, plus one key per farm.
        player.SavePlayerData();
        // One flush covers both the game keys and the player's keys.
        PlayerPrefs.Save();
    }

    /// <summary>Reads back what SaveGameData wrote; with true the saved position is applied to player.model.</summary>
    public static void ReadGameData(bool readPosition)
    {
        // The current scene name is its own default, so a missing key keeps the scene now loaded.
        SceneCtrl.curSceneName = PlayerPrefs.GetString("CurSceneName", SceneCtrl.curSceneName);
        // Mode, guide, scores, times and boss states fall back on 0 when a key is missing.
        // Difficulty, first scene and lives fall back on what is held now.
        gameMode = PlayerPrefs.GetInt("GameMode", 0);
        showGuideUI = PlayerPrefs.GetInt("ShowGuideUI", 0);
        firstGame = PlayerPrefs.GetInt("firstGame", 1);
        for (int i = 0; i < bossState.Length; i++)
            bossState[i] = PlayerPrefs.GetInt("BossState" + i, 0);
        gameDifficulty = PlayerPrefs.GetInt("GameDifficulty", gameDifficulty);
        difficultDegree = PlayerPrefs.GetFloat("DifficultDegree", difficultDegree);
        additionDifficult = PlayerPrefs.GetFloat("AdditionDifficult", additionDifficult);
        allyWeakenFactor = PlayerPrefs.GetFloat("AllyWeakenFactor", allyWeakenFactor);
        firstSceneName = PlayerPrefs.GetString("FirstSceneName", firstSceneName);
        firstSceneX = PlayerPrefs.GetFloat("FirstSceneX", firstSceneX);
        firstSceneZ = PlayerPrefs.GetFloat("FirstSceneZ", firstSceneZ);
        playerLife = PlayerPrefs.GetInt("PlayerLife", playerLife);
        moneyScores = PlayerPrefs.GetInt("MoneyScores", 0);
        killScores = PlayerPrefs.GetInt("KillScores", 0);
        missionScores = PlayerPrefs.GetInt("MissionScores", 0);
        gameTime = PlayerPrefs.GetFloat("GameTime", 0);
        dayTime = PlayerPrefs.GetFloat("DayTime", 0);
        dayState = PlayerPrefs.GetInt("DayState", 0);
        // sceneState and dicMissionState are not cleared, so entries absent from the save keep
        // their current values. dicMissionRewardJudge is cleared first, so it ends up holding only
        // saved entries.
        Split(PlayerPrefs.GetString("SceneState", ""), sceneState);
        Split(PlayerPrefs.GetString("MissionState", ""), dicMissionState);
        dicMissionRewardJudge.Clear();
        Split(PlayerPrefs.GetString("MissionRewardJudge", ""), dicMissionRewardJudge);
        // The Angel and Demon keys are not read here; the relations come back through the player's
        // own relationship key.
        player.ReadPlayerData();
        // With no player.model the position keys are left unread. A missing key gives 0 on that
        // axis.
        if (readPosition && player.model)
            player.model.transform.position = new Vector3(PlayerPrefs.GetFloat("PosX"), PlayerPrefs.GetFloat("PosY"), PlayerPrefs.GetFloat("PosZ"));
    }

    /// <summary>Wipes the saved game and keeps the settings.</summary>
    public static void DeleteGameData()
    {
        // DeleteAll removes every key, including the settings, NPC and house keys. The settings
        // survive only because SaveSettingData then writes the values still in memory straight
        // back, so this order matters.
        PlayerPrefs.DeleteAll();
        SaveSettingData();
    }

    /// <summary>Resets the game's progress and start point for a new game; dicMission is left as the caller built it.</summary>
    public static void InitGameCtrlData()
    {
        // Difficulty, game mode, dicMissionState and the player record are left as they are.
        playerLife = 9;
        moneyScores = killScores = missionScores = 0;
        gameTime = dayTime = 0;
        dayState = 0;
        arenaState = 0;
        isChallenging = challengeWin = false;
        playTimeWarning1 = playTimeWarning2 = false;
        challengerName = preSceneName = string.Empty;
        firstSceneName = "01StartTown";
        firstSceneX = firstSceneZ = 0;
        for (int i = 0; i < bossState.Length; i++) bossState[i] = 0;
        dicMissionRewardJudge.Clear();
        // The keys are copied first so that the dictionary is not modified while its own key
        // collection is being enumerated. Scenes keep their keys, each with state 0.
        foreach (string key in new List<string>(sceneState.Keys)) sceneState[key] = 0;
    }

    /// <summary>
    /// 更新全局变量: before the scene changes, keeps each NPC's friendship and each house's state
    /// under the scene's and the object's names, and keeps the companions' objects across the load.
    /// </summary>
    public static void SaveNPCData(int mode)
    {
        // Pairs listNPC and listNPCCtrl by index and skips any slot whose object or controller is
        // null or destroyed. For example, an NPC named X in scene 01StartTown is stored under
        // "NPCFriend.01StartTown.X".
        for (int i = 0; i < listNPC.Count; i++)
        {
            if (listNPC[i] && listNPCCtrl[i])
                PlayerPrefs.SetInt(NPCKey(SceneCtrl.curSceneName, listNPC[i].name), listNPCCtrl[i].friendMoney);
        }
        // Only the houses that FindObjectsOfType returns, which are the active ones, are written.
        foreach (HouseControl house in Object.FindObjectsOfType<HouseControl>())
            PlayerPrefs.SetInt(HouseKey(SceneCtrl.curSceneName, house.name), house.houseState);
        // Keeps the companions alive through the coming scene load. Nothing here calls
        // PlayerPrefs.Save, so these keys reach storage with the next flush.
        foreach (GameObject friend in player.listFriend)
        {
            if (friend) Object.DontDestroyOnLoad(friend);
        }
    }

    /// <summary>The friendship SaveNPCData kept for an NPC of a scene, or the given default.</summary>
    public static int ReadNPCFriendMoney(string sceneName, string npcName, int defaultValue)
    {
        // Reads the key that NPCKey builds, so the scene and NPC names must match the ones used
        // when saving.
        return PlayerPrefs.GetInt(NPCKey(sceneName, npcName), defaultValue);
    }

    static string NPCKey(string sceneName, string npcName)
    {
        return "NPCFriend." + sceneName + "." + npcName;
    }

    /// <summary>The state SaveNPCData kept for a house of a scene: 1 bought, 0 not.</summary>
    public static int ReadHouseState(string sceneName, string houseName)
    {
        // A house that was never saved reads as 0.
        return PlayerPrefs.GetInt(HouseKey(sceneName, houseName), 0);
    }

    static string HouseKey(string sceneName, string houseName)
    {
        return "House." + sceneName + "." + houseName;
    }

    public static void SaveChallengeData()
    {
        // The hand-off keys are always written. The challenger's life and position are written
        // only when an NPC named challengerName is in listNPC; otherwise the earlier values stay,
        // and with several matches the last one wins.
        PlayerPrefs.SetString("ChallengerName", challengerName);
        PlayerPrefs.SetString("PreSceneName", preSceneName);
        PlayerPrefs.SetFloat("PlayerPX", playerPX);
        PlayerPrefs.SetFloat("PlayerPY", playerPY);
        PlayerPrefs.SetFloat("PlayerPZ", playerPZ);
        for (int i = 0; i < listNPC.Count; i++)
        {
            if (listNPC[i] && listNPC[i].name == challengerName)
            {
                PlayerPrefs.SetFloat("ChallengerLife", listNPCCtrl[i].lifeCurrentVal);
                Vector3 p = listNPC[i].transform.position;
                PlayerPrefs.SetFloat("ChallengerX", p.x);
                PlayerPrefs.SetFloat("ChallengerY", p.y);
                PlayerPrefs.SetFloat("ChallengerZ", p.z);
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>Brings a saved duel back: the hand-off values and the challenger with its life.</summary>
    public static void ReadChallengeData()
    {
        challengerName = PlayerPrefs.GetString("ChallengerName", challengerName);
        preSceneName = PlayerPrefs.GetString("PreSceneName", preSceneName);
        playerPX = PlayerPrefs.GetFloat("PlayerPX", playerPX);
        playerPY = PlayerPrefs.GetFloat("PlayerPY", playerPY);
        playerPZ = PlayerPrefs.GetFloat("PlayerPZ", playerPZ);
        // Loads by the challenger's name, so the NPC's name must equal its prefab path under
        // Resources. With no prefab the method returns after the hand-off values have already been
        // read.
        Object prefab = Resources.Load(challengerName);
        if (!prefab) return;
        GameObject go = Object.Instantiate(prefab) as GameObject;
        go.name = challengerName;
        // With no saved position, the fixed fallback coordinates here are used.
        go.transform.position = new Vector3(PlayerPrefs.GetFloat("ChallengerX", 6.54f), PlayerPrefs.GetFloat("ChallengerY", 2.84f), PlayerPrefs.GetFloat("ChallengerZ", 13.34f));
        NPCControl npcc = go.GetComponent<NPCControl>();
        // A challenger whose life was never saved starts at full life from GetLimitLifeVal.
        npcc.lifeCurrentVal = PlayerPrefs.GetFloat("ChallengerLife", npcc.GetLimitLifeVal());
        // Added to both lists together so that their indexes stay paired.
        listNPC.Add(go);
        listNPCCtrl.Add(npcc);
    }

    /// <summary>
    /// Writes each pair as key=value joined by '|', so {a:1, b:2} gives "a=1|b=2"; an empty
    /// dictionary gives an empty string.
    /// </summary>
    static string Join(Dictionary<string, int> d)
    {
        List<string> parts = new List<string>();
        foreach (KeyValuePair<string, int> p in d) parts.Add(p.Key + "=" + p.Value);
        return string.Join("|", parts);
    }

    /// <summary>
    /// Adds or overwrites entries in d and never removes any.
    /// </summary>
    static void Split(string s, Dictionary<string, int> d)
    {
        foreach (string part in s.Split('|'))
        {
            // The last '=' splits, so "x=y=3" gives key "x=y" and value 3. eq > 0 skips empty
            // parts, as from an empty string, and parts with no key. A value that is not an
            // integer makes int.Parse throw.
            int eq = part.LastIndexOf('=');
            if (eq > 0) d[part.Substring(0, eq)] = int.Parse(part.Substring(eq + 1));
        }
    }
}
