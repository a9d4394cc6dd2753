using System;

/// <summary>
/// 声明这个类的配置来源于xml表
/// 供Inspector视图显示导出数据
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class LocalConfigAttribute : Attribute
{
}
