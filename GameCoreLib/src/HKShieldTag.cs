using UnityEngine;
//用于 处理 对 主界面可操作区域点击是否生效的 控制
public class HKShieldTag : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
