/*
 * Declares, as static fields of BSEMSubChain, the fixed column sets the class works with. Several
 * lists of SqlColumn pair IdeaList keys with creative fields from SEMSeniorSubChainEditor or
 * SEMSeniorSubChain. Two dictionaries map a display or export key to a column, and a flat list
 * holds report-detail columns from IdeaReport. Six status and progress strings are fetched from
 * StringResources by message number. Every field is filled by its initializer when the type is
 * first initialised, and no initializer reads another field. The lists and dictionaries are single
 * shared instances, so a change made to one through code is seen by every user of the class.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// 超推 搜索创意 二级标签
	/// </summary>
	public partial class BSEMSubChain
	{
		// 搜索列表
		private static List<SqlColumn> ideaColumns = new List<SqlColumn>
		{
			// 搜索列表为了标签列表正确匹配，查询列表为了计数正确,必须加
			IdeaList.IdeaId,
			IdeaList.Title,

			SEMSeniorSubChainEditor.IdeaId,
			SEMSeniorSubChainEditor.Title,
			SEMSeniorSubChainEditor.DescText,
			SEMSeniorSubChainEditor.ShowUrl,
			SEMSeniorSubChainEditor.TargetUrl,

			SEMSeniorSubChainEditor.H11,
			SEMSeniorSubChainEditor.Text1,
			SEMSeniorSubChainEditor.Target1,

			SEMSeniorSubChainEditor.H21,
			SEMSeniorSubChainEditor.Text2,
			SEMSeniorSubChainEditor.Target2,

			SEMSeniorSubChainEditor.H31,
			SEMSeniorSubChainEditor.Text3,
			SEMSeniorSubChainEditor.Target3,
		
			SEMSeniorSubChainEditor.Pause,
			SEMSeniorSubChainEditor.ShowMode,
			SEMSeniorSubChainEditor.State,
			SEMSeniorSubChainEditor.UpdateTime,
			SEMSeniorSubChainEditor.ImageLibRelations,
			SEMSeniorSubChainEditor.AppLibRelations,
			SEMSeniorSubChainEditor.PhoneLibRelation,
			SEMSeniorSubChainEditor.NegativeReason,
			SEMSeniorSubChainEditor.EditorTag,
			SEMSeniorSubChainEditor.LocalStatus,
			SEMSeniorSubChainEditor.Repeat,
			SEMSeniorSubChainEditor.RepeatTag,

			IdeaList.TemplateId,
		};

		/// <summary>
		/// Holds exactly the columns of ideaColumns, in the same order, with IdeaList.GroupId and
		/// IdeaList.PlanId (the two columns of ColumnsCounts) placed in front. Nothing here derives
		/// one list from the other. A column added to or removed from ideaColumns therefore has to
		/// be mirrored here by hand if the two sets are to stay aligned.
		/// </summary>
		private static List<SqlColumn> ExtraColumns = new List<SqlColumn>
		{
			// 搜索列表为了标签列表正确匹配，查询列表为了计数正确,必须加
			IdeaList.GroupId,
			IdeaList.PlanId,

			IdeaList.IdeaId,
			IdeaList.Title,

			SEMSeniorSubChainEditor.IdeaId,
			SEMSeniorSubChainEditor.Title,
			SEMSeniorSubChainEditor.DescText,
			SEMSeniorSubChainEditor.ShowUrl,
			SEMSeniorSubChainEditor.TargetUrl,

			SEMSeniorSubChainEditor.H11,
			SEMSeniorSubChainEditor.Text1,
			SEMSeniorSubChainEditor.Target1,

			SEMSeniorSubChainEditor.H21,
			SEMSeniorSubChainEditor.Text2,
			SEMSeniorSubChainEditor.Target2,

			SEMSeniorSubChainEditor.H31,
			SEMSeniorSubChainEditor.Text3,
			SEMSeniorSubChainEditor.Target3,

			SEMSeniorSubChainEditor.Pause,
			SEMSeniorSubChainEditor.ShowMode,
			SEMSeniorSubChainEditor.State,
			SEMSeniorSubChainEditor.UpdateTime,
			SEMSeniorSubChainEditor.ImageLibRelations,
			SEMSeniorSubChainEditor.AppLibRelations,
			SEMSeniorSubChainEditor.PhoneLibRelation,
			SEMSeniorSubChainEditor.NegativeReason,
			SEMSeniorSubChainEditor.EditorTag,
			SEMSeniorSubChainEditor.LocalStatus,
			SEMSeniorSubChainEditor.Repeat,
			SEMSeniorSubChainEditor.RepeatTag,

			IdeaList.TemplateId,
		};

		/// <summary>
		/// Reads the creative fields from SEMSeniorSubChain instead of SEMSeniorSubChainEditor, and
		/// it is narrower than the editor lists. It has no ImageLibRelations, AppLibRelations,
		/// PhoneLibRelation, EditorTag, LocalStatus or Repeat, and it lists RepeatTag before
		/// NegativeReason. Its only IdeaList column is TemplateId, so it carries neither of the
		/// IdeaList.IdeaId and IdeaList.Title keys that the comment on ideaColumns asks for.
		/// </summary>
		private static List<SqlColumn> TagColumns = new List<SqlColumn>
		{
			SEMSeniorSubChain.IdeaId,
			SEMSeniorSubChain.Title,
			SEMSeniorSubChain.DescText,
			SEMSeniorSubChain.ShowUrl,
			SEMSeniorSubChain.TargetUrl,

			SEMSeniorSubChain.H11,
			SEMSeniorSubChain.Text1,
			SEMSeniorSubChain.Target1,

			SEMSeniorSubChain.H21,
			SEMSeniorSubChain.Text2,
			SEMSeniorSubChain.Target2,

			SEMSeniorSubChain.H31,
			SEMSeniorSubChain.Text3,
			SEMSeniorSubChain.Target3,

			SEMSeniorSubChain.Pause,
			SEMSeniorSubChain.ShowMode,
			SEMSeniorSubChain.State,
			SEMSeniorSubChain.UpdateTime,
			SEMSeniorSubChain.RepeatTag,
            SEMSeniorSubChain.NegativeReason,

			IdeaList.TemplateId,
		};


		/// <summary>
		/// Only the two parent keys, IdeaList.GroupId and IdeaList.PlanId, in the order in which
		/// ExtraColumns starts. ExtraColumns lists both columns itself rather than reading them
		/// from here, so adding a column to this list does not change ExtraColumns.
		/// </summary>
		private static List<SqlColumn> ColumnsCounts = new List<SqlColumn>
		{
			IdeaList.GroupId,
			IdeaList.PlanId
		};

		#region 批量编辑列

		/// <summary>
		/// Public and mutable, so this one list instance is shared by every caller, and any Add or
		/// Remove on it is seen by all later readers. Against ideaColumns, it puts IdeaList.Title
		/// before IdeaList.IdeaId and leaves out SEMSeniorSubChainEditor.IdeaId and
		/// SEMSeniorSubChainEditor.EditorTag. The remaining editor columns and the trailing
		/// IdeaList.TemplateId are the same and in the same order.
		/// </summary>
		public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
		{
			IdeaList.Title,
			IdeaList.IdeaId,

			SEMSeniorSubChainEditor.Title,
			SEMSeniorSubChainEditor.DescText,
			SEMSeniorSubChainEditor.ShowUrl,
			SEMSeniorSubChainEditor.TargetUrl,

			SEMSeniorSubChainEditor.H11,
			SEMSeniorSubChainEditor.Text1,
			SEMSeniorSubChainEditor.Target1,

			SEMSeniorSubChainEditor.H21,
			SEMSeniorSubChainEditor.Text2,
			SEMSeniorSubChainEditor.Target2,

			SEMSeniorSubChainEditor.H31,
			SEMSeniorSubChainEditor.Text3,
			SEMSeniorSubChainEditor.Target3,

			SEMSeniorSubChainEditor.Pause,
			SEMSeniorSubChainEditor.ShowMode,
			SEMSeniorSubChainEditor.State,
			SEMSeniorSubChainEditor.UpdateTime,
			SEMSeniorSubChainEditor.ImageLibRelations,
			SEMSeniorSubChainEditor.AppLibRelations,
			SEMSeniorSubChainEditor.PhoneLibRelation,
			SEMSeniorSubChainEditor.NegativeReason,
			SEMSeniorSubChainEditor.LocalStatus,
			SEMSeniorSubChainEditor.Repeat,
			SEMSeniorSubChainEditor.RepeatTag,
			IdeaList.TemplateId,
		};

		// 搜索列
		private static List<SqlColumn> ExtraColumns2 = new List<SqlColumn>
		{
			SEMSeniorSubChainEditor.IdeaId,
			SEMSeniorSubChainEditor.Title,
			SEMSeniorSubChainEditor.DescText,
			SEMSeniorSubChainEditor.ShowUrl,
			SEMSeniorSubChainEditor.TargetUrl,

			SEMSeniorSubChainEditor.H11,
			SEMSeniorSubChainEditor.Text1,
			SEMSeniorSubChainEditor.Target1,

			SEMSeniorSubChainEditor.H21,
			SEMSeniorSubChainEditor.Text2,
			SEMSeniorSubChainEditor.Target2,

			SEMSeniorSubChainEditor.H31,
			SEMSeniorSubChainEditor.Text3,
			SEMSeniorSubChainEditor.Target3,

			SEMSeniorSubChainEditor.EditorTag,
			SEMSeniorSubChainEditor.LocalStatus,
			SEMSeniorSubChainEditor.RepeatTag,
		};

		#endregion 批量编辑列

		/// <summary>
		/// Each of these six strings is looked up by its message number once, when the class's
		/// static fields are initialised, and kept in a static field. A later change to what
		/// StringLookup returns for that number does not reach them unless the field is assigned
		/// again. The fields are not readonly, so any code in the class may overwrite them.
		/// </summary>
		private static string ProgressTitle = StringResources.StringLookup.GetMessage(134346);
		private static string ProgressMessage = StringResources.StringLookup.GetMessage(182954);
		/// <summary>
		/// PendingStatus, FailedStatus and CompletedStatus each come from their own message number,
		/// so the wording of a status is set by what StringLookup returns for that number rather
		/// than by text in this class.
		/// </summary>
		private static string PendingStatus = StringResources.StringLookup.GetMessage(182746);
		/// <summary>
		/// ExecuteTag follows the same pattern: one fixed message number, looked up once, and the
		/// result is held in a static field.
		/// </summary>
		private static string ExecuteTag = StringResources.StringLookup.GetMessage(182994);
		private static string FailedStatus = StringResources.StringLookup.GetMessage(182868);
		private static string CompletedStatus = StringResources.StringLookup.GetMessage(120674);

		/// <summary>
		/// Maps a key string to the column it selects. Account keys point at Account, the group
		/// keys at GroupList.GroupId and GroupEditor.GroupName, and the plan keys at
		/// PlanList.PlanId and PlanEditor.PlanName. Creative fields point at
		/// SEMSeniorSubChainEditor, and each Reports_ alias points at the IdeaReportStatis column
		/// of the same name. Title, DescText, both URLs and the nine H/Text/Target columns are
		/// keyed by the column's own Name. The initializer calls Add for each pair, so a repeated
		/// key throws ArgumentException during type initialisation, which surfaces as
		/// TypeInitializationException and leaves the whole class unusable.
		/// </summary>
		public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
		{
			{ StructorBase.AccountId_AliasName, Account.AccountId },
			{ StructorBase.AccountName_AliasName, Account.AccountName },
			{ StructorBase.GroupId_AliasName, GroupList.GroupId },
			{ StructorBase.GroupName_AliasName, GroupEditor.GroupName },
			{ StructorBase.PlanId_AliasName, PlanList.PlanId },
			{ StructorBase.PlanName_AliasName, PlanEditor.PlanName },

			{ StructorBase.RepeatName, SEMSeniorSubChainEditor.RepeatTag },
			{ StructorBase.LocalStatusName, SEMSeniorSubChainEditor.LocalStatus },
			{ StructorBase.EditorTagName, SEMSeniorSubChainEditor.EditorTag },
			{ StructorBase.StateName, SEMSeniorSubChainEditor.State },
			{ StructorBase.PauseName, SEMSeniorSubChainEditor.Pause },
			{ StructorBase.AppLibRelationsName, SEMSeniorSubChainEditor.AppLibRelations },
			{ StructorBase.IdeaId_AliasName, SEMSeniorSubChainEditor.IdeaId },
			{ StructorBase.UpdateTimeName, SEMSeniorSubChainEditor.UpdateTime },
			{ StructorBase.ImageLibRelationsName, SEMSeniorSubChainEditor.ImageLibRelations },
			{ StructorBase.PhoneLibRelationName, SEMSeniorSubChainEditor.PhoneLibRelation },
			{ StructorBase.NegativeReasonName, SEMSeniorSubChainEditor.NegativeReason },
			{ StructorBase.ShowModeName, SEMSeniorSubChainEditor.ShowMode },

			{ SEMSeniorSubChainEditor.Title.Name, SEMSeniorSubChainEditor.Title },
			{ SEMSeniorSubChainEditor.DescText.Name, SEMSeniorSubChainEditor.DescText },
			{ SEMSeniorSubChainEditor.TargetUrl.Name, SEMSeniorSubChainEditor.TargetUrl },
			{ SEMSeniorSubChainEditor.ShowUrl.Name, SEMSeniorSubChainEditor.ShowUrl },
			{ SEMSeniorSubChainEditor.H11.Name, SEMSeniorSubChainEditor.H11 },
			{ SEMSeniorSubChainEditor.Text1.Name, SEMSeniorSubChainEditor.Text1 },
			{ SEMSeniorSubChainEditor.Target1.Name, SEMSeniorSubChainEditor.Target1 },
			{ SEMSeniorSubChainEditor.H21.Name, SEMSeniorSubChainEditor.H21 },
			{ SEMSeniorSubChainEditor.Text2.Name, SEMSeniorSubChainEditor.Text2 },
			{ SEMSeniorSubChainEditor.Target2.Name, SEMSeniorSubChainEditor.Target2 },

			{ SEMSeniorSubChainEditor.H31.Name, SEMSeniorSubChainEditor.H31 },
			{ SEMSeniorSubChainEditor.Text3.Name, SEMSeniorSubChainEditor.Text3 },
			{ SEMSeniorSubChainEditor.Target3.Name, SEMSeniorSubChainEditor.Target3 },


			{ StructorBase.Reports_Display_AliasName, IdeaReportStatis.Display },
			{ StructorBase.Reports_Click_AliasName, IdeaReportStatis.Click },
			{ StructorBase.Reports_Cost_AliasName, IdeaReportStatis.Cost },

			{ StructorBase.Reports_CTR_AliasName, IdeaReportStatis.CTR },
			{ StructorBase.Reports_CPC_AliasName, IdeaReportStatis.CPC },
			{ StructorBase.Reports_CPM_AliasName, IdeaReportStatis.CPM },

			{ StructorBase.Reports_DeepBindingConversion_AliasName, IdeaReportStatis.DeepBindingConversion },
			{ StructorBase.Reports_BindingConversion_AliasName, IdeaReportStatis.BindingConversion },
			{ StructorBase.Reports_DownloadCreate_conversion_AliasName, IdeaReportStatis.DownloadCreate_conversion },
			{ StructorBase.Reports_Downloaded_conversion_AliasName, IdeaReportStatis.Downloaded_conversion },
			{ StructorBase.Reports_Activate_conversion_AliasName, IdeaReportStatis.Activate_conversion },
			{ StructorBase.Reports_CompleteRegistrationApi_conversion_AliasName, IdeaReportStatis.CompleteRegistrationApi_conversion },
			{ StructorBase.Reports_AddToCartApi_conversion_AliasName, IdeaReportStatis.AddToCartApi_conversion },
			{ StructorBase.Reports_PurchaseApi_conversion_AliasName, IdeaReportStatis.PurchaseApi_conversion },
			{ StructorBase.Reports_Retained_conversion_AliasName, IdeaReportStatis.Retained_conversion },
			{ StructorBase.Reports_ViewContent_conversion_AliasName, IdeaReportStatis.ViewContent_conversion },
			{ StructorBase.Reports_Search_conversion_AliasName, IdeaReportStatis.Search_conversion },
			{ StructorBase.Reports_FormSubmit_conversion_AliasName, IdeaReportStatis.FormSubmit_conversion },
			{ StructorBase.Reports_Phone_conversion_AliasName, IdeaReportStatis.Phone_conversion },
			{ StructorBase.Reports_Download_conversion_AliasName, IdeaReportStatis.Download_conversion },
			{ StructorBase.Reports_AddToCart_conversion_AliasName, IdeaReportStatis.AddToCart_conversion },
			{ StructorBase.Reports_AddToWishlist_conversion_AliasName, IdeaReportStatis.AddToWishlist_conversion },
			{ StructorBase.Reports_InitiateCheckout_conversion_AliasName, IdeaReportStatis.InitiateCheckout_conversion },
			{ StructorBase.Reports_Purchase_conversion_AliasName, IdeaReportStatis.Purchase_conversion },
			{ StructorBase.Reports_CompleteRegistration_conversion_AliasName, IdeaReportStatis.CompleteRegistration_conversion },
			{ StructorBase.Reports_Consult_conversion_AliasName, IdeaReportStatis.Consult_conversion },
			{ StructorBase.Reports_Other_conversion_AliasName, IdeaReportStatis.Other_conversion },
			{ StructorBase.Reports_Scheme_schemeNum_AliasName, IdeaReportStatis.Scheme_schemeNum },

			{ StructorBase.Reports_AttachCreative_phoneClick_AliasName, IdeaReportStatis.AttachCreative_phoneClick },
			{ StructorBase.Reports_AttachCreative_formSubmit_AliasName, IdeaReportStatis.AttachCreative_formSubmit },
			{ StructorBase.Reports_SevenDayConsume_AliasName, IdeaReportStatis.SevenDayConsume },
			{ StructorBase.Reports_SevenDayConversion_AliasName, IdeaReportStatis.SevenDayConversion },
			{ StructorBase.Reports_SevenDayCostState_AliasName, IdeaReportStatis.SevenDayCostState },
			{ StructorBase.Reports_SevenDayDeepConversion_AliasName, IdeaReportStatis.SevenDayDeepConversion },
			{ StructorBase.Reports_DayCostState_AliasName, IdeaReportStatis.DayCostState },
			{ StructorBase.Reports_AcceptAmount_AliasName, IdeaReportStatis.AcceptAmount },
			{ StructorBase.Reports_PaidState_AliasName, IdeaReportStatis.PaidState },
			{ StructorBase.Reports_Amount_AliasName, IdeaReportStatis.Amount },

			{ StructorBase.Reports_Video_playNum_AliasName, IdeaReportStatis.Video_playNum },
			{ StructorBase.Reports_Video_effectPlayNum_AliasName, IdeaReportStatis.Video_effectPlayNum },
			{ StructorBase.Reports_Video_p25PlayNum_AliasName, IdeaReportStatis.Video_p25PlayNum },
			{ StructorBase.Reports_Video_p50PlayNum_AliasName, IdeaReportStatis.Video_p50PlayNum },
			{ StructorBase.Reports_Video_p75PlayNum_AliasName, IdeaReportStatis.Video_p75PlayNum },
			{ StructorBase.Reports_Video_p90PlayNum_AliasName, IdeaReportStatis.Video_p90PlayNum },
			{ StructorBase.Reports_Video_p100PlayNum_AliasName, IdeaReportStatis.Video_p100PlayNum },
			{ StructorBase.Reports_Video_viewTimeCvr_AliasName, IdeaReportStatis.Video_viewTimeCvr },

			{ StructorBase.Reports_BindingCvr_AliasName, IdeaReportStatis.BindingCvr },
			{ StructorBase.Reports_BindingCpa_AliasName, IdeaReportStatis.BindingCpa },
			{ StructorBase.Reports_DeepBindingCvr_AliasName, IdeaReportStatis.DeepBindingCvr },
			{ StructorBase.Reports_DeepBindingCpa_AliasName, IdeaReportStatis.DeepBindingCpa },
			{ StructorBase.Reports_DownloadCreate_cvr_AliasName, IdeaReportStatis.DownloadCreate_cvr },
			{ StructorBase.Reports_DownloadCreate_cpa_AliasName, IdeaReportStatis.DownloadCreate_cpa },
			{ StructorBase.Reports_Downloaded_cvr_AliasName, IdeaReportStatis.Downloaded_cvr },
			{ StructorBase.Reports_Downloaded_cpa_AliasName, IdeaReportStatis.Downloaded_cpa },
			{ StructorBase.Reports_Activate_cvr_AliasName, IdeaReportStatis.Activate_cvr },
			{ StructorBase.Reports_Activate_cpa_AliasName, IdeaReportStatis.Activate_cpa },
			{ StructorBase.Reports_CompleteRegistrationApi_cvr_AliasName, IdeaReportStatis.CompleteRegistrationApi_cvr },
			{ StructorBase.Reports_CompleteRegistrationApi_cpa_AliasName, IdeaReportStatis.CompleteRegistrationApi_cpa },
			{ StructorBase.Reports_AddToCartApi_cvr_AliasName, IdeaReportStatis.AddToCartApi_cvr },
			{ StructorBase.Reports_AddToCartApi_cpa_AliasName, IdeaReportStatis.AddToCartApi_cpa },
			{ StructorBase.Reports_PurchaseApi_cvr_AliasName, IdeaReportStatis.PurchaseApi_cvr },
			{ StructorBase.Reports_PurchaseApi_cpa_AliasName, IdeaReportStatis.PurchaseApi_cpa },
			{ StructorBase.Reports_Retained_cvr_AliasName, IdeaReportStatis.Retained_cvr },
			{ StructorBase.Reports_Retained_cpa_AliasName, IdeaReportStatis.Retained_cpa },
			{ StructorBase.Reports_ViewContent_cvr_AliasName, IdeaReportStatis.ViewContent_cvr },
			{ StructorBase.Reports_ViewContent_cpa_AliasName, IdeaReportStatis.ViewContent_cpa },
			{ StructorBase.Reports_Search_cvr_AliasName, IdeaReportStatis.Search_cvr },
			{ StructorBase.Reports_Search_cpa_AliasName, IdeaReportStatis.Search_cpa },
			{ StructorBase.Reports_FormSubmit_cvr_AliasName, IdeaReportStatis.FormSubmit_cvr },
			{ StructorBase.Reports_FormSubmit_cpa_AliasName, IdeaReportStatis.FormSubmit_cpa },
			{ StructorBase.Reports_Phone_cvr_AliasName, IdeaReportStatis.Phone_cvr },
			{ StructorBase.Reports_Phone_cpa_AliasName, IdeaReportStatis.Phone_cpa },
			{ StructorBase.Reports_Download_cvr_AliasName, IdeaReportStatis.Download_cvr },
			{ StructorBase.Reports_Download_cpa_AliasName, IdeaReportStatis.Download_cpa },
			{ StructorBase.Reports_AddToCart_cvr_AliasName, IdeaReportStatis.AddToCart_cvr },
			{ StructorBase.Reports_AddToCart_cpa_AliasName, IdeaReportStatis.AddToCart_cpa },
			{ StructorBase.Reports_AddToWishlist_cvr_AliasName, IdeaReportStatis.AddToWishlist_cvr },
			{ StructorBase.Reports_AddToWishlist_cpa_AliasName, IdeaReportStatis.AddToWishlist_cpa },
			{ StructorBase.Reports_InitiateCheckout_cvr_AliasName, IdeaReportStatis.InitiateCheckout_cvr },
			{ StructorBase.Reports_InitiateCheckout_cpa_AliasName, IdeaReportStatis.InitiateCheckout_cpa },
			{ StructorBase.Reports_Purchase_cvr_AliasName, IdeaReportStatis.Purchase_cvr },
			{ StructorBase.Reports_Purchase_cpa_AliasName, IdeaReportStatis.Purchase_cpa },
			{ StructorBase.Reports_CompleteRegistration_cvr_AliasName, IdeaReportStatis.CompleteRegistration_cvr },
			{ StructorBase.Reports_CompleteRegistration_cpa_AliasName, IdeaReportStatis.CompleteRegistration_cpa },
			{ StructorBase.Reports_Consult_cvr_AliasName, IdeaReportStatis.Consult_cvr },
			{ StructorBase.Reports_Consult_cpa_AliasName, IdeaReportStatis.Consult_cpa },
			{ StructorBase.Reports_Other_cvr_AliasName, IdeaReportStatis.Other_cvr },
			{ StructorBase.Reports_Other_cpa_AliasName, IdeaReportStatis.Other_cpa },
			{ StructorBase.Reports_Scheme_cvr_AliasName, IdeaReportStatis.Scheme_cvr },
			{ StructorBase.Reports_Scheme_cpa_AliasName, IdeaReportStatis.Scheme_cpa },

			{ StructorBase.Reports_SevenDayCvr_AliasName, IdeaReportStatis.SevenDayCvr },
			{ StructorBase.Reports_SevenDayCpa_AliasName, IdeaReportStatis.SevenDayCpa },
			{ StructorBase.Reports_SevenDayDeepCvr_AliasName, IdeaReportStatis.SevenDayDeepCvr },
			{ StructorBase.Reports_SevenDayDeepCpa_AliasName, IdeaReportStatis.SevenDayDeepCpa },

			{ StructorBase.Reports_Video_effectPlayCvr_AliasName, IdeaReportStatis.Video_effectPlayCvr },
			{ StructorBase.Reports_Video_effectPlayCpa_AliasName, IdeaReportStatis.Video_effectPlayCpa },

			{ StructorBase.Reports_Video_finishPlayCvr_AliasName, IdeaReportStatis.Video_finishPlayCvr },
			{ StructorBase.Reports_Video_finishPlayCpa_AliasName, IdeaReportStatis.Video_finishPlayCpa },

			{ StructorBase.Reports_AttachCreative_phoneCtr_AliasName, IdeaReportStatis.AttachCreative_phoneCtr },
			{ StructorBase.Reports_AttachCreative_formCtr_AliasName, IdeaReportStatis.AttachCreative_formCtr},
		};

		/// <summary>
		/// Unlike the two dictionaries, this is an ordered list without keys. It starts with
		/// IdeaReport.Day and the account, group, plan and idea id and name columns, taking group
		/// and plan names from GroupList and PlanList, and then lists the metrics from IdeaReport
		/// rather than IdeaReportStatis. It has a column of the same name for each metric
		/// DisplayColumn maps, plus PaidRate and PaidReason, which DisplayColumn lacks. The order
		/// differs: BindingConversion comes before DeepBindingConversion, and CTR, CPC and CPM
		/// follow the video counts. A list accepts duplicates, so repeating a column here raises no
		/// error.
		/// </summary>
		public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
		{
			IdeaReport.Day,
			Account.AccountId,
			Account.AccountName,
			GroupList.GroupId,
			GroupList.GroupName,
			PlanList.PlanId,
			PlanList.PlanName,
			IdeaList.IdeaId,
			IdeaList.Title,

			IdeaReport.Display,
			IdeaReport.Click,
			IdeaReport.Cost,

			IdeaReport.BindingConversion,
			IdeaReport.DeepBindingConversion,
			IdeaReport.DownloadCreate_conversion,
			IdeaReport.Downloaded_conversion,
			IdeaReport.Activate_conversion,
			IdeaReport.CompleteRegistrationApi_conversion,
			IdeaReport.AddToCartApi_conversion,
			IdeaReport.PurchaseApi_conversion,
			IdeaReport.Retained_conversion,
			IdeaReport.ViewContent_conversion,
			IdeaReport.Search_conversion,
			IdeaReport.FormSubmit_conversion,
			IdeaReport.Phone_conversion,
			IdeaReport.Download_conversion,
			IdeaReport.AddToCart_conversion,
			IdeaReport.AddToWishlist_conversion,
			IdeaReport.InitiateCheckout_conversion,
			IdeaReport.Purchase_conversion,
			IdeaReport.CompleteRegistration_conversion,
			IdeaReport.Consult_conversion,
			IdeaReport.Other_conversion,
			IdeaReport.Scheme_schemeNum,

			IdeaReport.AttachCreative_phoneClick,
			IdeaReport.AttachCreative_formSubmit,
			IdeaReport.SevenDayConsume,
			IdeaReport.SevenDayConversion,
			IdeaReport.SevenDayCostState,
			IdeaReport.SevenDayDeepConversion,
			IdeaReport.DayCostState,
			IdeaReport.AcceptAmount,
			IdeaReport.PaidState,
			IdeaReport.Amount,
			IdeaReport.PaidRate,
			IdeaReport.PaidReason,

			IdeaReport.Video_playNum,
			IdeaReport.Video_effectPlayNum,
			IdeaReport.Video_p25PlayNum,
			IdeaReport.Video_p50PlayNum,
			IdeaReport.Video_p75PlayNum,
			IdeaReport.Video_p90PlayNum,
			IdeaReport.Video_p100PlayNum,
			IdeaReport.Video_viewTimeCvr,

			IdeaReport.CTR,
			IdeaReport.CPC,
			IdeaReport.CPM,

			IdeaReport.BindingCvr,
			IdeaReport.BindingCpa,
			IdeaReport.DeepBindingCvr,
			IdeaReport.DeepBindingCpa,
			IdeaReport.DownloadCreate_cvr,
			IdeaReport.DownloadCreate_cpa,
			IdeaReport.Downloaded_cvr,
			IdeaReport.Downloaded_cpa,
			IdeaReport.Activate_cvr,
			IdeaReport.Activate_cpa,
			IdeaReport.CompleteRegistrationApi_cvr,
			IdeaReport.CompleteRegistrationApi_cpa,
			IdeaReport.AddToCartApi_cvr,
			IdeaReport.AddToCartApi_cpa,
			IdeaReport.PurchaseApi_cvr,
			IdeaReport.PurchaseApi_cpa,
			IdeaReport.Retained_cvr,
			IdeaReport.Retained_cpa,
			IdeaReport.ViewContent_cvr,
			IdeaReport.ViewContent_cpa,
			IdeaReport.Search_cvr,
			IdeaReport.Search_cpa,
			IdeaReport.FormSubmit_cvr,
			IdeaReport.FormSubmit_cpa,
			IdeaReport.Phone_cvr,
			IdeaReport.Phone_cpa,
			IdeaReport.Download_cvr,
			IdeaReport.Download_cpa,
			IdeaReport.AddToCart_cvr,
			IdeaReport.AddToCart_cpa,
			IdeaReport.AddToWishlist_cvr,
			IdeaReport.AddToWishlist_cpa,
			IdeaReport.InitiateCheckout_cvr,
			IdeaReport.InitiateCheckout_cpa,
			IdeaReport.Purchase_cvr,
			IdeaReport.Purchase_cpa,
			IdeaReport.CompleteRegistration_cvr,
			IdeaReport.CompleteRegistration_cpa,
			IdeaReport.Consult_cvr,
			IdeaReport.Consult_cpa,
			IdeaReport.Other_cvr,
			IdeaReport.Other_cpa,
			IdeaReport.Scheme_cvr,
			IdeaReport.Scheme_cpa,

			IdeaReport.SevenDayCvr,
			IdeaReport.SevenDayCpa,
			IdeaReport.SevenDayDeepCvr,
			IdeaReport.SevenDayDeepCpa,

			IdeaReport.Video_effectPlayCvr,
			IdeaReport.Video_effectPlayCpa,

			IdeaReport.Video_finishPlayCvr,
			IdeaReport.Video_finishPlayCpa,

			IdeaReport.AttachCreative_phoneCtr,
			IdeaReport.AttachCreative_formCtr,
		};

		/// <summary>
		/// Narrower than DisplayColumn: identifiers and names, Pause, State, IdeaId, and the text,
		/// URL and H/Text/Target fields, with no report metrics. Ids and names come from different
		/// tables here: PlanId from Plan and PlanName from PlanList, GroupId from Group and
		/// GroupName from GroupList, plus Account.PlatId, which DisplayColumn does not have. Title,
		/// DescText, TargetUrl and ShowUrl are keyed by StructorBase aliases, whereas DisplayColumn
		/// keys these four by column Name, so the two maps cannot be assumed to share keys for
		/// them. Repeated keys fail type initialisation here just as in DisplayColumn.
		/// </summary>
		public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
		{
            { StructorBase.PlatId_AliasName, Account.PlatId },
			{ StructorBase.AccountId_AliasName, Account.AccountId },
			{ StructorBase.AccountName_AliasName, Account.AccountName },

			{ StructorBase.PlanId_AliasName, Plan.PlanId },			
			{ StructorBase.PlanName_AliasName, PlanList.PlanName },

			{ StructorBase.GroupId_AliasName, Group.GroupId },
			{ StructorBase.GroupName_AliasName, GroupList.GroupName },


			{ StructorBase.PauseName, SEMSeniorSubChainEditor.Pause },
			{ StructorBase.StateName, SEMSeniorSubChainEditor.State },
			{ StructorBase.IdeaId_AliasName, SEMSeniorSubChainEditor.IdeaId },

            { StructorBase.Title_AliasName, SEMSeniorSubChainEditor.Title },
			{ StructorBase.DescText_AliasName, SEMSeniorSubChainEditor.DescText},
			{ StructorBase.TargetUrl_AliasName, SEMSeniorSubChainEditor.TargetUrl },
			{ StructorBase.ShowUrl_AliasName, SEMSeniorSubChainEditor.ShowUrl},

			{ SEMSeniorSubChainEditor.H11.Name, SEMSeniorSubChainEditor.H11 },
			{ SEMSeniorSubChainEditor.Text1.Name, SEMSeniorSubChainEditor.Text1 },
			{ SEMSeniorSubChainEditor.Target1.Name, SEMSeniorSubChainEditor.Target1 },
			{ SEMSeniorSubChainEditor.H21.Name, SEMSeniorSubChainEditor.H21 },
			{ SEMSeniorSubChainEditor.Text2.Name, SEMSeniorSubChainEditor.Text2 },
			{ SEMSeniorSubChainEditor.Target2.Name, SEMSeniorSubChainEditor.Target2 },
			{ SEMSeniorSubChainEditor.H31.Name, SEMSeniorSubChainEditor.H31 },
			{ SEMSeniorSubChainEditor.Text3.Name, SEMSeniorSubChainEditor.Text3 },
			{ SEMSeniorSubChainEditor.Target3.Name, SEMSeniorSubChainEditor.Target3 },

		};
	}
}
