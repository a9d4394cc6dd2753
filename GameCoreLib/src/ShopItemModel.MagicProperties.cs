/*
 * Adds a property list to ShopItemModel, starting empty rather than null.
 */
using System.Collections.Generic;

public partial class ShopItemModel
{
    public List<HKProperty> magciProperties = new List<HKProperty>();
}
