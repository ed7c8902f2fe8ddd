/*
 * Sets the dialog's labels from GlobalCtrl.languageVer on Start, then waits for a button or
 * Escape. Each difficulty button writes a level and factor into GlobalCtrl's tmp fields, spawns
 * RaceChooseUI and destroys this dialog, while Cancel and Escape clear GlobalCtrl.isConfirming
 * before destroying it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultyDlg : MonoBehaviour {

	/// <summary>
	/// Must be assigned in the Inspector, since every difficulty button instantiates it.
	/// </summary>
	public GameObject RaceChooseUI;

    public Text TitleText;
    public Text EasyText;
    public Text NormalText;
    public Text HardText;
    public Text CancelText;

    // Use this for initialization
    void Start () {
        // Any languageVer other than 1, 2 or 3 leaves the labels as they are in the scene.
        if (GlobalCtrl.languageVer == 1)//简体
        {
            TitleText.text = "游戏难度";
            EasyText.text = "简 单";
            NormalText.text = "正 常";
            HardText.text = "困 难";
            CancelText.text = "取 消";
        }
        else if (GlobalCtrl.languageVer == 2)//英文
        {
            TitleText.text = "Game difficulty";
            EasyText.text = "Easy";
            NormalText.text = "Normal";
            HardText.text = "Hard";
            CancelText.text = "Cancel";
        }
        else if (GlobalCtrl.languageVer == 3)//繁体
        {
            TitleText.text = "遊戲難度";
            EasyText.text = "簡 單";
            NormalText.text = "正 常";
            HardText.text = "困 難";
            CancelText.text = "取 消";
        }
    }
	
	// Update is called once per frame
	void Update () {
        //escape键关闭
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GlobalCtrl.playYX == 1)
            {
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
            }
            Debug.Log("关");
            // Cleared here as Cancel does, while the difficulty buttons leave it as it is.
            GlobalCtrl.isConfirming = false;
            Destroy(this.gameObject);
            return;
        }
    }

    //简单按钮
    public void ButtonEasyPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }
        // The level and factor move together: 1 with 0.5, 2 with 1.0 and 3 with 1.5, so the factor
        // is always half the level.
        GlobalCtrl.tmpGameDifficulty = 1;
        GlobalCtrl.tmpDifficultDegree = 0.5f;
        // Spawned before the Destroy call, and Unity destroys the object at the end of the frame,
        // so both steps always run.
        Instantiate(RaceChooseUI);
        Destroy(this.gameObject);
    }

    //正常按钮
    public void ButtonNormalPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }
        GlobalCtrl.tmpGameDifficulty = 2;
        GlobalCtrl.tmpDifficultDegree = 1.0f;
        Instantiate(RaceChooseUI);
        Destroy(this.gameObject);
    }

    //困难按钮
    public void ButtonHardPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }
        GlobalCtrl.tmpGameDifficulty = 3;
        GlobalCtrl.tmpDifficultDegree = 1.5f;
        Instantiate(RaceChooseUI);
        Destroy(this.gameObject);
    }

    //取消按钮
    public void ButtonCancelPress()
    {
        if (GlobalCtrl.playYX == 1)
        {
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
        }
        GlobalCtrl.isConfirming = false;
        Destroy(this.gameObject);
    }
}
