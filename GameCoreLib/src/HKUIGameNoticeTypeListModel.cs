/*
 * Holds notice models grouped into lists by an integer key, along with an error message.
 */
using System.Collections.Generic;

public class HKUIGameNoticeTypeListModel
{
    public string ErrorMessage;
    public Dictionary<int, List<HKUIGameNoticeTypeModel>> dic = new Dictionary<int, List<HKUIGameNoticeTypeModel>>();
}
