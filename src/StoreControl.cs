/*
 * Holds one shop's settings, set per instance in the Unity inspector, and copies them into
 * GlobalCtrl's static store fields when UpdateToGlobal is called.
 */
using UnityEngine;

public class StoreControl : MonoBehaviour
{
	public GameObject storeBuyUI;
	public GameObject storeSellUI;
	public int storeType = 1;
	public string storeName = string.Empty;
	public string storeNameEn = string.Empty;
	public string storeNameFan = string.Empty;
	public GlobalCtrl.Race storeRace = GlobalCtrl.Race.UNKNOW;//所属种族
	public string[] goodsName = new string[25];
	public string[] destinationName = new string[6];
	public string[] destinationNameEn = new string[6];//目的地名称
	public string[] destinationNameFan = new string[6];//目的地名称

	/// <summary>
	/// Copies element by element into GlobalCtrl's existing arrays rather than replacing them. Both
	/// sides must hold at least 25 goods entries and 6 entries in each destination array, or the
	/// loops throw IndexOutOfRangeException.
	/// </summary>
	public void UpdateToGlobal()
	{
		GlobalCtrl.storeType = storeType;
		GlobalCtrl.storeName = storeName;
		GlobalCtrl.storeNameEn = storeNameEn;
		GlobalCtrl.storeNameFan = storeNameFan;
		GlobalCtrl.storeRace = storeRace;
		for (int i = 0; i < 25; i++)
		{
			GlobalCtrl.goodsName[i] = goodsName[i];
		}
		for (int i = 0; i < 6; i++)
		{
			GlobalCtrl.destinationName[i] = destinationName[i];
			GlobalCtrl.destinationNameEn[i] = destinationNameEn[i];
			GlobalCtrl.destinationNameFan[i] = destinationNameFan[i];
		}
	}
	void Update()
	{
	}
}
