using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 魂力(转生)加成窗口: lists every level of one element's turned table with the attributes it
/// adds; the levels up to the current one show green, the later ones red.
/// </summary>
public class SoulWeakenAddDataShow : MonoBehaviour
{
    public UIGrid g_DataGrid;
    public Template_lable_two l_DataInfo;

    /// <summary>
    /// Rebuilds the list for the element (_turnedType) with _lvModelId as the current level's id.
    /// </summary>
    public void SetPropertyList(int _turnedType, int _lvModelId)
    {
        List<table_turned_level> data = DataBaseManager<HKTableTrunedLevelDataManager, table_turned_level>.GetInstance().GetAllAddData(_lvModelId, _turnedType);
        while (g_DataGrid.transform.childCount > 0)
        {
            // DestroyImmediate, since the loop reads childCount.
            GameObject.DestroyImmediate(g_DataGrid.transform.GetChild(0).gameObject);
        }
        data.ForEach((z) =>
        {
            // stage_pro: "powerConfigId#amount" entries joined by '&'; name_i18n: "...#label".
            List<string> allStr = new List<string>(z.stage_pro.Split('&'));
            Template_lable_two obj = Instantiate(l_DataInfo);
            string[] nameParts = z.name_i18n.Split('#');
            string proper = (nameParts.Length > 1 ? nameParts[1] : nameParts[0]).ToBlueColor();
            string minfo = string.Empty;
            allStr.ForEach((s) =>
            {
                string[] allit = s.Split('#');
                int x;
                if (allit.Length < 2 || !int.TryParse(allit[0], out x))
                {
                    return;
                }
                table_power_config data2 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(x);
                if (data2 != null)
                {
                    minfo += data2.property_name_i18n + "+" + allit[1] + "\n";
                }
            });
            minfo = z.id <= _lvModelId ? minfo.ToGreenColor() : minfo.ToRedColor();
            obj.SetData(proper, minfo);
            g_DataGrid.AddChild(obj.transform);
            obj.transform.localScale = Vector3.one;
            obj.gameObject.SetActive(true);
        });
        g_DataGrid.Reposition();
    }
}
