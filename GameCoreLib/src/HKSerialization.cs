using System.Collections.Generic;

/// <summary>
/// Wrapper a JSON list is read into with JsonUtility: the list is under "target".
/// </summary>
[System.Serializable]
public class HKSerialization<T>
{
    public List<T> target;

    public List<T> ToList()
    {
        return target;
    }
}
