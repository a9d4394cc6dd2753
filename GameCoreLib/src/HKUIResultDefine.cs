/// <summary>
/// Holds ResultType, the result kind passed to the result window along with a model.
/// </summary>
public class HKUIResultDefine
{
	public HKUIResultDefine()
	{
	}

	public enum ResultType
	{
		ShiLian = 1,
	}
}
