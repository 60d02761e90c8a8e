namespace QuaveNor.Feed.Lanmenia
{
	public enum EChargeType
	{
		/// <summary>
		/// Values are powers of two with 3 skipped, so CPA is 4, not 3.
		/// </summary>
		CPC = 1,
		CPM = 2,
		CPA = 4,
		// 033 BatchAddRuleStrategyGridItem's name for cost per click
		CHARGETYPE_CPC = CPC,
		// 033 BatchAddManager's names: charged per click, and charged by the conversion target (cost per action)
		Click = CPC,
		OptTarget = CPA,
		// 029 CsvImportHelperHuiChuan.TryParseChargeType: its default; no value shown, numbered after the largest.
		s = 5,
		// 033 ModuleStrategySelect's charge types for the web-page (Traffic, Normal) and form targets, both per click (aliases).
		CpcOrder = CPC,
		CpcForm = CPC,
		// 033 FastAdd.ChangeFields/.CreateIdea: the eCPM, procedural-CPC and conversion-cost charge types; no values shown, numbered after the largest.
		ECPM = 6,
		ProcedureCPC = 7,
		ConversionCost = 8,
		// 033 Plan/PlanAdd: cost per click and per thousand shows under their other spellings (aliases).
		Cpc = CPC,
		Cpm = CPM
	}
}
