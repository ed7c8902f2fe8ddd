/*
 * Fills the loading screen once, when the component starts, according to GlobalCtrl.languageVer: 1
 * gives simplified Chinese, 2 English and 3 traditional Chinese. Each branch sets the loading
 * label and studio name, shows the one logo image for that language and picks one of eighteen
 * gameplay tips at random. All three logo images are hidden first, so at most one is ever visible.
 * The tips are numbered in the same order in every branch, so the same number gives the same topic
 * in each language.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingUI : MonoBehaviour {
	
	/// <summary>
	/// These references are set in the Inspector and are only written to in Start; later changes to
	/// languageVer do not refresh them.
	/// </summary>
	public Text loadTxt;
	public Text tipsTxt;
	public Text companyTxt;
	public Image gameName;
	public Image gameNameEn;
	public Image gameNameFan;
	/// <summary>
	/// If languageVer is not 1, 2 or 3, all three logos stay hidden and the three Text fields keep
	/// whatever text they already had.
	/// </summary>
	void Start () {
		gameName.gameObject.SetActive(false);
		gameNameEn.gameObject.SetActive(false);
		gameNameFan.gameObject.SetActive(false);
		if (GlobalCtrl.languageVer == 1) {
			loadTxt.text = "加载中...";
			companyTxt.text = "晨光工坊";
			gameName.gameObject.SetActive(true);
			// With int arguments, Random.Range leaves out the upper bound, so rndNum is 1 to 18
			// and exactly one branch below always sets tipsTxt; for example, 18 picks the loyalty
			// tip.
			int rndNum = Random.Range (1, 19);
			if (rndNum == 1) {
				tipsTxt.text = "利用好属性之间的相克可更有效地攻击敌人";
			} else if (rndNum == 2) {
				tipsTxt.text = "两只手指左右滑动屏幕可进行缩放";
			} else if (rndNum == 3) {
				tipsTxt.text = "消灭强盗得到更多金钱，消灭野怪得到更多经验";
			} else if (rndNum == 4) {
				tipsTxt.text = "有些NPC在夜晚的能力会变化（变强或变弱）";
			} else if (rndNum == 5) {
				tipsTxt.text = "敌人和盟友的上方会显示血条";
			} else if (rndNum == 6) {
				tipsTxt.text = "想要得到更多游戏的技巧，请关注新浪微博“晨光工坊”";
			} else if (rndNum == 7) {
				tipsTxt.text = "加入不同的种族可以获得不同的额外力量";
			}  else if (rndNum == 8) {
				tipsTxt.text = "敌方商店的物品比正常贵十倍";
			} else if (rndNum == 9) {
				tipsTxt.text = "卖东西的时候要选对商店，不然价格会很低";
			} else if (rndNum == 10) {
				tipsTxt.text = "所有NPC在夜晚的视野范围会变小";
			} else if (rndNum == 11) {
				tipsTxt.text = "带着队友传送时，传送站价格会变高";
			} else if (rndNum == 12) {
				tipsTxt.text = "尽量让背包留有空位，这样才不会错过任务奖励";
			} else if (rndNum == 13) {
				tipsTxt.text = "野怪掉落的东西一般不会很有用，但是拿来卖掉或者送人还是不错的";
			} else if (rndNum == 14) {
				tipsTxt.text = "完成各种任务可以得到丰厚的回报";
			} else if (rndNum == 15) {
				tipsTxt.text = "所有的NPC单位都会优先攻击离自己最近的敌人";
			} else if (rndNum == 16) {
				tipsTxt.text = "技能是无法卖掉的";
			} else if (rndNum == 17) {
				tipsTxt.text = "友方商店可以给你打七折";
			}  else if (rndNum == 18) {
				tipsTxt.text = "每个队友的忠诚度都不一样，忠诚度越高给你的支持越多";
			}
		}  else if (GlobalCtrl.languageVer == 2) {
			// English branch, the same structure and tip numbering as the simplified Chinese
			// branch above.
			loadTxt.text = "Loading...";
			companyTxt.text = "DrariLio Studio";
			gameNameEn.gameObject.SetActive(true);
			// Same 1 to 18 range as the other branches, so the trailing else-if chain never leaves
			// tipsTxt unset.
			int rndNum = Random.Range (1, 19);
			if (rndNum == 1) {
				tipsTxt.text = "Take use of damage calculation, you can make attacks more effective.";
			} else if (rndNum == 2) {
				tipsTxt.text = "You can zoom the view by two fingers.";
			} else if (rndNum == 3) {
				tipsTxt.text = "Killing robbers rewards more money, killing monsters rewards more experience.";
			} else if (rndNum == 4) {
				tipsTxt.text = "The strength of NPC will change at night.";
			} else if (rndNum == 5) {
				tipsTxt.text = "Blood bars of enemies and allies will be showed.";
			} else if (rndNum == 6) {
				tipsTxt.text = "You can get more tips at Twitter:@DrariLioStudio";
			} else if (rndNum == 7) {
				tipsTxt.text = "You can get different additional strength by joining different races.";
			}  else if (rndNum == 8) {
				tipsTxt.text = "Things in enemy's stores are very expensive.";
			} else if (rndNum == 9) {
				tipsTxt.text = "You should sell things to the right store if you want to get a good price.";
			} else if (rndNum == 10) {
				tipsTxt.text = "The view range of NPC will decrease at night.";
			} else if (rndNum == 11) {
				tipsTxt.text = "The price of TransStation will increase if you're with teammates.";
			} else if (rndNum == 12) {
				tipsTxt.text = "Make sure your bag is not full, otherwise you may miss some rewards.";
			} else if (rndNum == 13) {
				tipsTxt.text = "Things dropped by monsters may not be useful, but you can sell them to make money or send them to make friend.";
			} else if (rndNum == 14) {
				tipsTxt.text = "You can get rich rewards by finishing missions.";
			} else if (rndNum == 15) {
				tipsTxt.text = "Every NPC will attack the nearest enemy.";
			} else if (rndNum == 16) {
				tipsTxt.text = "Spells can't be sold.";
			} else if (rndNum == 17) {
				tipsTxt.text = "The stores of your race will give you 30% discount.";
			}  else if (rndNum == 18) {
				tipsTxt.text = "Every ally has different loyalty, the higher loyalty, the more helpful.";
			}
		} else if (GlobalCtrl.languageVer == 3) {
			// Traditional Chinese branch, sharing the simplified branch's studio name but showing
			// its own logo image.
			loadTxt.text = "加載中...";
			companyTxt.text = "晨光工坊";
			gameNameFan.gameObject.SetActive(true);
			int rndNum = Random.Range (1, 19);
			if (rndNum == 1) {
				tipsTxt.text = "利用好屬性之間的相克可更有效地攻擊敵人";
			} else if (rndNum == 2) {
				tipsTxt.text = "兩只手指左右滑動屏幕可進行縮放";
			} else if (rndNum == 3) {
				tipsTxt.text = "殺死強盜得到更多金錢，殺死野怪得到更多經驗";
			} else if (rndNum == 4) {
				tipsTxt.text = "有些NPC在夜晚的能力會變化（變強或變弱）";
			} else if (rndNum == 5) {
				tipsTxt.text = "敵人和盟友的上方會顯示血條";
			} else if (rndNum == 6) {
				// The \n breaks this longer tip onto two lines in tipsTxt.
				tipsTxt.text = "想要得到更多遊戲的技巧，\n請關註新浪微博“晨光工坊”或Twitter:@DrariLioStudio";
			} else if (rndNum == 7) {
				tipsTxt.text = "加入不同的種族可以獲得不同的額外力量";
			}  else if (rndNum == 8) {
				tipsTxt.text = "敵方商店的物品比正常貴十倍";
			} else if (rndNum == 9) {
				tipsTxt.text = "賣東西的時候要選對商店，不然價格會很低";
			} else if (rndNum == 10) {
				tipsTxt.text = "所有NPC在夜晚的視野範圍會變小";
			} else if (rndNum == 11) {
				tipsTxt.text = "帶著隊友傳送時，傳送站價格會變高";
			} else if (rndNum == 12) {
				tipsTxt.text = "盡量讓背包留有空位，這樣才不會錯過任務獎勵";
			} else if (rndNum == 13) {
				tipsTxt.text = "野怪掉落的東西一般不會很有用，但是拿來賣掉或者送人還是不錯的";
			} else if (rndNum == 14) {
				tipsTxt.text = "完成各種任務可以得到豐厚的回報";
			} else if (rndNum == 15) {
				tipsTxt.text = "所有的NPC單位都會優先攻擊離自己最近的敵人";
			} else if (rndNum == 16) {
				tipsTxt.text = "技能是無法賣掉的";
			} else if (rndNum == 17) {
				tipsTxt.text = "友方商店可以給你打七折";
			}  else if (rndNum == 18) {
				tipsTxt.text = "每個隊友的忠誠度都不一樣，忠誠度越高給你的支持越多";
			}
		}
	}
}
