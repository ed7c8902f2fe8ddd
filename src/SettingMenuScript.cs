/*
 * Runs a settings panel that shows its labels in the language set by GlobalCtrl.languageVer. On
 * Start it copies GlobalCtrl's audio, resolution and rotation settings into its toggles, volume
 * slider and check marks, and its callbacks write the user's changes back to GlobalCtrl. Escape
 * works differently depending on where the panel was opened. If opened in-game (isSetting), it
 * saves the game and loads StartMenu. If opened from the start menu (isStartSetting), it only
 * destroys the panel. The resolution and rotation buttons do not apply anything themselves; they
 * store the new index and raise GlobalCtrl.isUpdateScreen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SettingMenuScript : MonoBehaviour
{
    public GameObject loadingUI;
    /// <summary>
    /// Set by Start when it changes checkBGM in code, because Unity's Toggle.isOn setter raises
    /// onValueChanged; OnCheckBGM clears it and returns once, so the music is not flipped a second
    /// time.
    /// </summary>
    private bool bgmChange;
    //背景音乐开关
    public Toggle checkBGM;
    //游戏音效开关
    public Toggle checkYX;
    //滑块
    public Slider sliderVol;
    public Text bgmTxt;
    public Text soundEffectTxt;
    public Text volumeTxt;
    public Text quitTxt;
    public Text continueTxt;
    public Text closeTxt;
    /// <summary>
    /// Check-mark objects for resolution indices 0, 1 and 2; Start and the Low/Mid/High handlers
    /// keep at most one of them active.
    /// </summary>
    public GameObject lowCheck;
    public GameObject midCheck;
    public GameObject highCheck;
    public Text lowTxt;
    public Text midTxt;
    public Text highTxt;
    public Text resolutionTxt;
    public GameObject leftCheck;
    public GameObject rightCheck;
    public Text leftTxt;
    public Text rightTxt;
    public Text rotationTxt;

    void Start()
    {
        Debug.Log("开始");

        // Value 1 gives simplified Chinese, 2 English and 3 traditional Chinese; any other value
        // leaves the scene's own text. The first three labels are required, while the rest are
        // optional and skipped when unassigned.
        if(GlobalCtrl.languageVer == 1)
        {
            bgmTxt.text = "背景音乐";
            soundEffectTxt.text = "游戏音效";
            volumeTxt.text = "音量";

            if (quitTxt != null)
                quitTxt.text = "退出";
            if (continueTxt != null)
                continueTxt.text = "继续";
            if (closeTxt != null)
                closeTxt.text = "关闭";

            if (lowTxt)
                lowTxt.text = "低";
            if (midTxt)
                midTxt.text = "中";
            if (highTxt)
                highTxt.text = "高";
            if (resolutionTxt)
                resolutionTxt.text = "屏幕分辨率:";

            if (rotationTxt)
                rotationTxt.text = "屏幕方向:";
            if (leftTxt)
                leftTxt.text = "左";
            if (rightTxt)
                rightTxt.text = "右";
        }
        else if(GlobalCtrl.languageVer == 2)
        {
            bgmTxt.text = "Background Music";
            soundEffectTxt.text = "Sound Effect";
            volumeTxt.text = "Volume";

            if (quitTxt != null)
                quitTxt.text = "Quit";
            if (continueTxt != null)
                continueTxt.text = "Continue";
            if (closeTxt != null)
                closeTxt.text = "Close";

            if (lowTxt)
                lowTxt.text = "Low";
            if (midTxt)
                midTxt.text = "Mid";
            if (highTxt)
                highTxt.text = "High";
            if (resolutionTxt)
                resolutionTxt.text = "Screen Resolution:";

            if (rotationTxt)
                rotationTxt.text = "Screen Rotation:";
            if (leftTxt)
                leftTxt.text = "Left";
            if (rightTxt)
                rightTxt.text = "Right";
        }
        else if(GlobalCtrl.languageVer == 3)
        {
            bgmTxt.text = "背景音樂";
            soundEffectTxt.text = "遊戲音效";
            volumeTxt.text = "音量";

            if (quitTxt != null)
                quitTxt.text = "退出";
            if (continueTxt != null)
                continueTxt.text = "繼續";
            if (closeTxt != null)
                closeTxt.text = "關閉";

            if (lowTxt)
                lowTxt.text = "低";
            if (midTxt)
                midTxt.text = "中";
            if (highTxt)
                highTxt.text = "高";
            if (resolutionTxt)
                resolutionTxt.text = "屏幕分辨率:";

            if (rotationTxt)
                rotationTxt.text = "屏幕方向:";
            if (leftTxt)
                leftTxt.text = "左";
            if (rightTxt)
                rightTxt.text = "右";
        }

        // The toggle is only written when it disagrees with playBGM, and only then is bgmChange
        // raised, so the flag is never left set without a callback to consume it.
        bool isOn = GlobalCtrl.playBGM == 1 ? true : false;
        if (checkBGM.isOn != isOn)
        {
            bgmChange = true;
            checkBGM.isOn = isOn;
        }

        // Assigned without a guard: any callback this raises writes the same playYX value back, so
        // it changes nothing.
        checkYX.isOn = GlobalCtrl.playYX == 1 ? true : false;

        // Any OnSliderVolume call raised here stores the same volume back into GlobalCtrl.
        sliderVol.value = GlobalCtrl.audioVolume;

        // Check marks are handled only if all three are assigned; a resolution outside 0–2 leaves
        // all three hidden.
        if (lowCheck && midCheck && highCheck)
        {
            lowCheck.SetActive(false);
            midCheck.SetActive(false);
            highCheck.SetActive(false);

            if (GlobalCtrl.screenResolution == 0)
            {
                lowCheck.SetActive(true);
            }
            else if (GlobalCtrl.screenResolution == 1)
            {
                midCheck.SetActive(true);
            }
            else if (GlobalCtrl.screenResolution == 2)
            {
                highCheck.SetActive(true);
            }
        }

        // Rotation 0 marks left and 1 marks right; other values leave both unmarked.
        if (leftCheck && rightCheck)
        {
            leftCheck.SetActive(false);
            rightCheck.SetActive(false);
            
            if (GlobalCtrl.screenRotation == 0)
            {
                leftCheck.SetActive(true);
            }
            else if (GlobalCtrl.screenRotation == 1)
            {
                rightCheck.SetActive(true);
            }
        }
    }

    void Update()
    {
        // In-game path: save, then return to StartMenu. For example, in scene "29Arena" the save
        // uses argument 2, and every other scene uses 1.
        if (Input.GetKeyDown(KeyCode.Escape) && GlobalCtrl.isSetting)
        {
            if(GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
            }

            if (SceneCtrl.curSceneName == "29Arena")
            {
                GlobalCtrl.SaveGameData(2);
            }
            else
            {
                GlobalCtrl.SaveGameData(1);
            }

            GlobalCtrl.isSetting = false;
            // The loading overlay is created before LoadScene is called, so it is visible while
            // StartMenu loads.
            Instantiate(loadingUI);
            SceneManager.LoadScene("StartMenu");
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GlobalCtrl.isStartSetting)
        {
            // Start-menu path: there is nothing to save, so the panel just clears both mode flags
            // and removes itself.
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
            }

            Debug.Log("关");
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Closes the panel in either mode. It also clears pause and resets Time.timeScale to 1 so that
    /// gameplay resumes.
    /// </summary>
    public void ClosePress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        Debug.Log("关");

        if (GlobalCtrl.isSetting)
        {
            // Raised only when the panel was opened in-game, before isSetting is cleared; that is
            // why the check comes first.
            GlobalCtrl.isOutOfUIOrWalk = true;
        }
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        GlobalCtrl.isPause = false;
        Time.timeScale = 1f;
        Destroy(gameObject);
    }

    /// <summary>
    /// Does the same save and scene change as the in-game Escape path, but does not check which
    /// mode the panel is in and also clears isStartSetting.
    /// </summary>
    public void QuitPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        if (SceneCtrl.curSceneName == "29Arena")
        {
            GlobalCtrl.SaveGameData(2);
        }
        else
        {
            GlobalCtrl.SaveGameData(1);
        }

        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        Instantiate(loadingUI);
        SceneManager.LoadScene("StartMenu");
    }

    //背景音乐开关
    public void OnCheckBGM(bool isCheck) 
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        // Consumes the one-shot flag set by Start, so the programmatic sync does not switch the
        // music.
        if (bgmChange)
        {
            bgmChange = false;
            return;
        }

        Debug.Log("BGM开关");
        // AudioSwitch is called without isCheck, so it acts as a toggle; the switch and the music
        // stay in step only if each callback matches exactly one real change.
        BackGroundMusic.AudioSwitch();
    }
    //游戏音效开关 
    public void OnCheckYX(bool isCheck) 
    {
        Debug.Log("音效开关");
        // playYX is updated before the sound check, so switching effects on plays the click and
        // switching them off stays silent.
        GlobalCtrl.playYX = isCheck == true ? 1 : 0;
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }
    }
    //滑块 
    public void OnSliderVolume(float vol)
    {
        // The new volume is stored globally, so later PlaySound calls pick it up; the background
        // music is refreshed straight away.
        GlobalCtrl.audioVolume = vol;
        BackGroundMusic.SetAudioVolume();
    }

    public void LowPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        // Re-selecting the current resolution returns early, so isUpdateScreen is not raised and
        // no screen update is requested.
        if (GlobalCtrl.screenResolution == 0)
            return;

        lowCheck.SetActive(true);
        midCheck.SetActive(false);
        highCheck.SetActive(false);

        // The flag is raised together with the new index, so whatever reads isUpdateScreen sees
        // the new screenResolution.
        GlobalCtrl.isUpdateScreen = true;
        GlobalCtrl.screenResolution = 0;
    }

    public void MidPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        // Same early-return rule as LowPress, here for index 1.
        if (GlobalCtrl.screenResolution == 1)
            return;

        lowCheck.SetActive(false);
        midCheck.SetActive(true);
        highCheck.SetActive(false);

        GlobalCtrl.isUpdateScreen = true;
        GlobalCtrl.screenResolution = 1;
    }

    public void HighPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        // Same early-return rule, here for index 2.
        if (GlobalCtrl.screenResolution == 2)
            return;

        lowCheck.SetActive(false);
        midCheck.SetActive(false);
        highCheck.SetActive(true);

        GlobalCtrl.isUpdateScreen = true;
        GlobalCtrl.screenResolution = 2;
    }

    public void LeftPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        // Choosing the current rotation (0 = left) changes nothing and does not raise
        // isUpdateScreen.
        if (GlobalCtrl.screenRotation == 0)
            return;

        rightCheck.SetActive(false);
        leftCheck.SetActive(true);

        GlobalCtrl.isUpdateScreen = true;
        GlobalCtrl.screenRotation = 0;
    }

    public void RightPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1);
        }

        // Same rule as LeftPress, here for rotation 1 (right).
        if (GlobalCtrl.screenRotation == 1)
            return;

        leftCheck.SetActive(false);
        rightCheck.SetActive(true);

        GlobalCtrl.isUpdateScreen = true;
        GlobalCtrl.screenRotation = 1;
    }
}
