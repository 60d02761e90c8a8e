/*
 * Builds, once per type, the fixed column catalogue that the BComponentHotGuide partial class
 * works from. It fills several ordered SqlColumn lists with fields from the hot-guide editor
 * table, the hot-guide table, the component list, the account table and the component report
 * table. It also fills two dictionaries that map label strings, fetched from
 * StringResources.StringLookup by numeric id, to columns. All results go into static members, so
 * every instance and caller shares one set of collections that is complete before the type is
 * first used. DisplayColumn and ExportColumn use the same lookup id for each column they both
 * hold, so a given label maps to the same column in either dictionary.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
   /// <summary>
    /// 创意组件-热点引导 页面信息表目录
   /// </summary>
   public partial class BComponentHotGuide
   {
        /// <summary>
        /// The runtime runs a static constructor at most once per type, before the first static
        /// member access or instance creation, and blocks other threads until it finishes. Each
        /// collection below is therefore ready before any other member can read it. An exception
        /// thrown here, whether from GetMessage or from a dictionary Add, is wrapped in a
        /// TypeInitializationException. The type then stays unusable for the rest of the process,
        /// and every later access rethrows. The attribute tells the JIT not to inline this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BComponentHotGuide()
        {
            // SelectColumns holds 26 columns. The two component-list columns (component id and
            // style) come first, then the editor's id, level, bindings, the twelve text fields and
            // three link fields, then six state columns: Status, Pause, LocalStatus, EditorTag,
            // NegativeReason and Repeat. It differs from mCopyColumn only in keeping EditorTag, in
            // listing Status before Pause, and in leaving out ComponentTemplateId. The list is a
            // shared mutable object, so anything added to or removed from it changes it for every
            // later user. Order matters to any consumer that reads values by position, because
            // inserting a column shifts every column after it.
            SelectColumns = new List<SqlColumn>()
            {
                ComponentList.ComponentId,//创意id
                ComponentList.ComponentStyle,//创意样式
                ComponentHotGuideEditor.ComponentID,//组件ID
                ComponentHotGuideEditor.ComponentLevel,//组件等级:1计划2单元
                ComponentHotGuideEditor.ComponentBindings,//绑定关系
                ComponentHotGuideEditor.Text_text_1,//文本:Text_text_1
                ComponentHotGuideEditor.Text_text_2,//文本:Text_text_2
                ComponentHotGuideEditor.Text_text_3,//文本:Text_text_3
                ComponentHotGuideEditor.Text_text_4,//文本:Text_text_4
                ComponentHotGuideEditor.Text_text_5,//文本:Text_text_5
                ComponentHotGuideEditor.Text_text_6,//文本:Text_text_6
                ComponentHotGuideEditor.Url_link_1,//链接:Url_link_1
                ComponentHotGuideEditor.Text_text_7,//文本:Text_text_7
                ComponentHotGuideEditor.Text_text_8,//文本:Text_text_8
                ComponentHotGuideEditor.Text_text_9,//文本:Text_text_9
                ComponentHotGuideEditor.Url_link_2,//链接:Url_link_2
                ComponentHotGuideEditor.Text_text_10,//文本:Text_text_10
                ComponentHotGuideEditor.Text_text_11,//文本:Text_text_11
                ComponentHotGuideEditor.Text_text_12,//文本:Text_text_12
                ComponentHotGuideEditor.Url_link_3,//链接:Url_link_3
                ComponentHotGuideEditor.Status,//审核状态
                ComponentHotGuideEditor.Pause,//暂停:0是,1否
                ComponentHotGuideEditor.LocalStatus,//本地审核状态
                ComponentHotGuideEditor.EditorTag,//标签
                ComponentHotGuideEditor.NegativeReason,//负向原因
                ComponentHotGuideEditor.Repeat//副本
            };
            // ReportColumns takes its component fields from the ComponentHotGuide table, not from
            // the editor table that the other lists use. It holds 23 columns. It is also the only
            // list here that includes ComponentHotGuide.ComponentTemplateId alongside the content
            // fields. It leaves out the editor-only LocalStatus, EditorTag and Repeat. Its only
            // component-list column is ComponentStyle, placed last, and it has no
            // ComponentList.ComponentId. Code that pairs these columns with the editor lists must
            // match them by column, not by position, because the two sets differ in both length
            // and order.
            ReportColumns = new List<SqlColumn>()
            {
                ComponentHotGuide.ComponentID,//组件ID
                ComponentHotGuide.ComponentTemplateId,//计划板块:0首页1详情2注册3预下载模版
                ComponentHotGuide.ComponentLevel,//组件等级:1计划2单元
                ComponentHotGuide.ComponentBindings,//绑定ID(多个ID)
                ComponentHotGuide.Text_text_1,//文本:Text_text_1
                ComponentHotGuide.Text_text_2,//文本:Text_text_2
                ComponentHotGuide.Text_text_3,//文本:Text_text_3
                ComponentHotGuide.Text_text_4,//文本:Text_text_4
                ComponentHotGuide.Text_text_5,//文本:Text_text_5
                ComponentHotGuide.Text_text_6,//文本:Text_text_6
                ComponentHotGuide.Url_link_1,//链接:Url_link_1
                ComponentHotGuide.Text_text_7,//文本:Text_text_7
                ComponentHotGuide.Text_text_8,//文本:Text_text_8
                ComponentHotGuide.Text_text_9,//文本:Text_text_9
                ComponentHotGuide.Url_link_2,//链接:Url_link_2
                ComponentHotGuide.Text_text_10,//文本:Text_text_10
                ComponentHotGuide.Text_text_11,//文本:Text_text_11
                ComponentHotGuide.Text_text_12,//文本:Text_text_12
                ComponentHotGuide.Url_link_3,//链接:Url_link_3
                ComponentHotGuide.Pause,//暂停:0是,1否
                ComponentHotGuide.Status,//组件审核状态
                ComponentHotGuide.NegativeReason,//负向原因
                ComponentList.ComponentStyle//创意样式
            };
            // DetailColumns has exactly one entry, the component list's AccountId. Anything that
            // extends it for a detail query picks up only this field unless more columns are added
            // here.
            DetailColumns = new List<SqlColumn>()
            {
                ComponentList.AccountId//账户ID
            };
            // mCopyColumn holds 26 columns: the two component-list columns, the editor's id,
            // level, bindings and fifteen text and link fields. These are followed by Pause,
            // Status, NegativeReason, LocalStatus and Repeat. It ends with
            // ComponentHotGuideEditor.ComponentTemplateId, which no other editor-based list here
            // contains. It omits EditorTag, so whatever is built from this list carries no tag
            // value. Adding a new editor field to SelectColumns does not add it here; each list
            // must be kept up to date on its own.
            mCopyColumn = new List<SqlColumn>()
            {
                ComponentList.ComponentId,//创意id
                ComponentList.ComponentStyle,//创意样式
                ComponentHotGuideEditor.ComponentID,//组件ID
                ComponentHotGuideEditor.ComponentLevel,//组件等级:1计划2单元
                ComponentHotGuideEditor.ComponentBindings,//绑定关系
                ComponentHotGuideEditor.Text_text_1,//文本:Text_text_1
                ComponentHotGuideEditor.Text_text_2,//文本:Text_text_2
                ComponentHotGuideEditor.Text_text_3,//文本:Text_text_3
                ComponentHotGuideEditor.Text_text_4,//文本:Text_text_4
                ComponentHotGuideEditor.Text_text_5,//文本:Text_text_5
                ComponentHotGuideEditor.Text_text_6,//文本:Text_text_6
                ComponentHotGuideEditor.Url_link_1,//链接:Url_link_1
                ComponentHotGuideEditor.Text_text_7,//文本:Text_text_7
                ComponentHotGuideEditor.Text_text_8,//文本:Text_text_8
                ComponentHotGuideEditor.Text_text_9,//文本:Text_text_9
                ComponentHotGuideEditor.Url_link_2,//链接:Url_link_2
                ComponentHotGuideEditor.Text_text_10,//文本:Text_text_10
                ComponentHotGuideEditor.Text_text_11,//文本:Text_text_11
                ComponentHotGuideEditor.Text_text_12,//文本:Text_text_12
                ComponentHotGuideEditor.Url_link_3,//链接:Url_link_3
                ComponentHotGuideEditor.Pause,//暂停:0是,1否
                ComponentHotGuideEditor.Status,//审核状态
                ComponentHotGuideEditor.NegativeReason,//负向原因
                ComponentHotGuideEditor.LocalStatus,//本地审核状态
                ComponentHotGuideEditor.Repeat,//副本
                ComponentHotGuideEditor.ComponentTemplateId//组件模版ID
            };
            // BaseColumns holds 22 columns, all from the editor except
            // ComponentList.ComponentStyle, which comes last. After the id, level, bindings and
            // fifteen content fields it keeps only Status, EditorTag and LocalStatus. It leaves
            // out Pause, NegativeReason, Repeat, the template id and ComponentList.ComponentId.
            // Any consumer of this list must not expect those fields in its results.
            BaseColumns = new List<SqlColumn>()
            {
                ComponentHotGuideEditor.ComponentID,//组件ID
                ComponentHotGuideEditor.ComponentLevel,//组件等级:1计划2单元
                ComponentHotGuideEditor.ComponentBindings,//绑定ID(多个ID)
                ComponentHotGuideEditor.Text_text_1,//文本:Text_text_1
                ComponentHotGuideEditor.Text_text_2,//文本:Text_text_2
                ComponentHotGuideEditor.Text_text_3,//文本:Text_text_3
                ComponentHotGuideEditor.Text_text_4,//文本:Text_text_4
                ComponentHotGuideEditor.Text_text_5,//文本:Text_text_5
                ComponentHotGuideEditor.Text_text_6,//文本:Text_text_6
                ComponentHotGuideEditor.Url_link_1,//链接:Url_link_1
                ComponentHotGuideEditor.Text_text_7,//文本:Text_text_7
                ComponentHotGuideEditor.Text_text_8,//文本:Text_text_8
                ComponentHotGuideEditor.Text_text_9,//文本:Text_text_9
                ComponentHotGuideEditor.Url_link_2,//链接:Url_link_2
                ComponentHotGuideEditor.Text_text_10,//文本:Text_text_10
                ComponentHotGuideEditor.Text_text_11,//文本:Text_text_11
                ComponentHotGuideEditor.Text_text_12,//文本:Text_text_12
                ComponentHotGuideEditor.Url_link_3,//链接:Url_link_3
                ComponentHotGuideEditor.Status,//审核状态
                ComponentHotGuideEditor.EditorTag,//标签
                ComponentHotGuideEditor.LocalStatus,//本地审核状态
                ComponentList.ComponentStyle//创意样式
            };
            // Each of the seven named strings below comes from a single GetMessage call with its
            // own id, and the result is stored for the life of the process. Later changes to
            // whatever the lookup reads from are not seen by these fields. The calls do not depend
            // on one another or on the column lists above, so their order does not matter.
            ColumnNameKeyA = StringResources.StringLookup.GetMessage(129596);
            // CopyProgressLock is set in the same way as its neighbours: it holds the string that
            // GetMessage returns for its id and is not otherwise initialised here.
            CopyProgressLock = StringResources.StringLookup.GetMessage(113490);
            ColumnNameKeyB = StringResources.StringLookup.GetMessage(126206);
            ColumnNameKeyC = StringResources.StringLookup.GetMessage(126248);
            ColumnNameKeyD = StringResources.StringLookup.GetMessage(129648);
            ColumnNameKeyE = StringResources.StringLookup.GetMessage(126342);
            ColumnNameKeyF = StringResources.StringLookup.GetMessage(129698);
            // DisplayColumn maps each looked-up label to one column. The first nine entries cover
            // editor state and account fields, fifteen content fields follow, and the rest map to
            // ComponentReportStatis. Among those, the count fields (display, click, cost,
            // conversions, seven-day values, payment and video play counts) come first, then the
            // CTR, CPC, CPM, cvr, cpa and ctr fields. The collection initializer calls Add, so two
            // ids that resolve to the same text throw ArgumentException, and a null key throws
            // ArgumentNullException. Either failure aborts type initialisation. Keys are compared
            // with the default case-sensitive string comparer. Dictionary does not document its
            // enumeration order.
            DisplayColumn = new Dictionary<string, SqlColumn>()
            {
                {StringResources.StringLookup.GetMessage(26284), ComponentHotGuideEditor.LocalStatus},
                {StringResources.StringLookup.GetMessage(25712), ComponentHotGuideEditor.EditorTag},
                {StringResources.StringLookup.GetMessage(113752), Account.AccountId},
                {StringResources.StringLookup.GetMessage(113774), Account.AccountName},
                {StringResources.StringLookup.GetMessage(25744), ComponentHotGuideEditor.Pause},
                {StringResources.StringLookup.GetMessage(126428), ComponentHotGuideEditor.ComponentID},
                {StringResources.StringLookup.GetMessage(26374), ComponentHotGuideEditor.ComponentLevel},
                {StringResources.StringLookup.GetMessage(126454), ComponentHotGuideEditor.ComponentBindings},
                {StringResources.StringLookup.GetMessage(26344), ComponentHotGuideEditor.Status},
                {StringResources.StringLookup.GetMessage(2348), ComponentHotGuideEditor.Text_text_1},
                {StringResources.StringLookup.GetMessage(2374), ComponentHotGuideEditor.Text_text_2},
                {StringResources.StringLookup.GetMessage(2400), ComponentHotGuideEditor.Text_text_3},
                {StringResources.StringLookup.GetMessage(2426), ComponentHotGuideEditor.Text_text_4},
                {StringResources.StringLookup.GetMessage(2452), ComponentHotGuideEditor.Text_text_5},
                {StringResources.StringLookup.GetMessage(2478), ComponentHotGuideEditor.Text_text_6},
                {StringResources.StringLookup.GetMessage(2582), ComponentHotGuideEditor.Url_link_1},
                {StringResources.StringLookup.GetMessage(2504), ComponentHotGuideEditor.Text_text_7},
                {StringResources.StringLookup.GetMessage(2530), ComponentHotGuideEditor.Text_text_8},
                {StringResources.StringLookup.GetMessage(2556), ComponentHotGuideEditor.Text_text_9},
                {StringResources.StringLookup.GetMessage(2648), ComponentHotGuideEditor.Url_link_2},
                {StringResources.StringLookup.GetMessage(2944), ComponentHotGuideEditor.Text_text_10},
                {StringResources.StringLookup.GetMessage(2972), ComponentHotGuideEditor.Text_text_11},
                {StringResources.StringLookup.GetMessage(3000), ComponentHotGuideEditor.Text_text_12},
                {StringResources.StringLookup.GetMessage(2714), ComponentHotGuideEditor.Url_link_3},
                {StringResources.StringLookup.GetMessage(114314), ComponentReportStatis.Display},
                {StringResources.StringLookup.GetMessage(114332), ComponentReportStatis.Click},
                {StringResources.StringLookup.GetMessage(114346), ComponentReportStatis.Cost},
                {StringResources.StringLookup.GetMessage(114358), ComponentReportStatis.DeepBindingConversion},
                {StringResources.StringLookup.GetMessage(114404), ComponentReportStatis.BindingConversion},
                {StringResources.StringLookup.GetMessage(114442), ComponentReportStatis.DownloadCreate_conversion},
                {StringResources.StringLookup.GetMessage(114496), ComponentReportStatis.Downloaded_conversion},
                {StringResources.StringLookup.GetMessage(114542), ComponentReportStatis.Activate_conversion},
                {StringResources.StringLookup.GetMessage(114584), ComponentReportStatis.CompleteRegistrationApi_conversion},
                {StringResources.StringLookup.GetMessage(114656), ComponentReportStatis.AddToCartApi_conversion},
                {StringResources.StringLookup.GetMessage(114706), ComponentReportStatis.PurchaseApi_conversion},
                {StringResources.StringLookup.GetMessage(114754), ComponentReportStatis.Retained_conversion},
                {StringResources.StringLookup.GetMessage(114796), ComponentReportStatis.ViewContent_conversion},
                {StringResources.StringLookup.GetMessage(114844), ComponentReportStatis.Search_conversion},
                {StringResources.StringLookup.GetMessage(114882), ComponentReportStatis.FormSubmit_conversion},
                {StringResources.StringLookup.GetMessage(114928), ComponentReportStatis.Phone_conversion},
                {StringResources.StringLookup.GetMessage(114964), ComponentReportStatis.Download_conversion},
                {StringResources.StringLookup.GetMessage(115006), ComponentReportStatis.AddToCart_conversion},
                {StringResources.StringLookup.GetMessage(115050), ComponentReportStatis.AddToWishlist_conversion},
                {StringResources.StringLookup.GetMessage(115102), ComponentReportStatis.InitiateCheckout_conversion},
                {StringResources.StringLookup.GetMessage(115160), ComponentReportStatis.Purchase_conversion},
                {StringResources.StringLookup.GetMessage(115202), ComponentReportStatis.CompleteRegistration_conversion},
                {StringResources.StringLookup.GetMessage(115268), ComponentReportStatis.Consult_conversion},
                {StringResources.StringLookup.GetMessage(115308), ComponentReportStatis.Other_conversion},
                {StringResources.StringLookup.GetMessage(115344), ComponentReportStatis.Scheme_schemeNum},
                {StringResources.StringLookup.GetMessage(115380), ComponentReportStatis.AttachCreative_phoneClick},
                {StringResources.StringLookup.GetMessage(115434), ComponentReportStatis.AttachCreative_formSubmit},
                {StringResources.StringLookup.GetMessage(113846), ComponentReportStatis.SevenDayConsume},
                {StringResources.StringLookup.GetMessage(113880), ComponentReportStatis.SevenDayConversion},
                {StringResources.StringLookup.GetMessage(115488), ComponentReportStatis.SevenDayCostState},
                {StringResources.StringLookup.GetMessage(115526), ComponentReportStatis.SevenDayDeepConversion},
                {StringResources.StringLookup.GetMessage(115574), ComponentReportStatis.DayCostState},
                {StringResources.StringLookup.GetMessage(113998), ComponentReportStatis.AcceptAmount},
                {StringResources.StringLookup.GetMessage(114026), ComponentReportStatis.PaidState},
                {StringResources.StringLookup.GetMessage(114048), ComponentReportStatis.Amount},
                {StringResources.StringLookup.GetMessage(115602), ComponentReportStatis.Video_playNum},
                {StringResources.StringLookup.GetMessage(115632), ComponentReportStatis.Video_effectPlayNum},
                {StringResources.StringLookup.GetMessage(115674), ComponentReportStatis.Video_p25PlayNum},
                {StringResources.StringLookup.GetMessage(115710), ComponentReportStatis.Video_p50PlayNum},
                {StringResources.StringLookup.GetMessage(115746), ComponentReportStatis.Video_p75PlayNum},
                {StringResources.StringLookup.GetMessage(115782), ComponentReportStatis.Video_p90PlayNum},
                {StringResources.StringLookup.GetMessage(115818), ComponentReportStatis.Video_p100PlayNum},
                {StringResources.StringLookup.GetMessage(115856), ComponentReportStatis.Video_viewTimeCvr},
                {StringResources.StringLookup.GetMessage(115894), ComponentReportStatis.CTR},
                {StringResources.StringLookup.GetMessage(115904), ComponentReportStatis.CPC},
                {StringResources.StringLookup.GetMessage(115914), ComponentReportStatis.CPM},
                {StringResources.StringLookup.GetMessage(115924), ComponentReportStatis.BindingCvr},
                {StringResources.StringLookup.GetMessage(115948), ComponentReportStatis.BindingCpa},
                {StringResources.StringLookup.GetMessage(115972), ComponentReportStatis.DeepBindingCvr},
                {StringResources.StringLookup.GetMessage(116004), ComponentReportStatis.DeepBindingCpa},
                {StringResources.StringLookup.GetMessage(116036), ComponentReportStatis.DownloadCreate_cvr},
                {StringResources.StringLookup.GetMessage(116076), ComponentReportStatis.DownloadCreate_cpa},
                {StringResources.StringLookup.GetMessage(116116), ComponentReportStatis.Downloaded_cvr},
                {StringResources.StringLookup.GetMessage(116148), ComponentReportStatis.Downloaded_cpa},
                {StringResources.StringLookup.GetMessage(116180), ComponentReportStatis.Activate_cvr},
                {StringResources.StringLookup.GetMessage(116208), ComponentReportStatis.Activate_cpa},
                {StringResources.StringLookup.GetMessage(116236), ComponentReportStatis.CompleteRegistrationApi_cvr},
                {StringResources.StringLookup.GetMessage(116294), ComponentReportStatis.CompleteRegistrationApi_cpa},
                {StringResources.StringLookup.GetMessage(116352), ComponentReportStatis.AddToCartApi_cvr},
                {StringResources.StringLookup.GetMessage(116388), ComponentReportStatis.AddToCartApi_cpa},
                {StringResources.StringLookup.GetMessage(116424), ComponentReportStatis.PurchaseApi_cvr},
                {StringResources.StringLookup.GetMessage(116458), ComponentReportStatis.PurchaseApi_cpa},
                {StringResources.StringLookup.GetMessage(116492), ComponentReportStatis.Retained_cvr},
                {StringResources.StringLookup.GetMessage(116520), ComponentReportStatis.Retained_cpa},
                {StringResources.StringLookup.GetMessage(116548), ComponentReportStatis.ViewContent_cvr},
                {StringResources.StringLookup.GetMessage(116582), ComponentReportStatis.ViewContent_cpa},
                {StringResources.StringLookup.GetMessage(116616), ComponentReportStatis.Search_cvr},
                {StringResources.StringLookup.GetMessage(116640), ComponentReportStatis.Search_cpa},
                {StringResources.StringLookup.GetMessage(116664), ComponentReportStatis.FormSubmit_cvr},
                {StringResources.StringLookup.GetMessage(116696), ComponentReportStatis.FormSubmit_cpa},
                {StringResources.StringLookup.GetMessage(116728), ComponentReportStatis.Phone_cvr},
                {StringResources.StringLookup.GetMessage(116750), ComponentReportStatis.Phone_cpa},
                {StringResources.StringLookup.GetMessage(116772), ComponentReportStatis.Download_cvr},
                {StringResources.StringLookup.GetMessage(116800), ComponentReportStatis.Download_cpa},
                {StringResources.StringLookup.GetMessage(116828), ComponentReportStatis.AddToCart_cvr},
                {StringResources.StringLookup.GetMessage(116858), ComponentReportStatis.AddToCart_cpa},
                {StringResources.StringLookup.GetMessage(116888), ComponentReportStatis.AddToWishlist_cvr},
                {StringResources.StringLookup.GetMessage(116926), ComponentReportStatis.AddToWishlist_cpa},
                {StringResources.StringLookup.GetMessage(116964), ComponentReportStatis.InitiateCheckout_cvr},
                {StringResources.StringLookup.GetMessage(117008), ComponentReportStatis.InitiateCheckout_cpa},
                {StringResources.StringLookup.GetMessage(117052), ComponentReportStatis.Purchase_cvr},
                {StringResources.StringLookup.GetMessage(117080), ComponentReportStatis.Purchase_cpa},
                {StringResources.StringLookup.GetMessage(117108), ComponentReportStatis.CompleteRegistration_cvr},
                {StringResources.StringLookup.GetMessage(117160), ComponentReportStatis.CompleteRegistration_cpa},
                {StringResources.StringLookup.GetMessage(117212), ComponentReportStatis.Consult_cvr},
                {StringResources.StringLookup.GetMessage(117238), ComponentReportStatis.Consult_cpa},
                {StringResources.StringLookup.GetMessage(117264), ComponentReportStatis.Other_cvr},
                {StringResources.StringLookup.GetMessage(117286), ComponentReportStatis.Other_cpa},
                {StringResources.StringLookup.GetMessage(117308), ComponentReportStatis.Scheme_cvr},
                {StringResources.StringLookup.GetMessage(117332), ComponentReportStatis.Scheme_cpa},
                {StringResources.StringLookup.GetMessage(117356), ComponentReportStatis.SevenDayCvr},
                {StringResources.StringLookup.GetMessage(117382), ComponentReportStatis.SevenDayCpa},
                {StringResources.StringLookup.GetMessage(117408), ComponentReportStatis.SevenDayDeepCvr},
                {StringResources.StringLookup.GetMessage(117442), ComponentReportStatis.SevenDayDeepCpa},
                {StringResources.StringLookup.GetMessage(117476), ComponentReportStatis.Video_effectPlayCvr},
                {StringResources.StringLookup.GetMessage(117518), ComponentReportStatis.Video_effectPlayCpa},
                {StringResources.StringLookup.GetMessage(117560), ComponentReportStatis.Video_finishPlayCvr},
                {StringResources.StringLookup.GetMessage(117602), ComponentReportStatis.Video_finishPlayCpa},
                {StringResources.StringLookup.GetMessage(117644), ComponentReportStatis.AttachCreative_phoneCtr},
                {StringResources.StringLookup.GetMessage(117694), ComponentReportStatis.AttachCreative_formCtr}
            };
            // ColumnsReportDetails reads from ComponentReport, not from the ComponentReportStatis
            // table that DisplayColumn uses. It begins with Day, the account id and name, and the
            // component-list id, followed by the metric fields. The metrics mostly follow
            // DisplayColumn's order. BindingConversion comes before DeepBindingConversion here,
            // the reverse of DisplayColumn. PaidRate and PaidReason follow Amount and have no
            // entry in DisplayColumn. The list holds no component text or link fields. Because it
            // is a plain list, repeated columns would be accepted without error.
            ColumnsReportDetails = new List<SqlColumn> {
                ComponentReport.Day,
                Account.AccountId,
                Account.AccountName,
                ComponentList.ComponentId,
                ComponentReport.Display,
                ComponentReport.Click,
                ComponentReport.Cost,
                ComponentReport.BindingConversion,
                ComponentReport.DeepBindingConversion,
                ComponentReport.DownloadCreate_conversion,
                ComponentReport.Downloaded_conversion,
                ComponentReport.Activate_conversion,
                ComponentReport.CompleteRegistrationApi_conversion,
                ComponentReport.AddToCartApi_conversion,
                ComponentReport.PurchaseApi_conversion,
                ComponentReport.Retained_conversion,
                ComponentReport.ViewContent_conversion,
                ComponentReport.Search_conversion,
                ComponentReport.FormSubmit_conversion,
                ComponentReport.Phone_conversion,
                ComponentReport.Download_conversion,
                ComponentReport.AddToCart_conversion,
                ComponentReport.AddToWishlist_conversion,
                ComponentReport.InitiateCheckout_conversion,
                ComponentReport.Purchase_conversion,
                ComponentReport.CompleteRegistration_conversion,
                ComponentReport.Consult_conversion,
                ComponentReport.Other_conversion,
                ComponentReport.Scheme_schemeNum,
                ComponentReport.AttachCreative_phoneClick,
                ComponentReport.AttachCreative_formSubmit,
                ComponentReport.SevenDayConsume,
                ComponentReport.SevenDayConversion,
                ComponentReport.SevenDayCostState,
                ComponentReport.SevenDayDeepConversion,
                ComponentReport.DayCostState,
                ComponentReport.AcceptAmount,
                ComponentReport.PaidState,
                ComponentReport.Amount,
                ComponentReport.PaidRate,
                ComponentReport.PaidReason,
                ComponentReport.Video_playNum,
                ComponentReport.Video_effectPlayNum,
                ComponentReport.Video_p25PlayNum,
                ComponentReport.Video_p50PlayNum,
                ComponentReport.Video_p75PlayNum,
                ComponentReport.Video_p90PlayNum,
                ComponentReport.Video_p100PlayNum,
                ComponentReport.Video_viewTimeCvr,
                ComponentReport.CTR,
                ComponentReport.CPC,
                ComponentReport.CPM,
                ComponentReport.BindingCvr,
                ComponentReport.BindingCpa,
                ComponentReport.DeepBindingCvr,
                ComponentReport.DeepBindingCpa,
                ComponentReport.DownloadCreate_cvr,
                ComponentReport.DownloadCreate_cpa,
                ComponentReport.Downloaded_cvr,
                ComponentReport.Downloaded_cpa,
                ComponentReport.Activate_cvr,
                ComponentReport.Activate_cpa,
                ComponentReport.CompleteRegistrationApi_cvr,
                ComponentReport.CompleteRegistrationApi_cpa,
                ComponentReport.AddToCartApi_cvr,
                ComponentReport.AddToCartApi_cpa,
                ComponentReport.PurchaseApi_cvr,
                ComponentReport.PurchaseApi_cpa,
                ComponentReport.Retained_cvr,
                ComponentReport.Retained_cpa,
                ComponentReport.ViewContent_cvr,
                ComponentReport.ViewContent_cpa,
                ComponentReport.Search_cvr,
                ComponentReport.Search_cpa,
                ComponentReport.FormSubmit_cvr,
                ComponentReport.FormSubmit_cpa,
                ComponentReport.Phone_cvr,
                ComponentReport.Phone_cpa,
                ComponentReport.Download_cvr,
                ComponentReport.Download_cpa,
                ComponentReport.AddToCart_cvr,
                ComponentReport.AddToCart_cpa,
                ComponentReport.AddToWishlist_cvr,
                ComponentReport.AddToWishlist_cpa,
                ComponentReport.InitiateCheckout_cvr,
                ComponentReport.InitiateCheckout_cpa,
                ComponentReport.Purchase_cvr,
                ComponentReport.Purchase_cpa,
                ComponentReport.CompleteRegistration_cvr,
                ComponentReport.CompleteRegistration_cpa,
                ComponentReport.Consult_cvr,
                ComponentReport.Consult_cpa,
                ComponentReport.Other_cvr,
                ComponentReport.Other_cpa,
                ComponentReport.Scheme_cvr,
                ComponentReport.Scheme_cpa,
                ComponentReport.SevenDayCvr,
                ComponentReport.SevenDayCpa,
                ComponentReport.SevenDayDeepCvr,
                ComponentReport.SevenDayDeepCpa,
                ComponentReport.Video_effectPlayCvr,
                ComponentReport.Video_effectPlayCpa,
                ComponentReport.Video_finishPlayCvr,
                ComponentReport.Video_finishPlayCpa,
                ComponentReport.AttachCreative_phoneCtr,
                ComponentReport.AttachCreative_formCtr
            };
            // ExportColumn is a 19-entry subset of DisplayColumn, holding the account id and name,
            // Pause, the component id and the fifteen text and link fields. Each entry uses the
            // same lookup id and column as its DisplayColumn counterpart. It leaves out
            // LocalStatus, EditorTag, ComponentLevel, ComponentBindings, Status and every report
            // metric. The labels are looked up again rather than shared, so changing an id in one
            // dictionary without the other makes the same column appear under different labels. As
            // with DisplayColumn, a duplicate or null key throws during type initialisation.
            ExportColumn = new Dictionary<string, SqlColumn>()
            {
                {StringResources.StringLookup.GetMessage(113752), Account.AccountId},
                {StringResources.StringLookup.GetMessage(113774), Account.AccountName},
                {StringResources.StringLookup.GetMessage(25744), ComponentHotGuideEditor.Pause},
                {StringResources.StringLookup.GetMessage(126428), ComponentHotGuideEditor.ComponentID},
                {StringResources.StringLookup.GetMessage(2348), ComponentHotGuideEditor.Text_text_1},
                {StringResources.StringLookup.GetMessage(2374), ComponentHotGuideEditor.Text_text_2},
                {StringResources.StringLookup.GetMessage(2400), ComponentHotGuideEditor.Text_text_3},
                {StringResources.StringLookup.GetMessage(2426), ComponentHotGuideEditor.Text_text_4},
                {StringResources.StringLookup.GetMessage(2452), ComponentHotGuideEditor.Text_text_5},
                {StringResources.StringLookup.GetMessage(2478), ComponentHotGuideEditor.Text_text_6},
                {StringResources.StringLookup.GetMessage(2582), ComponentHotGuideEditor.Url_link_1},
                {StringResources.StringLookup.GetMessage(2504), ComponentHotGuideEditor.Text_text_7},
                {StringResources.StringLookup.GetMessage(2530), ComponentHotGuideEditor.Text_text_8},
                {StringResources.StringLookup.GetMessage(2556), ComponentHotGuideEditor.Text_text_9},
                {StringResources.StringLookup.GetMessage(2648), ComponentHotGuideEditor.Url_link_2},
                {StringResources.StringLookup.GetMessage(2944), ComponentHotGuideEditor.Text_text_10},
                {StringResources.StringLookup.GetMessage(2972), ComponentHotGuideEditor.Text_text_11},
                {StringResources.StringLookup.GetMessage(3000), ComponentHotGuideEditor.Text_text_12},
                {StringResources.StringLookup.GetMessage(2714), ComponentHotGuideEditor.Url_link_3}
            };
        }
    }
}
