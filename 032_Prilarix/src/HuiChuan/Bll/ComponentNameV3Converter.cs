using Prilarix.Common;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// 组件列显示名：BComponentPhone 的显示列以这些名字为键（与其它组件 DisplayColumn 的同一列同文）
	/// </summary>
	public static class ComponentNameV3Converter
	{
		public static readonly string LocalStatus = StringResources.StringLookup.GetMessage(26284);
		public static readonly string EditorTag = StringResources.StringLookup.GetMessage(25712);
		public static readonly string Pause = StringResources.StringLookup.GetMessage(25744);
		public static readonly string ComponentID = StringResources.StringLookup.GetMessage(126428);
		public static readonly string ComponentLevel = StringResources.StringLookup.GetMessage(26374);
		public static readonly string ComponentBindings = StringResources.StringLookup.GetMessage(126454);
		public static readonly string Status = StringResources.StringLookup.GetMessage(26344);
		// a choice: no sibling shows a caption for this column; its own column name, as the SEM families key their columns
		public static readonly string ButtonText = Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.ButtonText.Name;
		// a choice: no sibling shows a caption for this column; its own column name, as the SEM families key their columns
		public static readonly string Telphone = Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.Telphone.Name;
		public static readonly string Display = StringResources.StringLookup.GetMessage(114314);
		public static readonly string Click = StringResources.StringLookup.GetMessage(114332);
		public static readonly string Cost = StringResources.StringLookup.GetMessage(114346);
		public static readonly string DeepBindingConversion = StringResources.StringLookup.GetMessage(114358);
		public static readonly string BindingConversion = StringResources.StringLookup.GetMessage(114404);
		public static readonly string DownloadCreate_conversion = StringResources.StringLookup.GetMessage(114442);
		public static readonly string Downloaded_conversion = StringResources.StringLookup.GetMessage(114496);
		public static readonly string Activate_conversion = StringResources.StringLookup.GetMessage(114542);
		public static readonly string CompleteRegistrationApi_conversion = StringResources.StringLookup.GetMessage(114584);
		public static readonly string AddToCartApi_conversion = StringResources.StringLookup.GetMessage(114656);
		public static readonly string PurchaseApi_conversion = StringResources.StringLookup.GetMessage(114706);
		public static readonly string Retained_conversion = StringResources.StringLookup.GetMessage(114754);
		public static readonly string ViewContent_conversion = StringResources.StringLookup.GetMessage(114796);
		public static readonly string Search_conversion = StringResources.StringLookup.GetMessage(114844);
		public static readonly string FormSubmit_conversion = StringResources.StringLookup.GetMessage(114882);
		public static readonly string Phone_conversion = StringResources.StringLookup.GetMessage(114928);
		public static readonly string Download_conversion = StringResources.StringLookup.GetMessage(114964);
		public static readonly string AddToCart_conversion = StringResources.StringLookup.GetMessage(115006);
		public static readonly string AddToWishlist_conversion = StringResources.StringLookup.GetMessage(115050);
		public static readonly string InitiateCheckout_conversion = StringResources.StringLookup.GetMessage(115102);
		public static readonly string Purchase_conversion = StringResources.StringLookup.GetMessage(115160);
		public static readonly string CompleteRegistration_conversion = StringResources.StringLookup.GetMessage(115202);
		public static readonly string Consult_conversion = StringResources.StringLookup.GetMessage(115268);
		public static readonly string Other_conversion = StringResources.StringLookup.GetMessage(115308);
		public static readonly string Scheme_schemeNum = StringResources.StringLookup.GetMessage(115344);
		public static readonly string AttachCreative_phoneClick = StringResources.StringLookup.GetMessage(115380);
		public static readonly string AttachCreative_formSubmit = StringResources.StringLookup.GetMessage(115434);
		public static readonly string SevenDayConsume = StringResources.StringLookup.GetMessage(113846);
		public static readonly string SevenDayConversion = StringResources.StringLookup.GetMessage(113880);
		public static readonly string SevenDayCostState = StringResources.StringLookup.GetMessage(115488);
		public static readonly string SevenDayDeepConversion = StringResources.StringLookup.GetMessage(115526);
		public static readonly string DayCostState = StringResources.StringLookup.GetMessage(115574);
		public static readonly string AcceptAmount = StringResources.StringLookup.GetMessage(113998);
		public static readonly string PaidState = StringResources.StringLookup.GetMessage(114026);
		public static readonly string Amount = StringResources.StringLookup.GetMessage(114048);
		public static readonly string Video_playNum = StringResources.StringLookup.GetMessage(115602);
		public static readonly string Video_effectPlayNum = StringResources.StringLookup.GetMessage(115632);
		public static readonly string Video_p25PlayNum = StringResources.StringLookup.GetMessage(115674);
		public static readonly string Video_p50PlayNum = StringResources.StringLookup.GetMessage(115710);
		public static readonly string Video_p75PlayNum = StringResources.StringLookup.GetMessage(115746);
		public static readonly string Video_p90PlayNum = StringResources.StringLookup.GetMessage(115782);
		public static readonly string Video_p100PlayNum = StringResources.StringLookup.GetMessage(115818);
		public static readonly string Video_viewTimeCvr = StringResources.StringLookup.GetMessage(115856);
		public static readonly string CTR = StringResources.StringLookup.GetMessage(115894);
		public static readonly string CPC = StringResources.StringLookup.GetMessage(115904);
		public static readonly string CPM = StringResources.StringLookup.GetMessage(115914);
		public static readonly string BindingCvr = StringResources.StringLookup.GetMessage(115924);
		public static readonly string BindingCpa = StringResources.StringLookup.GetMessage(115948);
		public static readonly string DeepBindingCvr = StringResources.StringLookup.GetMessage(115972);
		public static readonly string DeepBindingCpa = StringResources.StringLookup.GetMessage(116004);
		public static readonly string DownloadCreate_cvr = StringResources.StringLookup.GetMessage(116036);
		public static readonly string DownloadCreate_cpa = StringResources.StringLookup.GetMessage(116076);
		public static readonly string Downloaded_cvr = StringResources.StringLookup.GetMessage(116116);
		public static readonly string Downloaded_cpa = StringResources.StringLookup.GetMessage(116148);
		public static readonly string Activate_cvr = StringResources.StringLookup.GetMessage(116180);
		public static readonly string Activate_cpa = StringResources.StringLookup.GetMessage(116208);
		public static readonly string CompleteRegistrationApi_cvr = StringResources.StringLookup.GetMessage(116236);
		public static readonly string CompleteRegistrationApi_cpa = StringResources.StringLookup.GetMessage(116294);
		public static readonly string AddToCartApi_cvr = StringResources.StringLookup.GetMessage(116352);
		public static readonly string AddToCartApi_cpa = StringResources.StringLookup.GetMessage(116388);
		public static readonly string PurchaseApi_cvr = StringResources.StringLookup.GetMessage(116424);
		public static readonly string PurchaseApi_cpa = StringResources.StringLookup.GetMessage(116458);
		public static readonly string Retained_cvr = StringResources.StringLookup.GetMessage(116492);
		public static readonly string Retained_cpa = StringResources.StringLookup.GetMessage(116520);
		public static readonly string ViewContent_cvr = StringResources.StringLookup.GetMessage(116548);
		public static readonly string ViewContent_cpa = StringResources.StringLookup.GetMessage(116582);
		public static readonly string Search_cvr = StringResources.StringLookup.GetMessage(116616);
		public static readonly string Search_cpa = StringResources.StringLookup.GetMessage(116640);
		public static readonly string FormSubmit_cvr = StringResources.StringLookup.GetMessage(116664);
		public static readonly string FormSubmit_cpa = StringResources.StringLookup.GetMessage(116696);
		public static readonly string Phone_cvr = StringResources.StringLookup.GetMessage(116728);
		public static readonly string Phone_cpa = StringResources.StringLookup.GetMessage(116750);
		public static readonly string Download_cvr = StringResources.StringLookup.GetMessage(116772);
		public static readonly string Download_cpa = StringResources.StringLookup.GetMessage(116800);
		public static readonly string AddToCart_cvr = StringResources.StringLookup.GetMessage(116828);
		public static readonly string AddToCart_cpa = StringResources.StringLookup.GetMessage(116858);
		public static readonly string AddToWishlist_cvr = StringResources.StringLookup.GetMessage(116888);
		public static readonly string AddToWishlist_cpa = StringResources.StringLookup.GetMessage(116926);
		public static readonly string InitiateCheckout_cvr = StringResources.StringLookup.GetMessage(116964);
		public static readonly string InitiateCheckout_cpa = StringResources.StringLookup.GetMessage(117008);
		public static readonly string Purchase_cvr = StringResources.StringLookup.GetMessage(117052);
		public static readonly string Purchase_cpa = StringResources.StringLookup.GetMessage(117080);
		public static readonly string CompleteRegistration_cvr = StringResources.StringLookup.GetMessage(117108);
		public static readonly string CompleteRegistration_cpa = StringResources.StringLookup.GetMessage(117160);
		public static readonly string Consult_cvr = StringResources.StringLookup.GetMessage(117212);
		public static readonly string Consult_cpa = StringResources.StringLookup.GetMessage(117238);
		public static readonly string Other_cvr = StringResources.StringLookup.GetMessage(117264);
		public static readonly string Other_cpa = StringResources.StringLookup.GetMessage(117286);
		public static readonly string Scheme_cvr = StringResources.StringLookup.GetMessage(117308);
		public static readonly string Scheme_cpa = StringResources.StringLookup.GetMessage(117332);
		public static readonly string SevenDayCvr = StringResources.StringLookup.GetMessage(117356);
		public static readonly string SevenDayCpa = StringResources.StringLookup.GetMessage(117382);
		public static readonly string SevenDayDeepCvr = StringResources.StringLookup.GetMessage(117408);
		public static readonly string SevenDayDeepCpa = StringResources.StringLookup.GetMessage(117442);
		public static readonly string Video_effectPlayCvr = StringResources.StringLookup.GetMessage(117476);
		public static readonly string Video_effectPlayCpa = StringResources.StringLookup.GetMessage(117518);
		public static readonly string Video_finishPlayCvr = StringResources.StringLookup.GetMessage(117560);
		public static readonly string Video_finishPlayCpa = StringResources.StringLookup.GetMessage(117602);
		public static readonly string AttachCreative_phoneCtr = StringResources.StringLookup.GetMessage(117644);
		public static readonly string AttachCreative_formCtr = StringResources.StringLookup.GetMessage(117694);
	}

	/// <summary>
	/// 账户列显示名（同组件 DisplayColumn 的账户两列）
	/// </summary>
	public static class HuiChuanPCAdCampTeamItem
	{
		public static readonly string AccountId = StringResources.StringLookup.GetMessage(113752);
		public static readonly string AccountName = StringResources.StringLookup.GetMessage(113774);
	}
}
