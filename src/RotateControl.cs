/*
 * Turns its object every frame about axis vec in the chosen space, at speed degrees per second
 * scaled by Time.deltaTime.
 */
using UnityEngine;

public class RotateControl : MonoBehaviour {

    public Space space;
    public Vector3 vec = new Vector3(0, 1.0f, 0);
    public float speed = 30.0f;

    // Use this for initialization
    void Start () {

    }
	// Update is called once per frame
	void Update () {
        float curSpeed = speed * Time.deltaTime;
        transform.Rotate(vec, curSpeed, space);
    }
}
