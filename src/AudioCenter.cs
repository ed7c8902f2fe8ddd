/*
 * Registers a fixed set of sound effects with a native Android audio plugin once, then plays them
 * by handle. Awake, on Android only, gets the current activity and creates the shared plugin
 * instance in GlobalCtrl. It then stores each handle that LoadSound returns in a GlobalCtrl field.
 * PlaySound is static and reads the same shared instance, so it works from anywhere once Awake has
 * run.
 */
using UnityEngine;

public class AudioCenter : MonoBehaviour
{
    // =========================
    // AndroidAudioBypass backend
    // =========================
    AndroidJavaObject activityContext = null;

    void Awake()
    {
        // Avoid re-creating the plugin if this object happens to be recreated.
        if (GlobalCtrl.audioBypassInstance != null)
            return;

        // Android: create AudioBypass instance via the AAR.
        if (Application.platform == RuntimePlatform.Android)
        {
            // The activity is read before the plugin is created because createInstance needs it as
            // its argument.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                activityContext = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }

            using (AndroidJavaClass c = new AndroidJavaClass("com.faddensoft.androidaudiobypass.AudioBypass"))
            {
                // AAR exposes createInstance(Activity)
                GlobalCtrl.audioBypassInstance = c.CallStatic<AndroidJavaObject>("createInstance", activityContext);
            }

            // Register game sounds.
            GlobalCtrl.menuSound         = LoadSound("BowLoadArrow03.ogg");
            // Each LoadSound call registers the file again and keeps the handle it gets back, so
            // the menu and button fields hold separate registrations of the same file.
            GlobalCtrl.buttonSound       = LoadSound("BowLoadArrow03.ogg");

            GlobalCtrl.attackSound       = LoadSound("HitAxe02.ogg");
            GlobalCtrl.npcAttackSound    = LoadSound("HitSword02.ogg");

            GlobalCtrl.skillBlastSound   = LoadSound("FlameBlastStart.ogg");
            GlobalCtrl.skillSingleSound  = LoadSound("FireBallStart.ogg");
            GlobalCtrl.skillEnhanceSound = LoadSound("FantasyNotification.MP3");

            GlobalCtrl.drugSound         = LoadSound("ArrowHitWater03.ogg");

            GlobalCtrl.walkSound         = LoadSound("StepStone05.ogg");

            GlobalCtrl.upgradeSound      = LoadSound("FuturisticPowerUpPerk.MP3");
            GlobalCtrl.storeSound        = LoadSound("MagicGUIB2.MP3");

            GlobalCtrl.casinoLoseSound   = LoadSound("ChimeTubeMovement.MP3");
            GlobalCtrl.casinoWinSound    = LoadSound("ChimeTubeMovement2.MP3");
        }
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// Loads (registers) an asset file and returns its numeric handle, or -1 if the plugin is not available.
    /// </summary>
    public int LoadSound(string soundFile)
    {
        // Without the plugin (off Android, or before Awake), every sound field ends up as -1, and
        // PlaySound silently does nothing.
        if (GlobalCtrl.audioBypassInstance == null)
        {
            return -1;
        }

        int id = GlobalCtrl.audioBypassInstance.Call<int>("register", soundFile);
        Debug.Log("Registered " + soundFile + " as ID " + id);
        return id;
    }

    public void UnregisterSound(int soundId)
    {
    }

    public static void PlaySound(int soundId, float volume, int loop = 0, int priority = 1, float rate = 1f)
    {
        if (GlobalCtrl.audioBypassInstance == null)
        {
            return;
        }

        // The volume is sent twice, and priority goes before loop, which is the reverse of this
        // method's parameter order; a result of -1 is only logged.
        int h = GlobalCtrl.audioBypassInstance.Call<int>("play", soundId, volume, volume, priority, loop, rate);
        if (h == -1)
        {
            Debug.LogWarning("PlaySound id=" + soundId + " failed");
        }
    }
}
