namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// The text keys BSEMSeniorPanorama's column lists and progress texts read through MultiLanguage.
	/// </summary>
	public enum Str
	{
		PageNameManageValue = 0,
		PageNameProposal = 1,
		PageNameIdea = 2,
		PageNameCelve = 3,
		PageObject = 4,
		AccountId = 5,
		AccountName = 6,
		GroupId = 7,
		GroupName = 8,
		PlanId = 9,
		PlanName = 10,
		RepeatTag = 11,
		LocalStatus = 12,
		EditorTag = 13,
		State = 14,
		Pause = 15,
		AppLibRelations = 16,
		IdeaId = 17,
		UpdateTime = 18,
		ImageLibRelations = 19,
		PhoneLibRelation = 20,
		NegativeReason = 21,
		ShowMode = 22,
		TitleHeader = 23,
		ShowurlHeader = 24,
		TargeturlHeader = 25,
		DesctextHeader = 26,
		PicimgHeader = 27,
		Show = 28,
		Click = 29,
		Cost = 30,
		CTR = 31,
		CPC = 32,
		CPM = 33,
		SevenDayConsume = 34,
		SevenDayConversion = 35,
		_7dayScheduleCostState = 36,
		_7dayDepthConversionNum = 37,
		DayCostState = 38,
		AcceptAmount = 39,
		AuditState = 40,
		Amount = 41,
		CPA = 42,
		PlacementCTR = 43,
		PlatId = 44,
	}

	/// <summary>
	/// The text table of the Str keys. No part holds its texts: it answers each key with the key's own
	/// name, as the project's other text tables that no part holds do.
	/// </summary>
	public static class MultiLanguage
	{
		public static string GetString(Str aKey)
		{
			return aKey.ToString();
		}
	}

	/// <summary>
	/// The conversion names BSEMSeniorPanorama's report captions are built of; the values are each name's
	/// own (a choice: no part shows them).
	/// </summary>
	public static class Scheme
	{
		public const string DBConversion = "DBConversion";
		public const string BConversion = "BConversion";
		public const string DCConversion = "DCConversion";
		public const string DConversion = "DConversion";
		public const string AConversion = "AConversion";
		public const string CRAConversion = "CRAConversion";
		public const string ACAConversion = "ACAConversion";
		public const string PAConversion = "PAConversion";
		public const string RConversion = "RConversion";
		public const string VCConversion = "VCConversion";
		public const string SConversion = "SConversion";
		public const string FSConversion = "FSConversion";
		public const string PConversion = "PConversion";
		public const string DLConversion = "DLConversion";
		public const string ADCConversion = "ADCConversion";
		public const string AWConversion = "AWConversion";
		public const string ICConversion = "ICConversion";
		public const string PPConversion = "PPConversion";
		public const string CRConversion = "CRConversion";
		public const string CSConversion = "CSConversion";
		public const string OConversion = "OConversion";
		public const string SchemeConversion = "SchemeConversion";
		public const string VPNConversion = "VPNConversion";
		public const string VPEPCPConversion = "VPEPCPConversion";
		public const string VP25PNConversion = "VP25PNConversion";
		public const string VP50PNConversion = "VP50PNConversion";
		public const string VP75PNConversion = "VP75PNConversion";
		public const string VP90PNConversion = "VP90PNConversion";
		public const string VP100PNConversion = "VP100PNConversion";
		public const string VVTCvr = "VVTCvr";
		public const string BindingConversion = "BindingConversion";
		public const string DeepBindingConversion = "DeepBindingConversion";
		public const string SevenDayConversion = "SevenDayConversion";
		public const string SevenDayDepthConversion = "SevenDayDepthConversion";
	}
}
