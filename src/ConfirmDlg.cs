/*
 * Shows GlobalCtrl.confirmText with OK and Cancel and reports the choice through
 * GlobalCtrl.confirmRetVal, clearing GlobalCtrl.isConfirming before it destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfirmDlg : MonoBehaviour {
	public Text showText;
	public Text OKText;
	public Text CancelText;
	// Use this for initialization
	void Start () {
		// The text and labels are set once at start, so changing confirmText later does not update
		// an open dialog.
		showText.text = GlobalCtrl.confirmText;
		if (GlobalCtrl.languageVer == 1) {
			OKText.text = "确认";
			CancelText.text = "取消";
		} else if (GlobalCtrl.languageVer == 2) {
			OKText.text = "OK";
			CancelText.text = "Cancel";
		} else if (GlobalCtrl.languageVer == 3) {
			OKText.text = "確認";
			CancelText.text = "取消";
		}
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (GlobalCtrl.playYX == 1) {
				AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
			}

			Debug.Log ("关");
			// Escape answers no, like Cancel, but leaves GlobalCtrl.isOutOfUIOrWalk unchanged.
			GlobalCtrl.confirmRetVal = false;
			GlobalCtrl.isConfirming = false;
			GlobalCtrl.isConfirmingEnemy = false;
			Destroy(this.gameObject);
		}
	}

	public void ButtonOKPress() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		// OK clears isConfirming but, unlike Cancel and Escape, leaves isConfirmingEnemy set.
		GlobalCtrl.confirmRetVal = true;
		GlobalCtrl.isConfirming = false;
		GlobalCtrl.isOutOfUIOrWalk = true;
		Destroy(this.gameObject);
	}
	public void ButtonCancelPress() {
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume);
		}

		GlobalCtrl.confirmRetVal = false;
		GlobalCtrl.isConfirmingEnemy = false;
		GlobalCtrl.isConfirming = false;
		GlobalCtrl.isOutOfUIOrWalk = true;
		Destroy(this.gameObject);
	}
}
