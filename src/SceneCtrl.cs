/*
 * Holds static scene-transition state and resets the visited flag of every game area to 0 in the
 * shared GlobalCtrl.sceneState table.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneCtrl
{
	public static bool isTranScene=false;
	/// <summary>
	/// Copied from GlobalCtrl.firstSceneName when SceneCtrl's static fields first initialize, so a
	/// later change to firstSceneName does not reach it.
	/// </summary>
	public static string curSceneName=GlobalCtrl.firstSceneName;
	public static Vector3 newScenePos=new Vector3 ();
	public static void InitAllSceneState()
	{
		// Clearing first lets this method run again without adding keys that are already present.
		GlobalCtrl.sceneState.Clear();
		// The table ends up with 29 entries: the first scene plus "02SouthForest" through
		// "29Arena", each set to 0.
		GlobalCtrl.sceneState.Add(GlobalCtrl.firstSceneName,0);
		GlobalCtrl.sceneState.Add("02SouthForest",0);
		GlobalCtrl.sceneState.Add("03CentralCity",0);
		GlobalCtrl.sceneState.Add("04EastForest",0);
		GlobalCtrl.sceneState.Add("05NorthForest",0);
		GlobalCtrl.sceneState.Add("06WestForest",0);
		GlobalCtrl.sceneState.Add("07WarriorVillage",0);
		GlobalCtrl.sceneState.Add("08WarriorCity",0);
		GlobalCtrl.sceneState.Add("09WarriorCenter",0);
		GlobalCtrl.sceneState.Add("10MagicTown",0);
		GlobalCtrl.sceneState.Add("11MagicCity",0);
		GlobalCtrl.sceneState.Add("12MagicCenter",0);
		GlobalCtrl.sceneState.Add("13FairyForest",0);
		GlobalCtrl.sceneState.Add("14FairyCity",0);
		GlobalCtrl.sceneState.Add("15FairyCenter",0);
		GlobalCtrl.sceneState.Add("16GhostVillage",0);
		GlobalCtrl.sceneState.Add("17GhostCity",0);
		GlobalCtrl.sceneState.Add("18GhostCenter",0);
		GlobalCtrl.sceneState.Add("19HolyDistrict",0);
		GlobalCtrl.sceneState.Add("20Heaven",0);
		GlobalCtrl.sceneState.Add("21HeavenCenter",0);
		GlobalCtrl.sceneState.Add("22WestDesert",0);
		GlobalCtrl.sceneState.Add("23HellEdge",0);
		GlobalCtrl.sceneState.Add("24Hell",0);
		GlobalCtrl.sceneState.Add("25HellCenter",0);
		GlobalCtrl.sceneState.Add("26FrozenZone",0);
		GlobalCtrl.sceneState.Add("27MysteryEast",0);
		GlobalCtrl.sceneState.Add("28WildLand",0);
		GlobalCtrl.sceneState.Add("29Arena",0);
	}
}
