using UnityEngine;

public class HouseControl : MonoBehaviour
{
    [HideInInspector]
    public int houseState = 0;//房子的状态，0为未购买，1为购买
    public GameObject scrollRed;//表示未被房间的滚动图
    public GameObject scrollBlue;//表示已被买了的房间的滚动图
    public string houseName = string.Empty;//房子名字
    public string houseNameEn = string.Empty;//房子名字
    public string houseNameFan = string.Empty;//房子名字

    /// <summary>
    /// 房子价格
    /// </summary>
    public int housePrize = 5000;
    public int houseType = 1;

    // Use this for initialization
    void Start()
    {
        if (houseState == 0)
        {
            scrollBlue.SetActive(false);
        }
        else
        {
            scrollRed.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
