/*
 * Moves a marker image across a minimap so it follows the player's x and z position on the
 * terrain. Start caches the terrain's world size and the map's on-screen size and position; Update
 * maps the player's position onto it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapControl : MonoBehaviour {
	public Image mapSignal;
	private float terrainWidth;
	private float terrainHeigh;
	private float mapWidth;
	private float mapHeigh;
	private float baseX;
	private float baseY;

	void Start () {
		Terrain terCom = GameObject.Find ("Terrain").GetComponent<Terrain> ();
		float terDataW = terCom.terrainData.size.x;
		float terOldW = terCom.transform.localScale.x;
		float terDataH = terCom.terrainData.size.z;
		float terOldH = terCom.transform.localScale.z;
		terrainWidth = terDataW * terOldW;
		terrainHeigh = terDataH * terOldH;
		// Scales the map's UI size by Screen.height / 1000; for example, a width of 200 at 1080
		// pixels high gives 216.
		mapWidth = gameObject.GetComponent<RectTransform> ().sizeDelta.x*Screen.height*0.001f;
		mapHeigh = gameObject.GetComponent<RectTransform> ().sizeDelta.y*Screen.height*0.001f;
		baseX =gameObject.GetComponent<RectTransform> ().position.x;
		baseY =gameObject.GetComponent<RectTransform> ().position.y;
	}

	// Update is called once per frame
	void Update () {
		float tmpPosX = GlobalCtrl.player.model.transform.position.x;
		float tmpPosZ = GlobalCtrl.player.model.transform.position.z;
		// x = 0 maps to the map's left edge and terrainWidth to its right edge; a player at x 750
		// on a 1000-wide terrain sits a quarter of the map width right of baseX.
		mapSignal.rectTransform.position = new Vector3 ((tmpPosX/terrainWidth-0.5f)*mapWidth+baseX, (tmpPosZ/terrainHeigh-0.5f)*mapHeigh+baseY, 0);
	}
}
