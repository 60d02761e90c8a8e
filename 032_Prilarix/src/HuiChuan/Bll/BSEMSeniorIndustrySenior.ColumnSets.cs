using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using log4net;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// SEM高级行业版创意
	/// </summary>
	public partial class BSEMSeniorIndustrySenior
	{		
		//检索
		private static readonly List<SqlColumn> BaseColumns = new List<SqlColumn>
		{
			Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId,
			Prilarix.Data.V3.HuiChuan.IdeaList.Title,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.State,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Pause,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.UpdateTime,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ImageLibRelations,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.AppLibRelations,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.NegativeReason,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Repeat,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag,
			Prilarix.Data.V3.HuiChuan.IdeaList.TemplateId
		};

		//返回
		private static readonly List<SqlColumn> ReturnColumns = new List<SqlColumn>
		{
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.IdeaId,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Title,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Showurl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Targeturl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Desctext,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Picimg,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Telphone,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Pause,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.ShowMode,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.State,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.UpdateTime,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.RepeatTag,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.PhoneLibRelation,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.NegativeReason,
			Prilarix.Data.V3.HuiChuan.IdeaList.TemplateId
		};

		//权限列
		private static readonly List<SqlColumn> ExtraColumns = new List<SqlColumn>
		{
			Prilarix.Data.V3.HuiChuan.IdeaList.GroupId,
			Prilarix.Data.V3.HuiChuan.IdeaList.PlanId
		};

		//复制目标需要的列
		public static readonly List<SqlColumn> mCopyColumn = new List<SqlColumn>
		{
			Prilarix.Data.V3.HuiChuan.IdeaList.Title,
			Prilarix.Data.V3.HuiChuan.GroupList.GroupId,
			Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName,
			Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.State,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Pause,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.UpdateTime,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ImageLibRelations,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.AppLibRelations,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.NegativeReason,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Repeat,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag,
			Prilarix.Data.V3.HuiChuan.IdeaList.TemplateId
		};

		//编辑需要的列
		private static readonly List<SqlColumn> baseColumns = new List<SqlColumn>
		{
			Prilarix.Data.V3.HuiChuan.IdeaList.Title,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId,
			Prilarix.Data.V3.HuiChuan.IdeaList.PlanId,
			Prilarix.Data.V3.HuiChuan.IdeaList.GroupId,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg,
			Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone,
			Prilarix.Data.V3.HuiChuan.IdeaList.TemplateId
		};

		/// <summary>
		/// This text is looked up once, while the type's static fields are initialized. Because the
		/// field is readonly and is never reassigned, a later change in the language or content of
		/// the lookup is not reflected here until the process restarts.
		/// </summary>
		private static readonly string progressTitle = StringResources.StringLookup.GetMessage(134346);

		/// <summary>
		/// Like the other message fields here, this is private to the class, so only code in the
		/// files of this partial class can read it. Its text depends entirely on what GetMessage
		/// returns for this id when the type is initialized.
		/// </summary>
		private static readonly string secondaryTitle = StringResources.StringLookup.GetMessage(138230);

		/// <summary>
		/// Static initializers in this file run from top to bottom, so this lookup happens after
		/// the column lists above are built and before DisplayColumn. None of those collections
		/// depend on this value.
		/// </summary>
		private static readonly string reportTitle = StringResources.StringLookup.GetMessage(137974);

		/// <summary>
		/// This holds whatever string the lookup returns for the id, fixed at initialization. Any
		/// code that compares against this value or writes it out uses that exact text, so changing
		/// the resource entry changes that behaviour.
		/// </summary>
		private static readonly string exCommandTag = StringResources.StringLookup.GetMessage(138288);

		/// <summary>
		/// This is resolved once and shared across all calls. Every use of the field sees the same
		/// text for the life of the process.
		/// </summary>
		private static readonly string exportFileName = StringResources.StringLookup.GetMessage(138348);

		/// <summary>
		/// This is a private static readonly string like the fields above, even though its name is
		/// capitalized differently. It is also fixed at type initialization from a single message
		/// id.
		/// </summary>
		private static readonly string CommandTitle = StringResources.StringLookup.GetMessage(120674);

		//统计可显示的列
		public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
		{
			{ StringResources.StringLookup.GetMessage(113752), Prilarix.Data.V3.HuiChuan.Account.AccountId },
			{ StringResources.StringLookup.GetMessage(113774), Prilarix.Data.V3.HuiChuan.Account.AccountName },
			{ StringResources.StringLookup.GetMessage(120696), Prilarix.Data.V3.HuiChuan.GroupList.GroupId },
			{ StringResources.StringLookup.GetMessage(3866), Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName },
			{ StringResources.StringLookup.GetMessage(113800), Prilarix.Data.V3.HuiChuan.PlanList.PlanId },
			{ StringResources.StringLookup.GetMessage(4594), Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName },
			{ StringResources.StringLookup.GetMessage(134504), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag },
			{ StringResources.StringLookup.GetMessage(26284), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus },
			{ StringResources.StringLookup.GetMessage(25712), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag },
			{ StringResources.StringLookup.GetMessage(25758), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.State },
			{ StringResources.StringLookup.GetMessage(25744), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Pause },
			{ StringResources.StringLookup.GetMessage(134526), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.AppLibRelations },
			{ StringResources.StringLookup.GetMessage(26268), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId },
			{ StringResources.StringLookup.GetMessage(134560), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.UpdateTime },
			{ StringResources.StringLookup.GetMessage(134584), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ImageLibRelations },
			{ StringResources.StringLookup.GetMessage(7298), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation },
			{ StringResources.StringLookup.GetMessage(134622), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.NegativeReason },
			{ StringResources.StringLookup.GetMessage(25922), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode },
			{ StringResources.StringLookup.GetMessage(4434), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title },
			{ StringResources.StringLookup.GetMessage(4506), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl },
			{ StringResources.StringLookup.GetMessage(3716), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl },
			{ StringResources.StringLookup.GetMessage(4486), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext },
			{ StringResources.StringLookup.GetMessage(6612), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg },
			{ StringResources.StringLookup.GetMessage(3644), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone },
			{ StringResources.StringLookup.GetMessage(114314), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Display },
			{ StringResources.StringLookup.GetMessage(114332), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Click },
			{ StringResources.StringLookup.GetMessage(114346), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Cost },
			{ StringResources.StringLookup.GetMessage(115894), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CTR },
			{ StringResources.StringLookup.GetMessage(115904), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CPC },
			{ StringResources.StringLookup.GetMessage(115914), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CPM },
			{ StringResources.StringLookup.GetMessage(114358), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DeepBindingConversion },
			{ StringResources.StringLookup.GetMessage(114404), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.BindingConversion },
			{ StringResources.StringLookup.GetMessage(114442), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_conversion },
			{ StringResources.StringLookup.GetMessage(114496), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Downloaded_conversion },
			{ StringResources.StringLookup.GetMessage(114542), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Activate_conversion },
			{ StringResources.StringLookup.GetMessage(114584), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion },
			{ StringResources.StringLookup.GetMessage(114656), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_conversion },
			{ StringResources.StringLookup.GetMessage(114706), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_conversion },
			{ StringResources.StringLookup.GetMessage(114754), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Retained_conversion },
			{ StringResources.StringLookup.GetMessage(114796), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.ViewContent_conversion },
			{ StringResources.StringLookup.GetMessage(114844), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Search_conversion },
			{ StringResources.StringLookup.GetMessage(114882), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_conversion },
			{ StringResources.StringLookup.GetMessage(114928), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Phone_conversion },
			{ StringResources.StringLookup.GetMessage(114964), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Download_conversion },
			{ StringResources.StringLookup.GetMessage(115006), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCart_conversion },
			{ StringResources.StringLookup.GetMessage(115050), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_conversion },
			{ StringResources.StringLookup.GetMessage(115102), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_conversion },
			{ StringResources.StringLookup.GetMessage(115160), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Purchase_conversion },
			{ StringResources.StringLookup.GetMessage(115202), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_conversion },
			{ StringResources.StringLookup.GetMessage(115268), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Consult_conversion },
			{ StringResources.StringLookup.GetMessage(115308), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Other_conversion },
			{ StringResources.StringLookup.GetMessage(115344), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Scheme_schemeNum },
			{ StringResources.StringLookup.GetMessage(115380), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneClick },
			{ StringResources.StringLookup.GetMessage(115434), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formSubmit },
			{ StringResources.StringLookup.GetMessage(113846), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayConsume },
			{ StringResources.StringLookup.GetMessage(113880), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayConversion },
			{ StringResources.StringLookup.GetMessage(115488), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayCostState },
			{ StringResources.StringLookup.GetMessage(115526), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepConversion },
			{ StringResources.StringLookup.GetMessage(115574), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DayCostState },
			{ StringResources.StringLookup.GetMessage(113998), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AcceptAmount },
			{ StringResources.StringLookup.GetMessage(114026), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PaidState },
			{ StringResources.StringLookup.GetMessage(114048), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Amount },
			{ StringResources.StringLookup.GetMessage(115602), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_playNum },
			{ StringResources.StringLookup.GetMessage(115632), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayNum },
			{ StringResources.StringLookup.GetMessage(115674), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p25PlayNum },
			{ StringResources.StringLookup.GetMessage(115710), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p50PlayNum },
			{ StringResources.StringLookup.GetMessage(115746), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p75PlayNum },
			{ StringResources.StringLookup.GetMessage(115782), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p90PlayNum },
			{ StringResources.StringLookup.GetMessage(115818), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p100PlayNum },
			{ StringResources.StringLookup.GetMessage(115856), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_viewTimeCvr },
			{ StringResources.StringLookup.GetMessage(115924), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.BindingCvr },
			{ StringResources.StringLookup.GetMessage(115948), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.BindingCpa },
			{ StringResources.StringLookup.GetMessage(115972), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCvr },
			{ StringResources.StringLookup.GetMessage(116004), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCpa },
			{ StringResources.StringLookup.GetMessage(116036), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cvr },
			{ StringResources.StringLookup.GetMessage(116076), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cpa },
			{ StringResources.StringLookup.GetMessage(116116), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cvr },
			{ StringResources.StringLookup.GetMessage(116148), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cpa },
			{ StringResources.StringLookup.GetMessage(116180), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Activate_cvr },
			{ StringResources.StringLookup.GetMessage(116208), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Activate_cpa },
			{ StringResources.StringLookup.GetMessage(116236), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr },
			{ StringResources.StringLookup.GetMessage(116294), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa },
			{ StringResources.StringLookup.GetMessage(116352), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cvr },
			{ StringResources.StringLookup.GetMessage(116388), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cpa },
			{ StringResources.StringLookup.GetMessage(116424), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cvr },
			{ StringResources.StringLookup.GetMessage(116458), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cpa },
			{ StringResources.StringLookup.GetMessage(116492), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Retained_cvr },
			{ StringResources.StringLookup.GetMessage(116520), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Retained_cpa },
			{ StringResources.StringLookup.GetMessage(116548), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cvr },
			{ StringResources.StringLookup.GetMessage(116582), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cpa },
			{ StringResources.StringLookup.GetMessage(116616), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Search_cvr },
			{ StringResources.StringLookup.GetMessage(116640), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Search_cpa },
			{ StringResources.StringLookup.GetMessage(116664), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cvr },
			{ StringResources.StringLookup.GetMessage(116696), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cpa },
			{ StringResources.StringLookup.GetMessage(116728), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Phone_cvr },
			{ StringResources.StringLookup.GetMessage(116750), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Phone_cpa },
			{ StringResources.StringLookup.GetMessage(116772), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Download_cvr },
			{ StringResources.StringLookup.GetMessage(116800), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Download_cpa },
			{ StringResources.StringLookup.GetMessage(116828), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cvr },
			{ StringResources.StringLookup.GetMessage(116858), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cpa },
			{ StringResources.StringLookup.GetMessage(116888), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cvr },
			{ StringResources.StringLookup.GetMessage(116926), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cpa },
			{ StringResources.StringLookup.GetMessage(116964), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cvr },
			{ StringResources.StringLookup.GetMessage(117008), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cpa },
			{ StringResources.StringLookup.GetMessage(117052), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Purchase_cvr },
			{ StringResources.StringLookup.GetMessage(117080), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Purchase_cpa },
			{ StringResources.StringLookup.GetMessage(117108), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cvr },
			{ StringResources.StringLookup.GetMessage(117160), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cpa },
			{ StringResources.StringLookup.GetMessage(117212), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Consult_cvr },
			{ StringResources.StringLookup.GetMessage(117238), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Consult_cpa },
			{ StringResources.StringLookup.GetMessage(117264), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Other_cvr },
			{ StringResources.StringLookup.GetMessage(117286), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Other_cpa },
			{ StringResources.StringLookup.GetMessage(117308), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Scheme_cvr },
			{ StringResources.StringLookup.GetMessage(117332), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Scheme_cpa },
			{ StringResources.StringLookup.GetMessage(117356), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayCvr },
			{ StringResources.StringLookup.GetMessage(117382), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayCpa },
			{ StringResources.StringLookup.GetMessage(117408), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCvr },
			{ StringResources.StringLookup.GetMessage(117442), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCpa },
			{ StringResources.StringLookup.GetMessage(117476), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCvr },
			{ StringResources.StringLookup.GetMessage(117518), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCpa },
			{ StringResources.StringLookup.GetMessage(117560), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCvr },
			{ StringResources.StringLookup.GetMessage(117602), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCpa },
			{ StringResources.StringLookup.GetMessage(117644), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr },
			{ StringResources.StringLookup.GetMessage(117694), Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formCtr }
		};

		//统计可显示的列
		public static readonly List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
		{
			Prilarix.Data.V3.HuiChuan.IdeaReport.Day,
			Prilarix.Data.V3.HuiChuan.Account.AccountId,
			Prilarix.Data.V3.HuiChuan.Account.AccountName,
			Prilarix.Data.V3.HuiChuan.GroupList.GroupId,
			Prilarix.Data.V3.HuiChuan.GroupList.GroupName,
			Prilarix.Data.V3.HuiChuan.PlanList.PlanId,
			Prilarix.Data.V3.HuiChuan.PlanList.PlanName,
			Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId,
			Prilarix.Data.V3.HuiChuan.IdeaList.Title,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Display,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Click,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Cost,
			Prilarix.Data.V3.HuiChuan.IdeaReport.BindingConversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.DeepBindingConversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.DownloadCreate_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Downloaded_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Activate_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CompleteRegistrationApi_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToCartApi_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.PurchaseApi_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Retained_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.ViewContent_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Search_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.FormSubmit_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Phone_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Download_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToCart_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToWishlist_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.InitiateCheckout_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Purchase_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CompleteRegistration_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Consult_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Other_conversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Scheme_schemeNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AttachCreative_phoneClick,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AttachCreative_formSubmit,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayConsume,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayConversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayCostState,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayDeepConversion,
			Prilarix.Data.V3.HuiChuan.IdeaReport.DayCostState,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AcceptAmount,
			Prilarix.Data.V3.HuiChuan.IdeaReport.PaidState,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Amount,
			Prilarix.Data.V3.HuiChuan.IdeaReport.PaidRate,
			Prilarix.Data.V3.HuiChuan.IdeaReport.PaidReason,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_playNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_effectPlayNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_p25PlayNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_p50PlayNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_p75PlayNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_p90PlayNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_p100PlayNum,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_viewTimeCvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CTR,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CPC,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CPM,
			Prilarix.Data.V3.HuiChuan.IdeaReport.BindingCvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.BindingCpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.DeepBindingCvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.DeepBindingCpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.DownloadCreate_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.DownloadCreate_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Downloaded_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Downloaded_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Activate_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Activate_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CompleteRegistrationApi_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CompleteRegistrationApi_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToCartApi_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToCartApi_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.PurchaseApi_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.PurchaseApi_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Retained_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Retained_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.ViewContent_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.ViewContent_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Search_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Search_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.FormSubmit_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.FormSubmit_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Phone_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Phone_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Download_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Download_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToCart_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToCart_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToWishlist_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AddToWishlist_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.InitiateCheckout_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.InitiateCheckout_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Purchase_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Purchase_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CompleteRegistration_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.CompleteRegistration_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Consult_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Consult_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Other_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Other_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Scheme_cvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Scheme_cpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayCvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayCpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayDeepCvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.SevenDayDeepCpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_effectPlayCvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_effectPlayCpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_finishPlayCvr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.Video_finishPlayCpa,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AttachCreative_phoneCtr,
			Prilarix.Data.V3.HuiChuan.IdeaReport.AttachCreative_formCtr
		};

		//导出列头信息
		public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
		{
			{ StringResources.StringLookup.GetMessage(134654), Prilarix.Data.V3.HuiChuan.Account.PlatId },
			{ StringResources.StringLookup.GetMessage(113752), Prilarix.Data.V3.HuiChuan.Account.AccountId },
			{ StringResources.StringLookup.GetMessage(113774), Prilarix.Data.V3.HuiChuan.Account.AccountName },
			{ StringResources.StringLookup.GetMessage(113800), Prilarix.Data.V3.HuiChuan.Plan.PlanId },
			{ StringResources.StringLookup.GetMessage(4594), Prilarix.Data.V3.HuiChuan.PlanList.PlanName },
			{ StringResources.StringLookup.GetMessage(120696), Prilarix.Data.V3.HuiChuan.Group.GroupId },
			{ StringResources.StringLookup.GetMessage(3866), Prilarix.Data.V3.HuiChuan.GroupList.GroupName },
			{ StringResources.StringLookup.GetMessage(25744), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Pause },
			{ StringResources.StringLookup.GetMessage(25758), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.State },
			{ StringResources.StringLookup.GetMessage(26268), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.IdeaId },
			{ StringResources.StringLookup.GetMessage(4434), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title },
			{ StringResources.StringLookup.GetMessage(4506), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl },
			{ StringResources.StringLookup.GetMessage(3716), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl },
			{ StringResources.StringLookup.GetMessage(4486), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext },
			{ StringResources.StringLookup.GetMessage(6612), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg },
			{ StringResources.StringLookup.GetMessage(3644), Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone }
		};
	}
}
