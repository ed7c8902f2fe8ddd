/*
 * A race-selection menu that first sets its title, six race labels and the None and Cancel labels
 * from GlobalCtrl.languageVer. Each race button plays the menu sound when GlobalCtrl.playYX is 1,
 * writes a race index into GlobalCtrl.tmpRaceIndex, spawns the inputNameUI prefab and destroys
 * this menu. Cancel and Escape play the same sound, clear GlobalCtrl.isConfirming and destroy the
 * menu without spawning anything.
 */
using UnityEngine;
using UnityEngine.UI;
public class RaceChoose : MonoBehaviour {
    public GameObject inputNameUI;
	public Text TitleText;
	public Text WarriorText;
	public Text MageText;
	public Text FairyText;
	public Text GhostText;
	public Text AngelText;
	public Text DemonText;

	public Text NoneText;
	public Text CancelText;

	// Use this for initialization
	void Start () {
		// Values 1, 2 and 3 pick the three label sets. Any other value leaves every Text with
		// whatever it already held in the scene or prefab.
		if (GlobalCtrl.languageVer == 1) {
			TitleText.text = "种族";
			WarriorText.text = "战士族";
			MageText.text = "魔法族";
			FairyText.text = "精灵族";
			GhostText.text = "幽灵族";
			AngelText.text = "天使族";
			DemonText.text = "恶魔族";

			NoneText.text = "无种族";
			CancelText.text = "取 消";
		}
		else if (GlobalCtrl.languageVer == 2) {
			TitleText.text = "Race";
			WarriorText.text = "Warrior";
			MageText.text = "Mage";
			FairyText.text = "Fairy";
			GhostText.text = "Ghost";
			AngelText.text = "Angel";
			DemonText.text = "Demon";

			NoneText.text = "None";
			CancelText.text = "Cancel";
		}
		else if (GlobalCtrl.languageVer == 3) {
			TitleText.text = "種族";
			WarriorText.text = "戰士族";
			MageText.text = "魔法族";
			FairyText.text = "精靈族";
			GhostText.text = "幽靈族";
			AngelText.text = "天使族";
			DemonText.text = "惡魔族";

			NoneText.text = "無種族";
			CancelText.text = "取 消";
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Escape works exactly like ButtonCancelPress, so the two paths must be kept in step when
		// either one changes.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if (GlobalCtrl.playYX == 1)
			{
				AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
			}
			Debug.Log("关");
			GlobalCtrl.isConfirming = false;
			Destroy(gameObject);
		}
	}

	public void ButtonWarriorPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		// The indices do not follow the button order: Warrior 0, Fairy 1, Ghost 2, Mage 3, Angel
		// 4, Demon 5.
		GlobalCtrl.tmpRaceIndex = 0;
		// The index is written before Instantiate, so it is already set while the spawned object
		// initializes.
		Instantiate(inputNameUI);
		Destroy(gameObject);
	}

	public void ButtonMagePress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		GlobalCtrl.tmpRaceIndex = 3;
		Instantiate(inputNameUI);
		Destroy(gameObject);
	}

	public void ButtonFairyPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		GlobalCtrl.tmpRaceIndex = 1;
		Instantiate(inputNameUI);
		Destroy(gameObject);
	}

	public void ButtonGhostPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		GlobalCtrl.tmpRaceIndex = 2;
		Instantiate(inputNameUI);
		Destroy(gameObject);
	}

	public void ButtonAngelPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		GlobalCtrl.tmpRaceIndex = 4;
		Instantiate(inputNameUI);
		Destroy(gameObject);
	}

	public void ButtonDemonPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		GlobalCtrl.tmpRaceIndex = 5;
		Instantiate(inputNameUI);
		Destroy(gameObject);
	}

	public void ButtonNonePress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		// None stores 8, which is outside the 0 to 5 range that the race buttons use.
		GlobalCtrl.tmpRaceIndex = 8;
		Instantiate(inputNameUI);
		Destroy(gameObject);
	}

	public void ButtonCancelPress()
	{
		if (GlobalCtrl.playYX == 1)
		{
			AudioCenter.PlaySound(GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		// Unlike the race buttons, this spawns no screen and leaves tmpRaceIndex unchanged.
		GlobalCtrl.isConfirming = false;
		Destroy(gameObject);
	}
}
