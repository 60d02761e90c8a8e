/*
 * Builds, once per type initialization, the static column sets and label lookups that the rest of
 * the partial class BSEMSeniorAndroid reads. These are ordered SqlColumn lists drawn from the
 * IdeaList, SEMSeniorAndroidEditor, SEMSeniorAndroid, GroupList, PlanList, Account and IdeaReport
 * descriptors, plus dictionaries keyed by text returned from
 * StringResources.StringLookup.GetMessage. Lists keep insertion order, so any consumer that reads
 * rows or builds headers by position depends on the order written here. The same message ids recur
 * across the two dictionaries, so DisplayColumn and ExportColumn share keys while pointing some of
 * them at different descriptors; for example, id 113800 maps to PlanList.PlanId in one and to
 * Plan.PlanId in the other, and id 120696 maps to GroupList.GroupId versus Group.GroupId. Metric
 * columns come from IdeaReportStatis for DisplayColumn and from IdeaReport for
 * ColumnsReportDetails.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix;
using Prilarix.Common;
using V3 = Prilarix.Data.V3.HuiChuan;
using DB = Prilarix.Data.V3;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroid
    {
        /// <summary>
        /// The runtime calls this static constructor exactly once, before the first static member
        /// of BSEMSeniorAndroid is touched or the first instance is created; NoInlining only tells
        /// the JIT not to inline the method body. Because every collection and string below is
        /// assigned here, none of them holds a value before this runs. If any step throws, such as
        /// a duplicate dictionary key, the runtime wraps the error in TypeInitializationException,
        /// and every later use of the type fails with that same exception. A single bad lookup
        /// result therefore disables the whole class rather than one list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BSEMSeniorAndroid()
        {
            // IdeaColumns reads both IdeaList.Title and SEMSeniorAndroidEditor.Title, so a row
            // carries the list-side title and the editor-side title as separate values. It also
            // brings in the editor-only columns LocalStatus, EditorTag, ImageLibRelations,
            // PhoneLibRelation and Repeat. ExtraColumns below takes its content fields from
            // SEMSeniorAndroid instead of the editor table and has none of those five columns,
            // though it keeps AppLibRelations. Both lists end with IdeaList.TemplateId, so adding
            // a field to one set means deciding separately whether the other set needs it too.
            IdeaColumns = new List<SqlColumn>
            {
                V3.IdeaList.IdeaId,
                V3.IdeaList.Title,
                V3.SEMSeniorAndroidEditor.Title,
                V3.SEMSeniorAndroidEditor.AppDesc,
                V3.SEMSeniorAndroidEditor.Showurl,
                V3.SEMSeniorAndroidEditor.Targeturl,
                V3.SEMSeniorAndroidEditor.Appid,
                V3.SEMSeniorAndroidEditor.Channelid,
                V3.SEMSeniorAndroidEditor.Appname,
                V3.SEMSeniorAndroidEditor.Apppic,
                V3.SEMSeniorAndroidEditor.Appdownloadurl,
                V3.SEMSeniorAndroidEditor.Appversionname,
                V3.SEMSeniorAndroidEditor.Appdeveloper,
                V3.SEMSeniorAndroidEditor.Appprivacy,
                V3.SEMSeniorAndroidEditor.Apppermission,
                V3.SEMSeniorAndroidEditor.MaterialLibRelations,
                V3.SEMSeniorAndroidEditor.State,
                V3.SEMSeniorAndroidEditor.Pause,
                V3.SEMSeniorAndroidEditor.ShowMode,
                V3.SEMSeniorAndroidEditor.LocalStatus,
                V3.SEMSeniorAndroidEditor.EditorTag,
                V3.SEMSeniorAndroidEditor.ImageLibRelations,
                V3.SEMSeniorAndroidEditor.AppLibRelations,
                V3.SEMSeniorAndroidEditor.PhoneLibRelation,
                V3.SEMSeniorAndroidEditor.UpdateTime,
                V3.SEMSeniorAndroidEditor.RepeatTag,
                V3.SEMSeniorAndroidEditor.NegativeReason,
                V3.SEMSeniorAndroidEditor.Repeat,
                V3.SEMSeniorAndroidEditor.RepeatTag,
                V3.IdeaList.TemplateId
            };

            // 从官方获取单个创意的基础列（去掉读写列）
            ExtraColumns = new List<SqlColumn>
            {
                V3.SEMSeniorAndroid.IdeaId,
                V3.SEMSeniorAndroid.Title,
                V3.SEMSeniorAndroid.AppDesc,
                V3.SEMSeniorAndroid.Showurl,
                V3.SEMSeniorAndroid.Targeturl,
                V3.SEMSeniorAndroid.Appid,
                V3.SEMSeniorAndroid.Channelid,
                V3.SEMSeniorAndroid.Appname,
                V3.SEMSeniorAndroid.Apppic,
                V3.SEMSeniorAndroid.Appdownloadurl,
                V3.SEMSeniorAndroid.Appversionname,
                V3.SEMSeniorAndroid.Appdeveloper,
                V3.SEMSeniorAndroid.Appprivacy,
                V3.SEMSeniorAndroid.Apppermission,
                V3.SEMSeniorAndroid.MaterialLibRelations,
                V3.SEMSeniorAndroid.Pause,
                V3.SEMSeniorAndroid.ShowMode,
                V3.SEMSeniorAndroid.State,
                V3.SEMSeniorAndroid.UpdateTime,
                V3.SEMSeniorAndroid.RepeatTag,
                V3.SEMSeniorAndroid.AppLibRelations,
                V3.SEMSeniorAndroid.NegativeReason,
                V3.IdeaList.TemplateId
            };

            // EditorColumns holds only the two parent keys, IdeaList.GroupId and IdeaList.PlanId.
            // mCopyColumn repeats most of IdeaColumns but adds GroupList.GroupId and
            // GroupEditor.GroupName and has no EditorTag, so copied rows carry their group
            // identity and name but not the editor tag. BaseColumns is the narrowest content set.
            // It keeps the identifiers, EditorTag, LocalStatus, RepeatTag, the app text and link
            // fields, MaterialLibRelations and TemplateId. It omits State, Pause, ShowMode,
            // UpdateTime, NegativeReason, Repeat and the image, app and phone relation columns, so
            // those values are not carried by that set.
            EditorColumns = new List<SqlColumn>
            {
               V3.IdeaList.GroupId,V3.IdeaList.PlanId
            };

            // 复制列表
            mCopyColumn = new List<SqlColumn>
            {
                V3.IdeaList.Title,
                V3.GroupList.GroupId,
                V3.GroupEditor.GroupName,
                V3.IdeaList.IdeaId,
                V3.SEMSeniorAndroidEditor.State,
                V3.SEMSeniorAndroidEditor.Title,
                V3.SEMSeniorAndroidEditor.AppDesc,
                V3.SEMSeniorAndroidEditor.Showurl,
                V3.SEMSeniorAndroidEditor.Targeturl,
                V3.SEMSeniorAndroidEditor.Appid,
                V3.SEMSeniorAndroidEditor.Channelid,
                V3.SEMSeniorAndroidEditor.Appname,
                V3.SEMSeniorAndroidEditor.Apppic,
                V3.SEMSeniorAndroidEditor.Appdownloadurl,
                V3.SEMSeniorAndroidEditor.Appversionname,
                V3.SEMSeniorAndroidEditor.Appdeveloper,
                V3.SEMSeniorAndroidEditor.Appprivacy,
                V3.SEMSeniorAndroidEditor.Apppermission,
                V3.SEMSeniorAndroidEditor.MaterialLibRelations,
                V3.SEMSeniorAndroidEditor.Pause,
                V3.SEMSeniorAndroidEditor.ShowMode,
                V3.SEMSeniorAndroidEditor.UpdateTime,
                V3.SEMSeniorAndroidEditor.RepeatTag,
                V3.SEMSeniorAndroidEditor.ImageLibRelations,
                V3.SEMSeniorAndroidEditor.AppLibRelations,
                V3.SEMSeniorAndroidEditor.PhoneLibRelation,
                V3.SEMSeniorAndroidEditor.NegativeReason,
                V3.SEMSeniorAndroidEditor.LocalStatus,
                V3.SEMSeniorAndroidEditor.Repeat,
                V3.SEMSeniorAndroidEditor.RepeatTag,
                V3.IdeaList.TemplateId
            };

            // 同步到实体的列
            BaseColumns = new List<SqlColumn>
            {
                V3.IdeaList.Title,
                V3.SEMSeniorAndroidEditor.EditorTag,
                V3.SEMSeniorAndroidEditor.IdeaId,
                V3.IdeaList.PlanId,
                V3.IdeaList.GroupId,
                V3.SEMSeniorAndroidEditor.LocalStatus,
                V3.SEMSeniorAndroidEditor.RepeatTag,
                V3.SEMSeniorAndroidEditor.Title,
                V3.SEMSeniorAndroidEditor.AppDesc,
                V3.SEMSeniorAndroidEditor.Showurl,
                V3.SEMSeniorAndroidEditor.Targeturl,
                V3.SEMSeniorAndroidEditor.Appid,
                V3.SEMSeniorAndroidEditor.Channelid,
                V3.SEMSeniorAndroidEditor.Appname,
                V3.SEMSeniorAndroidEditor.Apppic,
                V3.SEMSeniorAndroidEditor.Appdownloadurl,
                V3.SEMSeniorAndroidEditor.Appversionname,
                V3.SEMSeniorAndroidEditor.Appdeveloper,
                V3.SEMSeniorAndroidEditor.Appprivacy,
                V3.SEMSeniorAndroidEditor.Apppermission,
                V3.SEMSeniorAndroidEditor.MaterialLibRelations,
                V3.IdeaList.TemplateId
            };

            // Each of these six strings is fetched from StringLookup by a numeric message id and
            // stored once, so each field holds whatever text GetMessage returned at the moment the
            // type initialized. A later change in what the lookup returns does not reach these
            // fields through this constructor. Changing an id here changes the text wherever the
            // field is read.
            ProgressTitle = StringResources.StringLookup.GetMessage(134346);
            ReportMessage = StringResources.StringLookup.GetMessage(134364);
            ReportTitle = StringResources.StringLookup.GetMessage(134090);
            BatchTag = StringResources.StringLookup.GetMessage(134408);
            ReportFormat = StringResources.StringLookup.GetMessage(134454);
            // CommandTag is the last plain string. The dictionaries that follow resolve their keys
            // with the same GetMessage call, and their collection initializers call
            // Dictionary.Add, so two ids that return identical text would throw ArgumentException
            // here and abort type initialization. Several ids, such as 113752 and 4434, serve as
            // keys in both DisplayColumn and ExportColumn, so editing the text behind one of them
            // changes the key in both maps at once.
            CommandTag = StringResources.StringLookup.GetMessage(120674);

            // 缩略名 => 列
            DisplayColumn = new Dictionary<string, SqlColumn>
            {
                {StringResources.StringLookup.GetMessage(113752), V3.Account.AccountId},
                {StringResources.StringLookup.GetMessage(113774), V3.Account.AccountName},
                {StringResources.StringLookup.GetMessage(120696), V3.GroupList.GroupId},
                {StringResources.StringLookup.GetMessage(3866), V3.GroupEditor.GroupName},
                {StringResources.StringLookup.GetMessage(113800), V3.PlanList.PlanId},
                {StringResources.StringLookup.GetMessage(4594), V3.PlanEditor.PlanName},
                {StringResources.StringLookup.GetMessage(134504), V3.SEMSeniorAndroidEditor.RepeatTag},
                {StringResources.StringLookup.GetMessage(26284), V3.SEMSeniorAndroidEditor.LocalStatus},
                {StringResources.StringLookup.GetMessage(25712), V3.SEMSeniorAndroidEditor.EditorTag},
                {StringResources.StringLookup.GetMessage(25758), V3.SEMSeniorAndroidEditor.State },
                {StringResources.StringLookup.GetMessage(25744), V3.SEMSeniorAndroidEditor.Pause },
                {StringResources.StringLookup.GetMessage(134526), V3.SEMSeniorAndroidEditor.AppLibRelations },
                {StringResources.StringLookup.GetMessage(26268), V3.SEMSeniorAndroidEditor.IdeaId },
                {StringResources.StringLookup.GetMessage(134560), V3.SEMSeniorAndroidEditor.UpdateTime },
                {StringResources.StringLookup.GetMessage(134584), V3.SEMSeniorAndroidEditor.ImageLibRelations },
                {StringResources.StringLookup.GetMessage(7298), V3.SEMSeniorAndroidEditor.PhoneLibRelation },
                {StringResources.StringLookup.GetMessage(134622), V3.SEMSeniorAndroidEditor.NegativeReason },
                {StringResources.StringLookup.GetMessage(25922), V3.SEMSeniorAndroidEditor.ShowMode },
                {StringResources.StringLookup.GetMessage(4434),V3.SEMSeniorAndroidEditor.Title},
                {StringResources.StringLookup.GetMessage(6044),V3.SEMSeniorAndroidEditor.AppDesc},
                {StringResources.StringLookup.GetMessage(4506),V3.SEMSeniorAndroidEditor.Showurl},
                {StringResources.StringLookup.GetMessage(3716),V3.SEMSeniorAndroidEditor.Targeturl},
                {StringResources.StringLookup.GetMessage(32074),V3.SEMSeniorAndroidEditor.Appid},
                {StringResources.StringLookup.GetMessage(32088),V3.SEMSeniorAndroidEditor.Channelid},
                {StringResources.StringLookup.GetMessage(2098),V3.SEMSeniorAndroidEditor.Appname},
                {StringResources.StringLookup.GetMessage(2148),V3.SEMSeniorAndroidEditor.Apppic},
                {StringResources.StringLookup.GetMessage(2116),V3.SEMSeniorAndroidEditor.Appdownloadurl},
                {StringResources.StringLookup.GetMessage(2164),V3.SEMSeniorAndroidEditor.Appversionname},
                {StringResources.StringLookup.GetMessage(2196),V3.SEMSeniorAndroidEditor.Appdeveloper},
                {StringResources.StringLookup.GetMessage(2224),V3.SEMSeniorAndroidEditor.Appprivacy},
                {StringResources.StringLookup.GetMessage(2248),V3.SEMSeniorAndroidEditor.Apppermission},
                {StringResources.StringLookup.GetMessage(114314),V3.IdeaReportStatis.Display},
                {StringResources.StringLookup.GetMessage(114332),V3.IdeaReportStatis.Click},
                {StringResources.StringLookup.GetMessage(114346),V3.IdeaReportStatis.Cost},
                {StringResources.StringLookup.GetMessage(115894),V3.IdeaReportStatis.CTR},
                {StringResources.StringLookup.GetMessage(115904),V3.IdeaReportStatis.CPC},
                {StringResources.StringLookup.GetMessage(115914),V3.IdeaReportStatis.CPM},
                {StringResources.StringLookup.GetMessage(114358),V3.IdeaReportStatis.DeepBindingConversion},
                {StringResources.StringLookup.GetMessage(114404),V3.IdeaReportStatis.BindingConversion},
                {StringResources.StringLookup.GetMessage(114442),V3.IdeaReportStatis.DownloadCreate_conversion},
                {StringResources.StringLookup.GetMessage(114496),V3.IdeaReportStatis.Downloaded_conversion},
                {StringResources.StringLookup.GetMessage(114542),V3.IdeaReportStatis.Activate_conversion},
                {StringResources.StringLookup.GetMessage(114584),V3.IdeaReportStatis.CompleteRegistrationApi_conversion},
                {StringResources.StringLookup.GetMessage(114656),V3.IdeaReportStatis.AddToCartApi_conversion},
                {StringResources.StringLookup.GetMessage(114706),V3.IdeaReportStatis.PurchaseApi_conversion},
                {StringResources.StringLookup.GetMessage(114754),V3.IdeaReportStatis.Retained_conversion},
                {StringResources.StringLookup.GetMessage(114796),V3.IdeaReportStatis.ViewContent_conversion},
                {StringResources.StringLookup.GetMessage(114844),V3.IdeaReportStatis.Search_conversion},
                {StringResources.StringLookup.GetMessage(114882),V3.IdeaReportStatis.FormSubmit_conversion},
                {StringResources.StringLookup.GetMessage(114928),V3.IdeaReportStatis.Phone_conversion},
                {StringResources.StringLookup.GetMessage(114964),V3.IdeaReportStatis.Download_conversion},
                {StringResources.StringLookup.GetMessage(115006),V3.IdeaReportStatis.AddToCart_conversion},
                {StringResources.StringLookup.GetMessage(115050),V3.IdeaReportStatis.AddToWishlist_conversion},
                {StringResources.StringLookup.GetMessage(115102),V3.IdeaReportStatis.InitiateCheckout_conversion},
                {StringResources.StringLookup.GetMessage(115160),V3.IdeaReportStatis.Purchase_conversion},
                {StringResources.StringLookup.GetMessage(115202),V3.IdeaReportStatis.CompleteRegistration_conversion},
                {StringResources.StringLookup.GetMessage(115268),V3.IdeaReportStatis.Consult_conversion},
                {StringResources.StringLookup.GetMessage(115308),V3.IdeaReportStatis.Other_conversion},
                {StringResources.StringLookup.GetMessage(115344),V3.IdeaReportStatis.Scheme_schemeNum},
                {StringResources.StringLookup.GetMessage(115380),V3.IdeaReportStatis.AttachCreative_phoneClick},
                {StringResources.StringLookup.GetMessage(115434),V3.IdeaReportStatis.AttachCreative_formSubmit},
                {StringResources.StringLookup.GetMessage(113846),V3.IdeaReportStatis.SevenDayConsume},
                {StringResources.StringLookup.GetMessage(113880),V3.IdeaReportStatis.SevenDayConversion},
                {StringResources.StringLookup.GetMessage(115488),V3.IdeaReportStatis.SevenDayCostState},
                {StringResources.StringLookup.GetMessage(115526),V3.IdeaReportStatis.SevenDayDeepConversion},
                {StringResources.StringLookup.GetMessage(115574),V3.IdeaReportStatis.DayCostState},
                {StringResources.StringLookup.GetMessage(113998),V3.IdeaReportStatis.AcceptAmount},
                {StringResources.StringLookup.GetMessage(114026),V3.IdeaReportStatis.PaidState},
                {StringResources.StringLookup.GetMessage(114048),V3.IdeaReportStatis.Amount},
                {StringResources.StringLookup.GetMessage(115602),V3.IdeaReportStatis.Video_playNum},
                {StringResources.StringLookup.GetMessage(115632),V3.IdeaReportStatis.Video_effectPlayNum},
                {StringResources.StringLookup.GetMessage(115674),V3.IdeaReportStatis.Video_p25PlayNum},
                {StringResources.StringLookup.GetMessage(115710),V3.IdeaReportStatis.Video_p50PlayNum},
                {StringResources.StringLookup.GetMessage(115746),V3.IdeaReportStatis.Video_p75PlayNum},
                {StringResources.StringLookup.GetMessage(115782),V3.IdeaReportStatis.Video_p90PlayNum},
                {StringResources.StringLookup.GetMessage(115818),V3.IdeaReportStatis.Video_p100PlayNum},
                {StringResources.StringLookup.GetMessage(115856),V3.IdeaReportStatis.Video_viewTimeCvr},
                {StringResources.StringLookup.GetMessage(115924),V3.IdeaReportStatis.BindingCvr},
                {StringResources.StringLookup.GetMessage(115948),V3.IdeaReportStatis.BindingCpa},
                {StringResources.StringLookup.GetMessage(115972),V3.IdeaReportStatis.DeepBindingCvr},
                {StringResources.StringLookup.GetMessage(116004),V3.IdeaReportStatis.DeepBindingCpa},
                {StringResources.StringLookup.GetMessage(116036),V3.IdeaReportStatis.DownloadCreate_cvr},
                {StringResources.StringLookup.GetMessage(116076),V3.IdeaReportStatis.DownloadCreate_cpa},
                {StringResources.StringLookup.GetMessage(116116),V3.IdeaReportStatis.Downloaded_cvr},
                {StringResources.StringLookup.GetMessage(116148),V3.IdeaReportStatis.Downloaded_cpa},
                {StringResources.StringLookup.GetMessage(116180),V3.IdeaReportStatis.Activate_cvr},
                {StringResources.StringLookup.GetMessage(116208),V3.IdeaReportStatis.Activate_cpa},
                {StringResources.StringLookup.GetMessage(116236),V3.IdeaReportStatis.CompleteRegistrationApi_cvr},
                {StringResources.StringLookup.GetMessage(116294),V3.IdeaReportStatis.CompleteRegistrationApi_cpa},
                {StringResources.StringLookup.GetMessage(116352),V3.IdeaReportStatis.AddToCartApi_cvr},
                {StringResources.StringLookup.GetMessage(116388),V3.IdeaReportStatis.AddToCartApi_cpa},
                {StringResources.StringLookup.GetMessage(116424),V3.IdeaReportStatis.PurchaseApi_cvr},
                {StringResources.StringLookup.GetMessage(116458),V3.IdeaReportStatis.PurchaseApi_cpa},
                {StringResources.StringLookup.GetMessage(116492),V3.IdeaReportStatis.Retained_cvr},
                {StringResources.StringLookup.GetMessage(116520),V3.IdeaReportStatis.Retained_cpa},
                {StringResources.StringLookup.GetMessage(116548),V3.IdeaReportStatis.ViewContent_cvr},
                {StringResources.StringLookup.GetMessage(116582),V3.IdeaReportStatis.ViewContent_cpa},
                {StringResources.StringLookup.GetMessage(116616),V3.IdeaReportStatis.Search_cvr},
                {StringResources.StringLookup.GetMessage(116640),V3.IdeaReportStatis.Search_cpa},
                {StringResources.StringLookup.GetMessage(116664),V3.IdeaReportStatis.FormSubmit_cvr},
                {StringResources.StringLookup.GetMessage(116696),V3.IdeaReportStatis.FormSubmit_cpa},
                {StringResources.StringLookup.GetMessage(116728),V3.IdeaReportStatis.Phone_cvr},
                {StringResources.StringLookup.GetMessage(116750),V3.IdeaReportStatis.Phone_cpa},
                {StringResources.StringLookup.GetMessage(116772),V3.IdeaReportStatis.Download_cvr},
                {StringResources.StringLookup.GetMessage(116800),V3.IdeaReportStatis.Download_cpa},
                {StringResources.StringLookup.GetMessage(116828),V3.IdeaReportStatis.AddToCart_cvr},
                {StringResources.StringLookup.GetMessage(116858),V3.IdeaReportStatis.AddToCart_cpa},
                {StringResources.StringLookup.GetMessage(116888),V3.IdeaReportStatis.AddToWishlist_cvr},
                {StringResources.StringLookup.GetMessage(116926),V3.IdeaReportStatis.AddToWishlist_cpa},
                {StringResources.StringLookup.GetMessage(116964),V3.IdeaReportStatis.InitiateCheckout_cvr},
                {StringResources.StringLookup.GetMessage(117008),V3.IdeaReportStatis.InitiateCheckout_cpa},
                {StringResources.StringLookup.GetMessage(117052),V3.IdeaReportStatis.Purchase_cvr},
                {StringResources.StringLookup.GetMessage(117080),V3.IdeaReportStatis.Purchase_cpa},
                {StringResources.StringLookup.GetMessage(117108),V3.IdeaReportStatis.CompleteRegistration_cvr},
                {StringResources.StringLookup.GetMessage(117160),V3.IdeaReportStatis.CompleteRegistration_cpa},
                {StringResources.StringLookup.GetMessage(117212),V3.IdeaReportStatis.Consult_cvr},
                {StringResources.StringLookup.GetMessage(117238),V3.IdeaReportStatis.Consult_cpa},
                {StringResources.StringLookup.GetMessage(117264),V3.IdeaReportStatis.Other_cvr},
                {StringResources.StringLookup.GetMessage(117286),V3.IdeaReportStatis.Other_cpa},
                {StringResources.StringLookup.GetMessage(117308),V3.IdeaReportStatis.Scheme_cvr},
                {StringResources.StringLookup.GetMessage(117332),V3.IdeaReportStatis.Scheme_cpa},
                {StringResources.StringLookup.GetMessage(117356),V3.IdeaReportStatis.SevenDayCvr},
                {StringResources.StringLookup.GetMessage(117382),V3.IdeaReportStatis.SevenDayCpa},
                {StringResources.StringLookup.GetMessage(117408),V3.IdeaReportStatis.SevenDayDeepCvr},
                {StringResources.StringLookup.GetMessage(117442),V3.IdeaReportStatis.SevenDayDeepCpa},
                {StringResources.StringLookup.GetMessage(117476),V3.IdeaReportStatis.Video_effectPlayCvr},
                {StringResources.StringLookup.GetMessage(117518),V3.IdeaReportStatis.Video_effectPlayCpa},
                {StringResources.StringLookup.GetMessage(117560),V3.IdeaReportStatis.Video_finishPlayCvr},
                {StringResources.StringLookup.GetMessage(117602),V3.IdeaReportStatis.Video_finishPlayCpa},
                {StringResources.StringLookup.GetMessage(117644),V3.IdeaReportStatis.AttachCreative_phoneCtr},
                {StringResources.StringLookup.GetMessage(117694),V3.IdeaReportStatis.AttachCreative_formCtr},
            };

            // 报表详细数据导出列定义
            ColumnsReportDetails = new List<SqlColumn>
            {
                V3.IdeaReport.Day,// 日期
                V3.Account.AccountId,//账户编号
                V3.Account.AccountName,// 账户名称
                V3.GroupList.GroupId,// 组编号
                V3.GroupList.GroupName,// 组名
                V3.PlanList.PlanId,//计划编码
                V3.PlanList.PlanName,//计划名称
                V3.IdeaList.IdeaId,//推广创意编码
                V3.IdeaList.Title,//创意标题
                V3.IdeaReport.Display,//展示数
                V3.IdeaReport.Click,// 点击数
                V3.IdeaReport.Cost,// 消耗
                V3.IdeaReport.BindingConversion,// 激活数
                V3.IdeaReport.DeepBindingConversion,// 深度转化数
                V3.IdeaReport.DownloadCreate_conversion,//开始下载次数
                V3.IdeaReport.Downloaded_conversion,//下载完成次数
                V3.IdeaReport.Activate_conversion,// 安装完成次数
                V3.IdeaReport.CompleteRegistrationApi_conversion,//注册次数
                V3.IdeaReport.AddToCartApi_conversion,//优惠券次数
                V3.IdeaReport.PurchaseApi_conversion,// 下单次数
                V3.IdeaReport.Retained_conversion,//次留数
                V3.IdeaReport.ViewContent_conversion,// 内容页浏览次数
                V3.IdeaReport.Search_conversion,// 搜索数
                V3.IdeaReport.FormSubmit_conversion,//表单页次数
                V3.IdeaReport.Phone_conversion,//电话拨打次数
                V3.IdeaReport.Download_conversion,// 应用下载数
                V3.IdeaReport.AddToCart_conversion,//应用内加入购物车数
                V3.IdeaReport.AddToWishlist_conversion,//加入收藏
                V3.IdeaReport.InitiateCheckout_conversion,//开始结算次数
                V3.IdeaReport.Purchase_conversion,// 应用内购买
                V3.IdeaReport.CompleteRegistration_conversion,// 页面注册
                V3.IdeaReport.Consult_conversion,//咨询次数
                V3.IdeaReport.Other_conversion,// 其他转化数
                V3.IdeaReport.Scheme_schemeNum,// 创意方案数
                V3.IdeaReport.AttachCreative_phoneClick,// 附加创意-电话按钮点击
                V3.IdeaReport.AttachCreative_formSubmit,// 附加创意-表单提交数
                V3.IdeaReport.SevenDayConsume,//7日总消费
                V3.IdeaReport.SevenDayConversion,//7日转换数
                V3.IdeaReport.SevenDayCostState,//消耗红黑榜
                V3.IdeaReport.SevenDayDeepConversion,//深度转换数
                V3.IdeaReport.DayCostState,//昨日消耗红黑榜
                V3.IdeaReport.AcceptAmount,//日限额（前一日的数据）
                V3.IdeaReport.PaidState,//创意状态
                V3.IdeaReport.Amount,//总预算
                V3.IdeaReport.PaidRate,//计费方式
                V3.IdeaReport.PaidReason,//设置未设置的原因
                V3.IdeaReport.Video_playNum,//视频开始播放数
                V3.IdeaReport.Video_effectPlayNum,//视频有效播放数
                V3.IdeaReport.Video_p25PlayNum,//视频播放25%进度数
                V3.IdeaReport.Video_p50PlayNum,//视频播放50%进度数
                V3.IdeaReport.Video_p75PlayNum,//视频播放75%进度数
                V3.IdeaReport.Video_p90PlayNum,//视频播放90%进度数
                V3.IdeaReport.Video_p100PlayNum,//视频播放完成数
                V3.IdeaReport.Video_viewTimeCvr,//视频播放观看时长(s)
                V3.IdeaReport.CTR,//点击率
                V3.IdeaReport.CPC,//平均点击单价
                V3.IdeaReport.CPM,//平均千次展现单价
                V3.IdeaReport.BindingCvr,//激活率
                V3.IdeaReport.BindingCpa,//平均激活成本
                V3.IdeaReport.DeepBindingCvr,//深度转化率
                V3.IdeaReport.DeepBindingCpa,//平均深度转化成本
                V3.IdeaReport.DownloadCreate_cvr,//点击下载率
                V3.IdeaReport.DownloadCreate_cpa,//平均点击下载成本
                V3.IdeaReport.Downloaded_cvr,//下载完成率
                V3.IdeaReport.Downloaded_cpa,//平均下载完成成本
                V3.IdeaReport.Activate_cvr,//安装完成率
                V3.IdeaReport.Activate_cpa,//平均安装完成成本
                V3.IdeaReport.CompleteRegistrationApi_cvr,//注册率
                V3.IdeaReport.CompleteRegistrationApi_cpa,//平均注册成本
                V3.IdeaReport.AddToCartApi_cvr,//优惠券领取率
                V3.IdeaReport.AddToCartApi_cpa,//平均领取优惠券成本
                V3.IdeaReport.PurchaseApi_cvr,//下单率
                V3.IdeaReport.PurchaseApi_cpa,//平均下单成本
                V3.IdeaReport.Retained_cvr,//次留率
                V3.IdeaReport.Retained_cpa,//平均次留成本
                V3.IdeaReport.ViewContent_cvr,//内容页浏览率
                V3.IdeaReport.ViewContent_cpa,//平均内容浏览成本
                V3.IdeaReport.Search_cvr,//搜索率
                V3.IdeaReport.Search_cpa,//平均搜索成本
                V3.IdeaReport.FormSubmit_cvr,//表单提交率
                V3.IdeaReport.FormSubmit_cpa,//平均表单提交成本
                V3.IdeaReport.Phone_cvr,//平均点击拨号数
                V3.IdeaReport.Phone_cpa,//平均点击拨号成本
                V3.IdeaReport.Download_cvr,//应用下载率
                V3.IdeaReport.Download_cpa,//平均应用下载成本
                V3.IdeaReport.AddToCart_cvr,//应用内加入购物车率
                V3.IdeaReport.AddToCart_cpa,//平均应用内加入购物车成本
                V3.IdeaReport.AddToWishlist_cvr,//加入收藏率
                V3.IdeaReport.AddToWishlist_cpa,//平均加入收藏成本
                V3.IdeaReport.InitiateCheckout_cvr,//结算率
                V3.IdeaReport.InitiateCheckout_cpa,//平均结算成本
                V3.IdeaReport.Purchase_cvr,//下单率
                V3.IdeaReport.Purchase_cpa,//平均下单成本
                V3.IdeaReport.CompleteRegistration_cvr,//页面注册率
                V3.IdeaReport.CompleteRegistration_cpa,//平均页面注册成本
                V3.IdeaReport.Consult_cvr,//平均页面咨询人数
                V3.IdeaReport.Consult_cpa,//平均页面咨询成本
                V3.IdeaReport.Other_cvr,// 平均其他人数
                V3.IdeaReport.Other_cpa,// 平均其他成本
                V3.IdeaReport.Scheme_cvr,//方案占比
                V3.IdeaReport.Scheme_cpa,//方案平均成本
                V3.IdeaReport.SevenDayCvr,//7日回传率
                V3.IdeaReport.SevenDayCpa,//7日平均回传成本
                V3.IdeaReport.SevenDayDeepCvr,//7日深度回传率
                V3.IdeaReport.SevenDayDeepCpa,//7日平均深度回传成本
                V3.IdeaReport.Video_effectPlayCvr,// 视频有效播放开始播放率
                V3.IdeaReport.Video_effectPlayCpa,//平均视频有效播放数成本
                V3.IdeaReport.Video_finishPlayCvr,//平均视频完整播放率
                V3.IdeaReport.Video_finishPlayCpa,//平均视频完整播放成本
                V3.IdeaReport.AttachCreative_phoneCtr,//附加创意-电话点击率
                V3.IdeaReport.AttachCreative_formCtr,// 附加创意-表单提交率
            };

            // 示例的导出列
            ExportColumn = new Dictionary<string, SqlColumn>
            {
                {StringResources.StringLookup.GetMessage(134654),V3.Account.PlatId},//系统ID
                {StringResources.StringLookup.GetMessage(113752),V3.Account.AccountId},//账户编号
                {StringResources.StringLookup.GetMessage(113774),V3.Account.AccountName},// 账户名称
                {StringResources.StringLookup.GetMessage(113800),V3.Plan.PlanId},//计划编码
                {StringResources.StringLookup.GetMessage(4594),V3.PlanList.PlanName},//计划名称
                {StringResources.StringLookup.GetMessage(120696),V3.Group.GroupId},//组编码
                {StringResources.StringLookup.GetMessage(3866),V3.GroupList.GroupName},//组名
                {StringResources.StringLookup.GetMessage(25744),V3.SEMSeniorAndroid.Pause},//暂停
                {StringResources.StringLookup.GetMessage(25758),V3.SEMSeniorAndroid.State },// 推广创意状态
                {StringResources.StringLookup.GetMessage(26268),V3.SEMSeniorAndroid.IdeaId },//推广创意编码
                {StringResources.StringLookup.GetMessage(4434),V3.SEMSeniorAndroidEditor.Title},//App名称
                {StringResources.StringLookup.GetMessage(6044),V3.SEMSeniorAndroidEditor.AppDesc},//创意描述
                {StringResources.StringLookup.GetMessage(4506),V3.SEMSeniorAndroidEditor.Showurl},//显示域名
                {StringResources.StringLookup.GetMessage(3716),V3.SEMSeniorAndroidEditor.Targeturl},//目标链接地址
                {StringResources.StringLookup.GetMessage(32074),V3.SEMSeniorAndroidEditor.Appid},//Android包名
                {StringResources.StringLookup.GetMessage(32088),V3.SEMSeniorAndroidEditor.Channelid},//下载包渠道标识
                {StringResources.StringLookup.GetMessage(2098),V3.SEMSeniorAndroidEditor.Appname},//应用名称
                {StringResources.StringLookup.GetMessage(2148),V3.SEMSeniorAndroidEditor.Apppic},//图标地址
                {StringResources.StringLookup.GetMessage(2116),V3.SEMSeniorAndroidEditor.Appdownloadurl},//下载地址
                {StringResources.StringLookup.GetMessage(2164),V3.SEMSeniorAndroidEditor.Appversionname},//应用版本号
                {StringResources.StringLookup.GetMessage(2196),V3.SEMSeniorAndroidEditor.Appdeveloper},//开发者名称
                {StringResources.StringLookup.GetMessage(6062),V3.SEMSeniorAndroidEditor.Appprivacy},//隐私权限链接
                {StringResources.StringLookup.GetMessage(2248),V3.SEMSeniorAndroidEditor.Apppermission},//权限链接
            };
        }
    }
}
