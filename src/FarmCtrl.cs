/*
 * Attached to a farm object; the farm dialog reads its FarmIndex.
 */
using UnityEngine;

// 该脚本用来控制农场的外观实现
public class FarmCtrl : MonoBehaviour
{
    public int FarmIndex;       // 农场序号
    public GameObject cropsModel;
    public string[] CropsName = new string[3];

    // Start is called before the first frame update
    void Start()
    {
        
    }
}
