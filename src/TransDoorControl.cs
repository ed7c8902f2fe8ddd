/*
 * Makes the door's material fade in and out every frame. When an object tagged Player enters its
 * trigger, it passes the target scene name and spawn position to SceneCtrl, saves NPC and game
 * data, shows the loading screen and loads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TransDoorControl : MonoBehaviour {
    public GameObject loadingUI;
    public string NextSceneName;
    public Vector3 NextScenePos;
    private Color color1;
    private Renderer render;
    private bool decrease = true;
    // Use this for initialization
    void Start () {
        // Color is a struct, so color1 is a copy; Update changes it and must write it back to the
        // material each frame.
        color1 = GetComponent<Renderer>().material.color;
        render = GetComponent<Renderer>();
    }
	
	// Update is called once per frame
	void Update () {
        // Alpha swings between about 0.4 and 0.8 at 0.2 per second, so one sweep takes roughly two
        // seconds.
        if (color1.a > 0.8)
        {
            decrease = true;
        }
        else if(color1.a < 0.4)
        {
            decrease = false;
        }

        if (decrease)
        {
            color1.a -= Time.deltaTime * 0.2f;
        }
        else
        {
            color1.a += Time.deltaTime * 0.2f;
        }
        render.material.color = color1;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            SceneCtrl.isTranScene = true;            
            GlobalCtrl.SaveNPCData(1);
            SceneCtrl.curSceneName = NextSceneName;
            SceneCtrl.newScenePos = NextScenePos;
            GlobalCtrl.readData = true;
            GlobalCtrl.SaveGameData(2);
            Instantiate(loadingUI);
            SceneManager.LoadScene(NextSceneName);
        }
    }
}
