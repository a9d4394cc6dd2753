/// <summary>
/// Holds five process-wide static fields and no logic.
/// </summary>
public class HKLeiTaiSaiData
{
	public static bool isOpen;

	public static long openTime;

	public static bool isBaoMing;

	public static int currPaiMing;

	public static int titleIntegral;
}
