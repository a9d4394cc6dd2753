using UnityEngine;

/// <summary>
/// One avatar (model) shown as a welfare reward, read from an "occ#avatarId" entry of the row's
/// avatar column. Occ -1 means the avatar fits any class.
/// </summary>
public class HKWealRewardAvatarItemData
{
    /// <summary>
    /// _occ is the entry's first field; text that is not a number means any class (-1).
    /// </summary>
    public HKWealRewardAvatarItemData(string _occ, int _avatarId)
    {
        int occValue;
        occ = int.TryParse(_occ, out occValue) ? occValue : -1;
        avatarId = _avatarId;
    }

    private int occ = -1;
    public int Occ
    {
        get { return occ; }
    }

    private int avatarId;
    public int AvatarId
    {
        get { return avatarId; }
    }

    /// <summary>
    /// Model position and rotation used when the avatar is shown.
    /// </summary>
    public Vector3 ModelPos = Vector3.zero;
    public Vector3 ModelRot = Vector3.zero;

    /// <summary>
    /// The row the avatar came from.
    /// </summary>
    public table_wel_seven_day SourceRow;

    /// <summary>
    /// Takes the model placement from the row. table_wel_seven_day holds no placement columns, so
    /// the model keeps the default placement (zero position and rotation); only the row is kept.
    /// </summary>
    public void SetModelPosRotValues(table_wel_seven_day _row)
    {
        SourceRow = _row;
        ModelPos = Vector3.zero;
        ModelRot = Vector3.zero;
    }
}
