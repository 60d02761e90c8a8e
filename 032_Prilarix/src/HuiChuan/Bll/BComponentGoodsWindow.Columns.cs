/*
 * Builds, as shared static data of BComponentGoodsWindow, the column sets and name-to-column maps
 * the rest of the class reads. The column sets are: three editor-based column lists named for
 * paste, copy and cut; a list of ComponentGoodsWindow columns plus ComponentList.ComponentStyle; a
 * one-column account list; an ordered list of ComponentReport columns; and two dictionaries that
 * map names from CommonData.Instance.NameByType or StringResources lookups to editor, account and
 * ComponentReportStatis columns. All of it is built once, during type initialization, from static
 * fields of the column classes, and nothing in this file runs a query. Dictionary collection
 * initializers call Add, so two keys that resolve to the same string throw while the type
 * initializes.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.v3;

namespace Prilarix.HuiChuan.Bll
{
	using static Prilarix.Data.V3.HuiChuan;
	public partial class BComponentGoodsWindow
	{
		/// <summary>
		/// Holds thirty-one columns in this order: ComponentList's id and style, then the editor's
		/// id, level and bindings, then the eight text and four link fields in repeating text,
		/// text, link groups, then the four image url/id pairs, and last the editor flags Status,
		/// Pause, LocalStatus, EditorTag, NegativeReason and Repeat. mCopyColumn below has the same
		/// count but replaces EditorTag with ComponentTemplateId and puts Pause before Status. The
		/// field is public, static and not readonly, so every window shares this one List and any
		/// code can reassign or alter it. The list keeps the order written here, and any consumer
		/// that reads results by position depends on that order.
		/// </summary>
		public static List<SqlColumn> PasteSelectColumns = new List<SqlColumn>()
		{
			ComponentList.ComponentId,ComponentList.ComponentStyle,
			ComponentGoodsWindowEditor.ComponentID,
			ComponentGoodsWindowEditor.ComponentLevel,
			ComponentGoodsWindowEditor.ComponentBindings,
			ComponentGoodsWindowEditor.Text_text_1,
			ComponentGoodsWindowEditor.Text_text_2,
			ComponentGoodsWindowEditor.Url_link_1,
			ComponentGoodsWindowEditor.Text_text_3,
			ComponentGoodsWindowEditor.Text_text_4,
			ComponentGoodsWindowEditor.Url_link_2,
			ComponentGoodsWindowEditor.Text_text_5,
			ComponentGoodsWindowEditor.Text_text_6,
			ComponentGoodsWindowEditor.Url_link_3,
			ComponentGoodsWindowEditor.Text_text_7,
			ComponentGoodsWindowEditor.Text_text_8,
			ComponentGoodsWindowEditor.Url_link_4,
			ComponentGoodsWindowEditor.Image_url_picture_1,
			ComponentGoodsWindowEditor.Image_id_picture_1,
			ComponentGoodsWindowEditor.Image_url_picture_2,
			ComponentGoodsWindowEditor.Image_id_picture_2,
			ComponentGoodsWindowEditor.Image_url_picture_3,
			ComponentGoodsWindowEditor.Image_id_picture_3,
			ComponentGoodsWindowEditor.Image_url_picture_4,
			ComponentGoodsWindowEditor.Image_id_picture_4,
			ComponentGoodsWindowEditor.Status,
			ComponentGoodsWindowEditor.Pause,
			ComponentGoodsWindowEditor.LocalStatus,
			ComponentGoodsWindowEditor.EditorTag,
			ComponentGoodsWindowEditor.NegativeReason,
			ComponentGoodsWindowEditor.Repeat,
		};

		/// <summary>
		/// 添加组件显示的字段
		/// </summary>
		public static List<SqlColumn> SecondarySelectColumns = new List<SqlColumn>()
		{
			ComponentGoodsWindow.ComponentID,
			ComponentGoodsWindow.ComponentTemplateId,
			ComponentGoodsWindow.ComponentLevel,
			ComponentGoodsWindow.ComponentBindings,
			ComponentGoodsWindow.Text_text_1,
			ComponentGoodsWindow.Text_text_2,
			ComponentGoodsWindow.Url_link_1,
			ComponentGoodsWindow.Text_text_3,
			ComponentGoodsWindow.Text_text_4,
			ComponentGoodsWindow.Url_link_2,
			ComponentGoodsWindow.Text_text_5,
			ComponentGoodsWindow.Text_text_6,
			ComponentGoodsWindow.Url_link_3,
			ComponentGoodsWindow.Text_text_7,
			ComponentGoodsWindow.Text_text_8,
			ComponentGoodsWindow.Url_link_4,
			ComponentGoodsWindow.Image_url_picture_1,
			ComponentGoodsWindow.Image_id_picture_1,
			ComponentGoodsWindow.Image_url_picture_2,
			ComponentGoodsWindow.Image_id_picture_2,
			ComponentGoodsWindow.Image_url_picture_3,
			ComponentGoodsWindow.Image_id_picture_3,
			ComponentGoodsWindow.Image_url_picture_4,
			ComponentGoodsWindow.Image_id_picture_4,
			ComponentGoodsWindow.Pause,
			ComponentGoodsWindow.Status,
			ComponentGoodsWindow.NegativeReason,
			ComponentList.ComponentStyle,
		};

		//添加账号字段
		public static List<SqlColumn> ReportSelectColumns = new List<SqlColumn>()
		{
			ComponentList.AccountId,
		};

		/// <summary>
		/// 复制创意
		/// </summary>
		public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
		{
			ComponentList.ComponentId,
			ComponentList.ComponentStyle,
			ComponentGoodsWindowEditor.ComponentID,
			ComponentGoodsWindowEditor.ComponentLevel,
			ComponentGoodsWindowEditor.ComponentBindings,
			ComponentGoodsWindowEditor.Text_text_1,
			ComponentGoodsWindowEditor.Text_text_2,
			ComponentGoodsWindowEditor.Url_link_1,
			ComponentGoodsWindowEditor.Text_text_3,
			ComponentGoodsWindowEditor.Text_text_4,
			ComponentGoodsWindowEditor.Url_link_2,
			ComponentGoodsWindowEditor.Text_text_5,
			ComponentGoodsWindowEditor.Text_text_6,
			ComponentGoodsWindowEditor.Url_link_3,
			ComponentGoodsWindowEditor.Text_text_7,
			ComponentGoodsWindowEditor.Text_text_8,
			ComponentGoodsWindowEditor.Url_link_4,
			ComponentGoodsWindowEditor.Image_url_picture_1,
			ComponentGoodsWindowEditor.Image_id_picture_1,
			ComponentGoodsWindowEditor.Image_url_picture_2,
			ComponentGoodsWindowEditor.Image_id_picture_2,
			ComponentGoodsWindowEditor.Image_url_picture_3,
			ComponentGoodsWindowEditor.Image_id_picture_3,
			ComponentGoodsWindowEditor.Image_url_picture_4,
			ComponentGoodsWindowEditor.Image_id_picture_4,
			ComponentGoodsWindowEditor.Pause,
			ComponentGoodsWindowEditor.Status,
			ComponentGoodsWindowEditor.NegativeReason,
			ComponentGoodsWindowEditor.LocalStatus,
			ComponentGoodsWindowEditor.Repeat,
			ComponentGoodsWindowEditor.ComponentTemplateId,
		};

		/// <summary>
		/// Holds twenty-seven columns. Unlike the paste and copy lists, it starts with the editor's
		/// ComponentID rather than ComponentList.ComponentId and puts ComponentList.ComponentStyle
		/// last instead of second. It also leaves out Pause, NegativeReason and Repeat, while it
		/// keeps Status, EditorTag and LocalStatus. Any consumer that indexes these values by
		/// position has to change along with this list. Like the other lists, this is one shared,
		/// reassignable static instance, so an edit here reaches every window at once.
		/// </summary>
		public static List<SqlColumn> CutSelectColumns = new List<SqlColumn>()
		{
			ComponentGoodsWindowEditor.ComponentID,
			ComponentGoodsWindowEditor.ComponentLevel,
			ComponentGoodsWindowEditor.ComponentBindings,
			ComponentGoodsWindowEditor.Text_text_1,
			ComponentGoodsWindowEditor.Text_text_2,
			ComponentGoodsWindowEditor.Url_link_1,
			ComponentGoodsWindowEditor.Text_text_3,
			ComponentGoodsWindowEditor.Text_text_4,
			ComponentGoodsWindowEditor.Url_link_2,
			ComponentGoodsWindowEditor.Text_text_5,
			ComponentGoodsWindowEditor.Text_text_6,
			ComponentGoodsWindowEditor.Url_link_3,
			ComponentGoodsWindowEditor.Text_text_7,
			ComponentGoodsWindowEditor.Text_text_8,
			ComponentGoodsWindowEditor.Url_link_4,
			ComponentGoodsWindowEditor.Image_url_picture_1,
			ComponentGoodsWindowEditor.Image_id_picture_1,
			ComponentGoodsWindowEditor.Image_url_picture_2,
			ComponentGoodsWindowEditor.Image_id_picture_2,
			ComponentGoodsWindowEditor.Image_url_picture_3,
			ComponentGoodsWindowEditor.Image_id_picture_3,
			ComponentGoodsWindowEditor.Image_url_picture_4,
			ComponentGoodsWindowEditor.Image_id_picture_4,
			ComponentGoodsWindowEditor.Status,
			ComponentGoodsWindowEditor.EditorTag,
			ComponentGoodsWindowEditor.LocalStatus,
			ComponentList.ComponentStyle,
		};

		/// <summary>
		/// Resolved once, through StringResources.StringLookup by message number, when the type
		/// initializes. The field then keeps whatever string came back unless code assigns it
		/// again, so a lookup that would answer differently later does not show up here. Within
		/// this file, C# runs static field initializers in textual order, so these strings are set
		/// after the column lists above. The order relative to static fields in other partial files
		/// of the class is not specified.
		/// </summary>
		private static string ComponentIdeaText = StringResources.StringLookup.GetMessage(128662);
		/// <summary>
		/// Private and static, so one value serves every window instance of the class. It is
		/// fetched by the same one-time lookup as the field above, under its own message number.
		/// </summary>
		private static string progressLock = StringResources.StringLookup.GetMessage(113490);
		/// <summary>
		/// Looked up only once for the whole type rather than per window. Changing the message
		/// number changes the text every window uses.
		/// </summary>
		private static string ExportHeaderText = StringResources.StringLookup.GetMessage(126206);
		/// <summary>
		/// Set during type initialization in the same way. If the lookup throws here, the failure
		/// surfaces as a TypeInitializationException on the first use of the class.
		/// </summary>
		private static string ExportFooterText = StringResources.StringLookup.GetMessage(126248);
		/// <summary>
		/// Holds its own message-number lookup, taken once. Nothing in this file reads it, so its
		/// uses are in other code of the class.
		/// </summary>
		private static string ReplaceStatusText = StringResources.StringLookup.GetMessage(128720);
		/// <summary>
		/// Another one-time lookup. The field is not readonly, so code elsewhere in the class could
		/// replace the value for all instances.
		/// </summary>
		private static string DeleteStatusText = StringResources.StringLookup.GetMessage(126342);
		/// <summary>
		/// This is the last of the cached message strings, and it is initialized before
		/// DisplayColumn below in textual order.
		/// </summary>
		private static string CopyStatusText = StringResources.StringLookup.GetMessage(128776);

		#region DicesAdd

		//根据名称，返回字段
		public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
		{
			#region Editor

			{CommonData.Instance.NameByType(UserConfigName.LocalStatus), ComponentGoodsWindowEditor.LocalStatus},
			{CommonData.Instance.NameByType(UserConfigName.EditorTag), ComponentGoodsWindowEditor.EditorTag},
			{CommonData.Instance.NameByType(UserConfigName.ComponendAccountID), Account.AccountId},
			{CommonData.Instance.NameByType(UserConfigName.ComponendAccountName), Account.AccountName},
			{CommonData.Instance.NameByType(UserConfigName.EditorPause), ComponentGoodsWindowEditor.Pause},

			{CommonData.Instance.NameByType(UserConfigName.ComponendIDEditor), ComponentGoodsWindowEditor.ComponentID},
			{CommonData.Instance.NameByType(UserConfigName.ComponentLevel), ComponentGoodsWindowEditor.ComponentLevel},
			{CommonData.Instance.NameByType(UserConfigName.ComponentBindings),
				ComponentGoodsWindowEditor.ComponentBindings},
			{CommonData.Instance.NameByType(UserConfigName.ComponentStatus), ComponentGoodsWindowEditor.Status},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditor), ComponentGoodsWindowEditor.Text_text_1},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorSupplementary),
				ComponentGoodsWindowEditor.Text_text_2},
			{CommonData.Instance.NameByType(UserConfigName.LinkContent), ComponentGoodsWindowEditor.Url_link_1},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorEmphasis), ComponentGoodsWindowEditor.Text_text_3},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorSupplementaryRight),
				ComponentGoodsWindowEditor.Text_text_4},
			{CommonData.Instance.NameByType(UserConfigName.LinkContentRight), ComponentGoodsWindowEditor.Url_link_2},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorHeadline), ComponentGoodsWindowEditor.Text_text_5},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorBodypiece), ComponentGoodsWindowEditor.Text_text_6},
			{CommonData.Instance.NameByType(UserConfigName.BodypieceLink), ComponentGoodsWindowEditor.Url_link_3},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorDescribe), ComponentGoodsWindowEditor.Text_text_7},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorCallToAction),
				ComponentGoodsWindowEditor.Text_text_8},
			{CommonData.Instance.NameByType(UserConfigName.CallToActionLink), ComponentGoodsWindowEditor.Url_link_4},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio1),
				ComponentGoodsWindowEditor.Image_url_picture_1},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio1),
				ComponentGoodsWindowEditor.Image_id_picture_1},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio2),
				ComponentGoodsWindowEditor.Image_url_picture_2},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio2),
				ComponentGoodsWindowEditor.Image_id_picture_2},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio3),
				ComponentGoodsWindowEditor.Image_url_picture_3},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio3),
				ComponentGoodsWindowEditor.Image_id_picture_3},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio4),
				ComponentGoodsWindowEditor.Image_url_picture_4},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio4),
				ComponentGoodsWindowEditor.Image_id_picture_4},

			#endregion

			#region Display

			{CommonData.Instance.NameByType(UserConfigName.ComponentIDDisplay),
				ComponentReportStatis.Display},
			{CommonData.Instance.NameByType(UserConfigName.ComponentClick), ComponentReportStatis.Click},
			{CommonData.Instance.NameByType(UserConfigName.ComponentCost), ComponentReportStatis.Cost},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDeepBindingConversion),
				ComponentReportStatis.DeepBindingConversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentBindingConversion),
				ComponentReportStatis.BindingConversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadCreateConversion),
				ComponentReportStatis.DownloadCreate_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadedConversion),
				ComponentReportStatis.Downloaded_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentActivateConversion),
				ComponentReportStatis.Activate_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentCompleteRegistrationConversion),
				ComponentReportStatis.CompleteRegistrationApi_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddtocartConversion),
				ComponentReportStatis.AddToCartApi_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentPurchaseConversion),
				ComponentReportStatis.PurchaseApi_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentRetainedConversion),
				ComponentReportStatis.Retained_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentViewContentConversion),
				ComponentReportStatis.ViewContent_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentSearchConversion),
				ComponentReportStatis.Search_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentFormSubmitConversion),
				ComponentReportStatis.FormSubmit_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentPhoneConversion),
				ComponentReportStatis.Phone_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadConversion),
				ComponentReportStatis.Download_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddToCartConversion),
				ComponentReportStatis.AddToCart_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddToWishlistConversion),
				ComponentReportStatis.AddToWishlist_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentInitiateCheckoutConversion),
				ComponentReportStatis.InitiateCheckout_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentPurchaseConversions),
				ComponentReportStatis.Purchase_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ComponentCompleteRegistrationConversions),
				ComponentReportStatis.CompleteRegistration_conversion},
			{CommonData.Instance.NameByType(UserConfigName.ConversionsComponentConsult),
								ComponentReportStatis.Consult_conversion},//商家客资转化量
			{CommonData.Instance.NameByType(UserConfigName.ConversionsComponentOther),
								ComponentReportStatis.Other_conversion},//其他转化量
			{CommonData.Instance.NameByType(UserConfigName.CreativeDisplayers),
				ComponentReportStatis.Scheme_schemeNum}, //方案数
			{CommonData.Instance.NameByType(UserConfigName.ComponentDialPhone),
				ComponentReportStatis.AttachCreative_phoneClick}, //拨打电话数
			{CommonData.Instance.NameByType(UserConfigName.ComponentLeadsSubcribe),
				ComponentReportStatis.AttachCreative_formSubmit}, //表单提交数
			{CommonData.Instance.NameByType(UserConfigName.SevenDaysDeepTransitionAmount),
				ComponentReportStatis.SevenDayConsume}, //7日深度转化量
			{CommonData.Instance.NameByType(UserConfigName.SevenDaysDeepTransitionCost),
				ComponentReportStatis.SevenDayConversion}, //7日深度转化成本
			{CommonData.Instance.NameByType(UserConfigName.SevenDayRegardingTheCostStates),
				ComponentReportStatis.SevenDayCostState}, //7日关于成本状态
			{CommonData.Instance.NameByType(UserConfigName.OneSevenDayDeepTransitionRate),
				ComponentReportStatis.SevenDayDeepConversion}, //7日深度转化率
			{CommonData.Instance.NameByType(UserConfigName.TotalCostStatus),
				ComponentReportStatis.DayCostState}, //总成本状态
			{CommonData.Instance.NameByType(UserConfigName.ReceivableAmount),
				ComponentReportStatis.AcceptAmount}, //应收金额
			{CommonData.Instance.NameByType(UserConfigName.CollectionStatus),
				ComponentReportStatis.PaidState}, //收款状态
			{CommonData.Instance.NameByType(UserConfigName.Fees), ComponentReportStatis.Amount}, //费用
			{CommonData.Instance.NameByType(UserConfigName.FullScreenPlayAction),
				ComponentReportStatis.Video_playNum}, //全屏播放数
			{CommonData.Instance.NameByType(UserConfigName.AnyChannelPlayAction),
				ComponentReportStatis.Video_effectPlayNum}, //任意播放数
			{CommonData.Instance.NameByType(UserConfigName.ActivePlayAction),
				ComponentReportStatis.Video_p25PlayNum}, //25%进度播放数
			{CommonData.Instance.NameByType(UserConfigName.Under50_Progress),
				ComponentReportStatis.Video_p50PlayNum}, //50%进度播放数
			{CommonData.Instance.NameByType(UserConfigName.Under75_Progress),
				ComponentReportStatis.Video_p75PlayNum}, //75%进度播放数
			{CommonData.Instance.NameByType(UserConfigName.Under90_Progress),
				ComponentReportStatis.Video_p90PlayNum}, //90%进度播放数
			{CommonData.Instance.NameByType(UserConfigName.ExistProgress),
				ComponentReportStatis.Video_p100PlayNum}, //100%进度播放数
			{CommonData.Instance.NameByType(UserConfigName.PlaybackTime),
				ComponentReportStatis.Video_viewTimeCvr}, //播放时长CVR
			{CommonData.Instance.NameByType(UserConfigName.ComponentCTR), ComponentReportStatis.CTR},
			{CommonData.Instance.NameByType(UserConfigName.ComponentCPC), ComponentReportStatis.CPC},
			{CommonData.Instance.NameByType(UserConfigName.ComponentCPM), ComponentReportStatis.CPM},
			{CommonData.Instance.NameByType(UserConfigName.ComponentBindingCVR),
				ComponentReportStatis.BindingCvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentBindingCPA),
				ComponentReportStatis.BindingCpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDeepBindingCVR),
				ComponentReportStatis.DeepBindingCvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDeepBindingCPA),
				ComponentReportStatis.DeepBindingCpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadCreateCVR),
				ComponentReportStatis.DownloadCreate_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadCreateCPA),
				ComponentReportStatis.DownloadCreate_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadedCVR),
				ComponentReportStatis.Downloaded_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadedCPA),
				ComponentReportStatis.Downloaded_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentActivateCVR),
				ComponentReportStatis.Activate_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentActivateCPA),
				ComponentReportStatis.Activate_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentCompleteRegistrationCVR),
				ComponentReportStatis.CompleteRegistrationApi_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentCompleteRegistrationCPA),
				ComponentReportStatis.CompleteRegistrationApi_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddtocartCVR),
				ComponentReportStatis.AddToCartApi_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddtocartCPA),
				ComponentReportStatis.AddToCartApi_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentPurchaseCVR),
				ComponentReportStatis.PurchaseApi_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentPurchaseCPA),
				ComponentReportStatis.PurchaseApi_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentRetainedCVR),
				ComponentReportStatis.Retained_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentRetainedCPA),
				ComponentReportStatis.Retained_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentViewContentCVR),
				ComponentReportStatis.ViewContent_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentViewContentCPA),
				ComponentReportStatis.ViewContent_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentSearchCVR), ComponentReportStatis.Search_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentSearchCPA), ComponentReportStatis.Search_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentFormSubmitCVR),
				ComponentReportStatis.FormSubmit_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentFormSubmitCPA),
				ComponentReportStatis.FormSubmit_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentPhoneCVR), ComponentReportStatis.Phone_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentPhoneCPA), ComponentReportStatis.Phone_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadCVR),
				ComponentReportStatis.Download_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentDownloadCPA),
				ComponentReportStatis.Download_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddToCartCVR),
				ComponentReportStatis.AddToCart_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddToCartCPA),
				ComponentReportStatis.AddToCart_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddToWishlistCVR),
				ComponentReportStatis.AddToWishlist_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentAddToWishlistCPA),
				ComponentReportStatis.AddToWishlist_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ComponentInitiateCheckoutCVR),
				ComponentReportStatis.InitiateCheckout_cvr},
			{CommonData.Instance.NameByType(UserConfigName.ComponentInitiateCheckoutCPA),
				ComponentReportStatis.InitiateCheckout_cpa},
			{StringResources.StringLookup.GetMessage(117052),
				ComponentReportStatis.Purchase_cvr},
			{StringResources.StringLookup.GetMessage(117080),
				ComponentReportStatis.Purchase_cpa},
			{StringResources.StringLookup.GetMessage(117108),
				ComponentReportStatis.CompleteRegistration_cvr},
			{StringResources.StringLookup.GetMessage(117160),
				ComponentReportStatis.CompleteRegistration_cpa},
			{CommonData.Instance.NameByType(UserConfigName.ConversionComponentConsult),
				ComponentReportStatis.Consult_cvr},//商家客资转化率[CVR]
			{CommonData.Instance.NameByType(UserConfigName.ConversionsComponentConsultCPA),
				ComponentReportStatis.Consult_cpa},//商家客资转化成本[CPA]
			{CommonData.Instance.NameByType(UserConfigName.ConversionsComponentOtherCVR),
				ComponentReportStatis.Other_cvr},//其他转化率[CVR]
			{CommonData.Instance.NameByType(UserConfigName.ConversionsComponentOtherCPA),
				ComponentReportStatis.Other_cpa},//其他转化成本[CPA]
			{CommonData.Instance.NameByType(UserConfigName.CreativeDisplayerCVR),
				ComponentReportStatis.Scheme_cvr}, //方案CVR
			{CommonData.Instance.NameByType(UserConfigName.CreativeDisplayerCPA),
				ComponentReportStatis.Scheme_cpa}, //方案CPA
			{CommonData.Instance.NameByType(UserConfigName.SevenDaysDeepTransitionCVR),
				ComponentReportStatis.SevenDayCvr}, //SevenDaysDeepTransitionCVR
			{CommonData.Instance.NameByType(UserConfigName.SevenDaysDeepTransitionCPA),
				ComponentReportStatis.SevenDayCpa}, //SevenDaysDeepTransitionCPA
			{CommonData.Instance.NameByType(UserConfigName.SevenDayDeepTransformationCVR),
				ComponentReportStatis.SevenDayDeepCvr}, //SevenDayDeepTransformationCVR
			{CommonData.Instance.NameByType(UserConfigName.SevenDayDeepTransformationCPA),
				ComponentReportStatis.SevenDayDeepCpa}, //SevenDayDeepTransformationCPA
			{CommonData.Instance.NameByType(UserConfigName.ActivePlayActionCVR),
				ComponentReportStatis.Video_effectPlayCvr}, //ActivePlayActionCVR
			{CommonData.Instance.NameByType(UserConfigName.ActivePlayActionCPA),
				ComponentReportStatis.Video_effectPlayCpa}, //ActivePlayActionCPA
			{CommonData.Instance.NameByType(UserConfigName.ActivePlayActionSevenDayCVR),
				ComponentReportStatis.Video_finishPlayCvr}, //ActivePlayActionSevenDayCVR
			{CommonData.Instance.NameByType(UserConfigName.ActivePlayActionSevenDayCPA),
				ComponentReportStatis.Video_finishPlayCpa}, //ActivePlayActionSevenDayCPA
			{CommonData.Instance.NameByType(UserConfigName.SevenDaysDialTransitionCTR),
				ComponentReportStatis.AttachCreative_phoneCtr}, //SevenDaysDialTransitionCTR
			{StringResources.StringLookup.GetMessage(117694),
				ComponentReportStatis.AttachCreative_formCtr},
			#endregion
		};

		#endregion

		//报表列名，组件详情
		public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
		{
			#region SqlColumn

			ComponentReport.Day, //Day
			Account.AccountId, //Account_id
			Account.AccountName, //Account_name
			ComponentList.ComponentId, //Component_id

			ComponentReport.Display, // Display 展现量 [Display]
			ComponentReport.Click, // Click 点击数 [Click]
			ComponentReport.Cost, //"Cost 花费 [Cost]"
			ComponentReport.BindingConversion, // BindingConversion 通投转化量 [BindingConversion]
			ComponentReport.DeepBindingConversion, // DeepBindingConversion 通投深度转化量 [DeepBindingConversion]
			ComponentReport.DownloadCreate_conversion, // DownloadCreate_conversion 创建下载量 [DownloadCreate_conversion]
			ComponentReport.Downloaded_conversion, // Downloaded_conversion 完成下载量 [Downloaded_conversion]
			ComponentReport.Activate_conversion, // Activate_conversion 激活量 [Activate_conversion]
			ComponentReport.CompleteRegistrationApi_conversion, // CompleteRegistrationApi_conversion CompleteRegistrationApi转化量 [CompleteRegistrationApi_conversion]
			ComponentReport.AddToCartApi_conversion, // AddToCartApi_conversion 加入购物车API 转化量 [AddToCartApi_conversion]
			ComponentReport.PurchaseApi_conversion, // PurchaseApi_conversion 购买API转化量 [PurchaseApi_conversion]
			ComponentReport.Retained_conversion, // Retained_conversion 次日留存量 [Retained_conversion]
			ComponentReport.ViewContent_conversion, // ViewContent_conversion 内容浏览量 [ViewContent_conversion]
			ComponentReport.Search_conversion, // Search_conversion 搜索量 [Search_conversion]
			ComponentReport.FormSubmit_conversion, // FormSubmit_conversion 表单提交量 [FormSubmit_conversion]
			ComponentReport.Phone_conversion, // Phone_conversion 拨打电话量 [Phone_conversion]
			ComponentReport.Download_conversion, // Download_conversion 下载量 [Download_conversion]
			ComponentReport.AddToCart_conversion, // AddToCart_conversion 商品加入购物车 [AddToCart_conversion]
			ComponentReport.AddToWishlist_conversion, // AddToWishlist_conversion 加入收藏量 [AddToWishlist_conversion]
			ComponentReport.InitiateCheckout_conversion, // InitiateCheckout_conversion 进入购买流程 [InitiateCheckout_conversion]
			ComponentReport.Purchase_conversion, // Purchase_conversion 购买量 [Purchase_conversion]
			ComponentReport.CompleteRegistration_conversion, // CompleteRegistration_conversion 完成注册量 [CompleteRegistration_conversion]
			ComponentReport.Consult_conversion, // Consult_conversion 商家客资转化量 [Consult_conversion]
			ComponentReport.Other_conversion, // Other_conversion 其他转化量 [Other_conversion]
			ComponentReport.Scheme_schemeNum, // Scheme_schemeNum 方案数 [Scheme_schemeNum]
			ComponentReport.AttachCreative_phoneClick, // AttachCreative_phoneClick 电话拨打数 [AttachCreative_phoneClick]
			ComponentReport.AttachCreative_formSubmit, // AttachCreative_formSubmit 表单提交数 [AttachCreative_formSubmit]
			ComponentReport.SevenDayConsume, // SevenDayConsume 7日深度转化量 [SevenDayConsume]
			ComponentReport.SevenDayConversion, // SevenDayConversion 7日深度转化成本 [SevenDayConversion]
			ComponentReport.SevenDayCostState, // SevenDayCostState 7日关于成本状态 [SevenDayCostState]
			ComponentReport.SevenDayDeepConversion, // SevenDayDeepConversion 7日深度转化率 [SevenDayDeepConversion]
			ComponentReport.DayCostState, // DayCostState 总成本状态 [DayCostState]
			ComponentReport.AcceptAmount, // AcceptAmount 应收金额 [AcceptAmount]
			ComponentReport.PaidState, // PaidState 收款状态 [PaidState]
			ComponentReport.Amount, // Amount 费用 [Amount]
			ComponentReport.PaidRate,//收费比
			ComponentReport.PaidReason,//收款状态原因

			ComponentReport.Video_playNum, //"Video_playNum全屏播放数[Video_playNum]"
			ComponentReport.Video_effectPlayNum, //"Video_effectPlayNum 任意播放数[Video_effectPlayNum]"
			ComponentReport.Video_p25PlayNum, //"Video_p25PlayNum 25%进度播放数[Video_p25PlayNum]"
			ComponentReport.Video_p50PlayNum, //"Video_p50PlayNum 50%进度播放数[Video_p50PlayNum]"
			ComponentReport.Video_p75PlayNum, //"Video_p75PlayNum 75%进度播放数[Video_p75PlayNum]"
			ComponentReport.Video_p90PlayNum, // Video_p90PlayNum 90%进度播放数 [Video_p90PlayNum]
			ComponentReport.Video_p100PlayNum, // Video_p100PlayNum 100%进度播放数 [Video_p100PlayNum]
			ComponentReport.Video_viewTimeCvr, //播放时长CVR
			ComponentReport.CTR, // CTR CTR [CTR]
			ComponentReport.CPC, // CPC CPC [CPC]
			ComponentReport.CPM, // CPM CPM [CPM]
			ComponentReport.BindingCvr, // BindingCvr 通投转化率 [BindingCvr]
			ComponentReport.BindingCpa, // BindingCpa 通投转化成本 [BindingCpa]
			ComponentReport.DeepBindingCvr, // DeepBindingCvr 通投深度转化率 [DeepBindingCvr]
			ComponentReport.DeepBindingCpa, // DeepBindingCpa 通投深度转化成本 [DeepBindingCpa]
			ComponentReport.DownloadCreate_cvr, // DownloadCreate_cvr 创建下载率 [DownloadCreate_cvr]
			ComponentReport.DownloadCreate_cpa, // DownloadCreate_cpa 创建下载成本 [DownloadCreate_cpa]
			ComponentReport.Downloaded_cvr, // Downloaded_cvr 完成下载率 [Downloaded_cvr]
			ComponentReport.Downloaded_cpa, // Downloaded_cpa 完成下载成本 [Downloaded_cpa]
			ComponentReport.Activate_cvr, // Activate_cvr 激活率 [Activate_cvr]
			ComponentReport.Activate_cpa, // Activate_cpa 激活成本 [Activate_cpa]
			ComponentReport.CompleteRegistrationApi_cvr, // CompleteRegistrationApi_cvr CompleteRegistrationApi转化率 [CompleteRegistrationApi_cvr]
			ComponentReport.CompleteRegistrationApi_cpa, // CompleteRegistrationApi_cpa CompleteRegistrationApi转化成本 [CompleteRegistrationApi_cpa]
			ComponentReport.AddToCartApi_cvr, // AddToCartApi_cvr 加入购物车API 转化率 [AddToCartApi_cvr]
			ComponentReport.AddToCartApi_cpa, // AddToCartApi_cpa 加入购物车API 转化成本 [AddToCartApi_cpa]
			ComponentReport.PurchaseApi_cvr, // PurchaseApi_cvr 购买API转化率 [PurchaseApi_cvr]
			ComponentReport.PurchaseApi_cpa, // PurchaseApi_cpa 购买API转化成本 [PurchaseApi_cpa]
			ComponentReport.Retained_cvr, // Retained_cvr 次日留存率 [Retained_cvr]
			ComponentReport.Retained_cpa, // Retained_cpa 次日留存成本 [Retained_cpa]
			ComponentReport.ViewContent_cvr, // ViewContent_cvr 内容浏览率 [ViewContent_cvr]
			ComponentReport.ViewContent_cpa, // ViewContent_cpa 内容浏览成本 [ViewContent_cpa]
			ComponentReport.Search_cvr, // Search_cvr 搜索率[Search_cvr]
			ComponentReport.Search_cpa, //搜索成本[Search_cpa]
			ComponentReport.FormSubmit_cvr, // FormSubmit_cvr表单提交率 [FormSubmit_cvr]
			ComponentReport.FormSubmit_cpa, // FormSubmit_cpa 表单提交成本 [FormSubmit_cpa]
			ComponentReport.Phone_cvr, // Phone_cvr 拨打电话率 [Phone_cvr]
			ComponentReport.Phone_cpa, // Phone_cpa 拨打电话成本 [Phone_cpa]
			ComponentReport.Download_cvr, // Download_cvr 下载率 [Download_cvr]
			ComponentReport.Download_cpa, // Download_cpa 下载成本 [Download_cpa]
			ComponentReport.AddToCart_cvr, // AddToCart_cvr 商品加入购物车 [AddToCart_cvr]
			ComponentReport.AddToCart_cpa, // AddToCart_cpa 商品加入购物车 [AddToCart_cpa]
			ComponentReport.AddToWishlist_cvr, // AddToWishlist_cvr 加入收藏   [AddToWishlist_cvr]
			ComponentReport.AddToWishlist_cpa, // AddToWishlist_cpa 加入收藏   [AddToWishlist_cpa]
			ComponentReport.InitiateCheckout_cvr, // InitiateCheckout_cvr 进入购买流程   [InitiateCheckout_cvr]
			ComponentReport.InitiateCheckout_cpa, // InitiateCheckout_cpa 进入购买流程  [InitiateCheckout_cpa]
			ComponentReport.Purchase_cvr, // Purchase_cvr 购买率   [Purchase_cvr]
			ComponentReport.Purchase_cpa, // Purchase_cpa 购买成本   [Purchase_cpa]
			ComponentReport.CompleteRegistration_cvr, // CompleteRegistration_cvr 完成注册转化率[CompleteRegistration_cvr]
			ComponentReport.CompleteRegistration_cpa, // CompleteRegistration_cpa 完成注册转化成本[CompleteRegistration_cpa]
			ComponentReport.Consult_cvr,// 商家客资率
			ComponentReport.Consult_cpa,// 商家客资成本
			ComponentReport.Other_cvr,// 其他转化率
			ComponentReport.Other_cpa,// 其他转化成本
			ComponentReport.Scheme_cvr, // Scheme_cvr 方案CVR   [Scheme_cvr]
			ComponentReport.Scheme_cpa, // Scheme_cpa 方案CPA  [Scheme_cpa]
			ComponentReport.SevenDayCvr, // SevenDayCvr SevenDaysDeepTransitionCVR   [SevenDayCvr]
			ComponentReport.SevenDayCpa, // SevenDayCpa SevenDaysDeepTransitionCPA  [SevenDayCpa]
			ComponentReport.SevenDayDeepCvr, // SevenDayDeepCvr SevenDayDeepTransformationCVR   [SevenDayDeepCvr]
			ComponentReport.SevenDayDeepCpa, // SevenDayDeepCpa SevenDayDeepTransformationCPA  [SevenDayDeepCpa]
			ComponentReport.Video_effectPlayCvr, // Video_effectPlayCvr ActivePlayActionCVR   [Video_effectPlayCvr]
			ComponentReport.Video_effectPlayCpa, // Video_effectPlayCpa ActivePlayActionCPA  [Video_effectPlayCpa]
			ComponentReport.Video_finishPlayCvr, // Video_finishPlayCvr ActivePlayActionSevenDayCVR   [Video_finishPlayCvr]
			ComponentReport.Video_finishPlayCpa, // Video_finishPlayCpa ActivePlayActionSevenDayCPA  [Video_finishPlayCpa]
			ComponentReport.AttachCreative_phoneCtr, // AttachCreative_phoneCtr [AttachCreative_phoneCtr]
			ComponentReport.AttachCreative_formCtr, // AttachCreative_formCtr [AttachCreative_formCtr]

			#endregion
		};

		/// <summary>
		/// 导出表列名
		/// </summary>
		public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
		{
			{CommonData.Instance.NameByType(UserConfigName.ComponendAccountID), Account.AccountId},
			{CommonData.Instance.NameByType(UserConfigName.ComponendAccountName), Account.AccountName},
			{CommonData.Instance.NameByType(UserConfigName.EditorPause), ComponentGoodsWindowEditor.Pause},
			
			{CommonData.Instance.NameByType(UserConfigName.ComponendIDEditor), ComponentGoodsWindowEditor.ComponentID},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditor), ComponentGoodsWindowEditor.Text_text_1},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorSupplementary), ComponentGoodsWindowEditor.Text_text_2},
			{CommonData.Instance.NameByType(UserConfigName.LinkContent),ComponentGoodsWindowEditor.Url_link_1},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorEmphasis), ComponentGoodsWindowEditor.Text_text_3},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorSupplementaryRight), ComponentGoodsWindowEditor.Text_text_4},
			{CommonData.Instance.NameByType(UserConfigName.LinkContentRight),ComponentGoodsWindowEditor.Url_link_2},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorHeadline), ComponentGoodsWindowEditor.Text_text_5},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorBodypiece), ComponentGoodsWindowEditor.Text_text_6},
			{CommonData.Instance.NameByType(UserConfigName.BodypieceLink),ComponentGoodsWindowEditor.Url_link_3},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorDescribe), ComponentGoodsWindowEditor.Text_text_7},
			{CommonData.Instance.NameByType(UserConfigName.ContentEditorCallToAction), ComponentGoodsWindowEditor.Text_text_8},
			{CommonData.Instance.NameByType(UserConfigName.CallToActionLink),ComponentGoodsWindowEditor.Url_link_4},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio1), ComponentGoodsWindowEditor.Image_url_picture_1},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio1),ComponentGoodsWindowEditor.Image_id_picture_1},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio2), ComponentGoodsWindowEditor.Image_url_picture_2},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio2),ComponentGoodsWindowEditor.Image_id_picture_2},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio3), ComponentGoodsWindowEditor.Image_url_picture_3},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio3),ComponentGoodsWindowEditor.Image_id_picture_3},
			{CommonData.Instance.NameByType(UserConfigName.PicturesKeepRatio4), ComponentGoodsWindowEditor.Image_url_picture_4},
			{CommonData.Instance.NameByType(UserConfigName.PicturesBCRatio4),ComponentGoodsWindowEditor.Image_id_picture_4},
			
		};
	}
}
