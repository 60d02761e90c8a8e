namespace Prilarix.ExControl
{
	/// <summary>
	/// None is zero, so an unset field or default value reads as no add mode.
	/// </summary>
	public enum AddType
	{
		None = 0,
		AddAndModeify,
		NewAdd,
		Modeify,
		Replace,
		// BatchEdit's name for no add type chosen yet.
		NotClear = None
	}
}
