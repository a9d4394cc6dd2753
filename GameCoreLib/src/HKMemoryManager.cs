/// <summary>
/// 内存管理类
/// </summary>
public class HKMemoryManager : HKSingletonMonoBehaviour<HKMemoryManager> {

    public bool ActiveMemoryManager = false;

    //单位 Byte
    public const float m_KBSize = (float)(1024 * 1024);
    
    public void GetMemoryInfo(string _curstr ) {
        // m_KBSize is 1024 * 1024, so each Profiler byte count becomes megabytes, matching the MB
        // labels; for example, 52428800 bytes gives 50.
        float m_TotalAllocatedMemory = UnityEngine.Profiler.GetTotalAllocatedMemory() / m_KBSize;

        float m_TotalReservedMemory = UnityEngine.Profiler.GetTotalReservedMemory() / m_KBSize;

        float m_TotalUnusedReservedMemory = UnityEngine.Profiler.GetTotalUnusedReservedMemory() / m_KBSize;

        float m_MonoHeapSize = UnityEngine.Profiler.GetMonoHeapSize() / m_KBSize;

        float m_MonoUsedSize = UnityEngine.Profiler.GetMonoUsedSize() / m_KBSize;

        // The caller's text, the runtime scene name and the five figures form one line, which is
        // passed to HKDebug.LogBlue with the HKDEBUG tag.
        string logMsgTitle = string.Format(_curstr + "chhh: 场景名称 " + HKToolsUtil.GetCurrentSceneNameByRuntime() + " TotalAllocatedMemory：{0}MB， TotalReservedMemory：{1}MB，TotalUnusedReservedMemory:{2}MB,  MonoHeapSize:{3}MB, MonoUsedSize:{4}MB", m_TotalAllocatedMemory, m_TotalReservedMemory, m_TotalUnusedReservedMemory, m_MonoHeapSize, m_MonoUsedSize);

        HKDebug.LogBlue(logMsgTitle, "HKDEBUG") ;


    }

}
