/*
 * Declares the fixed SqlColumn sets and label-to-column maps for the SEMSeniorImgLinkEditor and
 * SEMSeniorImgLink records. The columns are drawn from IdeaList, group, plan, account and
 * idea-report tables. Each member is a public static field that is not readonly, so all callers
 * share one instance and a change to any list or dictionary is seen everywhere. Initializers run
 * in textual order when the type is first touched, and they read localized text from Msgs and
 * StringLookup at that moment. DisplayColumn and ExportColumn are filled through Dictionary.Add,
 * so two labels that resolve to equal text would throw and fail type initialization.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.SDKV3;
using Prilarix.SDKV3.Ellanix;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Web;
using System.Net.NetworkInformation;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorImgLink
    {
        /// <summary>
        /// 编辑时获取
        /// </summary>
        public static List<SqlColumn> KeyColumns = new List<SqlColumn>{
            HuiChuan. IdeaList.IdeaId,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId,
            HuiChuan.IdeaList.Title,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.State,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Title,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Desc,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Image,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Showurl,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain1,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl1,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain2,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl2,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Pause,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ShowMode,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.UpdateTime,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.RepeatTag,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ImageLibRelations,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.AppLibRelations,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.PhoneLibRelation,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.NegativeReason,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.EditorTag,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Repeat,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.RepeatTag,
            Prilarix.Data.V3.HuiChuan.IdeaList.TemplateId
        };

        /// <summary>
        /// Holds every KeyColumns entry in the same order, prefixed by IdeaList.GroupId and
        /// IdeaList.PlanId, which are the two columns of LinkColumns. It is a separate list
        /// literal, so a column added to or removed from KeyColumns has to be repeated here by hand
        /// to keep the sets aligned. The prefix shifts each later position by two: KeyColumns[i]
        /// sits at SecondaryColumns[i + 2]. For example, SEMSeniorImgLinkEditor.State moves from
        /// index 3 to index 5. Any code that reads row values by position must use the same list it
        /// queried with.
        /// </summary>
        public static List<SqlColumn> SecondaryColumns = new List<SqlColumn>{
            HuiChuan. IdeaList.GroupId,
            HuiChuan. IdeaList.PlanId,
            HuiChuan. IdeaList.IdeaId,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId,
            HuiChuan.IdeaList.Title,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.State,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Title,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Desc,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Image,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Showurl,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain1,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl1,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain2,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl2,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Pause,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ShowMode,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.UpdateTime,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.RepeatTag,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ImageLibRelations,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.AppLibRelations,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.PhoneLibRelation,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.NegativeReason,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.EditorTag,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Repeat,
            Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor.RepeatTag,
            Prilarix.Data.V3.HuiChuan.IdeaList.TemplateId
        };

        /// <summary>
        /// 列表显示
        /// </summary>
        public static List<SqlColumn> ReportColumns = new List<SqlColumn>{
            Data.V3.HuiChuan.SEMSeniorImgLink.IdeaId,
            Data.V3.HuiChuan.SEMSeniorImgLink.Title,
            Data.V3.HuiChuan.SEMSeniorImgLink.Desc,
            Data.V3.HuiChuan.SEMSeniorImgLink.Image,
            Data.V3.HuiChuan.SEMSeniorImgLink.Showurl,
            Data.V3.HuiChuan.SEMSeniorImgLink.Targeturl,
            Data.V3.HuiChuan.SEMSeniorImgLink.SubChain1,
            Data.V3.HuiChuan.SEMSeniorImgLink.Targeturl1,
            Data.V3.HuiChuan.SEMSeniorImgLink.SubChain2,
            Data.V3.HuiChuan.SEMSeniorImgLink.Targeturl2,
            Data.V3.HuiChuan.SEMSeniorImgLink.Pause,
            Data.V3.HuiChuan.SEMSeniorImgLink.ShowMode,
            Data.V3.HuiChuan.SEMSeniorImgLink.State,
            Data.V3.HuiChuan.SEMSeniorImgLink.UpdateTime,
            Data.V3.HuiChuan.SEMSeniorImgLink.RepeatTag,
            Data.V3.HuiChuan.SEMSeniorImgLink.NegativeReason,
             HuiChuan.IdeaList.TemplateId
        };

        /// <summary>
        /// Starts with the idea title, then the group's id from GroupList and its name from
        /// GroupEditor, then IdeaList.IdeaId. These are followed by the editor's state, content,
        /// link, display, library-relation, negative-reason and status columns and TemplateId.
        /// Compared with KeyColumns, it leaves out SEMSeniorImgLinkEditor.IdeaId and EditorTag and
        /// adds the two group columns. A row read through this set names its idea only by
        /// IdeaList.IdeaId and its group by GroupList.GroupId, and it has no plan column. Its order
        /// differs from KeyColumns from the second entry on, so positions cannot be shared between
        /// the two.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>{
            HuiChuan. IdeaList.Title,

            HuiChuan.GroupList.GroupId,
            HuiChuan.GroupEditor.GroupName,
            HuiChuan.IdeaList.IdeaId,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.State,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Title,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Desc,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Image,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Showurl,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain1,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl1,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain2,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl2,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Pause,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ShowMode,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.UpdateTime,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.RepeatTag,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ImageLibRelations,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.AppLibRelations,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.PhoneLibRelation,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.NegativeReason,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Repeat,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.RepeatTag,
            HuiChuan.IdeaList.TemplateId

       };

        /// <summary>
        /// Smallest of the editor column sets. It holds the idea title,
        /// SEMSeniorImgLinkEditor.IdeaId with the plan and group ids, the local EditorTag,
        /// LocalStatus and RepeatTag markers, the nine text, image and link fields from Title
        /// through Targeturl2, and TemplateId. State, Pause, ShowMode, UpdateTime, the image, app
        /// and phone library relations, NegativeReason and Repeat are absent; those are only
        /// available through KeyColumns, SecondaryColumns or mCopyColumn. Unlike those sets, it
        /// holds no IdeaList.IdeaId, so the idea is identified here by the editor-side id alone.
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>{
            HuiChuan. IdeaList.Title,
            HuiChuan.SEMSeniorImgLinkEditor.EditorTag,
            HuiChuan.SEMSeniorImgLinkEditor.IdeaId,
            HuiChuan.IdeaList.PlanId,
            HuiChuan.IdeaList.GroupId,
            HuiChuan.SEMSeniorImgLinkEditor.LocalStatus,
            HuiChuan.SEMSeniorImgLinkEditor.RepeatTag,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Title,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Desc,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Image,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Showurl,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain1,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl1,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain2,
            Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl2,
            HuiChuan.IdeaList.TemplateId

       };
        /// <summary>
        /// Only the two parent keys of an idea, group then plan, read from IdeaList. They are the
        /// same two columns, in the same order, that SecondaryColumns places ahead of the
        /// KeyColumns entries, so SecondaryColumns holds exactly LinkColumns followed by
        /// KeyColumns. No list here is built from another, so keeping that relation means editing
        /// all three literals together. Reordering these two without reordering the head of
        /// SecondaryColumns would break it. BaseColumns carries the same two ids, but in
        /// plan-then-group order and in the middle of its list.
        /// </summary>
        public static List<SqlColumn> LinkColumns = new List<SqlColumn>{
            HuiChuan. IdeaList.GroupId,
            HuiChuan. IdeaList.PlanId

       };

        /// <summary>
        /// 统计1
        /// </summary>
        public static string AddProgressTitle = Msgs.hcmanage_Statistics_account;

        /// <summary>
        /// 统计2
        /// </summary>
        public static string CopyProgressText = Msgs.hcmanage_Statistics_plan;

        /// <summary>
        /// 统计3
        /// </summary>
        public static string PrimaryKeyName = Msgs.hcmanage_Statistics_group;


        /// <summary>
        /// Like the three fields above, this holds a localized message read from Msgs once, when
        /// the type initializes. This one is the statistics text keyed to idea-report statistics,
        /// the same IdeaReportStatis table whose metric columns fill the later entries of
        /// DisplayColumn. The names of these four fields do not follow their message keys;
        /// PrimaryKeyName, for example, holds the group statistics text. Go by the Msgs member on
        /// the right when reusing one. Because the field is static and writable, an assignment
        /// anywhere replaces the text for every later reader.
        /// </summary>
        public static string ExecutionTag = Msgs.hcmanage_Statistics_ideaReportStatis;

        /// <summary>
        /// Text fetched from StringLookup by a numeric message id rather than through a named Msgs
        /// property. The id carries no meaning in this code, so check the resource text before
        /// relying on what this label says. GetMessage runs once during type initialization, so the
        /// stored string reflects the lookup at that moment and does not follow later lookups
        /// unless the field is reassigned. If GetMessage throws here, the failure surfaces as a
        /// TypeInitializationException when the type's static members are accessed. That exception
        /// hides every other field in this class as well.
        /// </summary>
        public static string StatusName = global::StringResources.StringLookup.GetMessage(137416);

        /// <summary>
        /// Also looked up by numeric id, in the same way as StatusName and as the CTR, CPC and CPM
        /// labels inside DisplayColumn below. Static initializers run in textual order, so this
        /// value is already set when DisplayColumn and ExportColumn are built. Neither dictionary
        /// reads this field, however, so moving the line does not change their contents. Like the
        /// other label fields, it is a single shared, writable string fixed at type initialization.
        /// Callers that show it get the text from the resource lookup current at that first access.
        /// </summary>
        public static string TitleName = global::StringResources.StringLookup.GetMessage(120674);


        /// <summary>
        /// 字段显示
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            {Msgs.hcmanage_Comm_AccountId,HuiChuan.Account.AccountId},
            {Msgs.hcmanage_Comm_AccountName,HuiChuan.Account.AccountName},
            {Msgs.hcmanage_Comm_GroupId,HuiChuan.GroupList.GroupId},
            {Msgs.hcmanage_Comm_GroupName,HuiChuan.GroupEditor.GroupName},
            {Msgs.hcmanage_Comm_PlanId,HuiChuan.PlanList.PlanId},
            {Msgs.hcmanage_Comm_PlanName,HuiChuan.PlanEditor.PlanName},
            {Msgs.hcmanage_Comm_RepeatType,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.RepeatTag},
            {Msgs.hcmanage_Comm_eitorState,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.LocalStatus},
            {Msgs.hcmanage_Comm_eitorType,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.EditorTag},
             {Msgs.hcmanage_Comm_HuiChuanProductState,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.State},
              {Msgs.hcmanage_Comm_serve,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Pause},
            {Msgs.hcmanage_Comm_appdow,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.AppLibRelations},
            {Msgs.hcmanage_Comm_Id,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.IdeaId},
            {Msgs.hcmanage_Comm_Time,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.UpdateTime},
            {Msgs.hcmanage_Comm_picrelation,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ImageLibRelations},
            {Msgs.hcmanage_Comm_tellrelation,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.PhoneLibRelation},
            {Msgs.hcmanage_Comm_negative,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.NegativeReason},
            {Msgs.hcmanage_Comm_creativeType,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.ShowMode},
            {Msgs.hcmanage_Comm_image,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Image},
            {Msgs.hcmanage_Comm_title,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Title},
            {Msgs.hcmanage_Comm_describe,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Desc},
            {Msgs.hcmanage_Comm_showlonk,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Showurl},
            {Msgs.hcmanage_Comm_destaddress,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl},
            {Msgs.hcmanage_Comm_stalldestaddress,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain1},
            {Msgs.hcmanage_Comm_destaddress1,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl1},
            {Msgs.hcmanage_Comm_stalldestaddress2,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.SubChain2},
            {Msgs.hcmanage_Comm_destaddress2,Data.V3.HuiChuan.SEMSeniorImgLinkEditor.Targeturl2},
            {Msgs.hcmanage_Comm_display,HuiChuan.IdeaReportStatis.Display},
            {Msgs.hcmanage_Comm_click,HuiChuan.IdeaReportStatis.Click},
            {Msgs.hcmanage_Comm_cost,HuiChuan.IdeaReportStatis.Cost},
            {global::StringResources.StringLookup.GetMessage(115894),HuiChuan.IdeaReportStatis.CTR},
            {global::StringResources.StringLookup.GetMessage(115904),HuiChuan.IdeaReportStatis.CPC},
            {global::StringResources.StringLookup.GetMessage(115914),HuiChuan.IdeaReportStatis.CPM},
            {Msgs.hcmanage_Comm_Conversion_bind_deep,HuiChuan.IdeaReportStatis.DeepBindingConversion},
            {Msgs.hcmanage_Comm_Conversion_bind,HuiChuan.IdeaReportStatis.BindingConversion},
            {Msgs.hcmanage_Comm_Conversion_dow,HuiChuan.IdeaReportStatis.DownloadCreate_conversion},
            {Msgs.hcmanage_Comm_Conversion_downed,HuiChuan.IdeaReportStatis.Downloaded_conversion},
            {Msgs.hcmanage_Comm_Conversion_activite,HuiChuan.IdeaReportStatis.Activate_conversion},
            {Msgs.hcmanage_Comm_Conversion_registr,HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion},
            {Msgs.hcmanage_Comm_Conversion_add,HuiChuan.IdeaReportStatis.AddToCartApi_conversion},
            {Msgs.hcmanage_Comm_Conversion_buy,HuiChuan.IdeaReportStatis.PurchaseApi_conversion},
            {Msgs.hcmanage_Comm_Conversion_retained,HuiChuan.IdeaReportStatis.Retained_conversion},
            {Msgs.hcmanage_Comm_Conversion_view,HuiChuan.IdeaReportStatis.ViewContent_conversion},
            {Msgs.hcmanage_Comm_Conversion_search,HuiChuan.IdeaReportStatis.Search_conversion},
            {Msgs.hcmanage_Comm_Conversion_announcement,HuiChuan.IdeaReportStatis.FormSubmit_conversion},
            {Msgs.hcmanage_Comm_Conversion_tell,HuiChuan.IdeaReportStatis.Phone_conversion},
            {Msgs.hcmanage_Comm_Conversion_dow_shell,HuiChuan.IdeaReportStatis.Download_conversion},
            {Msgs.hcmanage_Comm_Conversion_add_shell,HuiChuan.IdeaReportStatis.AddToCart_conversion},
            {Msgs.hcmanage_Comm_Conversion_add_like,HuiChuan.IdeaReportStatis.AddToWishlist_conversion},
            {Msgs.hcmanage_Comm_Conversion_order_pay,HuiChuan.IdeaReportStatis.InitiateCheckout_conversion},
            {Msgs.hcmanage_Comm_Conversion_buy_shell,HuiChuan.IdeaReportStatis.Purchase_conversion},
            {Msgs.hcmanage_Comm_Conversion_registr_shell,HuiChuan.IdeaReportStatis.CompleteRegistration_conversion},
            {Msgs.hcmanage_Comm_Conversion_consult,HuiChuan.IdeaReportStatis.Consult_conversion},
            {Msgs.hcmanage_Comm_Conversion_other,HuiChuan.IdeaReportStatis.Other_conversion},
            {Msgs.hcmanage_Comm_Conversion_scheme,HuiChuan.IdeaReportStatis.Scheme_schemeNum},
            {Msgs.hcmanage_Comm_Conversion_call,HuiChuan.IdeaReportStatis.AttachCreative_phoneClick},
            {Msgs.hcmanage_Comm_Conversion_scheme_detail,HuiChuan.IdeaReportStatis.AttachCreative_formSubmit},
            {Msgs.hcmanage_Comm_Conversion_7day_detail,HuiChuan.IdeaReportStatis.SevenDayConsume},
            {Msgs.hcmanage_Comm_Conversion_7day_convert,HuiChuan.IdeaReportStatis.SevenDayConversion},
            {Msgs.hcmanage_Comm_Conversion_7day_expenstatus,HuiChuan.IdeaReportStatis.SevenDayCostState},
            {Msgs.hcmanage_Comm_Conversion_7day_convertstatus_deep,HuiChuan.IdeaReportStatis.SevenDayDeepConversion},
            {Msgs.hcmanage_Comm_Conversion_7day_expenstatus_detail,HuiChuan.IdeaReportStatis.DayCostState},
            {Msgs.hcmanage_Comm_Conversion_seven_cost,HuiChuan.IdeaReportStatis.AcceptAmount},
            {Msgs.hcmanage_Comm_Conversion_seven_costStatus,HuiChuan.IdeaReportStatis.PaidState},
            {Msgs.hcmanage_Comm_Conversion_seven_amount,HuiChuan.IdeaReportStatis.Amount},
            {Msgs.hcmanage_Comm_Conversion_video_play,HuiChuan.IdeaReportStatis.Video_playNum},
            {Msgs.hcmanage_Comm_Conversion_video_effectPlayNum,HuiChuan.IdeaReportStatis.Video_effectPlayNum},
            {Msgs.hcmanage_Comm_Conversion_video_p25PlayNum,HuiChuan.IdeaReportStatis.Video_p25PlayNum},
            {Msgs.hcmanage_Comm_Conversion_video_p50PlayNum,HuiChuan.IdeaReportStatis.Video_p50PlayNum},
            {Msgs.hcmanage_Comm_Conversion_video_p75PlayNum,HuiChuan.IdeaReportStatis.Video_p75PlayNum},
            {Msgs.hcmanage_Comm_Conversion_video_p90PlayNum,HuiChuan.IdeaReportStatis.Video_p90PlayNum},
            {Msgs.hcmanage_Comm_Conversion_video_p100PlayNum,HuiChuan.IdeaReportStatis.Video_p100PlayNum},
            {Msgs.hcmanage_Comm_Conversion_viewTimeCvr,HuiChuan.IdeaReportStatis.Video_viewTimeCvr},
            {Msgs.hcmanage_Comm_hcmanage_Comm_Conversion_cvr_bind,HuiChuan.IdeaReportStatis.BindingCvr},
            {Msgs.hcmanage_Comm_Conversion_cost_bind,HuiChuan.IdeaReportStatis.BindingCpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_bind_deep,HuiChuan.IdeaReportStatis.DeepBindingCvr},
            {Msgs.hcmanage_Comm_Conversion_cost_bind_deep,HuiChuan.IdeaReportStatis.DeepBindingCpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_dow,HuiChuan.IdeaReportStatis.DownloadCreate_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_dow,HuiChuan.IdeaReportStatis.DownloadCreate_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_downed,HuiChuan.IdeaReportStatis.Downloaded_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_downed,HuiChuan.IdeaReportStatis.Downloaded_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_activate,HuiChuan.IdeaReportStatis.Activate_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_activate,HuiChuan.IdeaReportStatis.Activate_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_register,HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_register,HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_add,HuiChuan.IdeaReportStatis.AddToCartApi_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_add,HuiChuan.IdeaReportStatis.AddToCartApi_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_buy,HuiChuan.IdeaReportStatis.PurchaseApi_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_buy,HuiChuan.IdeaReportStatis.PurchaseApi_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_retained,HuiChuan.IdeaReportStatis.Retained_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_retained,HuiChuan.IdeaReportStatis.Retained_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_view,HuiChuan.IdeaReportStatis.ViewContent_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_view,HuiChuan.IdeaReportStatis.ViewContent_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_search,HuiChuan.IdeaReportStatis.Search_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_search,HuiChuan.IdeaReportStatis.Search_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_reference,HuiChuan.IdeaReportStatis.FormSubmit_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_reference,HuiChuan.IdeaReportStatis.FormSubmit_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_tell,HuiChuan.IdeaReportStatis.Phone_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_tell,HuiChuan.IdeaReportStatis.Phone_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_dow_shell,HuiChuan.IdeaReportStatis.Download_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_dow_shell,HuiChuan.IdeaReportStatis.Download_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_add_shell,HuiChuan.IdeaReportStatis.AddToCart_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_add_shell,HuiChuan.IdeaReportStatis.AddToCart_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_collention,HuiChuan.IdeaReportStatis.AddToWishlist_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_collention,HuiChuan.IdeaReportStatis.AddToWishlist_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_pay,HuiChuan.IdeaReportStatis.InitiateCheckout_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_pay,HuiChuan.IdeaReportStatis.InitiateCheckout_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_buy_shell,HuiChuan.IdeaReportStatis.Purchase_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_buy_shell,HuiChuan.IdeaReportStatis.Purchase_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_registr_shell,HuiChuan.IdeaReportStatis.CompleteRegistration_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_registr_shell,HuiChuan.IdeaReportStatis.CompleteRegistration_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_consult,HuiChuan.IdeaReportStatis.Consult_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_consult,HuiChuan.IdeaReportStatis.Consult_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_other,HuiChuan.IdeaReportStatis.Other_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_other,HuiChuan.IdeaReportStatis.Other_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_scheme,HuiChuan.IdeaReportStatis.Scheme_cvr},
            {Msgs.hcmanage_Comm_Conversion_cost_scheme,HuiChuan.IdeaReportStatis.Scheme_cpa},
            {Msgs.hcmanage_Comm_Conversion_cvr_seven,HuiChuan.IdeaReportStatis.SevenDayCvr},
            {Msgs.hcmanage_Comm_Conversion_cost_seven,HuiChuan.IdeaReportStatis.SevenDayCpa},
             {Msgs.hcmanage_Comm_Conversion_cvr_seven_deep,HuiChuan.IdeaReportStatis.SevenDayDeepCvr},
            {Msgs.hcmanage_Comm_Conversion_cost_seven_deep,HuiChuan.IdeaReportStatis.SevenDayDeepCpa},
            {Msgs.hcmanage_Comm_Conversion_cost_video_effectPlayCvr,HuiChuan.IdeaReportStatis.Video_effectPlayCvr},
            {Msgs.hcmanage_Comm_Conversion_cost_video_effectPlayCpa,HuiChuan.IdeaReportStatis.Video_effectPlayCpa},
            {Msgs.hcmanage_Comm_Conversion_cost_video_finishPlayCvr,HuiChuan.IdeaReportStatis.Video_finishPlayCvr},
            {Msgs.hcmanage_Comm_Conversion_cost_video_finishPlayCpa,HuiChuan.IdeaReportStatis.Video_finishPlayCpa},
             {Msgs.hcmanage_Comm_Conversion_cost_attachCreative_phoneCtr,HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr},
              {Msgs.hcmanage_Comm_Conversion_cost_attachCreative_formCtr,HuiChuan.IdeaReportStatis.AttachCreative_formCtr},


        };


        /// <summary>
        /// 导出字段
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            HuiChuan.IdeaReport.Day,
            HuiChuan.Account.AccountId,
            HuiChuan.Account.AccountName,
             HuiChuan.GroupList.GroupId,
            HuiChuan.GroupList.GroupName,
            HuiChuan.PlanList.PlanId,
            HuiChuan.PlanList.PlanName,
             HuiChuan.IdeaList.IdeaId,
              HuiChuan.IdeaList.Title,
            HuiChuan.IdeaReport.Display,
            HuiChuan.IdeaReport.Click,
            HuiChuan.IdeaReport.Cost,
            HuiChuan.IdeaReport.BindingConversion,
            HuiChuan.IdeaReport.DeepBindingConversion,
            HuiChuan.IdeaReport.DownloadCreate_conversion,
             HuiChuan.IdeaReport.Downloaded_conversion,
              HuiChuan.IdeaReport.Activate_conversion,
               HuiChuan.IdeaReport.CompleteRegistrationApi_conversion,
                HuiChuan.IdeaReport.AddToCartApi_conversion,
                   HuiChuan.IdeaReport.PurchaseApi_conversion,
                    HuiChuan.IdeaReport.Retained_conversion,
                   HuiChuan.IdeaReport.ViewContent_conversion,
                       HuiChuan.IdeaReport.Search_conversion,
                        HuiChuan.IdeaReport.FormSubmit_conversion,
                      HuiChuan.IdeaReport.Phone_conversion,
                       HuiChuan.IdeaReport.Download_conversion,
                        HuiChuan.IdeaReport.AddToCart_conversion,
                          HuiChuan.IdeaReport.AddToWishlist_conversion,
                               HuiChuan.IdeaReport.InitiateCheckout_conversion,
                               HuiChuan.IdeaReport.Purchase_conversion,
                                HuiChuan.IdeaReport.CompleteRegistration_conversion,
                        HuiChuan.IdeaReport.Consult_conversion,
                       HuiChuan.IdeaReport.Other_conversion,
                      HuiChuan.IdeaReport.Scheme_schemeNum,
                       HuiChuan.IdeaReport.AttachCreative_phoneClick,
                      HuiChuan.IdeaReport.AttachCreative_formSubmit,
                       HuiChuan.IdeaReport.SevenDayConsume,
                       HuiChuan.IdeaReport.SevenDayConversion,
                     HuiChuan.IdeaReport.SevenDayCostState,
                       HuiChuan.IdeaReport.SevenDayDeepConversion,
                      HuiChuan.IdeaReport.DayCostState,
                      HuiChuan.IdeaReport.AcceptAmount,
                        HuiChuan.IdeaReport.PaidState,
                        HuiChuan.IdeaReport.Amount,
                             HuiChuan.IdeaReport.PaidRate,
                        HuiChuan.IdeaReport.PaidReason,
                        HuiChuan.IdeaReport.Video_playNum,
                        HuiChuan.IdeaReport.Video_effectPlayNum,
                         HuiChuan.IdeaReport.Video_p25PlayNum,
                        HuiChuan.IdeaReport.Video_p50PlayNum,
                        HuiChuan.IdeaReport.Video_p75PlayNum,
                        HuiChuan.IdeaReport.Video_p90PlayNum,
                        HuiChuan.IdeaReport.Video_p100PlayNum,
                        HuiChuan.IdeaReport.Video_viewTimeCvr,
                       HuiChuan.IdeaReport.CTR,
                      HuiChuan.IdeaReport.CPC,
                     HuiChuan.IdeaReport.CPM,
                       HuiChuan.IdeaReport.BindingCvr,
                       HuiChuan.IdeaReport.BindingCpa,
                      HuiChuan.IdeaReport.DeepBindingCvr,
                       HuiChuan.IdeaReport.DeepBindingCpa,
                           HuiChuan.IdeaReport.DownloadCreate_cvr,
                      HuiChuan.IdeaReport.DownloadCreate_cpa,
                       HuiChuan.IdeaReport.Downloaded_cvr,
                       HuiChuan.IdeaReport.Downloaded_cpa,
                        HuiChuan.IdeaReport.Activate_cvr,
                         HuiChuan.IdeaReport.Activate_cpa,
                        HuiChuan.IdeaReport.CompleteRegistrationApi_cvr,
                       HuiChuan.IdeaReport.CompleteRegistrationApi_cpa,
                       HuiChuan.IdeaReport.AddToCartApi_cvr,
                      HuiChuan.IdeaReport.AddToCartApi_cpa,
                         HuiChuan.IdeaReport.PurchaseApi_cvr,
                         HuiChuan.IdeaReport.PurchaseApi_cpa,
                         HuiChuan.IdeaReport.Retained_cvr,
                      HuiChuan.IdeaReport.Retained_cpa,
                         HuiChuan.IdeaReport.ViewContent_cvr,
                      HuiChuan.IdeaReport.ViewContent_cpa,
                      HuiChuan.IdeaReport.Search_cvr,
                       HuiChuan.IdeaReport.Search_cpa,
                        HuiChuan.IdeaReport.FormSubmit_cvr,
                       HuiChuan.IdeaReport.FormSubmit_cpa,
                       HuiChuan.IdeaReport.Phone_cvr,
                        HuiChuan.IdeaReport.Phone_cpa,
                      HuiChuan.IdeaReport.Download_cvr,
                        HuiChuan.IdeaReport.Download_cpa,
                     HuiChuan.IdeaReport.AddToCart_cvr,
                        HuiChuan.IdeaReport.AddToCart_cpa,
                     HuiChuan.IdeaReport.AddToWishlist_cvr,
                      HuiChuan.IdeaReport.AddToWishlist_cpa,
                      HuiChuan.IdeaReport.InitiateCheckout_cvr,
                      HuiChuan.IdeaReport.InitiateCheckout_cpa,
                        HuiChuan.IdeaReport.Purchase_cvr,
                        HuiChuan.IdeaReport.Purchase_cpa,
                      HuiChuan.IdeaReport.CompleteRegistration_cvr,
                        HuiChuan.IdeaReport.CompleteRegistration_cpa,
                         HuiChuan.IdeaReport.Consult_cvr,
                        HuiChuan.IdeaReport.Consult_cpa,
                         HuiChuan.IdeaReport.Other_cvr,
                      HuiChuan.IdeaReport.Other_cpa,
                      HuiChuan.IdeaReport.Scheme_cvr,
                        HuiChuan.IdeaReport.Scheme_cpa,
                         HuiChuan.IdeaReport.SevenDayCvr,
                        HuiChuan.IdeaReport.SevenDayCpa,
                         HuiChuan.IdeaReport.SevenDayDeepCvr,
                          HuiChuan.IdeaReport.SevenDayDeepCpa,

                           HuiChuan.IdeaReport.Video_effectPlayCvr,
                          HuiChuan.IdeaReport.Video_effectPlayCpa,
                           HuiChuan.IdeaReport.Video_finishPlayCvr,
                          HuiChuan.IdeaReport.Video_finishPlayCpa,
                    HuiChuan.IdeaReport.AttachCreative_phoneCtr,
                      HuiChuan.IdeaReport.AttachCreative_formCtr,
        };

        /// <summary>
        /// 导出字段
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            {Msgs.hcmanage_Comm_plat,Prilarix.Data.V3.HuiChuan.Account.PlatId},
            {Msgs.hcmanage_Comm_AccountId,HuiChuan.Account.AccountId},
            {Msgs.hcmanage_Comm_AccountName,HuiChuan.Account.AccountName},
             {Msgs.hcmanage_Comm_PlanId,HuiChuan.Plan.PlanId},
            {Msgs.hcmanage_Comm_PlanName,HuiChuan.PlanList.PlanName},
            {Msgs.hcmanage_Comm_GroupId,HuiChuan.Group.GroupId},
            {Msgs.hcmanage_Comm_GroupName,HuiChuan.GroupList.GroupName},
            {Msgs.hcmanage_Comm_serve,Data.V3.HuiChuan.SEMSeniorImgLink.Pause},
            {Msgs.hcmanage_Comm_HuiChuanProductState,Data.V3.HuiChuan.SEMSeniorImgLink.State},
            {Msgs.hcmanage_Comm_Id,Data.V3.HuiChuan.SEMSeniorImgLink.IdeaId},
            {Msgs.hcmanage_Comm_image,Data.V3.HuiChuan.SEMSeniorImgLink.Image},
            {Msgs.hcmanage_Comm_title,Data.V3.HuiChuan.SEMSeniorImgLink.Title},
            {Msgs.hcmanage_Comm_describe,Data.V3.HuiChuan.SEMSeniorImgLink.Desc},
            {Msgs.hcmanage_Comm_showlonk,Data.V3.HuiChuan.SEMSeniorImgLink.Showurl},
            {Msgs.hcmanage_Comm_destaddress,Data.V3.HuiChuan.SEMSeniorImgLink.Targeturl},
            {Msgs.hcmanage_Comm_stalldestaddress,Data.V3.HuiChuan.SEMSeniorImgLink.SubChain1},
            {Msgs.hcmanage_Comm_destaddress1,Data.V3.HuiChuan.SEMSeniorImgLink.Targeturl1},
            {Msgs.hcmanage_Comm_stalldestaddress2,Data.V3.HuiChuan.SEMSeniorImgLink.SubChain2},
            {Msgs.hcmanage_Comm_destaddress2,Data.V3.HuiChuan.SEMSeniorImgLink.Targeturl2}

        };
    }
}
