/*
 * Runs the end-of-game screen. Start pauses the game, records firstGame in PlayerPrefs, hides
 * every banner and title image, then shows one win-or-lose banner and one title chosen by
 * GlobalCtrl.languageVer (1, 2 or 3) and playerLife. UpdateAllText then fills the stat labels in
 * the same language. Pressing Escape and ClosePress follow the same exit sequence back to the
 * StartMenu scene. If languageVer is outside 1 to 3, no image is shown and no label is changed.
 */
using System;//转换string
using UnityEngine;
using UnityEngine.UI;//拖曳UI必需空间
using UnityEngine.SceneManagement;//场景控制





public class GameEnd : MonoBehaviour
{
	public Image gameOver;
	public Image gameOver1;
	public Image gameOverEn;
	public Image gameWin;
	public Image gameWin1;
	public Image gameWinEn;
	public Text closeTxt;

	public Text LivesTxt;
	public Text moneyScoresTxt;
	public Text killingScoresTxt;
	public Text missionScoresTxt;
	public Text costTimeTxt;
	public Text honorTxt;
	public Text nameTxt;
	public Text difficultyTxt;

	public Image gameName;
	public Image gameName1;
	public Image gameNameEn;
	public Text companyName;
	public Text versionTxt;

	void Start()
	{
		// A timeScale of 0 stops scaled time, but Update still runs every frame, so the Escape
		// check keeps working.
		Time.timeScale = 0f;//全局暂停
		GlobalCtrl.isSetting = true;
		//游戏结束后，需要记录游戏开始
		GlobalCtrl.firstGame = 1;
		// Saves the flag so a later launch can read it back from PlayerPrefs.
		PlayerPrefs.SetInt("firstGame", GlobalCtrl.firstGame);

		// All nine images start hidden so that only the banner and title chosen below are ever
		// visible together.
		gameOver.gameObject.SetActive(false);
		gameOver1.gameObject.SetActive(false);
		gameOverEn.gameObject.SetActive(false);
		gameWin.gameObject.SetActive(false);
		gameWin1.gameObject.SetActive(false);
		gameWinEn.gameObject.SetActive(false);
		gameName.gameObject.SetActive(false);
		gameName1.gameObject.SetActive(false);
		gameNameEn.gameObject.SetActive(false);
		//更新文本
		versionTxt.text = "v2.1";
		if (GlobalCtrl.languageVer == 1)
		{
			// A playerLife above 0 counts as a win. A value of 0 or below shows the game-over
			// banner.
			if (GlobalCtrl.playerLife > 0)
			{
				gameWin1.gameObject.SetActive(true);
			}
			else
			{
				gameOver1.gameObject.SetActive(true);
			}
			gameName1.gameObject.SetActive(true);
			companyName.text = "示例游戏";
		}
		else if (GlobalCtrl.languageVer == 2)
		{
			if (GlobalCtrl.playerLife > 0)
			{
				gameWinEn.gameObject.SetActive(true);
			}
			else
			{
				gameOverEn.gameObject.SetActive(true);
			}
			gameNameEn.gameObject.SetActive(true);
			companyName.text = "Example Games";
		}
		else if (GlobalCtrl.languageVer == 3)
		{
			if (GlobalCtrl.playerLife > 0)
			{
				gameWin.gameObject.SetActive(true);
			}
			else
			{
				gameOver.gameObject.SetActive(true);
			}
			gameName.gameObject.SetActive(true);
			companyName.text = "示例游戏";
		}
		// Runs after the banners so that labels and images follow the same languageVer value.
		UpdateAllText();
	}
	void Update()
	{
		// Repeats ClosePress step for step. A change to either exit path should be made to both.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (GlobalCtrl.playYX == 1)
			{
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
			}
			GlobalCtrl.isSetting = false;
			// The order matters: the sound plays and isSetting is cleared before the game data is
			// deleted and the scene is replaced.
			GlobalCtrl.DeleteGameData();
			SceneManager.LoadScene("StartMenu");
		}
	}

	/// <summary>
	/// Same exit sequence as the Escape key in Update: optional menu sound, clear isSetting, delete
	/// game data, load StartMenu.
	/// </summary>
	public void ClosePress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		GlobalCtrl.isSetting = false;
		GlobalCtrl.DeleteGameData();
		SceneManager.LoadScene("StartMenu");
	}

	/// <summary>
	/// 更新文本
	/// </summary>
	private void UpdateAllText()
	{
		// Each of the three branches writes the same eight labels with the same logic and differs
		// only in wording. The color tags are Unity rich text, so they need rich text enabled on
		// each Text.
		if (GlobalCtrl.languageVer == 1)
		{
			closeTxt.text = "关闭";
			LivesTxt.text = "<color=#00BFFF>生命数</color>: " + Convert.ToString(GlobalCtrl.playerLife);
			moneyScoresTxt.text = "<color=#00BFFF>金钱得分</color>: " + Convert.ToString(GlobalCtrl.moneyScores);
			killingScoresTxt.text = "<color=#00BFFF>杀敌得分</color>: " + Convert.ToString(GlobalCtrl.killScores);
			missionScoresTxt.text = "<color=#00BFFF>任务得分</color>: " + Convert.ToString(GlobalCtrl.missionScores);
			// A gameDifficulty outside 1 to 3 matches no branch, so difficultyTxt keeps whatever
			// text it already had.
			if (GlobalCtrl.gameDifficulty == 1)
			{
				difficultyTxt.text = "<color=#00BFFF>难度</color>: 简单";
			}
			else if (GlobalCtrl.gameDifficulty == 2)
			{
				difficultyTxt.text = "<color=#00BFFF>难度</color>: 正常";
			}
			else if (GlobalCtrl.gameDifficulty == 3)
			{
				difficultyTxt.text = "<color=#00BFFF>难度</color>: 困难";
			}
			nameTxt.text = "<color=#00BFFF>玩家</color>: " + GlobalCtrl.player.name;
			// Picks a unit from the elapsed seconds and truncates by int cast. For example, 45.9
			// gives 45 seconds, 3599 gives 59 minutes, 7199 gives 119 minutes, and 9000 gives 9000
			// / 3600 = 2.5 hours.
			if (GlobalCtrl.gameTime < 60)
			{
				costTimeTxt.text = "<color=#00BFFF>游戏时间</color>: " + Convert.ToString((int)GlobalCtrl.gameTime) + "秒";
			}
			else if (GlobalCtrl.gameTime < 7200)
			{
				costTimeTxt.text = "<color=#00BFFF>游戏时间</color>: " + Convert.ToString((int)(GlobalCtrl.gameTime / 60)) + "分钟";
			}
			else
			{
				float tempTime = GlobalCtrl.gameTime / 3600f;

				costTimeTxt.text = "<color=#00BFFF>游戏时间</color>: " + tempTime.ToString("0.0") + "小时";
			}

			// Only exactly 0 lives gives no honour. Otherwise the relationship slots are tested in
			// the order 0, 3, 1, 2, 4, 5, and the first one above 0 decides the title. For
			// example, slot 0 = 0, slot 3 = 2 and slot 1 = 5 pick the slot-3 title. If no slot is
			// positive, the final fallback title is used.
			if (GlobalCtrl.playerLife == 0)
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 无";
			}
			else if (GlobalCtrl.player.relationship[0] > 0)
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 战王";
			}
			else if (GlobalCtrl.player.relationship[3] > 0)
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 魔法王";
			}
			else if (GlobalCtrl.player.relationship[1] > 0)
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 精灵王";
			}
			else if (GlobalCtrl.player.relationship[2] > 0)
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 幽灵王";
			}
			else if (GlobalCtrl.player.relationship[4] > 0)
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 炽天使";
			}
			else if (GlobalCtrl.player.relationship[5] > 0)
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 大魔王";
			}
			else
			{
				honorTxt.text = "<color=#00BFFF>荣誉</color>: 传说";
			}
		}
		else if (GlobalCtrl.languageVer == 2)
		{
			// Same rules as the first branch. The English time units are written with a leading
			// space.
			closeTxt.text = "Close";
			LivesTxt.text = "<color=#00BFFF>Lives</color>: " + Convert.ToString(GlobalCtrl.playerLife);
			moneyScoresTxt.text = "<color=#00BFFF>Money Scores</color>: " + Convert.ToString(GlobalCtrl.moneyScores);
			killingScoresTxt.text = "<color=#00BFFF>Killing Scores</color>: " + Convert.ToString(GlobalCtrl.killScores);
			missionScoresTxt.text = "<color=#00BFFF>Mission Scores</color>: " + Convert.ToString(GlobalCtrl.missionScores);
			if (GlobalCtrl.gameDifficulty == 1)
			{
				difficultyTxt.text = "<color=#00BFFF>Difficulty</color>: Easy";
			}
			else if (GlobalCtrl.gameDifficulty == 2)
			{
				difficultyTxt.text = "<color=#00BFFF>Difficulty</color>: Normal";
			}
			else if (GlobalCtrl.gameDifficulty == 3)
			{
				difficultyTxt.text = "<color=#00BFFF>Difficulty</color>: Hard";
			}
			nameTxt.text = "<color=#00BFFF>Player</color>: " + GlobalCtrl.player.name;
			// Same thresholds as the first branch. For example, 120.5 seconds shows as 2 min.
			if (GlobalCtrl.gameTime < 60)
			{
				costTimeTxt.text = "<color=#00BFFF>Game Time</color>: " + Convert.ToString((int)GlobalCtrl.gameTime) + " s";
			}
			else if (GlobalCtrl.gameTime < 7200)
			{
				costTimeTxt.text = "<color=#00BFFF>Game Time</color>: " + Convert.ToString((int)(GlobalCtrl.gameTime / 60)) + " min";
			}
			else
			{
				float tempTime = GlobalCtrl.gameTime / 3600f;

				costTimeTxt.text = "<color=#00BFFF>Game Time</color>: " + tempTime.ToString("0.0") + " h";
			}
			//荣誉称号
			if (GlobalCtrl.playerLife == 0)
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: None";
			}
			else if (GlobalCtrl.player.relationship[0] > 0)
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: Warrior King";
			}
			else if (GlobalCtrl.player.relationship[3] > 0)
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: Magic King";
			}
			else if (GlobalCtrl.player.relationship[1] > 0)
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: Fairy King";
			}
			else if (GlobalCtrl.player.relationship[2] > 0)
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: Ghost King";
			}
			else if (GlobalCtrl.player.relationship[4] > 0)
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: Seraph";
			}
			else if (GlobalCtrl.player.relationship[5] > 0)
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: Devil";
			}
			else
			{
				honorTxt.text = "<color=#00BFFF>Honor</color>: Legend";
			}
		}
		else if (GlobalCtrl.languageVer == 3)
		{
			// Same rules as the first branch, with labels in traditional Chinese.
			closeTxt.text = "關閉";
			LivesTxt.text = "<color=#00BFFF>生命數</color>: " + Convert.ToString(GlobalCtrl.playerLife);
			moneyScoresTxt.text = "<color=#00BFFF>金錢得分</color>: " + Convert.ToString(GlobalCtrl.moneyScores);
			killingScoresTxt.text = "<color=#00BFFF>殺敵得分</color>: " + Convert.ToString(GlobalCtrl.killScores);
			missionScoresTxt.text = "<color=#00BFFF>任務得分</color>: " + Convert.ToString(GlobalCtrl.missionScores);
			if (GlobalCtrl.gameDifficulty == 1)
			{
				difficultyTxt.text = "<color=#00BFFF>難度</color>: 簡單";
			}
			else if (GlobalCtrl.gameDifficulty == 2)
			{
				difficultyTxt.text = "<color=#00BFFF>難度</color>: 正常";
			}
			else if (GlobalCtrl.gameDifficulty == 3)
			{
				difficultyTxt.text = "<color=#00BFFF>難度</color>: 困難";
			}
			nameTxt.text = "<color=#00BFFF>玩家</color>: " + GlobalCtrl.player.name;
			// Same thresholds again. For example, 59.99 seconds still truncates to 59 seconds
			// rather than rounding up to a minute.
			if (GlobalCtrl.gameTime < 60)
			{
				costTimeTxt.text = "<color=#00BFFF>遊戲時間</color>: " + Convert.ToString((int)GlobalCtrl.gameTime) + "秒";
			}
			else if (GlobalCtrl.gameTime < 7200)
			{
				costTimeTxt.text = "<color=#00BFFF>遊戲時間</color>: " + Convert.ToString((int)(GlobalCtrl.gameTime / 60)) + "分鐘";
			}
			else
			{
				float tempTime = GlobalCtrl.gameTime / 3600f;

				costTimeTxt.text = "<color=#00BFFF>遊戲時間</color>: " + tempTime.ToString("0.0") + "小時";
			}

			// Same honour order as the other two branches. Any change to the check order must be
			// made in all three.
			if (GlobalCtrl.playerLife == 0)
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 無";
			}
			else if (GlobalCtrl.player.relationship[0] > 0)
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 戰王";
			}
			else if (GlobalCtrl.player.relationship[3] > 0)
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 魔法王";
			}
			else if (GlobalCtrl.player.relationship[1] > 0)
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 精靈王";
			}
			else if (GlobalCtrl.player.relationship[2] > 0)
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 幽靈王";
			}
			else if (GlobalCtrl.player.relationship[4] > 0)
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 熾天使";
			}
			else if (GlobalCtrl.player.relationship[5] > 0)
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 大魔王";
			}
			else
			{
				honorTxt.text = "<color=#00BFFF>榮譽</color>: 傳說";
			}
		}
	}
}
