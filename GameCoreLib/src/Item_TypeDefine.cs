/// <summary>
/// 道具的种类(table_item_model.kind)
/// </summary>
public enum Item_TypeDefine
{
    // The kind numbers are a guess; they must match the item table.
    kind_mercen_material = 20,
    kind_param_probability_change_modelid = 21,
}
