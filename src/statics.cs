/// <summary>
/// Holds moneyEnable, one static flag that any script can set or read.
/// </summary>
public class statics {

	public static bool moneyEnable;
}
