/// <summary>
/// Holds one reward entry: an item id, a count and an occupation code. The code defaults to -1,
/// which the seven-day lists treat as open to every occupation. Only Id and Count can change after
/// construction.
/// </summary>
public class HKWealRewardItemData
{
    public HKWealRewardItemData(int _id, int _count, int _occ = -1)
    {
        id = _id;
        count = _count;
        occ = _occ;
    }


    private int id;
    public int Id
    { 
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    private int count;
    public int Count
    {
        get
        {
            return count;
        }
        set
        {
            count = value;
        }
    }

    private int occ = -1;
    public int Occ
    {
        get
        {
            return occ;
        }
    }
}
