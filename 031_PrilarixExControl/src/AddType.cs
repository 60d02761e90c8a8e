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
		// 032 BBatchWorkData's names: CopyAdd updates the repeated rows and adds the new ones, Append only adds,
		// FullCover (new, next number) clears the parent's rows before adding.
		CopyAdd = AddAndModeify,
		Append = NewAdd,
		FullCover = 5,
		// 029 BBatchWorkData's names of the modes: add and update, add only, update only, and 覆盖, which it tests
		// where 032 tests FullCover (clear, then add).
		全部 = AddAndModeify,
		只新增 = NewAdd,
		只覆盖 = Modeify,
		覆盖 = FullCover,
		// 027 BBatchWorkData's names: Add updates the repeated rows and adds the new ones, Merge only adds, Update only updates.
		Add = AddAndModeify,
		Merge = NewAdd,
		Update = Modeify,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		AddOrUpdate = 6,
		// 033 BatchAddManager's modes (the keyword task's fallback, and the ones that also make the
		// parents whose names are empty); numbered after the largest.
		AsOld = 7,
		EmptyGroup = 8,
		EmptyGroupNames = 9,
		EmptyPlanNames = 10,
		EmptyKeywodNames = 11,
		EmptySEMIdeaNames = 12,
	}
}
