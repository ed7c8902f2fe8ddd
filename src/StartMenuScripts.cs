/*
 * Runs the start menu. On the first Awake of a run it records the native screen size, reads
 * settings and initializes the game-data tables, then sets the language checkmarks and labels from
 * GlobalCtrl.languageVer. The menu talks to the dialogs through GlobalCtrl's static flags.
 * New-game buttons set gameMode and open either a confirm dialog or the difficulty dialog. Update
 * polls confirmRetVal and isUpdateScreen every frame and reacts to what those dialogs set.
 * Continue loads the stored scene name, and quitting saves settings first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartMenuScripts : MonoBehaviour {

    public GameObject loadingUI;
    public GameObject selectDifficultUI;
    public GameObject settingUI;
    public GameObject confirmUI;
    public GameObject continueButton;
    public Text newGameText,newGameText2,continueTxt,settingTxt,quitTxt,companyTxt,versionTxt,caodanTxt;
    public Image gameName,gameNameEn,gameNameFan;
    /// <summary>
    /// Exactly one of these checkmarks, and one title image from gameName, gameNameEn and
    /// gameNameFan, is active for a given languageVer.
    /// </summary>
    public GameObject englishCheck,chineseCheck,chineseFanCheck;
    public AudioSource menuSoundS;
    
	void Awake () {
        Application.targetFrameRate = 26;
        Screen.sleepTimeout = SleepTimeout.NeverSleep; 
        
        Time.timeScale = 0;

        // initGame is cleared at once, so coming back to this scene later skips reading settings
        // and rebuilding the tables.
        if (GlobalCtrl.initGame) {
            // The native size is captured before any SetResolution call. UpdateScreen always
            // scales from these stored values, so capturing it after a downscale would shrink the
            // screen again on the next change.
            GlobalCtrl.screenWidth = Screen.width;
            GlobalCtrl.screenHeight = Screen.height;

            GlobalCtrl.initGame = false;
            GlobalCtrl.ReadSettingData();

            // This falls back to firstSceneName when no save key exists. ContinuePress loads
            // whichever name ends up here.
            SceneCtrl.curSceneName = PlayerPrefs.GetString("CurSceneName", GlobalCtrl.firstSceneName);

            Skill.InitAllSkill();

            SceneCtrl.InitAllSceneState();
            Equipment.InitAllEquipment();
            Crops.InitAllWeapon();
            Drug.InitAllDrug();
            Mission.InitAllMission();
            StoryControl.InitAllStory();
        }

        // If languageVer is outside 1 to 3, every checkmark keeps its state from the scene.
        if (GlobalCtrl.languageVer == 1) {
            chineseCheck.SetActive(true);
            englishCheck.SetActive(false);
            chineseFanCheck.SetActive(false);
        } else if (GlobalCtrl.languageVer == 2) {
            chineseCheck.SetActive(false);
            englishCheck.SetActive(true);
            chineseFanCheck.SetActive(false);
        } else if (GlobalCtrl.languageVer == 3) {
            chineseCheck.SetActive(false);
            englishCheck.SetActive(false);
            chineseFanCheck.SetActive(true);
        }

        UpdateAllText();

        // A firstGame value of 1 means there is no save yet, so Continue is hidden.
        if (GlobalCtrl.firstGame == 1) {
            continueButton.SetActive(false);
        }

        GlobalCtrl.menuSoundSource = menuSoundS;
    }

    void Start() {
        BackGroundMusic.UpdateAudio();
    }
    
	void Update () {

        // The flag is cleared before the dialog is created, so each time it is set only one
        // difficulty dialog appears. isConfirming stays true so that Escape can't quit underneath
        // the dialog.
        if (GlobalCtrl.confirmRetVal) {
            GlobalCtrl.confirmRetVal = false;
            GlobalCtrl.isConfirming = true;
            Instantiate(selectDifficultUI);
        }

        // This is a one-shot request: it is cleared and then applied once through UpdateScreen.
        if (GlobalCtrl.isUpdateScreen) {
            GlobalCtrl.isUpdateScreen = false;
            UpdateScreen();
        }

        if (Input.GetKeyDown(KeyCode.Escape)) {
            // Escape quits only when neither settings nor a confirm or difficulty dialog is
            // flagged open. Settings are saved before Application.Quit.
            if (!GlobalCtrl.isStartSetting && !GlobalCtrl.isConfirming) {
                if (GlobalCtrl.playYX == 1) {
                    AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
                }
                GlobalCtrl.SaveSettingData();
                Application.Quit();
            }
        }
	}

    public void NewStoryGamePress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        // Story mode is gameMode 0. If a save exists (firstGame 0), a warning in the current
        // language is shown in the confirm dialog first. Otherwise the difficulty dialog opens
        // directly. isConfirming is set on both paths.
        GlobalCtrl.continueGame = false;
        GlobalCtrl.gameMode = 0;
        if (GlobalCtrl.firstGame == 0) {
            GlobalCtrl.isConfirming = true;
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.confirmText = "开始新游戏将消除原有游戏记录，是否继续？";
            } else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.confirmText = "Start new game will delete all game record.Are you sure?";
            } else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.confirmText = "開始新遊戲將消除原有遊戲記錄，是否繼續？";
            }
            Instantiate(confirmUI);
        } else {
            GlobalCtrl.isConfirming = true;
            Instantiate(selectDifficultUI);
        }
    }

    public void NewFreeGamePress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        GlobalCtrl.continueGame = false;
        // This follows the same flow as NewStoryGamePress, except that gameMode is 1.
        GlobalCtrl.gameMode = 1;
        if (GlobalCtrl.firstGame == 0) {
            GlobalCtrl.isConfirming = true;
            if (GlobalCtrl.languageVer == 1) {
                GlobalCtrl.confirmText = "开始新游戏将消除原有游戏记录，是否继续？";
            } else if (GlobalCtrl.languageVer == 2) {
                GlobalCtrl.confirmText = "Start new game will delete all game record.Are you sure?";
            } else if (GlobalCtrl.languageVer == 3) {
                GlobalCtrl.confirmText = "開始新遊戲將消除原有遊戲記錄，是否繼續？";
            }
            Instantiate(confirmUI);
        } else {
            GlobalCtrl.isConfirming = true;
            Instantiate(selectDifficultUI);
        }
    }

    public void ContinuePress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        // These flags tell the next scene to restore the save instead of starting fresh. The guide
        // UI is switched off and written to PlayerPrefs before the scene changes.
        GlobalCtrl.readData = true;
        GlobalCtrl.isAttacking = false;
        GlobalCtrl.continueGame = true;
        GlobalCtrl.showGuideUI = 0;
        PlayerPrefs.SetInt("ShowGuideUI", GlobalCtrl.showGuideUI);
        // The loading UI is created just before the synchronous scene load begins.
        Instantiate(loadingUI);
        SceneManager.LoadScene(SceneCtrl.curSceneName);
    }

    public void SettingPress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        // isStartSetting stops Escape from quitting while the settings panel is open.
        GlobalCtrl.isStartSetting = true;
        Instantiate(settingUI);
    }

    public void QuitPress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        GlobalCtrl.SaveSettingData();
        Application.Quit();
    }

    public void EnglishPress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        // Each language handler switches the checkmarks directly and then calls UpdateAllText to
        // redraw the labels and title.
        chineseCheck.SetActive(false);
        englishCheck.SetActive(true);
        chineseFanCheck.SetActive(false);
        GlobalCtrl.languageVer = 2;
        UpdateAllText();
    }
    
    public void ChinesePress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        chineseCheck.SetActive(true);
        englishCheck.SetActive(false);
        chineseFanCheck.SetActive(false);
        GlobalCtrl.languageVer = 1;
        UpdateAllText();
    }
    
    public void ChineseFanPress() {
        if (GlobalCtrl.playYX == 1) {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
        }
        chineseCheck.SetActive(false);
        englishCheck.SetActive(false);
        chineseFanCheck.SetActive(true);
        GlobalCtrl.languageVer = 3;
        UpdateAllText();
    }
    /// <summary>
    /// Fills every menu label for the current languageVer and shows only the matching title image.
    /// caodanTxt is visible only for language 1. For any other languageVer value, the labels keep
    /// their previous text.
    /// </summary>
    private void UpdateAllText() {
        versionTxt.text = "v2.1";
        if (GlobalCtrl.languageVer == 1) {
            newGameText.text = "故 事 模 式";
            newGameText2.text = "新 游 戏";
            continueTxt.text = "继 续 游 戏";
            settingTxt.text = "游 戏 设 置";
            quitTxt.text = "退 出 游 戏";
            companyTxt.text = "第二天空工作室";
            gameName.gameObject.SetActive(true);
            gameNameEn.gameObject.SetActive(false);
            gameNameFan.gameObject.SetActive(false);
            caodanTxt.gameObject.SetActive(true);
        } else if (GlobalCtrl.languageVer == 2) {
            newGameText.text = "Story Mode";
            newGameText2.text = "New Game";
            continueTxt.text = "Continue";
            settingTxt.text = "Setting";
            quitTxt.text = "Quit";
            companyTxt.text = "DrariLio Studio";
            gameName.gameObject.SetActive(false);
            gameNameEn.gameObject.SetActive(true);
            gameNameFan.gameObject.SetActive(false);
            caodanTxt.gameObject.SetActive(false);
        } else if (GlobalCtrl.languageVer == 3) {
            newGameText.text = "故 事 模 式";
            newGameText2.text = "新 遊 戲";
            continueTxt.text = "繼 續 遊 戲";
            settingTxt.text = "遊 戲 設 置";
            quitTxt.text = "退 出 遊 戲";
            companyTxt.text = "第二天空工作室";
            gameName.gameObject.SetActive(false);
            gameNameEn.gameObject.SetActive(false);
            gameNameFan.gameObject.SetActive(true);
            caodanTxt.gameObject.SetActive(false);
        }
    }

    void UpdateScreen() {
        int width = GlobalCtrl.screenWidth;
        int height = GlobalCtrl.screenHeight;

        // screenResolution picks a fraction of the native size: 0 gives 50%, 1 gives 75% and 2
        // gives 100%. Adding 0.5 before the int cast rounds to the nearest pixel, so a height of
        // 1081 at 50% becomes 540.5 + 0.5, which is 541. Any other value leaves the resolution
        // unchanged.
        if (GlobalCtrl.screenResolution == 0) {
            int w = (int)(width * 0.5f + 0.5f);
            int h = (int)(height * 0.5f + 0.5f);

            Screen.SetResolution(w, h, true);
        }
        else if (GlobalCtrl.screenResolution == 1) {
            int w = (int)(width * 0.75f + 0.5f);
            int h = (int)(height * 0.75f + 0.5f);

            Screen.SetResolution(w, h, true);
        }
        else if (GlobalCtrl.screenResolution == 2) {
            Screen.SetResolution(width, height, true);
        }

        // screenRotation 0 selects LandscapeLeft and 1 selects LandscapeRight. Any other value
        // leaves the current orientation as it is.
        if (GlobalCtrl.screenRotation == 0) {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else if (GlobalCtrl.screenRotation == 1) {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }
    }
}
