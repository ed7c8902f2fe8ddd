/*
 * Drives a help panel with map, tips, world and feedback tabs plus suicide and quit buttons,
 * localised by GlobalCtrl.languageVer: 1, 2 and 3 select simplified Chinese, English and
 * traditional Chinese strings and the matching map image. Start fills the tab labels and opens on
 * the map tab. Each tab handler either shows the map image or writes its own title and body into
 * the shared descriptFrame, then paints its own label green and the other three white. The suicide
 * button opens a ConfirmUI instance, and Update polls GlobalCtrl.confirmRetVal each frame to act
 * on the answer. Escape or the quit button clears GlobalCtrl's setting flags and destroys the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpControl : MonoBehaviour
{
    /// <summary>
    /// Tab labels. Their colour marks the selected tab: green for the current one, white for the
    /// rest.
    /// </summary>
    public Text mapTxt;
    public Text explainTxt;
    public Text worldTxt;
    public Text feedbackTxt;
    /// <summary>
    /// Title and body of the shared description frame, which the tips, world and feedback tabs
    /// fill.
    /// </summary>
    public Text titleTxt;
    public Text descriptTxt;
    public Text suicideTxt;
    /// <summary>
    /// One map image per languageVer, in the order 1, 2, 3. Start and ButtonMapPress leave only the
    /// one for the current language active.
    /// </summary>
    public Image mapImage;
    public Image mapImageEn;
    public Image mapImageFan;

    public GameObject descriptFrame;
    /// <summary>
    /// Prefab that ButtonSuicidePress instantiates to ask the player for confirmation.
    /// </summary>
    public GameObject ConfirmUI;
    public Button ButtonSuicide;
    // Use this for initialization
    void Start()
    {

        if (GlobalCtrl.isChallenging)//挑战模式隐藏自灭
            ButtonSuicide.gameObject.SetActive(false);

        // The panel opens on the map tab, so the description frame starts hidden.
        descriptFrame.gameObject.SetActive(false);
        // Each branch hides the two map images of the other languages and leaves the current one
        // as placed in the scene. A languageVer outside 1 to 3 sets no text and hides no map
        // image.
        if (GlobalCtrl.languageVer == 1)
        {
            mapImageEn.gameObject.SetActive(false);
            mapImageFan.gameObject.SetActive(false);
            mapTxt.text = "地图";
            explainTxt.text = "贴士";
            worldTxt.text = "世界";
            feedbackTxt.text = "反馈";
            // Title and body start empty; each tab handler fills them again before it shows the
            // frame.
            descriptTxt.text = string.Empty;
            titleTxt.text = string.Empty;
            suicideTxt.text = "自灭";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            mapImage.gameObject.SetActive(false);
            mapImageFan.gameObject.SetActive(false);
            mapTxt.text = "Map";
            explainTxt.text = "Tips";
            worldTxt.text = "World";
            feedbackTxt.text = "Feedback";
            descriptTxt.text = string.Empty;
            titleTxt.text = string.Empty;
            suicideTxt.text = "Suicide";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            mapImage.gameObject.SetActive(false);
            mapImageEn.gameObject.SetActive(false);
            mapTxt.text = "地圖";
            explainTxt.text = "貼士";
            worldTxt.text = "世界";
            feedbackTxt.text = "反饋";
            descriptTxt.text = string.Empty;
            titleTxt.text = string.Empty;
            suicideTxt.text = "自殺";
        }
        // Green marks the map tab as selected, which matches the map image left visible; the other
        // labels are white.
        mapTxt.color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
        explainTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        worldTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        feedbackTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // The answer to the ConfirmUI dialog is read from GlobalCtrl.confirmRetVal instead of
        // being returned, so it is polled here every frame. The poll stops once this panel is
        // destroyed.
        Suicide();

        // Escape closes the panel like ButtonQuitPress does, but leaves GlobalCtrl.isOutOfUIOrWalk
        // untouched.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GlobalCtrl.playYX == 1)
                AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

            Debug.Log("关");
            // Clearing these flags is the only way this panel reports that it closed. Unity
            // applies Destroy at the end of the current frame.
            GlobalCtrl.isSetting = false;
            GlobalCtrl.isStartSetting = false;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 按了地图按钮
    /// </summary>
    public void ButtonMapPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        // Switching back to the map tab hides the description frame and shows only the image for
        // the current language. Any other languageVer leaves all three images as they were.
        descriptFrame.gameObject.SetActive(false);
        if (GlobalCtrl.languageVer == 1)
        {
            mapImage.gameObject.SetActive(true);
            mapImageEn.gameObject.SetActive(false);
            mapImageFan.gameObject.SetActive(false);
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            mapImage.gameObject.SetActive(false);
            mapImageEn.gameObject.SetActive(true);
            mapImageFan.gameObject.SetActive(false);
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            mapImage.gameObject.SetActive(false);
            mapImageEn.gameObject.SetActive(false);
            mapImageFan.gameObject.SetActive(true);
        }
        mapTxt.color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
        explainTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        worldTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        feedbackTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// 按了说明按钮
    /// </summary>
    public void ButtonExplainPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        // The body is built by appending to descriptTxt.text line by line. The first line assigns
        // instead of appending, which discards whatever an earlier tab left there.
        if (GlobalCtrl.languageVer == 1)
        {
            titleTxt.text = "贴士";
            descriptTxt.text = "1、伤害计算：\n";
            // This table is display text only; nothing here computes damage. Rows are the
            // attacking element and columns the defending one; for example, a fire attack on wood
            // reads 150%. The doubled backslash yields a single backslash in the header, and the
            // spaces only line the columns up by eye.
            descriptTxt.text += "  攻\\防    金        木         水         火        土        雷       暗黑\n";
            descriptTxt.text += "   金     100%   130%   100%     70%   100%   100%     70%\n";
            descriptTxt.text += "   木       70%   100%   130%     50%   130%   100%     70%\n";
            descriptTxt.text += "   水     100%     70%   100%   150%   100%     70%     70%\n";
            descriptTxt.text += "   火     130%   150%     50%   100%   100%   100%   100%\n";
            descriptTxt.text += "   土     100%     70%   100%   130%   100%   130%     70%\n";
            descriptTxt.text += "   雷     100%   100%   130%   100%     70%   100%   130%\n";
            descriptTxt.text += "  暗黑   130%   130%   130%   100%   130%     70%   100%\n\n";
            // Remaining lives are shown as GlobalCtrl.playerLife minus one, so a playerLife of 9
            // displays 8. The value is read when the tab is pressed and is not refreshed while the
            // tab stays open. The color tag is Unity rich text that shows the number in yellow.
            descriptTxt.text += "2、剩余生命数：<color=#ffff00>" + System.Convert.ToString(GlobalCtrl.playerLife - 1) + "</color>\n\n";
            descriptTxt.text += "3、新手提示：\n";
            descriptTxt.text += "游戏前期可到<color=#ffff00>南森林</color>练级。<color=#ffff00>队友</color>很重要，邀请25级以下的NPC没有等级限制，只要满足友好度即可。完成任务可以获取金钱和经验。\n\n";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            titleTxt.text = "Tips";
            descriptTxt.text = "1.Damage Calculations:\n";
            descriptTxt.text += "Dmg\\Amr   Metal  Wood  Water  Fire   Earth  Thunder  Dark\n";
            descriptTxt.text += "   Metal     100%  130%  100%    70%  100%  100%    70%\n";
            descriptTxt.text += "   Wood      70%  100%  130%    50%  130%  100%    70%\n";
            descriptTxt.text += "   Water    100%    70%  100%  150%  100%    70%    70%\n";
            descriptTxt.text += "    Fire      130%  150%    50%  100%  100%  100%  100%\n";
            descriptTxt.text += "   Earth     100%    70%  100%  130%  100%  130%    70%\n";
            descriptTxt.text += " Thunder  100%   100%  130%  100%    70%  100%  130%\n";
            descriptTxt.text += "    Dark     130%  130%  130%  100%  130%    70%  100%\n\n";
            // The English branch shows the same playerLife - 1 value, labelled as additional
            // lives.
            descriptTxt.text += "2、Additional Lives：<color=#ffff00>" + System.Convert.ToString(GlobalCtrl.playerLife - 1) + "</color>\n\n";
            descriptTxt.text += "3、Beginner tips：\n";
            descriptTxt.text += "You can upgrade your level in <color=#ffff00>South Forest</color> in the beginning. <color=#ffff00>Teammates</color> are very helpful and necessary. You can get money and experience by completing missions.\n\n";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            titleTxt.text = "貼士";
            descriptTxt.text = "1、傷害計算：\n";
            descriptTxt.text += "  攻\\防    金        木         水         火        土        雷       暗黑\n";
            descriptTxt.text += "   金     100%   130%   100%     70%   100%   100%     70%\n";
            descriptTxt.text += "   木       70%   100%   130%     50%   130%   100%     70%\n";
            descriptTxt.text += "   水     100%     70%   100%   150%   100%     70%     70%\n";
            descriptTxt.text += "   火     130%   150%     50%   100%   100%   100%   100%\n";
            descriptTxt.text += "   土     100%     70%   100%   130%   100%   130%     70%\n";
            descriptTxt.text += "   雷     100%   100%   130%   100%     70%   100%   130%\n";
            descriptTxt.text += "  暗黑   130%   130%   130%   100%   130%     70%   100%\n\n";
            descriptTxt.text += "2、剩余生命數：<color=#ffff00>" + System.Convert.ToString(GlobalCtrl.playerLife - 1) + "</color>\n\n";
            descriptTxt.text += "3、新手提示：\n";
            descriptTxt.text += "遊戲前期可到<color=#ffff00>南森林</color>練級。<color=#ffff00>隊友</color>很重要，邀請25級以下的NPC沒有等級限制，只要滿足友好度即可。完成任務可以獲取金錢和經驗。\n\n";
        }

        // Once the text is set, the frame is shown, every map image is hidden and the tips label
        // turns green.
        descriptFrame.gameObject.SetActive(true);
        mapImage.gameObject.SetActive(false);
        mapImageEn.gameObject.SetActive(false);
        mapImageFan.gameObject.SetActive(false);
        mapTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        explainTxt.color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
        worldTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        feedbackTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// 按了世界按钮
    /// </summary>
    public void ButtonWorldPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        // The world tab text is fixed per language; unlike the tips tab, it reads no game state.
        if (GlobalCtrl.languageVer == 1)
        {
            titleTxt.text = "世界";
            descriptTxt.text = "在几十年前的神魔之战结束之后，世界暂时进入了和平期，战士、法师、精灵、幽灵、天使和恶魔六大种族都没有再轻举妄动。传闻即将出现一个改变世界现状的人，但是没有人知道世界会怎么改变。\n\n";
            descriptTxt.text += "在这个开放的世界里，你可以加入六大种族中的任意一个，并且完成该族的6级任务即可取得<color=#ffff00>胜利</color>。当然，你也可以不加入任何种族，击败六大种族的BOSS也可以取得<color=#ffff00>胜利</color>。\n\n";
            descriptTxt.text += "这个世界中的所有中立生物均可以被你邀请为同伴，你会发现同伴能给你提供巨大的帮助。\n\n";
            descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            titleTxt.text = "World";
            descriptTxt.text = "After the War of the Devil, the world has entered a period of peace. It's said that the world will be changed soon by someone, but no one knows how it will change.\n\n";
            descriptTxt.text += "In this open world, you can achieve <color=#ffff00>victory</color> by joining one race and finishing its level 6 mission. You can also achieve <color=#ffff00>victory</color> by defeating all 6 bosses.\n\n";
            descriptTxt.text += "You can invite any neutral creatures to be your allies and they will give you great help.\n\n";
            descriptTxt.text += "You have 9 lives. If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            titleTxt.text = "世界";
            descriptTxt.text = "在幾十年前的神魔之戰結束之後，世界暫時進入了和平期，戰士、法師、精靈、幽靈、天使和惡魔六大種族都沒有再輕舉妄動。傳聞即將出現一個改變世界現狀的人，但是沒有人知道世界會怎麽改變。\n\n";
            descriptTxt.text += "在這個開放的世界裏，你可以加入六大種族中的任意一個，並且完成該族的6級任務即可取得<color=#ffff00>勝利</color>。當然，你也可以不加入任何種族，擊敗六大種族的BOSS也可以取得<color=#ffff00>勝利</color>。\n\n";
            descriptTxt.text += "這個世界中的所有中立生物均可以被你邀請為同伴，你會發現同伴能給你提供巨大的幫助。\n\n";
            descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
        }

        descriptFrame.gameObject.SetActive(true);
        mapImage.gameObject.SetActive(false);
        mapImageEn.gameObject.SetActive(false);
        mapImageFan.gameObject.SetActive(false);
        mapTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        explainTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        worldTxt.color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
        feedbackTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// 按了反馈按钮
    /// </summary>
    public void ButtonFeedbackPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        // Only the title and body differ from the other tabs. The frame and colour handling below
        // follows the same pattern.
        if (GlobalCtrl.languageVer == 1)
        {
            titleTxt.text = "反馈";
            descriptTxt.text = "如果有任何疑问或建议，欢迎提出。\n\n邮箱:feedback@studio.example\n\n新浪微博:示例工作室\n\nTwitter:@SampleStudio";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            titleTxt.text = "Feedback";
            descriptTxt.text = "If you have any questions or suggestions,please send it to us.\n\nEmail:feedback@studio.example\n\nTwitter:@SampleStudio";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            titleTxt.text = "反饋";
            descriptTxt.text = "如果有任何疑問或建議，歡迎提出。\n\n郵箱:feedback@studio.example\n\nTwitter:@SampleStudio\n\n新浪微博:示例工作室";
        }

        descriptFrame.gameObject.SetActive(true);
        mapImage.gameObject.SetActive(false);
        mapImageEn.gameObject.SetActive(false);
        mapImageFan.gameObject.SetActive(false);
        mapTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        explainTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        worldTxt.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        feedbackTxt.color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// 按了自灭按钮
    /// </summary>
    public void ButtonSuicidePress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        // isConfirming and confirmText are set before Instantiate, so both are already in
        // GlobalCtrl when the new dialog runs. A languageVer outside 1 to 3 leaves confirmText at
        // its previous value.
        GlobalCtrl.isConfirming = true;
        if (GlobalCtrl.languageVer == 1)
        {
            GlobalCtrl.confirmText = "自灭可立即回到游戏起点，但会减少一次生命，是否继续？";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            GlobalCtrl.confirmText = "Suicide can make you back to the starting point of the game.But you will lose 1 life.Are you sure?";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            GlobalCtrl.confirmText = "自殺可立即回到遊戲起點，但會減少一次生命，是否繼續？";
        }
        // No reference to the instance is kept. The result comes back only through
        // GlobalCtrl.confirmRetVal, which Suicide reads.
        Instantiate(ConfirmUI);
    }

    /// <summary>
    /// Consumes a true confirmRetVal once. The flag is reset first, so the next frame's poll does
    /// nothing, and then the player's current life value is set to -100.
    /// </summary>
    private void Suicide()
    {
        if (GlobalCtrl.confirmRetVal)
        {
            GlobalCtrl.confirmRetVal = false;
            GlobalCtrl.player.lifeCurrentVal = -100;
        }
    }

    /// <summary>
    /// 按了退出按钮
    /// </summary>
    public void ButtonQuitPress()
    {
        if (GlobalCtrl.playYX == 1)
            AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);//播放菜单音效

        Debug.Log("关");
        GlobalCtrl.isSetting = false;
        GlobalCtrl.isStartSetting = false;
        // Unlike the Escape path, quitting also sets GlobalCtrl.isOutOfUIOrWalk.
        GlobalCtrl.isOutOfUIOrWalk = true;
        Destroy(gameObject);
    }
}
