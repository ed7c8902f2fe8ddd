/*
 * Shop confirmation dialog that sets its labels from GlobalCtrl.languageVer, then waits for a
 * button or Escape. Every exit clears GlobalCtrl.isConfirming and destroys the dialog. Buy and
 * sell also spawn the selected store's trade screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreConfirmDlg : MonoBehaviour {

	public Text BuyTxt;
	public Text SellTxt;
	public Text CancelTxt;

	// Use this for initialization
	void Start () {
		//is-chinese
		if (GlobalCtrl.languageVer == 1) {
			// Any languageVer other than 1, 2 or 3 leaves the labels as they are on the prefab.
			BuyTxt.text = "买";
			SellTxt.text = "卖";
			CancelTxt.text = "取消";
		}else if (GlobalCtrl.languageVer == 2) {
			BuyTxt.text = "Buy";
			SellTxt.text = "Sell";
			CancelTxt.text = "Cancel";
		}else if (GlobalCtrl.languageVer == 3) {
			BuyTxt.text = "買";
			SellTxt.text = "賣";
			CancelTxt.text = "取消";
		}
	}

	// Update is called once per frame
	void Update () {
		// Escape acts only while isConfirming is set, so it does nothing once a button has cleared
		// it.
		if (Input.GetKeyDown (KeyCode.Escape) && GlobalCtrl.isConfirming) {

			if (GlobalCtrl.playYX == 1) {
				AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
			}

			Debug.Log("关");
			GlobalCtrl.isConfirming = false;
			Destroy (this.gameObject);
		}
	}

	public void ButtonBuyPress(){
		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		// With no selected store the sound still plays, but the dialog stays open and no flags
		// change.
		if (GlobalCtrl.selStore) {
			
			GlobalCtrl.isConfirming = false;
			GlobalCtrl.isSetting = true;
			Instantiate (GlobalCtrl.selStore.GetComponent<StoreControl>().storeBuyUI);
			Destroy (this.gameObject);
		}
	}

	public void ButtonSellPress(){

		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}
		if (GlobalCtrl.selStore) {

			GlobalCtrl.isConfirming = false;
			GlobalCtrl.isSetting = true;
			Instantiate (GlobalCtrl.selStore.GetComponent<StoreControl>().storeSellUI);

			Destroy (this.gameObject);
		}
	}

	public void ButtonCancelPress(){

		if (GlobalCtrl.playYX == 1) {
			AudioCenter.PlaySound (GlobalCtrl.menuSound, GlobalCtrl.audioVolume, 0, 1, 1.0f);
		}

		GlobalCtrl.isConfirming = false;
		// Cancel closes even without a selected store, and sets isOutOfUIOrWalk where buy and sell
		// set isSetting.
		GlobalCtrl.isOutOfUIOrWalk = true;
		Destroy (this.gameObject);
	}
}
