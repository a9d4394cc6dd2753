using UnityEngine;

/// <summary>
/// One guide step's config row plus its runtime state; step, sequence and subseq order the step.
/// </summary>
public class HKGuideBaseModelData
{
    public int step;                    //步骤
    public int sequence;                //节点
    public int subseq;                  //分段
    public string scene_name;           //界面名        只能去等于界面名字例如：MainWindow       HKScene_Login 登录界面
    public string script_name;          //脚本名
    public string highlight_name;       //高亮物体
    public string tip_type1;             //高亮指引1    对话框   mask  
    public string tip_type2;            //高亮指引2     手指
    public bool showmask ;               //是否显示黑色遮罩
    public string offset;               //偏移
    public string openwindow_auto;      //开启时自动打开其他界面
    public string talksomehting_start;  //开始前对话
    public string talksomehting_end;    //开始后对话
    public string event_type;           //事件类型
    public string tip_font;             //提示文字
    public string anchor;               //锚点
    public string showjoy;              //是否显示摇杆
    public string offset_x;             //偏移x  默认为0  设置按钮  查找按钮
    public string mask_guidestart;      //指引开始前临时关闭遮罩  结束后重新打开遮罩
    public string window_name;          //需要直接跳转的界面名字
    public string highlight_offeset;     //箭头特效偏移
    public float waittime_action;        //执行该步骤等待多少时长  默认为0  秒为单位
    public string showJoy_finish;       //走完指导摇杆才显示  默认为false
    public string waittime_search;       //查找物体搜索的时间，默认为 0.1f，单位 秒
    public bool pause ;                   //是否时间暂停
    public bool commit;                 //false   主动走  对话框  true 被动走
    /// <summary>
    /// From here on the fields are runtime state that ClearData resets, not config.
    /// </summary>
    public GameObject m_guideObject;       //执行该步骤的引导物体
    public HKGuideCommpant m_guideCommpant; //引导中平台给予的组件


    public bool AddHighLight;           //添加了高亮物体
    public bool m_canShowHighLight;     //能否显示高亮
    public bool m_finishShowDialog;         //完成后是否显示对话框


    /// <summary>
    /// 清除数据
    /// </summary>
    public  void ClearData()
    {
        // Drop the object references so a cleared step holds nothing from an earlier scene.
        m_guideObject = null;                   //清除引导物体
        m_guideCommpant = null;
        AddHighLight = false;
        // With no start dialogue the highlight may show at once; otherwise it stays off until
        // something sets the flag again.
        if (string.IsNullOrEmpty(this.talksomehting_start))
        {
            m_canShowHighLight = true;
            return;
        }
        m_canShowHighLight =false;
    }
}
