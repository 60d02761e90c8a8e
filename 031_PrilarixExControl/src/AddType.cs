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
		NotClear = None,
		// 029 BBatchWorkData's names of the modes: add and update, add only, update only, replace all.
		全部 = AddAndModeify,
		只新增 = NewAdd,
		只覆盖 = Modeify,
		覆盖 = Replace
	}
}
