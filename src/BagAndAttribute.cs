/*
 * Runs a bag-and-stats screen that reads and rewrites the shared player record in GlobalCtrl: six
 * item lists of 25 slots each, the worn or quick-slot entries, and the drug counts. Tab buttons
 * set curPage and reset curSel. Every change ends with the same refresh chain: UpdateAllBag,
 * UpdateBagNum, UpdateAllText when stats may change, then UpdateSelectInfo, which must run last
 * because it copies sprites from the buttons the first call just set. Taps select a slot through
 * the numbered press handlers, and a long press in Update lifts a bag icon that is dropped onto a
 * bag slot or a worn frame when every finger lifts. Abandoning goes through a separate confirm
 * dialog whose answer is read back each frame through GlobalCtrl flags.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The selection is one integer, curSel. 0 shows the drag hint and -1 the cooldown warning. 1 to 25
/// is a bag slot at list index curSel - 1. 26 to 30 is a worn or quick slot at WearingButton index
/// curSel - 26.
/// </summary>
public class BagAndAttribute : MonoBehaviour
{
	/// <summary>
	/// Sets up the drag hit size and the opening page before the first refresh.
	/// GlobalCtrl.isOpenBagForDrug is a one-shot request: it is cleared here, so the next opening
	/// falls back to the weapon page unless someone sets it again.
	/// </summary>
	private void Start()
	{
		// judgeDis is half the drag icon's width, scaled by Screen.height / 1000, and serves as
		// the half-size of the square hit box around each slot. Example: a width of 100 on a
		// 1080-pixel-high screen gives 100 * 1080 * 0.001 * 0.5 = 54. A drop then counts when it
		// is within 54 pixels of a slot centre on both axes.
		this.judgeDis = this.mouseImage.GetComponent<RectTransform>().sizeDelta.x * Screen.height * 0.001f * 0.5f;
		// The drag ghost stays hidden until a long press picks up an icon.
		this.mouseImage.gameObject.SetActive(false);
		if (GlobalCtrl.isOpenBagForDrug)
		{
			GlobalCtrl.isOpenBagForDrug = false;
			// Page 5 is the drug list. A green label marks the active tab and white marks the
			// others.
			this.curPage = 5;
			this.ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
			this.ButtonAuxiliaryTxt.color = new Color(0f, 1f, 0f, 1f);
		}
		else
		{
			this.curPage = 1;
			this.ButtonWeaponTxt.color = new Color(0f, 1f, 0f, 1f);
			this.ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		}
		// Selection 0 makes UpdateSelectInfo show the drag hint instead of looking up an item.
		this.curSel = 0;
		this.ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonSkillTxt.color = new Color(1f, 1f, 1f, 1f);
		// Order matters here: UpdateSelectInfo reads sprites that UpdateAllBag has just assigned.
		this.UpdateAllText();
		this.UpdateAllBag();
		this.UpdateBagNum();
		this.UpdateSelectInfo();
	}

	/// <summary>
	/// Runs once per frame in a fixed order. It applies a confirmed abandon, handles Escape, moves
	/// the drag ghost, tracks the touch state and resolves a drop, starts a drag on a long press,
	/// and finally refreshes the stat text about once a second.
	/// </summary>
	private void Update()
	{
		// Checked before anything else, so a confirmed abandon is applied with the curPage and
		// curSel that were current when Abandon was pressed.
		this.AbandonSomething();
		// Escape is ignored while the confirm dialog is open, so the bag is not destroyed
		// underneath it. This path clears the same GlobalCtrl flags as ButtonQuitPress except
		// isOutOfUIOrWalk, and it sets doneBag to report that the screen closed.
		if (Input.GetKeyDown(KeyCode.Escape) && !GlobalCtrl.isConfirming)
		{
			if (GlobalCtrl.playYX == 1)
			{
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
			}
			Debug.Log("关");
			GlobalCtrl.isSetting = false;
			GlobalCtrl.isStartSetting = false;
			GlobalCtrl.doneBag = true;
			// Destroying the object ends the screen and discards the per-screen fields. The player
			// data stays in GlobalCtrl.
			UnityEngine.Object.Destroy(base.gameObject);
		}
		// While dragging, the ghost follows the first touch in screen coordinates. The drop test
		// later compares BagButton and WearingButton positions against this same position.
		if (this.mouseImage.gameObject.activeSelf && Input.touchCount >= 1)
		{
			Vector2 touchPos = Input.touches[0].position;
			this.mouseImage.transform.position = new Vector3(touchPos.x, touchPos.y, 0f);
		}
		// The first frame with exactly one touch becomes a press start and records the time the
		// long press is measured from. With two or more touches neither branch runs, so the press
		// state is left as it was.
		if (this.isFirstDown && Input.touchCount == 1)
		{
			this.isFirstDown = false;
			this.isDown = true;
			this.lastIsDownTime = Time.time;
		}
		else if (Input.touchCount == 0)
		{
			// All fingers are up: press detection is re-armed and, if an icon was being dragged,
			// the drop is resolved here.
			this.isFirstDown = true;
			this.isDown = false;
			if (this.isDraggingIcon)
			{
				this.isDraggingIcon = false;
				// The drop point is the ghost's last position, which was the last position of the
				// first touch, because no touches remain on this frame.
				Vector3 dropPos = this.mouseImage.transform.position;
				this.mouseImage.gameObject.SetActive(false);
				bool notDroppedInBag = true;
				// Bag slots are tested first, hidden ones included, so dropping on an empty cell
				// moves the item there and leaves its source empty. The first slot whose square
				// contains the drop point wins.
				for (int i = 0; i < 25; i++)
				{
					if (Math.Abs(this.BagButton[i].transform.position.x - dropPos.x) < this.judgeDis && Math.Abs(this.BagButton[i].transform.position.y - dropPos.y) < this.judgeDis)
					{
						// The target slot becomes the selection, so the info panel shows whatever
						// now sits where the icon landed.
						this.curSel = i + 1;
						notDroppedInBag = false;
						// A bag-to-bag drop swaps two entries of the current page's list. Dropping
						// back on the source slot swaps it with itself and changes nothing.
						if (this.curPage == 1)
						{
							string swap = GlobalCtrl.player.listWeapon[i];
							GlobalCtrl.player.listWeapon[i] = GlobalCtrl.player.listWeapon[this.curIndex];
							GlobalCtrl.player.listWeapon[this.curIndex] = swap;
						}
						else if (this.curPage == 2)
						{
							string swap = GlobalCtrl.player.listArmor[i];
							GlobalCtrl.player.listArmor[i] = GlobalCtrl.player.listArmor[this.curIndex];
							GlobalCtrl.player.listArmor[this.curIndex] = swap;
						}
						else if (this.curPage == 3)
						{
							string swap = GlobalCtrl.player.listShoes[i];
							GlobalCtrl.player.listShoes[i] = GlobalCtrl.player.listShoes[this.curIndex];
							GlobalCtrl.player.listShoes[this.curIndex] = swap;
						}
						else if (this.curPage == 4)
						{
							string swap = GlobalCtrl.player.listRing[i];
							GlobalCtrl.player.listRing[i] = GlobalCtrl.player.listRing[this.curIndex];
							GlobalCtrl.player.listRing[this.curIndex] = swap;
						}
						else if (this.curPage == 5)
						{
							// Drug names and stack counts are parallel arrays. Both must be
							// swapped together, or counts would end up attached to the wrong
							// drugs.
							string swap = GlobalCtrl.player.listDrug[i];
							GlobalCtrl.player.listDrug[i] = GlobalCtrl.player.listDrug[this.curIndex];
							GlobalCtrl.player.listDrug[this.curIndex] = swap;
							int swapNum = GlobalCtrl.player.listDrugNum[i];
							GlobalCtrl.player.listDrugNum[i] = GlobalCtrl.player.listDrugNum[this.curIndex];
							GlobalCtrl.player.listDrugNum[this.curIndex] = swapNum;
						}
						else if (this.curPage == 6)
						{
							// Skill bag entries swap the same way. The skill quick slots are not
							// touched by bag-to-bag moves.
							string swap = GlobalCtrl.player.listSkill[i];
							GlobalCtrl.player.listSkill[i] = GlobalCtrl.player.listSkill[this.curIndex];
							GlobalCtrl.player.listSkill[this.curIndex] = swap;
						}
						break;
					}
				}
				// Otherwise the drop is tested against the frames this page accepts. A drop that
				// hits nothing leaves the data unchanged and only triggers the refresh below.
				if (notDroppedInBag)
				{
					if (this.curPage == 1)
					{
						// On pages 1 to 3, landing on any of the five frames equips into that
						// page's single worn slot. A weapon dropped on the shoes frame is still
						// equipped as the weapon.
						for (int j = 0; j < 5; j++)
						{
							if (Math.Abs(this.WearingButton[j].transform.position.x - dropPos.x) < this.judgeDis && Math.Abs(this.WearingButton[j].transform.position.y - dropPos.y) < this.judgeDis)
							{
								this.curSel = 26;
								// Life and mana limits are read before and after the swap, and the
								// current values are scaled by the ratio so they keep the same
								// fraction of the limit. Example: 50 life with a limit of 100, and
								// the new weapon gives a limit of 120, so 50 * 120 / 100 = 60.
								float oldLife = GlobalCtrl.player.GetLifeLimitVal();
								float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
								string oldName = GlobalCtrl.player.curWeaponName;
								// The previously worn weapon goes into the bag slot the dragged
								// one came from, so no item is lost in the exchange.
								GlobalCtrl.player.curWeaponName = GlobalCtrl.player.listWeapon[this.curIndex];
								GlobalCtrl.player.listWeapon[this.curIndex] = oldName;
								float newLife = GlobalCtrl.player.GetLifeLimitVal();
								float newMagic = GlobalCtrl.player.GetMagicLimitVal();
								GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
								GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
								break;
							}
						}
					}
					else if (this.curPage == 2)
					{
						for (int k = 0; k < 5; k++)
						{
							if (Math.Abs(this.WearingButton[k].transform.position.x - dropPos.x) < this.judgeDis && Math.Abs(this.WearingButton[k].transform.position.y - dropPos.y) < this.judgeDis)
							{
								// Same swap and rescale as the weapon branch, applied to the worn
								// armour with selection code 27.
								this.curSel = 27;
								float oldLife = GlobalCtrl.player.GetLifeLimitVal();
								float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
								string oldName = GlobalCtrl.player.curArmorName;
								GlobalCtrl.player.curArmorName = GlobalCtrl.player.listArmor[this.curIndex];
								GlobalCtrl.player.listArmor[this.curIndex] = oldName;
								float newLife = GlobalCtrl.player.GetLifeLimitVal();
								float newMagic = GlobalCtrl.player.GetMagicLimitVal();
								GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
								GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
								break;
							}
						}
					}
					else if (this.curPage == 3)
					{
						for (int l = 0; l < 5; l++)
						{
							if (Math.Abs(this.WearingButton[l].transform.position.x - dropPos.x) < this.judgeDis && Math.Abs(this.WearingButton[l].transform.position.y - dropPos.y) < this.judgeDis)
							{
								// Same swap and rescale for the worn shoes, selection code 28.
								this.curSel = 28;
								float oldLife = GlobalCtrl.player.GetLifeLimitVal();
								float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
								string oldName = GlobalCtrl.player.curShoesName;
								GlobalCtrl.player.curShoesName = GlobalCtrl.player.listShoes[this.curIndex];
								GlobalCtrl.player.listShoes[this.curIndex] = oldName;
								float newLife = GlobalCtrl.player.GetLifeLimitVal();
								float newMagic = GlobalCtrl.player.GetMagicLimitVal();
								GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
								GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
								break;
							}
						}
					}
					else if (this.curPage == 4)
					{
						for (int m = 0; m < 5; m++)
						{
							if (Math.Abs(this.WearingButton[m].transform.position.x - dropPos.x) < this.judgeDis && Math.Abs(this.WearingButton[m].transform.position.y - dropPos.y) < this.judgeDis)
							{
								// Frame 4 is the second trinket slot (code 30). Frames 0 to 3 all
								// equip into the first trinket slot (code 29).
								if (m == 4)
								{
									this.curSel = 30;
									float oldLife = GlobalCtrl.player.GetLifeLimitVal();
									float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
									string oldName = GlobalCtrl.player.curRing2Name;
									GlobalCtrl.player.curRing2Name = GlobalCtrl.player.listRing[this.curIndex];
									GlobalCtrl.player.listRing[this.curIndex] = oldName;
									float newLife = GlobalCtrl.player.GetLifeLimitVal();
									float newMagic = GlobalCtrl.player.GetMagicLimitVal();
									GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
									GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
								}
								else
								{
									this.curSel = 29;
									float oldLife = GlobalCtrl.player.GetLifeLimitVal();
									float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
									string oldName = GlobalCtrl.player.curRing1Name;
									GlobalCtrl.player.curRing1Name = GlobalCtrl.player.listRing[this.curIndex];
									GlobalCtrl.player.listRing[this.curIndex] = oldName;
									float newLife = GlobalCtrl.player.GetLifeLimitVal();
									float newMagic = GlobalCtrl.player.GetMagicLimitVal();
									GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
									GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
								}
								break;
							}
						}
					}
					else if (this.curPage == 5)
					{
						// On the drug page only frames 0 to 2 are quick slots. Frames 3 and 4 are
						// hidden by UpdateAllBag and are not tested.
						for (int n = 0; n < 3; n++)
						{
							if (Math.Abs(this.WearingButton[n].transform.position.x - dropPos.x) < this.judgeDis && Math.Abs(this.WearingButton[n].transform.position.y - dropPos.y) < this.judgeDis)
							{
								// Quick slot n becomes selection 26 + n, matching the frame that
								// was hit.
								this.curSel = n + 26;
								// One unit of the dragged stack moves into the quick slot. A stack
								// that reaches zero loses its name, so that bag slot reads as
								// empty.
								string oldDrug = GlobalCtrl.player.showDrug[n];
								GlobalCtrl.player.showDrug[n] = GlobalCtrl.player.listDrug[this.curIndex];
								GlobalCtrl.player.listDrugNum[this.curIndex]--;
								if (GlobalCtrl.player.listDrugNum[this.curIndex] == 0)
								{
									GlobalCtrl.player.listDrug[this.curIndex] = string.Empty;
								}
								// A displaced quick-slot drug goes back into the bag. It joins an
								// existing stack with the same name if there is one; otherwise it
								// is written into the first slot whose name is not a known drug,
								// with count 1. An empty or unknown quick-slot entry is simply
								// overwritten.
								if (GlobalCtrl.dicDrugs.ContainsKey(oldDrug))
								{
									bool found = false;
									for (int slot = 0; slot < 25; slot++)
									{
										if (GlobalCtrl.player.listDrug[slot] == oldDrug)
										{
											found = true;
											GlobalCtrl.player.listDrugNum[slot]++;
											break;
										}
									}
									if (!found)
									{
										for (int slot = 0; slot < 25; slot++)
										{
											if (!GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[slot]))
											{
												GlobalCtrl.player.listDrug[slot] = oldDrug;
												GlobalCtrl.player.listDrugNum[slot] = 1;
												break;
											}
										}
									}
								}
								break;
							}
						}
					}
					else if (this.curPage == 6)
					{
						// Skill quick slots are frames 0 to 3. A slot whose skillState is nonzero
						// cannot be changed; the drop then sets selection -1, so the info panel
						// shows the cooling warning.
						for (int slot = 0; slot < 4; slot++)
						{
							if (Math.Abs(this.WearingButton[slot].transform.position.x - dropPos.x) < this.judgeDis && Math.Abs(this.WearingButton[slot].transform.position.y - dropPos.y) < this.judgeDis)
							{
								if (GlobalCtrl.player.skillState[slot] == 0)
								{
									this.curSel = slot + 26;
									string oldSkill = GlobalCtrl.player.showSkill[slot];
									GlobalCtrl.player.showSkill[slot] = GlobalCtrl.player.listSkill[this.curIndex];
									// The skill that was in the quick slot goes back into the
									// dragged bag slot, even when it was an empty entry.
									GlobalCtrl.player.listSkill[this.curIndex] = oldSkill;
									break;
								}
								this.curSel = -1;
								break;
							}
						}
					}
				}
				// Shared refresh order. UpdateAllText is included because equipping can change the
				// shown limits.
				this.UpdateAllBag();
				this.UpdateBagNum();
				this.UpdateAllText();
				this.UpdateSelectInfo();
			}
		}
		// A long press starts a drag. The press must be older than 0.3 seconds, use one touch, lie
		// over a UI element, and not already be dragging, so it fires at most once per press.
		if (this.isDown && !this.isDraggingIcon && Time.time - this.lastIsDownTime > 0.3 && Input.touchCount == 1 && EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
		{
			// With nothing selected by the event system, no slot can be matched. Returning here
			// also skips the once-a-second text refresh for this frame.
			if (EventSystem.current.currentSelectedGameObject == null)
			{
				return;
			}
			for (int slot = 0; slot < 25; slot++)
			{
				// The pressed slot is found by comparing GameObject names, so each bag button
				// needs a distinct name. Hidden buttons are skipped, so empty slots cannot be
				// lifted.
				if (this.BagButton[slot].gameObject.activeSelf && this.BagButton[slot].name == EventSystem.current.currentSelectedGameObject.name)
				{
					this.isDraggingIcon = true;
					// curIndex is the 0-based list index of the lifted item, unlike curSel, which
					// is 1-based.
					this.curIndex = slot;
					this.mouseImage.transform.position = this.BagButton[slot].transform.position;
					this.mouseImage.gameObject.SetActive(true);
					this.mouseImage.sprite = this.BagButton[slot].image.sprite;
					// The source button is hidden while dragging so the icon appears to leave it.
					// UpdateAllBag after the drop shows it again if the slot still holds
					// something.
					this.BagButton[slot].gameObject.SetActive(false);
					break;
				}
			}
		}
		// Stat text is rebuilt about once per second rather than every frame, so values that
		// change over time still update while the screen is open.
		this.updateTime += Time.deltaTime;
		if (this.updateTime > 1f)
		{
			this.updateTime = 0f;
			this.UpdateAllText();
		}
	}

	/// <summary>
	/// Closes the screen from the on-screen button. Unlike the Escape path, it also sets
	/// GlobalCtrl.isOutOfUIOrWalk.
	/// </summary>
	public void ButtonQuitPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		Debug.Log("关");
		GlobalCtrl.isSetting = false;
		GlobalCtrl.isStartSetting = false;
		GlobalCtrl.doneBag = true;
		GlobalCtrl.isOutOfUIOrWalk = true;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// Fills every stat line and button label in the language chosen by GlobalCtrl.languageVer,
	/// which is 1, 2 or 3. Any other value leaves all texts as they were. Each branch ends the
	/// method, so only one language is written per call.
	/// </summary>
	private void UpdateAllText()
	{
		if (GlobalCtrl.languageVer == 1)
		{
			this.PlayerNameTxt.text = Convert.ToString(GlobalCtrl.player.name);
			// Convert.ToString of a string returns that same string; the concatenation does the
			// actual formatting.
			this.PlayerLevelTxt.text = Convert.ToString("等级  " + GlobalCtrl.player.level);
			// The current and limit experience are joined around a slash, for example 30 and 100
			// become 30/100 after the label.
			this.PlayerExpTxt.text = Convert.ToString("经验  " + GlobalCtrl.player.expCurrentVal + "/" + GlobalCtrl.player.expLimitVal);
			this.PlayerLifeTxt.text = Convert.ToString("生命  " + GlobalCtrl.player.GetLifeLimitVal());
			// Format "0.0" keeps one decimal, "0." rounds to a whole number, and "0.00" keeps two
			// decimals. Example: a regen of 2.46 shows as 2.5, and an attack of 47.6 shows as 48.
			this.PlayerLifeRecoverTxt.text = "生命恢复  " + GlobalCtrl.player.GetLifeRecover(true).ToString("0.0");
			this.PlayerMagicTxt.text = Convert.ToString("魔法  " + GlobalCtrl.player.GetMagicLimitVal());
			this.PlayerMagicRecoverTxt.text = "魔法恢复  " + GlobalCtrl.player.GetMagicRecover(true).ToString("0.0");
			this.PlayerAttackTxt.text = "攻击  " + GlobalCtrl.player.GetShowAttackVal(true).ToString("0.");
			this.PlayerDefendTxt.text = "防御  " + GlobalCtrl.player.GetDefenceVal(true).ToString("0.");
			this.PlayerMoveSpeedTxt.text = "移速  " + GlobalCtrl.player.GetMoveSpeed(true).ToString("0.0");
			this.PlayerAttackSpeedTxt.text = "攻速  " + GlobalCtrl.player.GetAttackSpeed(true).ToString("0.00");
			// Magic resistance and luck get a percent sign appended as text; the numbers are not
			// scaled by 100 here.
			this.PlayerMagicImmTxt.text = "魔抗  " + GlobalCtrl.player.GetMagicImmune(true).ToString("0.") + "%";
			this.PlayerLuckTxt.text = Convert.ToString("运气  " + GlobalCtrl.player.GetLuckyVal() + "%");
			this.PlayerMoralityTxt.text = Convert.ToString("道德  " + GlobalCtrl.player.GetMorality());
			this.ButtonWeaponTxt.text = "武器";
			this.ButtonArmorTxt.text = "护甲";
			this.ButtonShoesTxt.text = "鞋";
			this.ButtonAmuletTxt.text = "加强";
			this.ButtonAuxiliaryTxt.text = "药品";
			this.ButtonSkillTxt.text = "技能";
			this.ButtonAbandonTxt.text = "丢弃";
			this.ButtonWearTxt.text = "佩戴";
			return;
		}
		// English labels, with the same stat order and number formats as the branch above.
		if (GlobalCtrl.languageVer == 2)
		{
			this.PlayerNameTxt.text = Convert.ToString(GlobalCtrl.player.name);
			this.PlayerLevelTxt.text = Convert.ToString("Level  " + GlobalCtrl.player.level);
			this.PlayerExpTxt.text = Convert.ToString("Exp  " + GlobalCtrl.player.expCurrentVal + "/" + GlobalCtrl.player.expLimitVal);
			this.PlayerLifeTxt.text = Convert.ToString("HP  " + GlobalCtrl.player.GetLifeLimitVal());
			this.PlayerLifeRecoverTxt.text = "HP Regen  " + GlobalCtrl.player.GetLifeRecover(true).ToString("0.0");
			this.PlayerMagicTxt.text = Convert.ToString("Mana  " + GlobalCtrl.player.GetMagicLimitVal());
			this.PlayerMagicRecoverTxt.text = "Mana Regen  " + GlobalCtrl.player.GetMagicRecover(true).ToString("0.0");
			this.PlayerAttackTxt.text = "Damage  " + GlobalCtrl.player.GetShowAttackVal(true).ToString("0.");
			this.PlayerDefendTxt.text = "Armor  " + GlobalCtrl.player.GetDefenceVal(true).ToString("0.");
			this.PlayerMoveSpeedTxt.text = "MoveSpeed  " + GlobalCtrl.player.GetMoveSpeed(true).ToString("0.0");
			this.PlayerAttackSpeedTxt.text = "AttackSpeed  " + GlobalCtrl.player.GetAttackSpeed(true).ToString("0.00");
			this.PlayerMagicImmTxt.text = "MagicResist  " + GlobalCtrl.player.GetMagicImmune(true).ToString("0.") + "%";
			this.PlayerLuckTxt.text = Convert.ToString("Luck  " + GlobalCtrl.player.GetLuckyVal() + "%");
			this.PlayerMoralityTxt.text = Convert.ToString("Morality  " + GlobalCtrl.player.GetMorality());
			this.ButtonWeaponTxt.text = "Weapon";
			this.ButtonArmorTxt.text = "Armor";
			this.ButtonShoesTxt.text = "Shoes";
			this.ButtonAmuletTxt.text = "Enhance";
			this.ButtonAuxiliaryTxt.text = "Drug";
			this.ButtonSkillTxt.text = "Spell";
			this.ButtonAbandonTxt.text = "Abandon";
			this.ButtonWearTxt.text = "Wear";
			return;
		}
		// Traditional Chinese labels, with the same order and formats.
		if (GlobalCtrl.languageVer == 3)
		{
			this.PlayerNameTxt.text = Convert.ToString(GlobalCtrl.player.name);
			this.PlayerLevelTxt.text = Convert.ToString("等級  " + GlobalCtrl.player.level);
			this.PlayerExpTxt.text = Convert.ToString("經驗  " + GlobalCtrl.player.expCurrentVal + "/" + GlobalCtrl.player.expLimitVal);
			this.PlayerLifeTxt.text = Convert.ToString("生命  " + GlobalCtrl.player.GetLifeLimitVal());
			this.PlayerLifeRecoverTxt.text = "生命恢復  " + GlobalCtrl.player.GetLifeRecover(true).ToString("0.0");
			this.PlayerMagicTxt.text = Convert.ToString("魔法  " + GlobalCtrl.player.GetMagicLimitVal());
			this.PlayerMagicRecoverTxt.text = "魔法恢復  " + GlobalCtrl.player.GetMagicRecover(true).ToString("0.0");
			this.PlayerAttackTxt.text = "攻擊  " + GlobalCtrl.player.GetShowAttackVal(true).ToString("0.");
			this.PlayerDefendTxt.text = "防禦  " + GlobalCtrl.player.GetDefenceVal(true).ToString("0.");
			this.PlayerMoveSpeedTxt.text = "移速  " + GlobalCtrl.player.GetMoveSpeed(true).ToString("0.0");
			this.PlayerAttackSpeedTxt.text = "攻速  " + GlobalCtrl.player.GetAttackSpeed(true).ToString("0.00");
			this.PlayerMagicImmTxt.text = "魔抗  " + GlobalCtrl.player.GetMagicImmune(true).ToString("0.") + "%";
			this.PlayerLuckTxt.text = Convert.ToString("運氣  " + GlobalCtrl.player.GetLuckyVal() + "%");
			this.PlayerMoralityTxt.text = Convert.ToString("道德  " + GlobalCtrl.player.GetMorality());
			this.ButtonWeaponTxt.text = "武器";
			this.ButtonArmorTxt.text = "護甲";
			this.ButtonShoesTxt.text = "鞋";
			this.ButtonAmuletTxt.text = "加強";
			this.ButtonAuxiliaryTxt.text = "藥品";
			this.ButtonSkillTxt.text = "技能";
			this.ButtonAbandonTxt.text = "丟棄";
			this.ButtonWearTxt.text = "佩戴";
		}
	}

	/// <summary>
	/// Draws the 25 bag icons of the current page, then the worn or quick-slot frames. A bag slot
	/// is shown only when its name is a key of the page's dictionary and its type belongs to a
	/// sprite family that page accepts. Otherwise its button is hidden, which also makes it
	/// untappable.
	/// </summary>
	private void UpdateAllBag()
	{
		if (this.curPage == 1)
		{
			for (int i = 0; i < 25; i++)
			{
				if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listWeapon[i]))
				{
					this.BagButton[i].gameObject.SetActive(true);
					// m_textureType picks the sprite array and m_textureIndex picks the element,
					// so each array must be longer than every index used with it.
					GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureType;
					if (equipType == GlobalCtrl.EquipType.SWORD)
					{
						this.BagButton[i].GetComponent<Image>().sprite = this.EquipSword[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.AXE)
					{
						this.BagButton[i].GetComponent<Image>().sprite = this.EquipAxe[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.HAMMER)
					{
						this.BagButton[i].GetComponent<Image>().sprite = this.EquipHammer[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.KNIFE)
					{
						this.BagButton[i].GetComponent<Image>().sprite = this.EquipKnife[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.STICK)
					{
						this.BagButton[i].GetComponent<Image>().sprite = this.EquipStick[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.SUPER)
					{
						this.BagButton[i].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[i]].m_textureIndex];
					}
					else
					{
						// A weapon-list entry whose type is neither a weapon family nor SUPER is
						// hidden rather than drawn with the wrong art.
						this.BagButton[i].gameObject.SetActive(false);
					}
				}
				else
				{
					this.BagButton[i].gameObject.SetActive(false);
				}
			}
		}
		else if (this.curPage == 2)
		{
			for (int j = 0; j < 25; j++)
			{
				// The armour page accepts the ARMOR, CLOAK and SUPER types.
				if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listArmor[j]))
				{
					this.BagButton[j].gameObject.SetActive(true);
					GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[j]].m_textureType;
					if (equipType == GlobalCtrl.EquipType.ARMOR)
					{
						this.BagButton[j].GetComponent<Image>().sprite = this.EquipArmor[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[j]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.CLOAK)
					{
						this.BagButton[j].GetComponent<Image>().sprite = this.EquipCloak[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[j]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.SUPER)
					{
						this.BagButton[j].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[j]].m_textureIndex];
					}
					else
					{
						this.BagButton[j].gameObject.SetActive(false);
					}
				}
				else
				{
					this.BagButton[j].gameObject.SetActive(false);
				}
			}
		}
		else if (this.curPage == 3)
		{
			for (int k = 0; k < 25; k++)
			{
				// The shoes page accepts the SHOES and SUPER types.
				if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listShoes[k]))
				{
					this.BagButton[k].gameObject.SetActive(true);
					GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[k]].m_textureType;
					if (equipType == GlobalCtrl.EquipType.SHOES)
					{
						this.BagButton[k].GetComponent<Image>().sprite = this.EquipShoes[GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[k]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.SUPER)
					{
						this.BagButton[k].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[k]].m_textureIndex];
					}
					else
					{
						this.BagButton[k].gameObject.SetActive(false);
					}
				}
				else
				{
					this.BagButton[k].gameObject.SetActive(false);
				}
			}
		}
		else if (this.curPage == 4)
		{
			for (int l = 0; l < 25; l++)
			{
				// The trinket page accepts the widest set of types, including MISSION items.
				if (GlobalCtrl.dicEquipments.ContainsKey(GlobalCtrl.player.listRing[l]))
				{
					this.BagButton[l].gameObject.SetActive(true);
					GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureType;
					if (equipType == GlobalCtrl.EquipType.BELT)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipBelt[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.BOOK)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipBook[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.BRACER)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipBracer[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.GLOVE)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipGlove[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.HALMET)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipHalmet[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.NECKLACE)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipNecklace[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.RING)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipRing[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.SHIELD)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipShield[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.SHOULDER)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipShoulder[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.REINFORCE)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipReinforce[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.SUPER)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else if (equipType == GlobalCtrl.EquipType.MISSION)
					{
						this.BagButton[l].GetComponent<Image>().sprite = this.EquipMission[GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[l]].m_textureIndex];
					}
					else
					{
						this.BagButton[l].gameObject.SetActive(false);
					}
				}
				else
				{
					this.BagButton[l].gameObject.SetActive(false);
				}
			}
		}
		else if (this.curPage == 5)
		{
			for (int m = 0; m < 25; m++)
			{
				// Drugs are looked up in dicDrugs and drawn by colour family. Their counts are
				// drawn separately by UpdateBagNum.
				if (GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[m]))
				{
					this.BagButton[m].gameObject.SetActive(true);
					GlobalCtrl.DrugType drugType = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[m]].m_drugType;
					if (drugType == GlobalCtrl.DrugType.RED)
					{
						this.BagButton[m].GetComponent<Image>().sprite = this.DrugRed[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[m]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.BLUE)
					{
						this.BagButton[m].GetComponent<Image>().sprite = this.DrugBlue[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[m]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.GREEN)
					{
						this.BagButton[m].GetComponent<Image>().sprite = this.DrugGreen[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[m]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.PURPLE)
					{
						this.BagButton[m].GetComponent<Image>().sprite = this.DrugPurple[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[m]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.YELLOW)
					{
						this.BagButton[m].GetComponent<Image>().sprite = this.DrugYellow[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[m]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.SUPER)
					{
						this.BagButton[m].GetComponent<Image>().sprite = this.DrugSuper[GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[m]].m_textureIndex];
					}
					else
					{
						this.BagButton[m].gameObject.SetActive(false);
					}
				}
				else
				{
					this.BagButton[m].gameObject.SetActive(false);
				}
			}
		}
		else if (this.curPage == 6)
		{
			for (int n = 0; n < 25; n++)
			{
				// Skills use a single sprite array with no type switch.
				if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.listSkill[n]))
				{
					this.BagButton[n].gameObject.SetActive(true);
					this.BagButton[n].GetComponent<Image>().sprite = this.SkillAll[GlobalCtrl.dicSkills[GlobalCtrl.player.listSkill[n]].m_textureIndex];
				}
				else
				{
					this.BagButton[n].gameObject.SetActive(false);
				}
			}
		}
		// On pages 1 to 4 all five frames are shown: weapon, armour, shoes and two trinkets. They
		// are reactivated here because the drug and skill pages hide some of them.
		if (this.curPage <= 4)
		{
			for (int i = 0; i < 5; i++)
			{
				this.WearingButton[i].gameObject.SetActive(true);
				this.WearingFrame[i].gameObject.SetActive(true);
			}
			// Worn names are read with the dictionary indexer, not ContainsKey, so each worn slot
			// must hold a name present in dicEquipments or the lookup throws. A type outside the
			// listed families leaves the frame's previous sprite in place.
			GlobalCtrl.EquipType equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_textureType;
			if (equipType == GlobalCtrl.EquipType.SWORD)
			{
				this.WearingButton[0].GetComponent<Image>().sprite = this.EquipSword[GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.AXE)
			{
				this.WearingButton[0].GetComponent<Image>().sprite = this.EquipAxe[GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.HAMMER)
			{
				this.WearingButton[0].GetComponent<Image>().sprite = this.EquipHammer[GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.KNIFE)
			{
				this.WearingButton[0].GetComponent<Image>().sprite = this.EquipKnife[GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.STICK)
			{
				this.WearingButton[0].GetComponent<Image>().sprite = this.EquipStick[GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.SUPER)
			{
				this.WearingButton[0].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName].m_textureIndex];
			}
			equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName].m_textureType;
			if (equipType == GlobalCtrl.EquipType.ARMOR)
			{
				this.WearingButton[1].GetComponent<Image>().sprite = this.EquipArmor[GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.CLOAK)
			{
				this.WearingButton[1].GetComponent<Image>().sprite = this.EquipCloak[GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.SUPER)
			{
				this.WearingButton[1].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName].m_textureIndex];
			}
			equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.curShoesName].m_textureType;
			if (equipType == GlobalCtrl.EquipType.SHOES)
			{
				this.WearingButton[2].GetComponent<Image>().sprite = this.EquipShoes[GlobalCtrl.dicEquipments[GlobalCtrl.player.curShoesName].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.SUPER)
			{
				this.WearingButton[2].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.curShoesName].m_textureIndex];
			}
			equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureType;
			if (equipType == GlobalCtrl.EquipType.BELT)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipBelt[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.BOOK)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipBook[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.BRACER)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipBracer[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.GLOVE)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipGlove[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.HALMET)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipHalmet[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.NECKLACE)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipNecklace[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.RING)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipRing[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.SHIELD)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipShield[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.SHOULDER)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipShoulder[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.REINFORCE)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipReinforce[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.SUPER)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			else if (equipType == GlobalCtrl.EquipType.MISSION)
			{
				this.WearingButton[3].GetComponent<Image>().sprite = this.EquipMission[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name].m_textureIndex];
			}
			// The second trinket block returns from each branch. Because it is the last step for
			// pages 1 to 4, this has the same effect as the if-else chains above.
			equipType = GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureType;
			if (equipType == GlobalCtrl.EquipType.BELT)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipBelt[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.BOOK)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipBook[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.BRACER)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipBracer[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.GLOVE)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipGlove[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.HALMET)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipHalmet[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.NECKLACE)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipNecklace[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.RING)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipRing[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.SHIELD)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipShield[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.SHOULDER)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipShoulder[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.REINFORCE)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipReinforce[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.SUPER)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipSuper[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
			if (equipType == GlobalCtrl.EquipType.MISSION)
			{
				this.WearingButton[4].GetComponent<Image>().sprite = this.EquipMission[GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name].m_textureIndex];
				return;
			}
		}
		else if (this.curPage == 5)
		{
			// Drug page: frames 0 to 2 are the quick slots, and frames 3 and 4 are hidden together
			// with their borders.
			for (int i = 0; i < 5; i++)
			{
				if (i >= 3)
				{
					this.WearingButton[i].gameObject.SetActive(false);
					this.WearingFrame[i].gameObject.SetActive(false);
				}
				else
				{
					this.WearingButton[i].gameObject.SetActive(true);
					this.WearingFrame[i].gameObject.SetActive(true);
				}
			}
			for (int slot = 0; slot < 3; slot++)
			{
				// An empty quick slot keeps its border visible but hides its button.
				if (GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.showDrug[slot]))
				{
					this.WearingButton[slot].gameObject.SetActive(true);
					GlobalCtrl.DrugType drugType = GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[slot]].m_drugType;
					if (drugType == GlobalCtrl.DrugType.RED)
					{
						this.WearingButton[slot].GetComponent<Image>().sprite = this.DrugRed[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[slot]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.BLUE)
					{
						this.WearingButton[slot].GetComponent<Image>().sprite = this.DrugBlue[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[slot]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.GREEN)
					{
						this.WearingButton[slot].GetComponent<Image>().sprite = this.DrugGreen[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[slot]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.PURPLE)
					{
						this.WearingButton[slot].GetComponent<Image>().sprite = this.DrugPurple[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[slot]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.YELLOW)
					{
						this.WearingButton[slot].GetComponent<Image>().sprite = this.DrugYellow[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[slot]].m_textureIndex];
					}
					else if (drugType == GlobalCtrl.DrugType.SUPER)
					{
						this.WearingButton[slot].GetComponent<Image>().sprite = this.DrugSuper[GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[slot]].m_textureIndex];
					}
					else
					{
						this.WearingButton[slot].gameObject.SetActive(false);
					}
				}
				else
				{
					this.WearingButton[slot].gameObject.SetActive(false);
				}
			}
		}
		else if (this.curPage == 6)
		{
			// Skill page: frames 0 to 3 are the four skill slots, and frame 4 is hidden.
			for (int i = 0; i < 5; i++)
			{
				if (i == 4)
				{
					this.WearingButton[i].gameObject.SetActive(false);
					this.WearingFrame[i].gameObject.SetActive(false);
				}
				else
				{
					this.WearingButton[i].gameObject.SetActive(true);
					this.WearingFrame[i].gameObject.SetActive(true);
				}
			}
			for (int slot = 0; slot < 4; slot++)
			{
				if (GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.showSkill[slot]))
				{
					this.WearingButton[slot].gameObject.SetActive(true);
					this.WearingButton[slot].GetComponent<Image>().sprite = this.SkillAll[GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[slot]].m_textureIndex];
				}
				else
				{
					this.WearingButton[slot].gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// On the drug page, writes stack counts under the bag icons and leaves blank any slot whose
	/// count is zero or less. Every other page clears all 25 labels, so old counts do not linger
	/// after switching tabs.
	/// </summary>
	private void UpdateBagNum()
	{
		if (this.curPage == 5)
		{
			for (int i = 0; i < 25; i++)
			{
				if (GlobalCtrl.player.listDrugNum[i] > 0)
				{
					this.BagTxt[i].text = Convert.ToString(GlobalCtrl.player.listDrugNum[i]);
				}
				else
				{
					this.BagTxt[i].text = string.Empty;
				}
			}
			return;
		}
		for (int j = 0; j < 25; j++)
		{
			this.BagTxt[j].text = string.Empty;
		}
	}

	/// <summary>
	/// Fills the name, description and preview image for curSel. Codes 26 and up address the worn
	/// or quick slots, and lower positive codes address the current page's bag list. Lookups use
	/// the dictionary indexer, so the selected slot must hold a known name. Empty bag buttons are
	/// hidden, and callers reset curSel to 0 whenever they empty the selected slot.
	/// </summary>
	private void UpdateSelectInfo()
	{
		if (this.curSel == 0)
		{
			if (GlobalCtrl.languageVer == 1)
			{
				this.ThingNameTxt.text = "提示";
				this.ThingDescriptTxt.text = "拖动图标到下方的框中可装备该项";
			}
			else if (GlobalCtrl.languageVer == 2)
			{
				this.ThingNameTxt.text = "Tips";
				this.ThingDescriptTxt.text = "Drag the icon to downside frame then it can be taken on";
			}
			else if (GlobalCtrl.languageVer == 3)
			{
				this.ThingNameTxt.text = "提示";
				this.ThingDescriptTxt.text = "拖動圖標到下方的框中可裝備該項";
			}
			// The hint has no item, so the preview image is hidden.
			this.descriptImage.gameObject.SetActive(false);
			return;
		}
		// -1 is set when a skill change is refused because that slot is cooling.
		if (this.curSel == -1)
		{
			if (GlobalCtrl.languageVer == 1)
			{
				this.ThingNameTxt.text = "警告";
				this.ThingDescriptTxt.text = "技能冷却中，无法修改！";
			}
			else if (GlobalCtrl.languageVer == 2)
			{
				this.ThingNameTxt.text = "Warning";
				this.ThingDescriptTxt.text = "Skill is cooling.No change is allowed.";
			}
			else if (GlobalCtrl.languageVer == 3)
			{
				this.ThingNameTxt.text = "警告";
				this.ThingDescriptTxt.text = "技能冷卻中，無法修改！";
			}
			this.descriptImage.gameObject.SetActive(false);
			return;
		}
		if (this.curPage >= 1 && this.curPage <= 4)
		{
			// Codes 26 to 30 are checked first, so on pages 1 to 4 they always mean the worn item,
			// whichever page is shown. Only lower codes use the page's list.
			Equipment equipment = new Equipment();
			if (this.curSel == 26)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.curWeaponName];
			}
			else if (this.curSel == 27)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.curArmorName];
			}
			else if (this.curSel == 28)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.curShoesName];
			}
			else if (this.curSel == 29)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing1Name];
			}
			else if (this.curSel == 30)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.curRing2Name];
			}
			else if (this.curPage == 1)
			{
				// Bag codes index the page's list at curSel - 1; for example, tapping bag 3 on
				// page 2 shows listArmor[2].
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.listWeapon[this.curSel - 1]];
			}
			else if (this.curPage == 2)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.listArmor[this.curSel - 1]];
			}
			else if (this.curPage == 3)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.listShoes[this.curSel - 1]];
			}
			else if (this.curPage == 4)
			{
				equipment = GlobalCtrl.dicEquipments[GlobalCtrl.player.listRing[this.curSel - 1]];
			}
			// Each record carries its text three times, and languageVer picks the set just as in
			// UpdateAllText.
			if (GlobalCtrl.languageVer == 1)
			{
				this.ThingNameTxt.text = equipment.m_name;
				this.ThingDescriptTxt.text = equipment.m_description;
			}
			else if (GlobalCtrl.languageVer == 2)
			{
				this.ThingNameTxt.text = equipment.m_nameEn;
				this.ThingDescriptTxt.text = equipment.m_descriptionEn;
			}
			else if (GlobalCtrl.languageVer == 3)
			{
				this.ThingNameTxt.text = equipment.m_nameFan;
				this.ThingDescriptTxt.text = equipment.m_descriptionFan;
			}
			this.descriptImage.gameObject.SetActive(true);
			// The preview reuses the sprite already set on the selected button, which is why
			// UpdateAllBag has to run before this method.
			if (this.curSel <= 25)
			{
				this.descriptImage.sprite = this.BagButton[this.curSel - 1].image.sprite;
				return;
			}
			// Codes 26 to 30 map to frames 0 to 4; for example, code 29 previews WearingButton[3].
			this.descriptImage.sprite = this.WearingButton[this.curSel - 26].image.sprite;
			return;
		}
		else if (this.curPage == 5)
		{
			Drug drug = new Drug();
			// On the drug page, codes 26 to 28 are the three quick slots. Frames 3 and 4 are
			// hidden here, so taps do not produce 29 or 30.
			if (this.curSel == 26)
			{
				drug = GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[0]];
			}
			else if (this.curSel == 27)
			{
				drug = GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[1]];
			}
			else if (this.curSel == 28)
			{
				drug = GlobalCtrl.dicDrugs[GlobalCtrl.player.showDrug[2]];
			}
			else
			{
				// Any bag code on the drug page reads listDrug at curSel - 1.
				drug = GlobalCtrl.dicDrugs[GlobalCtrl.player.listDrug[this.curSel - 1]];
			}
			if (GlobalCtrl.languageVer == 1)
			{
				this.ThingNameTxt.text = drug.m_name;
				this.ThingDescriptTxt.text = drug.m_description;
			}
			else if (GlobalCtrl.languageVer == 2)
			{
				this.ThingNameTxt.text = drug.m_nameEn;
				this.ThingDescriptTxt.text = drug.m_descriptionEn;
			}
			else if (GlobalCtrl.languageVer == 3)
			{
				this.ThingNameTxt.text = drug.m_nameFan;
				this.ThingDescriptTxt.text = drug.m_descriptionFan;
			}
			this.descriptImage.gameObject.SetActive(true);
			if (this.curSel <= 25)
			{
				this.descriptImage.sprite = this.BagButton[this.curSel - 1].image.sprite;
				return;
			}
			this.descriptImage.sprite = this.WearingButton[this.curSel - 26].image.sprite;
			return;
		}
		else
		{
			// Pages outside 1 to 6 leave the panel as it is.
			if (this.curPage != 6)
			{
				return;
			}
			Skill skill = new Skill();
			// On the skill page, codes 26 to 29 are the four skill quick slots.
			if (this.curSel == 26)
			{
				skill = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[0]];
			}
			else if (this.curSel == 27)
			{
				skill = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[1]];
			}
			else if (this.curSel == 28)
			{
				skill = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[2]];
			}
			else if (this.curSel == 29)
			{
				skill = GlobalCtrl.dicSkills[GlobalCtrl.player.showSkill[3]];
			}
			else
			{
				skill = GlobalCtrl.dicSkills[GlobalCtrl.player.listSkill[this.curSel - 1]];
			}
			if (GlobalCtrl.languageVer == 1)
			{
				this.ThingNameTxt.text = skill.m_name;
				// Skill text lists mana cost, cooldown and duration on separate lines before the
				// description.
				this.ThingDescriptTxt.text = "魔法消耗：" + Convert.ToString(skill.m_magicConsume) + "\n冷却时间：" + Convert.ToString(skill.m_coolTime) + "\n持续时间：" + Convert.ToString(skill.m_durTime) + "\n" + skill.m_description;
			}
			else if (GlobalCtrl.languageVer == 2)
			{
				this.ThingNameTxt.text = skill.m_nameEn;
				this.ThingDescriptTxt.text = "Manacost:" + Convert.ToString(skill.m_magicConsume) + "\nCooldown:" + Convert.ToString(skill.m_coolTime) + "\nLasts:" + Convert.ToString(skill.m_durTime) + "\n" + skill.m_descriptionEn;
			}
			else if (GlobalCtrl.languageVer == 3)
			{
				this.ThingNameTxt.text = skill.m_nameFan;
				this.ThingDescriptTxt.text = "魔法消耗：" + Convert.ToString(skill.m_magicConsume) + "\n冷卻時間：" + Convert.ToString(skill.m_coolTime) + "\n持續時間：" + Convert.ToString(skill.m_durTime) + "\n" + skill.m_descriptionFan;
			}
			this.descriptImage.gameObject.SetActive(true);
			if (this.curSel <= 25)
			{
				this.descriptImage.sprite = this.BagButton[this.curSel - 1].image.sprite;
				return;
			}
			this.descriptImage.sprite = this.WearingButton[this.curSel - 26].image.sprite;
			return;
		}
	}

	/// <summary>
	/// All tab buttons follow one pattern. Each sets curPage and resets the selection to the hint,
	/// because a slot number means a different item on another page, then highlights its own tab
	/// green and refreshes. Stat text is not rebuilt, because switching tabs changes no values.
	/// </summary>
	public void ButtonWeaponPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curPage = 1;
		this.curSel = 0;
		this.ButtonWeaponTxt.color = new Color(0f, 1f, 0f, 1f);
		this.ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonSkillTxt.color = new Color(1f, 1f, 1f, 1f);
		this.UpdateAllBag();
		this.UpdateBagNum();
		this.UpdateSelectInfo();
	}

	public void ButtonArmorPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		// Page 2 is the armour list, whose worn slot is frame 1.
		this.curPage = 2;
		this.curSel = 0;
		this.ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonArmorTxt.color = new Color(0f, 1f, 0f, 1f);
		this.ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonSkillTxt.color = new Color(1f, 1f, 1f, 1f);
		this.UpdateAllBag();
		this.UpdateBagNum();
		this.UpdateSelectInfo();
	}

	public void ButtonShoesPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		// Page 3 is the shoes list, whose worn slot is frame 2.
		this.curPage = 3;
		this.curSel = 0;
		this.ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonShoesTxt.color = new Color(0f, 1f, 0f, 1f);
		this.ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonSkillTxt.color = new Color(1f, 1f, 1f, 1f);
		this.UpdateAllBag();
		this.UpdateBagNum();
		this.UpdateSelectInfo();
	}

	public void ButtonAmuletPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		// Page 4 is the trinket list, with two worn slots in frames 3 and 4.
		this.curPage = 4;
		this.curSel = 0;
		this.ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAmuletTxt.color = new Color(0f, 1f, 0f, 1f);
		this.ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonSkillTxt.color = new Color(1f, 1f, 1f, 1f);
		this.UpdateAllBag();
		this.UpdateBagNum();
		this.UpdateSelectInfo();
	}

	public void ButtonAuxiliaryPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		// Page 5 is the drug list, with three quick slots.
		this.curPage = 5;
		this.curSel = 0;
		this.ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAuxiliaryTxt.color = new Color(0f, 1f, 0f, 1f);
		this.ButtonSkillTxt.color = new Color(1f, 1f, 1f, 1f);
		this.UpdateAllBag();
		this.UpdateBagNum();
		this.UpdateSelectInfo();
	}

	public void ButtonSkillPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		// Page 6 is the skill list, with four skill slots.
		this.curPage = 6;
		this.curSel = 0;
		this.ButtonWeaponTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonArmorTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonShoesTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAmuletTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonAuxiliaryTxt.color = new Color(1f, 1f, 1f, 1f);
		this.ButtonSkillTxt.color = new Color(0f, 1f, 0f, 1f);
		this.UpdateAllBag();
		this.UpdateBagNum();
		this.UpdateSelectInfo();
	}

	/// <summary>
	/// Abandoning takes two steps. This method only opens the confirm dialog for a bag selection.
	/// The removal happens later in AbandonSomething, once GlobalCtrl.confirmRetVal has been set.
	/// </summary>
	public void ButtonAbandonPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		if (this.curSel >= 1 && this.curSel <= 25)
		{
			// isConfirming blocks the Escape close while the dialog is up. The message is stored
			// in GlobalCtrl.confirmText before ConfirmUI is instantiated.
			GlobalCtrl.isConfirming = true;
			if (GlobalCtrl.languageVer == 1)
			{
				GlobalCtrl.confirmText = "丢弃的物品/技能无法恢复，是否继续？";
			}
			else if (GlobalCtrl.languageVer == 2)
			{
				GlobalCtrl.confirmText = "Abandonment is irrevocable.Are you sure?";
			}
			else if (GlobalCtrl.languageVer == 3)
			{
				GlobalCtrl.confirmText = "丟棄的物品/技能無法恢復，是否繼續？";
			}
			UnityEngine.Object.Instantiate<GameObject>(this.ConfirmUI);
			return;
		}
		// Worn and quick-slot selections cannot be abandoned. The message replaces the info text
		// and hides the preview while curSel stays as it was. Selections 0 and -1 do nothing
		// except play the sound.
		if (this.curSel >= 26 && this.curSel <= 30)
		{
			if (GlobalCtrl.languageVer == 1)
			{
				this.ThingNameTxt.text = "提示";
				this.ThingDescriptTxt.text = "不能丢弃佩戴中的物品！";
			}
			else if (GlobalCtrl.languageVer == 2)
			{
				this.ThingNameTxt.text = "Tips";
				this.ThingDescriptTxt.text = "Can not abandon!";
			}
			else if (GlobalCtrl.languageVer == 3)
			{
				this.ThingNameTxt.text = "提示";
				this.ThingDescriptTxt.text = "不能丟棄佩戴中的物品！";
			}
			this.descriptImage.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Polled every frame from Update. confirmRetVal is cleared first, so one confirmation removes
	/// exactly one slot: the one still named by curPage and curSel from the Abandon press.
	/// </summary>
	private void AbandonSomething()
	{
		if (GlobalCtrl.confirmRetVal)
		{
			GlobalCtrl.confirmRetVal = false;
			if (this.curPage == 1)
			{
				GlobalCtrl.player.listWeapon[this.curSel - 1] = string.Empty;
			}
			else if (this.curPage == 2)
			{
				GlobalCtrl.player.listArmor[this.curSel - 1] = string.Empty;
			}
			else if (this.curPage == 3)
			{
				GlobalCtrl.player.listShoes[this.curSel - 1] = string.Empty;
			}
			else if (this.curPage == 4)
			{
				GlobalCtrl.player.listRing[this.curSel - 1] = string.Empty;
			}
			else if (this.curPage == 5)
			{
				// The whole drug stack is removed, not one unit. Its count is zeroed so
				// UpdateBagNum draws no number for it.
				GlobalCtrl.player.listDrug[this.curSel - 1] = string.Empty;
				GlobalCtrl.player.listDrugNum[this.curSel - 1] = 0;
			}
			else if (this.curPage == 6)
			{
				GlobalCtrl.player.listSkill[this.curSel - 1] = string.Empty;
			}
			// The selection returns to the hint because the slot it pointed at is now empty, and
			// UpdateSelectInfo could not look it up.
			this.curSel = 0;
			this.UpdateAllBag();
			this.UpdateBagNum();
			this.UpdateSelectInfo();
		}
	}

	/// <summary>
	/// Equips the selected bag entry by button instead of by drag, and acts only on bag selections
	/// 1 to 25. On pages 1 to 3 it swaps with the worn item and rescales life and mana the same way
	/// as the drag path.
	/// </summary>
	public void ButtonWearPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		if (this.curSel >= 1 && this.curSel <= 25)
		{
			if (this.curPage == 1)
			{
				float oldLife = GlobalCtrl.player.GetLifeLimitVal();
				float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
				string oldName = GlobalCtrl.player.curWeaponName;
				GlobalCtrl.player.curWeaponName = GlobalCtrl.player.listWeapon[this.curSel - 1];
				GlobalCtrl.player.listWeapon[this.curSel - 1] = oldName;
				float newLife = GlobalCtrl.player.GetLifeLimitVal();
				float newMagic = GlobalCtrl.player.GetMagicLimitVal();
				GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
				GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
			}
			else if (this.curPage == 2)
			{
				float oldLife = GlobalCtrl.player.GetLifeLimitVal();
				float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
				string oldName = GlobalCtrl.player.curArmorName;
				GlobalCtrl.player.curArmorName = GlobalCtrl.player.listArmor[this.curSel - 1];
				GlobalCtrl.player.listArmor[this.curSel - 1] = oldName;
				float newLife = GlobalCtrl.player.GetLifeLimitVal();
				float newMagic = GlobalCtrl.player.GetMagicLimitVal();
				GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
				GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
			}
			else if (this.curPage == 3)
			{
				float oldLife = GlobalCtrl.player.GetLifeLimitVal();
				float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
				string oldName = GlobalCtrl.player.curShoesName;
				GlobalCtrl.player.curShoesName = GlobalCtrl.player.listShoes[this.curSel - 1];
				GlobalCtrl.player.listShoes[this.curSel - 1] = oldName;
				float newLife = GlobalCtrl.player.GetLifeLimitVal();
				float newMagic = GlobalCtrl.player.GetMagicLimitVal();
				GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
				GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
			}
			else if (this.curPage == 4)
			{
				// Trinkets rotate: the new item goes to the first slot, the old first moves to the
				// second, and the old second returns to the bag. Example: worn A and B with C
				// selected gives worn C and A, and B is left in C's bag slot.
				float oldLife = GlobalCtrl.player.GetLifeLimitVal();
				float oldMagic = GlobalCtrl.player.GetMagicLimitVal();
				string curRing2Name = GlobalCtrl.player.curRing2Name;
				GlobalCtrl.player.curRing2Name = GlobalCtrl.player.curRing1Name;
				GlobalCtrl.player.curRing1Name = GlobalCtrl.player.listRing[this.curSel - 1];
				GlobalCtrl.player.listRing[this.curSel - 1] = curRing2Name;
				float newLife = GlobalCtrl.player.GetLifeLimitVal();
				float newMagic = GlobalCtrl.player.GetMagicLimitVal();
				GlobalCtrl.player.lifeCurrentVal *= newLife / oldLife;
				GlobalCtrl.player.magicCurrentVal *= newMagic / oldMagic;
			}
			else if (this.curPage == 5)
			{
				// Drug quick slots shift right. The chosen drug enters slot 0, slots 0 and 1 move
				// to 1 and 2, and whatever was in slot 2 is pushed out and returned to the bag.
				string oldDrug = GlobalCtrl.player.showDrug[2];
				GlobalCtrl.player.showDrug[2] = GlobalCtrl.player.showDrug[1];
				GlobalCtrl.player.showDrug[1] = GlobalCtrl.player.showDrug[0];
				GlobalCtrl.player.showDrug[0] = GlobalCtrl.player.listDrug[this.curSel - 1];
				// One unit leaves the stack. At zero the slot is emptied and the selection reset,
				// so UpdateSelectInfo does not look up an empty name.
				GlobalCtrl.player.listDrugNum[this.curSel - 1]--;
				if (GlobalCtrl.player.listDrugNum[this.curSel - 1] == 0)
				{
					GlobalCtrl.player.listDrug[this.curSel - 1] = string.Empty;
					this.curSel = 0;
				}
				// The pushed-out drug is merged into a stack with the same name if one exists.
				// Otherwise it goes into the first slot holding no known drug, adding one to the
				// count stored in that slot.
				if (oldDrug != string.Empty)
				{
					bool found = false;
					for (int slot = 0; slot < 25; slot++)
					{
						if (GlobalCtrl.player.listDrug[slot] == oldDrug)
						{
							GlobalCtrl.player.listDrugNum[slot]++;
							found = true;
							break;
						}
					}
					if (!found)
					{
						for (int slot = 0; slot < 25; slot++)
						{
							if (!GlobalCtrl.dicDrugs.ContainsKey(GlobalCtrl.player.listDrug[slot]))
							{
								GlobalCtrl.player.listDrug[slot] = oldDrug;
								GlobalCtrl.player.listDrugNum[slot]++;
								break;
							}
						}
					}
				}
			}
			else if (this.curPage == 6)
			{
				// Skill slots shift right like drug slots, but slots with nonzero skillState stay
				// put. The highest-numbered slot whose skillState is zero is pushed out, and only
				// the slots below it shift. Each skillState value travels with its skill, and slot
				// 0 receives the pushed-out slot's state.
				if (GlobalCtrl.player.skillState[3] == 0)
				{
					string oldSkill = GlobalCtrl.player.showSkill[3];
					GlobalCtrl.player.showSkill[3] = GlobalCtrl.player.showSkill[2];
					GlobalCtrl.player.showSkill[2] = GlobalCtrl.player.showSkill[1];
					GlobalCtrl.player.showSkill[1] = GlobalCtrl.player.showSkill[0];
					// Rotating the four states keeps each cooldown with its skill. Slot 0 ends up
					// with the old state of slot 3, which is zero in this branch.
					int oldState = GlobalCtrl.player.skillState[3];
					GlobalCtrl.player.skillState[3] = GlobalCtrl.player.skillState[2];
					GlobalCtrl.player.skillState[2] = GlobalCtrl.player.skillState[1];
					GlobalCtrl.player.skillState[1] = GlobalCtrl.player.skillState[0];
					GlobalCtrl.player.skillState[0] = oldState;
					GlobalCtrl.player.showSkill[0] = GlobalCtrl.player.listSkill[this.curSel - 1];
					GlobalCtrl.player.listSkill[this.curSel - 1] = oldSkill;
					// The pushed-out skill lands in the selected bag slot. If it was an empty
					// entry, that slot is now empty and the selection is reset to the hint.
					if (!GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.listSkill[this.curSel - 1]))
					{
						this.curSel = 0;
					}
				}
				else if (GlobalCtrl.player.skillState[3] > 0 && GlobalCtrl.player.skillState[2] == 0)
				{
					// Example: states 0,5,0,3 for slots 0 to 3. Slot 3 is busy and slot 2 is free,
					// so this branch runs and yields states 0,0,5,3, with the cooling skill
					// carried from slot 1 to slot 2.
					string oldSkill = GlobalCtrl.player.showSkill[2];
					GlobalCtrl.player.showSkill[2] = GlobalCtrl.player.showSkill[1];
					GlobalCtrl.player.showSkill[1] = GlobalCtrl.player.showSkill[0];
					int oldState = GlobalCtrl.player.skillState[2];
					GlobalCtrl.player.skillState[2] = GlobalCtrl.player.skillState[1];
					GlobalCtrl.player.skillState[1] = GlobalCtrl.player.skillState[0];
					GlobalCtrl.player.skillState[0] = oldState;
					GlobalCtrl.player.showSkill[0] = GlobalCtrl.player.listSkill[this.curSel - 1];
					GlobalCtrl.player.listSkill[this.curSel - 1] = oldSkill;
					if (!GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.listSkill[this.curSel - 1]))
					{
						this.curSel = 0;
					}
				}
				else if (GlobalCtrl.player.skillState[3] > 0 && GlobalCtrl.player.skillState[2] > 0 && GlobalCtrl.player.skillState[1] == 0)
				{
					string oldSkill = GlobalCtrl.player.showSkill[1];
					GlobalCtrl.player.showSkill[1] = GlobalCtrl.player.showSkill[0];
					int oldState = GlobalCtrl.player.skillState[1];
					GlobalCtrl.player.skillState[1] = GlobalCtrl.player.skillState[0];
					GlobalCtrl.player.skillState[0] = oldState;
					GlobalCtrl.player.showSkill[0] = GlobalCtrl.player.listSkill[this.curSel - 1];
					GlobalCtrl.player.listSkill[this.curSel - 1] = oldSkill;
					if (!GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.listSkill[this.curSel - 1]))
					{
						this.curSel = 0;
					}
				}
				else if (GlobalCtrl.player.skillState[3] > 0 && GlobalCtrl.player.skillState[2] > 0 && GlobalCtrl.player.skillState[1] > 0 && GlobalCtrl.player.skillState[0] == 0)
				{
					// Only slot 0 is free, so the new skill simply swaps with it.
					string oldSkill = GlobalCtrl.player.showSkill[0];
					GlobalCtrl.player.showSkill[0] = GlobalCtrl.player.listSkill[this.curSel - 1];
					GlobalCtrl.player.listSkill[this.curSel - 1] = oldSkill;
					if (!GlobalCtrl.dicSkills.ContainsKey(GlobalCtrl.player.listSkill[this.curSel - 1]))
					{
						this.curSel = 0;
					}
				}
				else
				{
					// All four slots are busy, so nothing changes and the cooling warning is
					// shown.
					this.curSel = -1;
				}
			}
			// Shared refresh, with UpdateAllText because equipping can change the shown stats.
			this.UpdateAllBag();
			this.UpdateBagNum();
			this.UpdateAllText();
			this.UpdateSelectInfo();
		}
	}

	/// <summary>
	/// Tapping a frame selects code 26 plus its frame index and shows its details. It changes no
	/// data.
	/// </summary>
	public void ButtonWearing1Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 26;
		this.UpdateSelectInfo();
	}

	public void ButtonWearing2Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 27;
		this.UpdateSelectInfo();
	}

	public void ButtonWearing3Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 28;
		this.UpdateSelectInfo();
	}

	public void ButtonWearing4Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 29;
		this.UpdateSelectInfo();
	}

	public void ButtonWearing5Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 30;
		this.UpdateSelectInfo();
	}

	/// <summary>
	/// Each bag button selects its 1-based slot number and only updates the info panel. Wear and
	/// Abandon then act on this selection.
	/// </summary>
	public void ButtonBag1Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 1;
		this.UpdateSelectInfo();
	}

	public void ButtonBag2Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 2;
		this.UpdateSelectInfo();
	}

	public void ButtonBag3Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 3;
		this.UpdateSelectInfo();
	}

	public void ButtonBag4Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 4;
		this.UpdateSelectInfo();
	}

	public void ButtonBag5Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 5;
		this.UpdateSelectInfo();
	}

	public void ButtonBag6Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 6;
		this.UpdateSelectInfo();
	}

	public void ButtonBag7Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 7;
		this.UpdateSelectInfo();
	}

	public void ButtonBag8Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 8;
		this.UpdateSelectInfo();
	}

	public void ButtonBag9Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 9;
		this.UpdateSelectInfo();
	}

	public void ButtonBag10Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 10;
		this.UpdateSelectInfo();
	}

	public void ButtonBag11Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 11;
		this.UpdateSelectInfo();
	}

	public void ButtonBag12Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 12;
		this.UpdateSelectInfo();
	}

	public void ButtonBag13Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 13;
		this.UpdateSelectInfo();
	}

	public void ButtonBag14Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 14;
		this.UpdateSelectInfo();
	}

	public void ButtonBag15Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 15;
		this.UpdateSelectInfo();
	}

	public void ButtonBag16Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 16;
		this.UpdateSelectInfo();
	}

	public void ButtonBag17Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 17;
		this.UpdateSelectInfo();
	}

	public void ButtonBag18Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 18;
		this.UpdateSelectInfo();
	}

	public void ButtonBag19Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 19;
		this.UpdateSelectInfo();
	}

	public void ButtonBag20Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 20;
		this.UpdateSelectInfo();
	}

	public void ButtonBag21Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 21;
		this.UpdateSelectInfo();
	}

	public void ButtonBag22Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 22;
		this.UpdateSelectInfo();
	}

	public void ButtonBag23Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 23;
		this.UpdateSelectInfo();
	}

	public void ButtonBag24Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 24;
		this.UpdateSelectInfo();
	}

	public void ButtonBag25Press()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1f);
		}
		this.curSel = 25;
		this.UpdateSelectInfo();
	}

	/// <summary>
	/// Prefab instantiated by ButtonAbandonPress to ask for confirmation. The answer comes back
	/// through GlobalCtrl.confirmRetVal.
	/// </summary>
	public GameObject ConfirmUI;

	/// <summary>
	/// Count labels under the 25 bag icons, filled only on the drug page.
	/// </summary>
	public Text[] BagTxt = new Text[25];

	/// <summary>
	/// The 25 bag icons. Index i shows list entry i of the current page, and their names must
	/// differ because the long press matches buttons by name.
	/// </summary>
	public Button[] BagButton = new Button[25];

	/// <summary>
	/// Five frame buttons whose meaning depends on the page. On pages 1 to 4 they are the worn
	/// weapon, armour, shoes and two trinkets. On page 5 they are three drug quick slots, and on
	/// page 6 four skill slots.
	/// </summary>
	public Button[] WearingButton = new Button[5];

	/// <summary>
	/// Borders of the five frames, hidden together with any frame the current page does not use.
	/// </summary>
	public Image[] WearingFrame = new Image[5];

	/// <summary>
	/// Stat labels rebuilt by UpdateAllText.
	/// </summary>
	public Text PlayerNameTxt;

	public Text PlayerLevelTxt;

	public Text PlayerExpTxt;

	public Text PlayerLifeTxt;

	public Text PlayerLifeRecoverTxt;

	public Text PlayerMagicTxt;

	public Text PlayerMagicRecoverTxt;

	public Text PlayerAttackTxt;

	public Text PlayerDefendTxt;

	public Text PlayerMoveSpeedTxt;

	public Text PlayerAttackSpeedTxt;

	public Text PlayerMagicImmTxt;

	public Text PlayerLuckTxt;

	public Text PlayerMoralityTxt;

	/// <summary>
	/// Info panel text, set by UpdateSelectInfo and by the abandon warning.
	/// </summary>
	public Text ThingNameTxt;

	public Text ThingDescriptTxt;

	/// <summary>
	/// Tab labels. Their colour marks the active page: green for the selected tab, white for the
	/// rest.
	/// </summary>
	public Text ButtonWeaponTxt;

	public Text ButtonArmorTxt;

	public Text ButtonShoesTxt;

	public Text ButtonAmuletTxt;

	public Text ButtonAuxiliaryTxt;

	public Text ButtonSkillTxt;

	public Text ButtonAbandonTxt;

	public Text ButtonWearTxt;

	/// <summary>
	/// Sprite tables indexed by each record's m_textureIndex and chosen by its m_textureType. The
	/// sizes here are defaults that Unity replaces with the arrays serialized in the inspector.
	/// </summary>
	public Sprite[] EquipSword = new Sprite[7];

	public Sprite[] EquipAxe = new Sprite[11];

	public Sprite[] EquipHammer = new Sprite[9];

	public Sprite[] EquipKnife = new Sprite[4];

	public Sprite[] EquipStick = new Sprite[6];

	public Sprite[] EquipArmor = new Sprite[15];

	public Sprite[] EquipCloak = new Sprite[24];

	public Sprite[] EquipShoes = new Sprite[19];

	public Sprite[] EquipBelt = new Sprite[14];

	public Sprite[] EquipBook = new Sprite[4];

	public Sprite[] EquipBracer = new Sprite[18];

	public Sprite[] EquipGlove = new Sprite[16];

	public Sprite[] EquipHalmet = new Sprite[16];

	public Sprite[] EquipNecklace = new Sprite[10];

	public Sprite[] EquipRing = new Sprite[18];

	public Sprite[] EquipShield = new Sprite[23];

	public Sprite[] EquipShoulder = new Sprite[18];

	public Sprite[] EquipReinforce = new Sprite[7];

	public Sprite[] EquipMission = new Sprite[18];

	public Sprite[] EquipSuper = new Sprite[10];

	/// <summary>
	/// Drug sprites grouped by colour family and chosen by m_drugType.
	/// </summary>
	public Sprite[] DrugRed = new Sprite[15];

	public Sprite[] DrugBlue = new Sprite[20];

	public Sprite[] DrugGreen = new Sprite[17];

	public Sprite[] DrugPurple = new Sprite[15];

	public Sprite[] DrugYellow = new Sprite[15];

	public Sprite[] DrugSuper = new Sprite[12];

	/// <summary>
	/// A single sprite table for all skills, indexed by m_textureIndex.
	/// </summary>
	public Sprite[] SkillAll = new Sprite[46];

	/// <summary>
	/// Active tab: 1 weapons, 2 armour, 3 shoes, 4 trinkets, 5 drugs, 6 skills. It decides which
	/// GlobalCtrl.player list every slot index refers to.
	/// </summary>
	private int curPage;

	/// <summary>
	/// Selection code as described on the class. Start sets it to 0.
	/// </summary>
	private int curSel;

	/// <summary>
	/// Ghost icon that follows the finger while a bag item is dragged. Its width also sets
	/// judgeDis.
	/// </summary>
	public Image mouseImage;

	/// <summary>
	/// Preview of the selected item, hidden for the hint and the warnings.
	/// </summary>
	public Image descriptImage;

	/// <summary>
	/// True while a single touch is held, from the frame it started until all touches end.
	/// </summary>
	private bool isDown;

	/// <summary>
	/// True from the long press until the drop is resolved.
	/// </summary>
	private bool isDraggingIcon;

	/// <summary>
	/// Arms detection of the next press start and is reset when all touches end.
	/// </summary>
	private bool isFirstDown = true;

	/// <summary>
	/// Time.time when the current press started, used for the 0.3-second long-press test.
	/// </summary>
	private float lastIsDownTime;

	/// <summary>
	/// Half-size in pixels of the square hit box used for drops, computed once in Start.
	/// </summary>
	private float judgeDis;

	/// <summary>
	/// 0-based list index of the dragged item's source slot.
	/// </summary>
	private int curIndex;

	/// <summary>
	/// Seconds since the last stat-text refresh.
	/// </summary>
	private float updateTime;
}
