/// <summary>
/// 圣物的一条突破属性: its slot (1 to 4), property type, value and reroll (洗练) value, as the
/// 1046xx replies read them.
/// </summary>
public class HolyBreachProp
{
    public int id;
    public int pro_type;
    public int pro_value;
    public int pro_xilian;
}
