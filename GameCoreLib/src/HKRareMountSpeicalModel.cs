/*
 * Pairs a skin id with time fields and lazily fetches that skin's table row, fetching it again
 * whenever the cached row's id no longer matches id.
 */
using System;

public class HKRareMountSpeicalModel
{
    public int id;
    private table_zuoqi_skin data;
    public long lastTime;
    public DateTime receiveTime;

    public table_zuoqi_skin Data
    {
        get
        {
            if ((this.data == null) || (this.data.id != this.id))
            {
                this.data = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiSkinById(this.id);
            }
            return this.data;
        }
    }
}
