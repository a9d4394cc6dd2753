/*
 * Loads the bullet table into a dictionary keyed by id and serves lookups by template id.
 */
using System.Collections.Generic;

[DataManager("bullet")]
public class HKBulletDataManager : DataBaseManager<HKBulletDataManager, table_bullet>
{
    public delegate void LoadBulletDataFinishHandle();

    public LoadBulletDataFinishHandle loadBulletDataEvent;

    public readonly Dictionary<int, table_bullet> bulletModels = new Dictionary<int, table_bullet>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var _rawData = rawDatas[i];
            if (_rawData == null) continue;
            var tableBullet = _rawData;
            // Null rows are skipped. When an id repeats, the first row is kept and later ones are
            // ignored.
            if (!bulletModels.ContainsKey(tableBullet.id))
                bulletModels.Add(tableBullet.id, tableBullet);
        }
    }


    public table_bullet GetBulletModelById(int _bulletTemplateId)
    {
        // An unknown id gives null rather than throwing.
        if (bulletModels.TryGetValue(_bulletTemplateId, out var value))
            return value;
        return null;
    }
}
