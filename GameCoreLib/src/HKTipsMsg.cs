/// <summary>
/// Fills numbered placeholders in tip and mail text with parameter strings. Both template parsers
/// walk the list in order and replace marker N with params[N-1], counting from 1. When the icon
/// form of marker N appears, they only delete that icon marker and leave the parameter out.
/// parseItemModelid looks for the same icon markers to choose which parameter holds an item id. The
/// static methods never read key, value and priority.
/// </summary>
public class HKTipsMsg
{
    public int key = 0;//飘字的type
    public string value; //通过引用转换拼接好的字
    public int priority = 0;
    private static readonly string flag = "$";
    private static readonly string iconflag = "@$";

    //邮件类型的解析
    public static string parseStr_Mail(string value, System.Collections.Generic.List<string> _params)
    {
        string result = value;
        if (_params == null || _params.Count == 0 )
        {
            return result;
        }

        for (int i = 0; i < _params.Count; i++)
        {
            // Mail templates use the full-width ￥ sign. For example, "获得￥1" with params ["10"]
            // becomes "获得10", while "@￥1" would just be deleted and "10" dropped.
            if (result.Contains("@￥" + (i + 1)))
            {
                result = result.Replace("@￥" + (i + 1), string.Empty);
            }
            else
            {
                result = result.Replace("￥" + (i + 1), _params[i]);
            }
        }
        return result;
    }

    //获取tips里面的信息列表
    public static string parseStr(string value, System.Collections.Generic.List<string> _params)
    {
        string result = value;
        if (_params == null || _params.Count == 0)
        {
            return result;
        }

        for (int i = 0; i < _params.Count; i++)
        {
            // The icon marker takes precedence: when "@$N" is present, only it is removed, and any
            // bare "$N" for the same N stays unreplaced.
            if (result.Contains(iconflag + (i + 1)))
            {
                result = result.Replace(iconflag + (i + 1), string.Empty);
            }
            else
            {
                result = result.Replace(flag + (i + 1), _params[i]);
            }
        }
        return result;

    }

    /// <summary>
    /// 收到我需要的内容,就行了
    /// </summary>
    /// <param name="_params"></param>
    /// <returns></returns>
    public static string parseStr(System.Collections.Generic.List<string> _params)
    {
        string result = string.Empty;
        if (_params == null || _params.Count == 0)
        {
            return result;
        }

        for (int i = 0; i < _params.Count; i++)
        {
            // Concatenates without separators, so ["a", "b"] gives "ab"; null or empty input gives
            // an empty string.
            result += _params[i];
        }
        return result;
    }

    /// <summary>
    /// 找这个tips要需要无限打开的物品ID
    /// </summary>
    /// <param name="value"></param>
    /// <param name="_params"></param>
    /// <returns></returns>
    public static int parseItemModelid(string value, System.Collections.Generic.List<string> _params)
    {
        int _value = 0;
        string result = value;
        if (_params == null || _params.Count == 0)
        {
            return 0;
        }      
        // When there is no icon marker at all, it returns 0, the same as for empty params.
        if (!value.Contains(iconflag))
        {
            return _value;
        }
        for (int i = 0; i < _params.Count; i++)
        {
            // The lowest index whose icon marker appears wins; a non-numeric parameter there makes
            // Convert.ToInt32 throw.
            if (result.Contains(iconflag + (i + 1)))
            {
                _value = System.Convert.ToInt32(_params[i]);
                break;
            }         
        }
        return _value;
    }
}
