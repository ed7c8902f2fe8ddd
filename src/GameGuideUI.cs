/*
 * Fills a help panel's title, close label and story text once when it starts, then waits for the
 * player to close it. Start reads two static values on GlobalCtrl: languageVer picks one of three
 * text sets, and the player's relationship array picks which race story to show, with a general
 * world story when no checked entry equals 1. Each story is built as several paragraphs separated
 * by blank lines, with color tags marking the victory and failure words. Closing by Escape or by
 * the button plays the menu sound when playYX is 1, clears the shared setting flags and destroys
 * the panel's GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel keeps no state of its own beyond the three Text references; everything it reads and
/// writes lives in static fields on GlobalCtrl, so those values persist after this object is
/// destroyed.
/// </summary>
public class GameGuideUI : MonoBehaviour {
	public Text titleTxt;
	/// <summary>
	/// Receives the whole story; Start replaces its contents with "=" on the first paragraph, so
	/// any text set on the component in the scene is overwritten whenever languageVer is 1, 2 or 3.
	/// </summary>
	public Text descriptTxt;
    /// <summary>
    /// Only written when languageVer is 1, 2 or 3; for any other value this label and the title
    /// keep whatever text they already had, and the description is left untouched too.
    /// </summary>
    public Text closeTxt;
	// Use this for initialization
	void Start () {
        // Runs once before the first frame. Language is chosen by exact match, so a languageVer of
        // 0 or 4 falls through every branch in both the header block and the story block below.
        if (GlobalCtrl.languageVer == 1)
        {
            closeTxt.text = "关闭";
            titleTxt.text = "游戏引导";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            closeTxt.text = "Close";
            titleTxt.text = "Game Guidance";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            closeTxt.text = "關閉";
            titleTxt.text = "遊戲引導";
        }
        // The race checks run in the order index 0, 3, 1, 2, 4, 5, and the first entry equal to
        // exactly 1 wins. For example, with relationship[3] == 1 and relationship[1] == 1 the mage
        // story is shown and index 1 is never looked at. Because the checks short-circuit, later
        // indices are read only when earlier ones are not 1, so the array must reach index 5 for a
        // player in no race.
        if (GlobalCtrl.player.relationship[0] == 1) //战士族
        {
            if (GlobalCtrl.languageVer == 1)
            {
                // Each paragraph ends in "\n\n", which leaves an empty line between paragraphs in
                // the Text component.
                descriptTxt.text = "战士族是十分好战的一族，其族长阿拉贡在六族会议中被幽灵族长索伦当众羞辱，从此结下仇恨。\n\n";
                // The color tags render as yellow only when rich text is enabled on the Text
                // component; otherwise they show up literally.
                descriptTxt.text += "作为战士族的一员，你有义务帮助你的族长报仇，只要你消灭索伦即可取得<color=#ffff00>胜利</color>。\n\n";
                descriptTxt.text += "所有战士族的同伴都愿意帮助你，你可以邀请包括阿拉贡在内的所有战士帮你完成任务。\n\n";
                descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                descriptTxt.text = "Warrior is a militant race. Their leader(Aragon) was shamed by Sauron(leader of Ghost) in public at 6 race meeting. So They never forgot to revenge.\n\n";
                descriptTxt.text += "As a member of Warrior,you have the duty to revenge for your leader. You can achieve <color=#ffff00>victory</color> by <color=#ffff00>killing Sauron</color>.\n\n";
                descriptTxt.text += "All warriors are willing to help you. You can invite all warriors including Aragon to help you finish your mission.\n\n";
                descriptTxt.text += "You have 9 lives. If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                descriptTxt.text = "戰士族是十分好戰的一族，其族長阿拉貢在六族會議中被幽靈族長索倫當眾羞辱，從此結下仇恨。\n\n";
                descriptTxt.text += "作為戰士族的一員，你有義務幫助你的族長報仇，只要你殺死索倫即可取得<color=#ffff00>勝利</color>。\n\n";
                descriptTxt.text += "所有戰士族的同伴都願意幫助你，你可以邀請包括阿拉貢在內的所有戰士幫你完成任務。\n\n";
                descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
            }
        } else if (GlobalCtrl.player.relationship[3] == 1) //法师族
        {
            if (GlobalCtrl.languageVer == 1)
            {
                // Same four-paragraph shape as the warrior branch: background, victory target,
                // allies, then the nine-lives failure rule; only the names and target change per
                // race.
                descriptTxt.text = "魔法族曾经是十分强大的一族，但是在上次神魔之战中损失惨重，而且其族长托马斯的宠物凯兰睿儿背叛了他，并成为了精灵族的族长，让托马斯一直耿耿于怀。\n\n";
                descriptTxt.text += "作为魔法族的一员，你有义务帮助你的族长报仇，只要你消灭凯兰睿儿即可取得<color=#ffff00>胜利</color>。\n\n";
                descriptTxt.text += "所有魔法族的同伴都愿意帮助你，你可以邀请包括托马斯在内的所有法师帮你完成任务。\n\n";
                descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                descriptTxt.text = "Mage used to be a powerful race. But they loss a lot at the War of the Devil. Thomas' favorite pet(Galadrel) betrayed him and led all fairies to escape. Thomas will never forget the shame.\n\n";
                descriptTxt.text += "As a member of Mage,you have the duty to revenge for your leader. You can achieve <color=#ffff00>victory</color> by <color=#ffff00>killing Galadrel</color>.\n\n";
                descriptTxt.text += "All mages are willing to help you. You can invite all mages including Thomas to help you finish your mission.\n\n";
                descriptTxt.text += "You have 9 lives. If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                descriptTxt.text = "魔法族曾經是十分強大的一族，但是在上次神魔之戰中損失慘重，而且其族長托馬斯的寵物凱蘭睿兒背叛了他，並成為了精靈族的族長，讓托馬斯一直耿耿於懷。\n\n";
                descriptTxt.text += "作為魔法族的一員，你有義務幫助你的族長報仇，只要你殺死凱蘭睿兒即可取得<color=#ffff00>勝利</color>。\n\n";
                descriptTxt.text += "所有魔法族的同伴都願意幫助你，你可以邀請包括托馬斯在內的所有法師幫你完成任務。\n\n";
                descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
            }
        } else if (GlobalCtrl.player.relationship[1] == 1) //精灵族
        {
            if (GlobalCtrl.languageVer == 1)
            {
                descriptTxt.text = "精灵族是近年来崛起的一族，其主要成员均是以前托马斯（魔法族长）的宠物。现在他们在精灵城和平地生活，但是托马斯一直在对他们形成威胁，因此他们决定先下手为强。\n\n";
                descriptTxt.text += "作为精灵族的一员，你有义务保护你的族人，只要你消灭托马斯即可取得<color=#ffff00>胜利</color>。\n\n";
                descriptTxt.text += "所有精灵族的同伴都愿意帮助你，你可以邀请包括凯兰睿儿在内的所有精灵帮你完成任务。\n\n";
                descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                descriptTxt.text = "Fairy is a race which grown up in recent years. Many fairies used to be the pets of Thomas. Now they live in peace at Fairy City. But Thomas is becoming a threat to them. So they need to do something to protect themselves.\n\n";
                descriptTxt.text += "As a member of Fairy,you have the duty to protect your compatriot. You can achieve <color=#ffff00>victory</color> by <color=#ffff00>killing Thomas</color>.\n\n";
                descriptTxt.text += "All fairies are willing to help you. You can invite all fairies including Galadrel to help you finish your mission.\n\n";
                descriptTxt.text += "You have 9 lives. If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                descriptTxt.text = "精靈族是近年來崛起的一族，其主要成員均是以前托馬斯（魔法族長）的寵物。現在他們在精靈城和平地生活，但是托馬斯一直在對他們形成威脅，因此他們決定先下手為強。\n\n";
                descriptTxt.text += "作為精靈族的一員，你有義務保護你的族人，只要你殺死托馬斯即可取得<color=#ffff00>勝利</color>。\n\n";
                descriptTxt.text += "所有精靈族的同伴都願意幫助你，你可以邀請包括凱蘭睿兒在內的所有精靈幫你完成任務。\n\n";
                descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
            }
        } else if (GlobalCtrl.player.relationship[2] == 1) //幽灵族
        {
            if (GlobalCtrl.languageVer == 1)
            {
                descriptTxt.text = "幽灵族一直是与世隔绝的一族，直到最近几年才和外界有所接触。其族长索伦在六族会议中羞辱了阿拉贡（战士族长），从此结下恩怨。\n\n";
                descriptTxt.text += "作为幽灵族的一员，你有义务维护你的族长，只要你消灭阿拉贡即可取得<color=#ffff00>胜利</color>。\n\n";
                descriptTxt.text += "所有幽灵族的同伴都愿意帮助你，你可以邀请包括索伦在内的所有幽灵帮你完成任务。\n\n";
                descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                descriptTxt.text = "Ghost is isolated to outside world for thousands of years until someone visited them several years ago. hem. Sauron(leader of Ghost) shamed Aragon(leader of Warrior) in public at 6 race meeting, what generated hatred between two races.\n\n";
                descriptTxt.text += "As a member of Ghost,you have the duty to protect your leader. You can achieve <color=#ffff00>victory</color> by <color=#ffff00>killing Aragon</color>.\n\n";
                descriptTxt.text += "All ghosts are willing to help you. You can invite all ghosts including Sauron to help you finish your mission.\n\n";
                descriptTxt.text += "You have 9 lives. If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                descriptTxt.text = "幽靈族一直是與世隔絕的一族，直到最近幾年才和外界有所接觸。其族長索倫在六族會議中羞辱了阿拉貢（戰士族長），從此結下恩怨。\n\n";
                descriptTxt.text += "作為幽靈族的一員，你有義務維護你的族長，只要你殺死阿拉貢即可取得<color=#ffff00>勝利</color>。\n\n";
                descriptTxt.text += "所有幽靈族的同伴都願意幫助你，你可以邀請包括索倫在內的所有幽靈幫你完成任務。\n\n";
                descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
            }
        } else if (GlobalCtrl.player.relationship[4] == 1) //天使族
        {
            if (GlobalCtrl.languageVer == 1)
            {
                descriptTxt.text = "天使族是坚持自己正义的一族，一直以消灭所有恶魔为目标，在神魔之战中消灭了不少恶魔。\n\n";
                descriptTxt.text += "作为天使族的一员，你有义务实现天使族的目标，只要你消灭撒旦即可取得<color=#ffff00>胜利</color>。\n\n";
                descriptTxt.text += "所有天使族的同伴都愿意帮助你，你可以邀请包括米迦勒在内的所有天使帮你完成任务。\n\n";
                descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                descriptTxt.text = "Angel is a race which insist its justice. Their aim is to destroy all demons and they really killed many demons in the War of the Devil.\n\n";
                descriptTxt.text += "As a member of Angel,you have the duty to achieve the aim of your race. You can achieve <color=#ffff00>victory</color> by <color=#ffff00>killing Satan</color>.\n\n";
                descriptTxt.text += "All angels are willing to help you. You can invite all angels including Michael to help you finish your mission.\n\n";
                descriptTxt.text += "You have 9 lives. If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                descriptTxt.text = "天使族是堅持自己正義的一族，一直以消滅所有惡魔為目標，在神魔之戰中消滅了不少惡魔。\n\n";
                descriptTxt.text += "作為天使族的一員，你有義務實現天使族的目標，只要你殺死撒旦即可取得<color=#ffff00>勝利</color>。\n\n";
                descriptTxt.text += "所有天使族的同伴都願意幫助你，你可以邀請包括米迦勒在內的所有天使幫你完成任務。\n\n";
                descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
            }
        } else if (GlobalCtrl.player.relationship[5] == 1) //恶魔族
        {
            if (GlobalCtrl.languageVer == 1)
            {
                descriptTxt.text = "恶魔族一直有消灭其他所有族的野心，自从神魔大战后一直在准备着卷土从来。\n\n";
                // Unlike the other five races, the demon victory target is every other race's
                // leader rather than a single one.
                descriptTxt.text += "作为恶魔族的一员，你有义务实现恶魔族的野心，只要你消灭其他五大族的族长即可取得<color=#ffff00>胜利</color>。\n\n";
                descriptTxt.text += "所有恶魔族的同伴都愿意帮助你，你可以邀请包括撒旦在内的所有恶魔帮你完成任务。\n\n";
                descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
            }
            else if (GlobalCtrl.languageVer == 2)
            {
                descriptTxt.text = "Demon is a race which has the ambition to destroy other races. They were preparing to come back after the War of the Devil. \n\n";
                descriptTxt.text += "As a member of Demon,you have the duty to achieve the ambition of your race. You can achieve <color=#ffff00>victory</color> by <color=#ffff00>killing all leaders of other five races</color>.\n\n";
                descriptTxt.text += "All demons are willing to help you. You can invite all demons including Satan to help you finish your mission.\n\n";
                descriptTxt.text += "You have 9 lives. If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
            }
            else if (GlobalCtrl.languageVer == 3)
            {
                descriptTxt.text = "惡魔族一直有消滅其他所有族的野心，自從神魔大戰後一直在準備著卷土從來。\n\n";
                descriptTxt.text += "作為惡魔族的一員，你有義務實現惡魔族的野心，只要你殺死其他五大族的族長即可取得<color=#ffff00>勝利</color>。\n\n";
                descriptTxt.text += "所有惡魔族的同伴都願意幫助你，你可以邀請包括撒旦在內的所有惡魔幫你完成任務。\n\n";
                descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
            }
        } else if (GlobalCtrl.languageVer == 1)
        {
            // This trailing else-if hangs off the race chain, so the general world story appears
            // only when none of the six relationship entries equals 1, and only for languageVer 1
            // to 3.
            descriptTxt.text = "在几十年前的神魔之战结束之后，世界暂时进入了和平期，战士、法师、精灵、幽灵、天使和恶魔六大种族都没有再轻举妄动。传闻即将出现一个改变世界现状的人，但是没有人知道世界会怎么改变。\n\n";
            // The general story describes two routes to victory, joining a race and finishing its
            // level 6 mission, or defeating all six race bosses without joining.
            descriptTxt.text += "在这个开放的世界里，你可以加入六大种族中的任意一个，并且完成该族的6级任务即可取得<color=#ffff00>胜利</color>。当然，你也可以不加入任何种族，击败六大种族的BOSS也可以取得<color=#ffff00>胜利</color>。\n\n";
            descriptTxt.text += "这个世界中的所有中立生物均可以被你邀请为同伴，你会发现同伴能给你提供巨大的帮助。\n\n";
            descriptTxt.text += "你有9条生命，当你全部耗尽，你将遭遇<color=#ffff00>失败</color>。\n\n";
        }
        else if (GlobalCtrl.languageVer == 2)
        {
            descriptTxt.text = "After the War of the Devil, the world has entered a period of peace. It's said that the world will be changed soon by someone, but no one knows how it will change.\n\n";
            descriptTxt.text += "In this open world, you can achieve <color=#ffff00>victory</color> by joining one race and finishing its level 6 mission. You can also achieve <color=#ffff00>victory</color> by defeating all 6 bosses.\n\n";
            descriptTxt.text += "You can invite any neutral creatures to be your allies and they will give you great help.\n\n";
            // The English general text states the failure rule without the count of lives, while
            // the two Chinese versions keep the nine-lives sentence.
            descriptTxt.text += "If all lives run out, you will suffer <color=#ffff00>failure</color>.\n\n";
        }
        else if (GlobalCtrl.languageVer == 3)
        {
            descriptTxt.text = "在幾十年前的神魔之戰結束之後，世界暫時進入了和平期，戰士、法師、精靈、幽靈、天使和惡魔六大種族都沒有再輕舉妄動。傳聞即將出現一個改變世界現狀的人，但是沒有人知道世界會怎麽改變。\n\n";
            descriptTxt.text += "在這個開放的世界裏，你可以加入六大種族中的任意一個，並且完成該族的6級任務即可取得<color=#ffff00>勝利</color>。當然，你也可以不加入任何種族，擊敗六大種族的BOSS也可以取得<color=#ffff00>勝利</color>。\n\n";
            descriptTxt.text += "這個世界中的所有中立生物均可以被你邀請為同伴，你會發現同伴能給你提供巨大的幫助。\n\n";
            descriptTxt.text += "你有9條生命，當你全部耗盡，你將遭遇<color=#ffff00>失敗</color>。\n\n";
        }
    }
	
	// Update is called once per frame
	void Update () {
		// Polled every frame; GetKeyDown is true only on the frame the key goes down, so holding
		// Escape triggers the close once.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The sound is played only when playYX is exactly 1; the arguments after the volume
			// are passed through to AudioCenter as they stand.
			if (GlobalCtrl.playYX == 1)
			{
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
			}
			Debug.Log("关");
			// Both flags are static, so they must be cleared here before the object goes away;
			// destroying the panel alone would leave them true.
			GlobalCtrl.isSetting = false;
			GlobalCtrl.isStartSetting = false;
			// Destroys the whole panel GameObject, not just this component, so Update stops
			// running and showing the guide again needs a new instance, whose Start rebuilds the
			// text.
			Destroy(this.gameObject);
			}
	}

	/// <summary>
	/// Public and parameterless, so it can be bound to a UI Button's OnClick. It follows the same
	/// steps as the Escape path in Update.
	/// </summary>
	public void ButtonClosePress()
	{
		if(GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		Debug.Log ("关");
		GlobalCtrl.isSetting = false;
		GlobalCtrl.isStartSetting = false;
		// Only the button path sets isOutOfUIOrWalk to true; closing with Escape leaves that flag
		// at whatever value it had.
		GlobalCtrl.isOutOfUIOrWalk = true;
		Destroy(this.gameObject);
	}
}
