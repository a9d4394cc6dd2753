using System;
using System.Collections.Generic;

/// <summary>
/// A list of table rows kept in an asset (HKScriptableObject): find a row by its keys, make,
/// add and walk rows, clear them, hand them out as objects.
/// </summary>
public interface HKDataListInterface<T> where T : HKDataModelInterface, new()
{
    string GetPrimaryNameByServer();

    string GetAssistNameByServer();

    T GetDataModelByList(int _primaryKey, int _assistKey = -1);

    T CreateTObject(int _primaryKey, int _assistKey);

    void AddData(T _dataModel);

    void Traversal(Action<int, T> _action);

    void ClearAllData();

    List<object> CoverToObjectList();
}
