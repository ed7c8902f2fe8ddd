/*
 * Keeps the main camera at a fixed tilt behind GlobalCtrl.player's model; each frame a two-finger
 * drag may first rescale the shared GlobalCtrl.cameraDis, then the camera is repositioned from it.
 */
using UnityEngine;
using System.Net.Sockets;
using System;
using UnityEngine.UI;

public class CameraFollower : MonoBehaviour {
	/// <summary>
	/// Tilt from vertical in radians: height is cameraDis·cos and backward offset is cameraDis·sin,
	/// so a distance of 20 gives about 16.4 up and 11.5 back.
	/// </summary>
	private double cameraAngle = 35.0 / 180.0 * Math.PI;

	void Start() {
		Input.multiTouchEnabled = true;
		float a = GlobalCtrl.cameraDis * (float)Math.Sin (cameraAngle);
		float b = GlobalCtrl.cameraDis * (float)Math.Cos (cameraAngle);
		Vector3 difVec = new Vector3 (0, b, -a);
		Camera.main.transform.position = GlobalCtrl.player.model.transform.position + difVec;
		Camera.main.transform.LookAt (GlobalCtrl.player.model.transform.position);
	}
		
	void Update() {
		CameraZoom ();
		CameraMove ();

	}

	private void CameraMove() {
		float a = GlobalCtrl.cameraDis * (float)Math.Sin (cameraAngle);
		float b = GlobalCtrl.cameraDis * (float)Math.Cos (cameraAngle);
		Vector3 difVec = new Vector3 (0, b, -a);
		Camera.main.transform.position = GlobalCtrl.player.model.transform.position + difVec;
		Camera.main.transform.LookAt (GlobalCtrl.player.model.transform.position);
	}

	private void CameraZoom() {
		// Zooming is skipped whenever any touch lies inside the movement control circle.
		if (Input.touchCount > 1) {
			for (int i = 0; i < Input.touchCount; ++i) {
				Vector2 pos = Input.touches [i].position;
				if ((pos - GlobalCtrl.moveCtrlCen).magnitude < GlobalCtrl.ctrlRadius) {
					return;
				}
			}


			Vector2 pos0 = new Vector2 (), pos1 = new Vector2 ();
			Vector2 dif0 = new Vector2 (), dif1 = new Vector2 ();
			for (int i = 0; i < 2; ++i) {

				Touch touch = Input.touches [i];
				if (touch.phase == TouchPhase.Ended) {
					break;
				}
				if (touch.phase == TouchPhase.Moved) {
					float vec = 0;
					if (i == 0) {
						pos0 = touch.position;
						dif0 = touch.deltaPosition;
					} else {
						pos1 = touch.position;
						dif1 = touch.deltaPosition;
						// Uses the right-hand touch's x delta plus the upper touch's y delta; a
						// negative sum scales the distance by 1.05, otherwise by 0.95.
						if (pos0.x > pos1.x) {
							vec = dif0.x;
						} else {
							vec = dif1.x;
						}
						if (pos0.y > pos1.y) {
							vec += dif0.y;
						} else {
							vec += dif1.y;
						}

						float f = 1;

						if (vec < 0) {
							f = 1.05f;
						} else {
							f = 0.95f;
						}
						float tmp = GlobalCtrl.cameraDis * f;
						// Out-of-range steps are dropped, not clamped: 24·1.05 = 25.2 is rejected,
						// so the distance stays 24.
						if (tmp > 10 && tmp < 25) {
							GlobalCtrl.cameraDis = tmp;
						}
					}
				}

			}
		}
	}
}
