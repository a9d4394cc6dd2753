/// <summary>
/// 母体怪的热更脚本给出的一种子怪（GetChildInfo按模型id给出）：要生成的怪物id
/// </summary>
public class HKChildInfo
{
    public int id;
}
