/*
 * Keeps one background music AudioSource alive across scene loads, and lets static calls pause,
 * play and set its volume from the values in GlobalCtrl.
 */
using UnityEngine;
using UnityEngine.Audio;

public class BackGroundMusic : MonoBehaviour
{
    private static BackGroundMusic _instance;

    //获取单例模式示例实例
    public static BackGroundMusic instance
    {
        // When Awake has not run yet, the object is found in the scene instead, so the scene must
        // contain one.
        get
        {
            //判断是否已经初始化
            if (_instance == null)
            {
                //获取场景中带有BackGroundMusic脚本的物体
                _instance = FindObjectOfType<BackGroundMusic>();
                //场景动态加载时保证不被销毁
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }


    /// <summary>
    /// The first copy is kept across scene loads and starts playing; any copy in a later loaded
    /// scene destroys itself, leaving the first one playing.
    /// </summary>
    void Awake()
    {
        //判断是否已经初始化
        if (_instance == null)
        {
            //赋值
            _instance = this;
            //场景动态加载时保证不被销毁
            DontDestroyOnLoad(gameObject);

            SetAudioVolume();   //初始化时设置背景音乐的值
            _instance.GetComponent<AudioSource>().Play();
                           
        }
        else if (this != _instance)
        {
            //删去多余的背景音乐
            Destroy(gameObject);
        }
    }
    //背景音乐开关
    public static void AudioSwitch()
    {
        // Any value other than 1 counts as off, so the toggle sets it to 1 and plays.
        if (GlobalCtrl.playBGM == 1)
        {
            Debug.Log("暂停");
            GlobalCtrl.playBGM = 0;
            _instance.GetComponent<AudioSource>().Pause();          
        }
        else
        {
            Debug.Log("继续");
            GlobalCtrl.playBGM = 1;
            _instance.GetComponent<AudioSource>().Play();
        }
    }

    public static void UpdateAudio()
    {
        if (GlobalCtrl.playBGM == 0)
        {
            _instance.GetComponent<AudioSource>().Pause();
        }
        else if (!_instance.GetComponent<AudioSource>().isPlaying)
        {         
            _instance.GetComponent<AudioSource>().Play();
        }
    }
    //改变音量
    public static void SetAudioVolume()
    {
        // Volume is the square of the setting: 0.5 gives 0.25.
        _instance.GetComponent<AudioSource>().volume = GlobalCtrl.audioVolume * GlobalCtrl.audioVolume;
    }
}
