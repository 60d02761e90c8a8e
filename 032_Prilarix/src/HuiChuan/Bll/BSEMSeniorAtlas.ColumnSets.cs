/*
 * Builds, once for the type, the fixed column sets and texts that BSEMSeniorAtlas works with.
 * These are five lists of SqlColumn drawn from IdeaList, SEMSeniorAtlasEditor, SEMSeniorAtlas and
 * the group tables, a list of daily report columns, two dictionaries that pair a label with a
 * column, and six single texts. All of it is assigned inside the static constructor, so every set
 * exists before any instance or other static member of the class is used. The dictionary keys are
 * texts returned by StringResources.StringLookup rather than literals, so a lookup must use the
 * text that call returns. Nothing here reads data; the sets only name columns and pair them with
 * labels.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorAtlas
	{
		/// <summary>
		/// The runtime runs this constructor at most once, thread-safely, before the first instance
		/// is created or any static member is touched. If any statement throws, such as a duplicate
		/// dictionary key below, the error surfaces as a TypeInitializationException and the type
		/// stays unusable for the rest of the process. Statements run top to bottom, and no
		/// initializer here reads a set assigned before it, so the blocks could be reordered
		/// without effect.
		/// </summary>
		static BSEMSeniorAtlas()
		{
			// Editor-side column set. It starts with the idea's own IdeaId and Title from
			// IdeaList, followed by the SEMSeniorAtlasEditor fields for text, URLs, three images,
			// state, pause, show mode, update time, library relations, negative reason and editor
			// markers. It ends with IdeaList.TemplateId. Being a List, it keeps the written order
			// wherever it is enumerated.
			BaseColumns2 = new List<SqlColumn>
			{
				IdeaList.IdeaId, IdeaList.Title, SEMSeniorAtlasEditor.Title, SEMSeniorAtlasEditor.Desctext, SEMSeniorAtlasEditor.Showurl, SEMSeniorAtlasEditor.Targeturl, SEMSeniorAtlasEditor.Pic1img,
				SEMSeniorAtlasEditor.Pic2img, SEMSeniorAtlasEditor.Pic3img, SEMSeniorAtlasEditor.State, SEMSeniorAtlasEditor.Pause, SEMSeniorAtlasEditor.ShowMode, SEMSeniorAtlasEditor.UpdateTime,
				SEMSeniorAtlasEditor.RepeatTag, SEMSeniorAtlasEditor.ImageLibRelations, SEMSeniorAtlasEditor.AppLibRelations, SEMSeniorAtlasEditor.PhoneLibRelation, SEMSeniorAtlasEditor.NegativeReason,
				SEMSeniorAtlasEditor.EditorTag, SEMSeniorAtlasEditor.LocalStatus, SEMSeniorAtlasEditor.Repeat, SEMSeniorAtlasEditor.RepeatTag, IdeaList.TemplateId
			};
			// Counterpart set read from SEMSeniorAtlas instead of SEMSeniorAtlasEditor, with 15
			// columns. It covers the same id, title, description, URL, image, pause, show mode,
			// state, update time, repeat tag and negative reason fields. It has none of the fields
			// that only BaseColumns2 carries here, such as LocalStatus, EditorTag, Repeat or the
			// three library relations. Like the editor set, it closes with IdeaList.TemplateId.
			ExtraColumns = new List<SqlColumn>
			{
				SEMSeniorAtlas.IdeaId, SEMSeniorAtlas.Title, SEMSeniorAtlas.Desctext, SEMSeniorAtlas.Showurl, SEMSeniorAtlas.Targeturl, SEMSeniorAtlas.Pic1img, SEMSeniorAtlas.Pic2img,
				SEMSeniorAtlas.Pic3img, SEMSeniorAtlas.Pause, SEMSeniorAtlas.ShowMode, SEMSeniorAtlas.State, SEMSeniorAtlas.UpdateTime, SEMSeniorAtlas.RepeatTag, SEMSeniorAtlas.NegativeReason,
				IdeaList.TemplateId
			};
			// Holds only an idea's two parent keys, IdeaList.GroupId and IdeaList.PlanId. It is
			// the one list in this constructor that does not end with IdeaList.TemplateId.
			EditorColumns = new List<SqlColumn>
			{
				IdeaList.GroupId, IdeaList.PlanId
			};
			// Holds the same editor fields as BaseColumns2 with two differences. It drops
			// SEMSeniorAtlasEditor.EditorTag, and it adds GroupList.GroupId and
			// GroupEditor.GroupName right after IdeaList.Title, so a row selected with it also
			// carries its group's id and name. The order differs as well: here
			// SEMSeniorAtlasEditor.State comes straight after IdeaList.IdeaId rather than after
			// the images.
			mCopyColumn = new List<SqlColumn>
			{
				IdeaList.Title, GroupList.GroupId, GroupEditor.GroupName, IdeaList.IdeaId, SEMSeniorAtlasEditor.State, SEMSeniorAtlasEditor.Title, SEMSeniorAtlasEditor.Desctext, SEMSeniorAtlasEditor.Showurl,
				SEMSeniorAtlasEditor.Targeturl, SEMSeniorAtlasEditor.Pic1img, SEMSeniorAtlasEditor.Pic2img, SEMSeniorAtlasEditor.Pic3img, SEMSeniorAtlasEditor.Pause, SEMSeniorAtlasEditor.ShowMode,
				SEMSeniorAtlasEditor.UpdateTime, SEMSeniorAtlasEditor.RepeatTag, SEMSeniorAtlasEditor.ImageLibRelations, SEMSeniorAtlasEditor.AppLibRelations, SEMSeniorAtlasEditor.PhoneLibRelation,
				SEMSeniorAtlasEditor.NegativeReason, SEMSeniorAtlasEditor.LocalStatus, SEMSeniorAtlasEditor.Repeat, SEMSeniorAtlasEditor.RepeatTag, IdeaList.TemplateId
			};
			// Smaller set of 15 columns that takes the idea id from SEMSeniorAtlasEditor.IdeaId
			// rather than IdeaList.IdeaId. It includes both IdeaList.PlanId and IdeaList.GroupId,
			// beside the title, editor tag, local status, repeat tag, description, URL and three
			// image fields. It leaves out state, pause, show mode and update time, which the two
			// larger editor sets contain.
			BaseColumns = new List<SqlColumn>
			{
				IdeaList.Title, SEMSeniorAtlasEditor.EditorTag, SEMSeniorAtlasEditor.IdeaId, IdeaList.PlanId, IdeaList.GroupId, SEMSeniorAtlasEditor.LocalStatus, SEMSeniorAtlasEditor.RepeatTag,
				SEMSeniorAtlasEditor.Title, SEMSeniorAtlasEditor.Desctext, SEMSeniorAtlasEditor.Showurl, SEMSeniorAtlasEditor.Targeturl, SEMSeniorAtlasEditor.Pic1img, SEMSeniorAtlasEditor.Pic2img,
				SEMSeniorAtlasEditor.Pic3img, IdeaList.TemplateId
			};
			// Each of these six texts is fetched from StringResources.StringLookup exactly once,
			// during type initialization. The fields keep that text from then on, so anything the
			// lookup would return later is not reflected in them.
			ProgressTitle = StringResources.StringLookup.GetMessage(134346);
			CopyProgressText = StringResources.StringLookup.GetMessage(134854);
			PendingMessage = StringResources.StringLookup.GetMessage(134670);
			CommandTag = StringResources.StringLookup.GetMessage(134894);
			ExportSeparator = StringResources.StringLookup.GetMessage(134936);
			CommandTitle = StringResources.StringLookup.GetMessage(120674);
			// Maps a looked-up label to the column it stands for. It covers account, group and
			// plan id and name, most SEMSeniorAtlasEditor fields (Repeat is the one editor field
			// the lists carry that has no label here), and the IdeaReportStatis metrics: raw
			// counts, CTR, CPC and CPM, conversions, seven-day and daily figures, video play
			// counts and the cvr and cpa pairs. The collection initializer calls Add for each
			// pair, so if two message ids resolve to the same text, or one resolves to null, Add
			// throws and the whole static constructor fails. Keys compare with the default
			// ordinal, case-sensitive string equality.
			DisplayColumn = new Dictionary<string, SqlColumn>
			{
				{
					StringResources.StringLookup.GetMessage(113752), Account.AccountId
				},
				{
					StringResources.StringLookup.GetMessage(113774), Account.AccountName
				},
				{
					StringResources.StringLookup.GetMessage(120696), GroupList.GroupId
				},
				{
					StringResources.StringLookup.GetMessage(3866), GroupEditor.GroupName
				},
				{
					StringResources.StringLookup.GetMessage(113800), PlanList.PlanId
				},
				{
					StringResources.StringLookup.GetMessage(4594), PlanEditor.PlanName
				},
				{
					StringResources.StringLookup.GetMessage(134504), SEMSeniorAtlasEditor.RepeatTag
				},
				{
					StringResources.StringLookup.GetMessage(26284), SEMSeniorAtlasEditor.LocalStatus
				},
				{
					StringResources.StringLookup.GetMessage(25712), SEMSeniorAtlasEditor.EditorTag
				},
				{
					StringResources.StringLookup.GetMessage(25758), SEMSeniorAtlasEditor.State
				},
				{
					StringResources.StringLookup.GetMessage(25744), SEMSeniorAtlasEditor.Pause
				},
				{
					StringResources.StringLookup.GetMessage(134526), SEMSeniorAtlasEditor.AppLibRelations
				},
				{
					StringResources.StringLookup.GetMessage(26268), SEMSeniorAtlasEditor.IdeaId
				},
				{
					StringResources.StringLookup.GetMessage(134560), SEMSeniorAtlasEditor.UpdateTime
				},
				{
					StringResources.StringLookup.GetMessage(134584), SEMSeniorAtlasEditor.ImageLibRelations
				},
				{
					StringResources.StringLookup.GetMessage(7298), SEMSeniorAtlasEditor.PhoneLibRelation
				},
				{
					StringResources.StringLookup.GetMessage(134622), SEMSeniorAtlasEditor.NegativeReason
				},
				{
					StringResources.StringLookup.GetMessage(25922), SEMSeniorAtlasEditor.ShowMode
				},
				{
					StringResources.StringLookup.GetMessage(4434), SEMSeniorAtlasEditor.Title
				},
				{
					StringResources.StringLookup.GetMessage(4486), SEMSeniorAtlasEditor.Desctext
				},
				{
					StringResources.StringLookup.GetMessage(4506), SEMSeniorAtlasEditor.Showurl
				},
				{
					StringResources.StringLookup.GetMessage(3716), SEMSeniorAtlasEditor.Targeturl
				},
				{
					StringResources.StringLookup.GetMessage(1934), SEMSeniorAtlasEditor.Pic1img
				},
				{
					StringResources.StringLookup.GetMessage(1952), SEMSeniorAtlasEditor.Pic2img
				},
				{
					StringResources.StringLookup.GetMessage(1970), SEMSeniorAtlasEditor.Pic3img
				},
				{
					StringResources.StringLookup.GetMessage(114314), IdeaReportStatis.Display
				},
				{
					StringResources.StringLookup.GetMessage(114332), IdeaReportStatis.Click
				},
				{
					StringResources.StringLookup.GetMessage(114346), IdeaReportStatis.Cost
				},
				{
					StringResources.StringLookup.GetMessage(115894), IdeaReportStatis.CTR
				},
				{
					StringResources.StringLookup.GetMessage(115904), IdeaReportStatis.CPC
				},
				{
					StringResources.StringLookup.GetMessage(115914), IdeaReportStatis.CPM
				},
				{
					StringResources.StringLookup.GetMessage(114358), IdeaReportStatis.DeepBindingConversion
				},
				{
					StringResources.StringLookup.GetMessage(114404), IdeaReportStatis.BindingConversion
				},
				{
					StringResources.StringLookup.GetMessage(114442), IdeaReportStatis.DownloadCreate_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114496), IdeaReportStatis.Downloaded_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114542), IdeaReportStatis.Activate_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114584), IdeaReportStatis.CompleteRegistrationApi_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114656), IdeaReportStatis.AddToCartApi_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114706), IdeaReportStatis.PurchaseApi_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114754), IdeaReportStatis.Retained_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114796), IdeaReportStatis.ViewContent_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114844), IdeaReportStatis.Search_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114882), IdeaReportStatis.FormSubmit_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114928), IdeaReportStatis.Phone_conversion
				},
				{
					StringResources.StringLookup.GetMessage(114964), IdeaReportStatis.Download_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115006), IdeaReportStatis.AddToCart_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115050), IdeaReportStatis.AddToWishlist_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115102), IdeaReportStatis.InitiateCheckout_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115160), IdeaReportStatis.Purchase_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115202), IdeaReportStatis.CompleteRegistration_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115268), IdeaReportStatis.Consult_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115308), IdeaReportStatis.Other_conversion
				},
				{
					StringResources.StringLookup.GetMessage(115344), IdeaReportStatis.Scheme_schemeNum
				},
				{
					StringResources.StringLookup.GetMessage(115380), IdeaReportStatis.AttachCreative_phoneClick
				},
				{
					StringResources.StringLookup.GetMessage(115434), IdeaReportStatis.AttachCreative_formSubmit
				},
				{
					StringResources.StringLookup.GetMessage(113846), IdeaReportStatis.SevenDayConsume
				},
				{
					StringResources.StringLookup.GetMessage(113880), IdeaReportStatis.SevenDayConversion
				},
				{
					StringResources.StringLookup.GetMessage(115488), IdeaReportStatis.SevenDayCostState
				},
				{
					StringResources.StringLookup.GetMessage(115526), IdeaReportStatis.SevenDayDeepConversion
				},
				{
					StringResources.StringLookup.GetMessage(115574), IdeaReportStatis.DayCostState
				},
				{
					StringResources.StringLookup.GetMessage(113998), IdeaReportStatis.AcceptAmount
				},
				{
					StringResources.StringLookup.GetMessage(114026), IdeaReportStatis.PaidState
				},
				{
					StringResources.StringLookup.GetMessage(114048), IdeaReportStatis.Amount
				},
				{
					StringResources.StringLookup.GetMessage(115602), IdeaReportStatis.Video_playNum
				},
				{
					StringResources.StringLookup.GetMessage(115632), IdeaReportStatis.Video_effectPlayNum
				},
				{
					StringResources.StringLookup.GetMessage(115674), IdeaReportStatis.Video_p25PlayNum
				},
				{
					StringResources.StringLookup.GetMessage(115710), IdeaReportStatis.Video_p50PlayNum
				},
				{
					StringResources.StringLookup.GetMessage(115746), IdeaReportStatis.Video_p75PlayNum
				},
				{
					StringResources.StringLookup.GetMessage(115782), IdeaReportStatis.Video_p90PlayNum
				},
				{
					StringResources.StringLookup.GetMessage(115818), IdeaReportStatis.Video_p100PlayNum
				},
				{
					StringResources.StringLookup.GetMessage(115856), IdeaReportStatis.Video_viewTimeCvr
				},
				{
					StringResources.StringLookup.GetMessage(115924), IdeaReportStatis.BindingCvr
				},
				{
					StringResources.StringLookup.GetMessage(115948), IdeaReportStatis.BindingCpa
				},
				{
					StringResources.StringLookup.GetMessage(115972), IdeaReportStatis.DeepBindingCvr
				},
				{
					StringResources.StringLookup.GetMessage(116004), IdeaReportStatis.DeepBindingCpa
				},
				{
					StringResources.StringLookup.GetMessage(116036), IdeaReportStatis.DownloadCreate_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116076), IdeaReportStatis.DownloadCreate_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116116), IdeaReportStatis.Downloaded_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116148), IdeaReportStatis.Downloaded_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116180), IdeaReportStatis.Activate_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116208), IdeaReportStatis.Activate_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116236), IdeaReportStatis.CompleteRegistrationApi_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116294), IdeaReportStatis.CompleteRegistrationApi_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116352), IdeaReportStatis.AddToCartApi_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116388), IdeaReportStatis.AddToCartApi_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116424), IdeaReportStatis.PurchaseApi_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116458), IdeaReportStatis.PurchaseApi_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116492), IdeaReportStatis.Retained_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116520), IdeaReportStatis.Retained_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116548), IdeaReportStatis.ViewContent_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116582), IdeaReportStatis.ViewContent_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116616), IdeaReportStatis.Search_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116640), IdeaReportStatis.Search_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116664), IdeaReportStatis.FormSubmit_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116696), IdeaReportStatis.FormSubmit_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116728), IdeaReportStatis.Phone_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116750), IdeaReportStatis.Phone_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116772), IdeaReportStatis.Download_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116800), IdeaReportStatis.Download_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116828), IdeaReportStatis.AddToCart_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116858), IdeaReportStatis.AddToCart_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116888), IdeaReportStatis.AddToWishlist_cvr
				},
				{
					StringResources.StringLookup.GetMessage(116926), IdeaReportStatis.AddToWishlist_cpa
				},
				{
					StringResources.StringLookup.GetMessage(116964), IdeaReportStatis.InitiateCheckout_cvr
				},
				{
					StringResources.StringLookup.GetMessage(117008), IdeaReportStatis.InitiateCheckout_cpa
				},
				{
					StringResources.StringLookup.GetMessage(117052), IdeaReportStatis.Purchase_cvr
				},
				{
					StringResources.StringLookup.GetMessage(117080), IdeaReportStatis.Purchase_cpa
				},
				{
					StringResources.StringLookup.GetMessage(117108), IdeaReportStatis.CompleteRegistration_cvr
				},
				{
					StringResources.StringLookup.GetMessage(117160), IdeaReportStatis.CompleteRegistration_cpa
				},
				{
					StringResources.StringLookup.GetMessage(117212), IdeaReportStatis.Consult_cvr
				},
				{
					StringResources.StringLookup.GetMessage(117238), IdeaReportStatis.Consult_cpa
				},
				{
					StringResources.StringLookup.GetMessage(117264), IdeaReportStatis.Other_cvr
				},
				{
					StringResources.StringLookup.GetMessage(117286), IdeaReportStatis.Other_cpa
				},
				{
					StringResources.StringLookup.GetMessage(117308), IdeaReportStatis.Scheme_cvr
				},
				{
					StringResources.StringLookup.GetMessage(117332), IdeaReportStatis.Scheme_cpa
				},
				{
					StringResources.StringLookup.GetMessage(117356), IdeaReportStatis.SevenDayCvr
				},
				{
					StringResources.StringLookup.GetMessage(117382), IdeaReportStatis.SevenDayCpa
				},
				{
					StringResources.StringLookup.GetMessage(117408), IdeaReportStatis.SevenDayDeepCvr
				},
				{
					StringResources.StringLookup.GetMessage(117442), IdeaReportStatis.SevenDayDeepCpa
				},
				{
					StringResources.StringLookup.GetMessage(117476), IdeaReportStatis.Video_effectPlayCvr
				},
				{
					StringResources.StringLookup.GetMessage(117518), IdeaReportStatis.Video_effectPlayCpa
				},
				{
					StringResources.StringLookup.GetMessage(117560), IdeaReportStatis.Video_finishPlayCvr
				},
				{
					StringResources.StringLookup.GetMessage(117602), IdeaReportStatis.Video_finishPlayCpa
				},
				{
					StringResources.StringLookup.GetMessage(117644), IdeaReportStatis.AttachCreative_phoneCtr
				},
				{
					StringResources.StringLookup.GetMessage(117694), IdeaReportStatis.AttachCreative_formCtr
				}
			};
			// Daily detail columns. IdeaReport.Day comes first, then account, group, plan and idea
			// ids and names from the list tables. The metrics follow, read from IdeaReport rather
			// than the IdeaReportStatis columns DisplayColumn uses. Group and plan names come from
			// GroupList and PlanList, while DisplayColumn takes them from GroupEditor and
			// PlanEditor. The set also holds IdeaReport.PaidRate and PaidReason, which
			// DisplayColumn has no label for, and it puts CTR, CPC and CPM after the video counts
			// instead of right after Cost.
			ColumnsReportDetails = new List<SqlColumn>
			{
				IdeaReport.Day, Account.AccountId, Account.AccountName, GroupList.GroupId, GroupList.GroupName, PlanList.PlanId, PlanList.PlanName, IdeaList.IdeaId, IdeaList.Title,
				IdeaReport.Display, IdeaReport.Click, IdeaReport.Cost, IdeaReport.BindingConversion, IdeaReport.DeepBindingConversion, IdeaReport.DownloadCreate_conversion,
				IdeaReport.Downloaded_conversion, IdeaReport.Activate_conversion, IdeaReport.CompleteRegistrationApi_conversion, IdeaReport.AddToCartApi_conversion,
				IdeaReport.PurchaseApi_conversion, IdeaReport.Retained_conversion, IdeaReport.ViewContent_conversion, IdeaReport.Search_conversion, IdeaReport.FormSubmit_conversion,
				IdeaReport.Phone_conversion, IdeaReport.Download_conversion, IdeaReport.AddToCart_conversion, IdeaReport.AddToWishlist_conversion, IdeaReport.InitiateCheckout_conversion,
				IdeaReport.Purchase_conversion, IdeaReport.CompleteRegistration_conversion, IdeaReport.Consult_conversion, IdeaReport.Other_conversion, IdeaReport.Scheme_schemeNum,
				IdeaReport.AttachCreative_phoneClick, IdeaReport.AttachCreative_formSubmit, IdeaReport.SevenDayConsume, IdeaReport.SevenDayConversion, IdeaReport.SevenDayCostState,
				IdeaReport.SevenDayDeepConversion, IdeaReport.DayCostState, IdeaReport.AcceptAmount, IdeaReport.PaidState, IdeaReport.Amount, IdeaReport.PaidRate, IdeaReport.PaidReason,
				IdeaReport.Video_playNum, IdeaReport.Video_effectPlayNum, IdeaReport.Video_p25PlayNum, IdeaReport.Video_p50PlayNum, IdeaReport.Video_p75PlayNum, IdeaReport.Video_p90PlayNum,
				IdeaReport.Video_p100PlayNum, IdeaReport.Video_viewTimeCvr, IdeaReport.CTR, IdeaReport.CPC, IdeaReport.CPM, IdeaReport.BindingCvr, IdeaReport.BindingCpa,
				IdeaReport.DeepBindingCvr, IdeaReport.DeepBindingCpa, IdeaReport.DownloadCreate_cvr, IdeaReport.DownloadCreate_cpa, IdeaReport.Downloaded_cvr, IdeaReport.Downloaded_cpa,
				IdeaReport.Activate_cvr, IdeaReport.Activate_cpa, IdeaReport.CompleteRegistrationApi_cvr, IdeaReport.CompleteRegistrationApi_cpa, IdeaReport.AddToCartApi_cvr,
				IdeaReport.AddToCartApi_cpa, IdeaReport.PurchaseApi_cvr, IdeaReport.PurchaseApi_cpa, IdeaReport.Retained_cvr, IdeaReport.Retained_cpa, IdeaReport.ViewContent_cvr,
				IdeaReport.ViewContent_cpa, IdeaReport.Search_cvr, IdeaReport.Search_cpa, IdeaReport.FormSubmit_cvr, IdeaReport.FormSubmit_cpa, IdeaReport.Phone_cvr, IdeaReport.Phone_cpa,
				IdeaReport.Download_cvr, IdeaReport.Download_cpa, IdeaReport.AddToCart_cvr, IdeaReport.AddToCart_cpa, IdeaReport.AddToWishlist_cvr, IdeaReport.AddToWishlist_cpa,
				IdeaReport.InitiateCheckout_cvr, IdeaReport.InitiateCheckout_cpa, IdeaReport.Purchase_cvr, IdeaReport.Purchase_cpa, IdeaReport.CompleteRegistration_cvr,
				IdeaReport.CompleteRegistration_cpa, IdeaReport.Consult_cvr, IdeaReport.Consult_cpa, IdeaReport.Other_cvr, IdeaReport.Other_cpa, IdeaReport.Scheme_cvr, IdeaReport.Scheme_cpa,
				IdeaReport.SevenDayCvr, IdeaReport.SevenDayCpa, IdeaReport.SevenDayDeepCvr, IdeaReport.SevenDayDeepCpa, IdeaReport.Video_effectPlayCvr, IdeaReport.Video_effectPlayCpa,
				IdeaReport.Video_finishPlayCvr, IdeaReport.Video_finishPlayCpa, IdeaReport.AttachCreative_phoneCtr, IdeaReport.AttachCreative_formCtr
			};
			// Label map with 17 pairs. It starts with an Account.PlatId entry, then reuses
			// DisplayColumn's message ids for account, plan, group, pause, state, idea id and the
			// text, URL and image fields. The same label text therefore points at different
			// columns in the two dictionaries. Here plan and group ids come from Plan and Group,
			// and their names from PlanList and GroupList. Pause, State and IdeaId come from
			// SEMSeniorAtlas rather than SEMSeniorAtlasEditor. The text, URL and image fields
			// still come from SEMSeniorAtlasEditor. The same duplicate-key and null-key rule as
			// DisplayColumn applies.
			ExportColumn = new Dictionary<string, SqlColumn>
			{
				{
					StringResources.StringLookup.GetMessage(134654), Account.PlatId
				},
				{
					StringResources.StringLookup.GetMessage(113752), Account.AccountId
				},
				{
					StringResources.StringLookup.GetMessage(113774), Account.AccountName
				},
				{
					StringResources.StringLookup.GetMessage(113800), Plan.PlanId
				},
				{
					StringResources.StringLookup.GetMessage(4594), PlanList.PlanName
				},
				{
					StringResources.StringLookup.GetMessage(120696), Group.GroupId
				},
				{
					StringResources.StringLookup.GetMessage(3866), GroupList.GroupName
				},
				{
					StringResources.StringLookup.GetMessage(25744), SEMSeniorAtlas.Pause
				},
				{
					StringResources.StringLookup.GetMessage(25758), SEMSeniorAtlas.State
				},
				{
					StringResources.StringLookup.GetMessage(26268), SEMSeniorAtlas.IdeaId
				},
				{
					StringResources.StringLookup.GetMessage(4434), SEMSeniorAtlasEditor.Title
				},
				{
					StringResources.StringLookup.GetMessage(4486), SEMSeniorAtlasEditor.Desctext
				},
				{
					StringResources.StringLookup.GetMessage(4506), SEMSeniorAtlasEditor.Showurl
				},
				{
					StringResources.StringLookup.GetMessage(3716), SEMSeniorAtlasEditor.Targeturl
				},
				{
					StringResources.StringLookup.GetMessage(1934), SEMSeniorAtlasEditor.Pic1img
				},
				{
					StringResources.StringLookup.GetMessage(1952), SEMSeniorAtlasEditor.Pic2img
				},
				{
					StringResources.StringLookup.GetMessage(1970), SEMSeniorAtlasEditor.Pic3img
				}
			};
		}
	}
}
