/// <summary>
/// Adds no members; anything it does comes from its HKSingletonMonoBehaviour base, which is
/// parameterised with this class.
/// </summary>
public class downLoadManager : HKSingletonMonoBehaviour<downLoadManager> {	
}
