// Stand-in for NGUI: BetterList, NGUI's growable list; the framework's List serves.
public class BetterList<T> : System.Collections.Generic.List<T>
{
}
