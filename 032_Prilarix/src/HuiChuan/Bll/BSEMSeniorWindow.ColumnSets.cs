/*
 * Defines the column sets the class shares: six SqlColumn lists that choose which columns a query
 * reads, and two dictionaries that pair a header label with its column. Most lists take the
 * creative's content from SEMSeniorWindowEditor. DetailColumns reads SEMSeniorWindow instead,
 * EditorColumns holds only the group and plan ids, and ColumnsReportDetails lists IdeaReport
 * metrics. DisplayColumn adds IdeaReportStatis metrics to the account, plan, group and content
 * columns, while ExportColumn has no metric columns. Labels are literals, the m-prefixed fields,
 * or texts fetched from StringLookup by id. Everything is built once during static initialization,
 * and callers share the same writable instances.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorWindow
    {
        #region static start
        /// <summary>
        /// 配置查询列
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>() {
            IdeaList.IdeaId, IdeaList.Title,
            SEMSeniorWindowEditor.Title,SEMSeniorWindowEditor.Showurl,SEMSeniorWindowEditor.Targeturl,
            SEMSeniorWindowEditor.Subtitleh1_1, SEMSeniorWindowEditor.Subdesch1_1, SEMSeniorWindowEditor.Subpathurl_1,
            SEMSeniorWindowEditor.Subtitleh1_2, SEMSeniorWindowEditor.Subdesch1_2, SEMSeniorWindowEditor.Subpathurl_2,
            SEMSeniorWindowEditor.Subtitleh1_3, SEMSeniorWindowEditor.Subdesch1_3, SEMSeniorWindowEditor.Subpathurl_3,
            SEMSeniorWindowEditor.Subtitleh1_4, SEMSeniorWindowEditor.Subdesch1_4, SEMSeniorWindowEditor.Subpathurl_4,
            SEMSeniorWindowEditor.Pic1img, SEMSeniorWindowEditor.Pic2img, SEMSeniorWindowEditor.Pic3img, SEMSeniorWindowEditor.Pic4img,
            SEMSeniorWindowEditor.State,
            SEMSeniorWindowEditor.Pause,
            SEMSeniorWindowEditor.ShowMode,
            SEMSeniorWindowEditor.UpdateTime,
            SEMSeniorWindowEditor.RepeatTag,
            SEMSeniorWindowEditor.ImageLibRelations,
            SEMSeniorWindowEditor.AppLibRelations,
            SEMSeniorWindowEditor.PhoneLibRelation,
            SEMSeniorWindowEditor.NegativeReason,
            SEMSeniorWindowEditor.EditorTag,
            SEMSeniorWindowEditor.LocalStatus,
            SEMSeniorWindowEditor.Repeat,
            SEMSeniorWindowEditor.RepeatTag,IdeaList.TemplateId };


        /// <summary>
        /// Unlike BaseColumns, this set reads the content fields from SEMSeniorWindow rather than
        /// SEMSeniorWindowEditor. IdeaList.TemplateId is its only IdeaList column, and it leaves
        /// out the library relations, EditorTag, LocalStatus and Repeat. Its status columns also
        /// come in a different order: Pause, ShowMode, State here, against State, Pause, ShowMode
        /// in BaseColumns. Code that reads a result by column position therefore cannot reuse one
        /// set's indexes for the other.
        /// </summary>
        public static List<SqlColumn> DetailColumns = new List<SqlColumn>() {
            SEMSeniorWindow.IdeaId, SEMSeniorWindow.Title,
            SEMSeniorWindow.Showurl,SEMSeniorWindow.Targeturl,
            SEMSeniorWindow.Subtitleh1_1, SEMSeniorWindow.Subdesch1_1, SEMSeniorWindow.Subpathurl_1,
            SEMSeniorWindow.Subtitleh1_2, SEMSeniorWindow.Subdesch1_2, SEMSeniorWindow.Subpathurl_2,
            SEMSeniorWindow.Subtitleh1_3, SEMSeniorWindow.Subdesch1_3, SEMSeniorWindow.Subpathurl_3,
            SEMSeniorWindow.Subtitleh1_4, SEMSeniorWindow.Subdesch1_4, SEMSeniorWindow.Subpathurl_4,
            SEMSeniorWindow.Pic1img, SEMSeniorWindow.Pic2img, SEMSeniorWindow.Pic3img, SEMSeniorWindow.Pic4img,
            SEMSeniorWindow.Pause,
            SEMSeniorWindow.ShowMode,
            SEMSeniorWindow.State,
            SEMSeniorWindow.UpdateTime,
            SEMSeniorWindow.RepeatTag,
            SEMSeniorWindow.NegativeReason,IdeaList.TemplateId };


        /// <summary>
        /// 计划组ID查询列
        /// </summary>
        public static List<SqlColumn> EditorColumns = new List<SqlColumn>() { IdeaList.GroupId, IdeaList.PlanId };

        /// <summary>
        /// 复制查询列
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() {            
            IdeaList.Title, GroupList.GroupId, GroupEditor.GroupName, IdeaList.IdeaId,
            SEMSeniorWindowEditor.State,
            SEMSeniorWindowEditor.Title,SEMSeniorWindowEditor.Showurl,SEMSeniorWindowEditor.Targeturl,
            SEMSeniorWindowEditor.Subtitleh1_1, SEMSeniorWindowEditor.Subdesch1_1, SEMSeniorWindowEditor.Subpathurl_1,
            SEMSeniorWindowEditor.Subtitleh1_2, SEMSeniorWindowEditor.Subdesch1_2, SEMSeniorWindowEditor.Subpathurl_2,
            SEMSeniorWindowEditor.Subtitleh1_3, SEMSeniorWindowEditor.Subdesch1_3, SEMSeniorWindowEditor.Subpathurl_3,
            SEMSeniorWindowEditor.Subtitleh1_4, SEMSeniorWindowEditor.Subdesch1_4, SEMSeniorWindowEditor.Subpathurl_4,
            SEMSeniorWindowEditor.Pic1img, SEMSeniorWindowEditor.Pic2img, SEMSeniorWindowEditor.Pic3img, SEMSeniorWindowEditor.Pic4img,
            SEMSeniorWindowEditor.Pause,
            SEMSeniorWindowEditor.ShowMode,
            SEMSeniorWindowEditor.UpdateTime,
            SEMSeniorWindowEditor.RepeatTag,
            SEMSeniorWindowEditor.ImageLibRelations,
            SEMSeniorWindowEditor.AppLibRelations,
            SEMSeniorWindowEditor.PhoneLibRelation,
            SEMSeniorWindowEditor.NegativeReason,
            SEMSeniorWindowEditor.LocalStatus,
            SEMSeniorWindowEditor.Repeat,
            SEMSeniorWindowEditor.RepeatTag, IdeaList.TemplateId };

        /// <summary>
        /// 查询列
        /// </summary>
        public static List<SqlColumn> PendingColumns = new List<SqlColumn>() {
            IdeaList.Title,
            SEMSeniorWindowEditor.EditorTag, SEMSeniorWindowEditor.IdeaId,IdeaList.PlanId,IdeaList.GroupId,
            SEMSeniorWindowEditor.LocalStatus, SEMSeniorWindowEditor.RepeatTag,
            SEMSeniorWindowEditor.Title,SEMSeniorWindowEditor.Showurl,SEMSeniorWindowEditor.Targeturl,
            SEMSeniorWindowEditor.Subtitleh1_1, SEMSeniorWindowEditor.Subdesch1_1, SEMSeniorWindowEditor.Subpathurl_1,
            SEMSeniorWindowEditor.Subtitleh1_2, SEMSeniorWindowEditor.Subdesch1_2, SEMSeniorWindowEditor.Subpathurl_2,
            SEMSeniorWindowEditor.Subtitleh1_3, SEMSeniorWindowEditor.Subdesch1_3, SEMSeniorWindowEditor.Subpathurl_3,
            SEMSeniorWindowEditor.Subtitleh1_4, SEMSeniorWindowEditor.Subdesch1_4, SEMSeniorWindowEditor.Subpathurl_4,
            SEMSeniorWindowEditor.Pic1img, SEMSeniorWindowEditor.Pic2img, SEMSeniorWindowEditor.Pic3img, SEMSeniorWindowEditor.Pic4img,IdeaList.TemplateId };

        /// <summary>
        /// Each of these six texts is fetched from StringLookup by its numeric id only once, while
        /// the class's static fields are initialized, and is then kept for the life of the process.
        /// A later change in what the lookup returns is not reflected here. If GetMessage throws at
        /// that moment, type initialization fails and every later use of the class throws
        /// TypeInitializationException.
        /// </summary>
        static string ExecuteTitle = StringResources.StringLookup.GetMessage(134346);
        /// <summary>
        /// These fields are static but not readonly, so code anywhere in the class can reassign
        /// them. Every later user of the class then sees the new text.
        /// </summary>
        static string CopyProgressMessage = StringResources.StringLookup.GetMessage(142880);
        /// <summary>
        /// The dictionaries below make further GetMessage calls of their own, so the lookup is
        /// called several more times during the class's initialization, not only for these six
        /// fields.
        /// </summary>
        static string LocalizedLabel = StringResources.StringLookup.GetMessage(142688);
        /// <summary>
        /// None of these six ids is among those that DisplayColumn or ExportColumn fetch, so none
        /// of these texts serves as a dictionary key.
        /// </summary>
        static string DisplayFormat = StringResources.StringLookup.GetMessage(142922);
        static string TitleText = StringResources.StringLookup.GetMessage(142966);
        /// <summary>
        /// The fetched text is stored as returned. Nothing here checks for an empty or missing
        /// message, so whatever GetMessage gives back for the id is what the field holds.
        /// </summary>
        static string FooterText = StringResources.StringLookup.GetMessage(120674);

        /// <summary>
        /// 列名
        /// </summary>
        static string mPlatId = "媒体ID";
        /// <summary>
        /// These label fields must stay above DisplayColumn and ExportColumn in this file. Static
        /// field initializers within one file run in text order, so a label moved below the
        /// dictionaries would still be null when they are built. Adding a null key makes Dictionary
        /// throw ArgumentNullException, which fails the type's initialization. The platform id
        /// label above appears only in ExportColumn, for Account.PlatId. This one maps to
        /// Account.AccountId in both dictionaries.
        /// </summary>
        static string mAccountId = "账户ID";
        /// <summary>
        /// Maps to Account.AccountName in both dictionaries, so a header with this text resolves to
        /// the same column whether the display set or the export set is searched.
        /// </summary>
        static string mAccountName = "账户名称";
        /// <summary>
        /// The plan id label resolves to a different column in each dictionary: PlanList.PlanId in
        /// DisplayColumn and Plan.PlanId in ExportColumn. A lookup by the same text therefore
        /// returns a column of a different table depending on which set is used.
        /// </summary>
        static string mPlanId = "计划ID";
        /// <summary>
        /// Gives PlanEditor.PlanName in DisplayColumn but PlanList.PlanName in ExportColumn.
        /// </summary>
        static string mPlanName = "计划名称";
        /// <summary>
        /// Splits the same way as the plan id: GroupList.GroupId when displaying, Group.GroupId
        /// when exporting.
        /// </summary>
        static string mGroupId = "计划组ID";
        /// <summary>
        /// The group name comes from GroupEditor.GroupName in DisplayColumn and from
        /// GroupList.GroupName in ExportColumn. mCopyColumn also reads GroupEditor.GroupName,
        /// alongside GroupList.GroupId.
        /// </summary>
        static string mGroupName = "计划组名称";
        /// <summary>
        /// Keys SEMSeniorWindowEditor.Pause in DisplayColumn but SEMSeniorWindow.Pause in
        /// ExportColumn. Exported pause values therefore come from the SEMSeniorWindow table, while
        /// the content columns next to them still come from the editor table.
        /// </summary>
        static string mPause = "暂停日期";
        /// <summary>
        /// Follows the same split as the pause label: SEMSeniorWindowEditor.IdeaId for display and
        /// SEMSeniorWindow.IdeaId for export.
        /// </summary>
        static string mIdeaId = "创意ID";
        /// <summary>
        /// This label is a key only in DisplayColumn, because ExportColumn has no ShowMode entry.
        /// Looking it up there with the indexer throws KeyNotFoundException, while TryGetValue
        /// returns false.
        /// </summary>
        static string mShowmode = "样式类型";
        /// <summary>
        /// From here on, each label is a key in both dictionaries and maps to the
        /// SEMSeniorWindowEditor column of the matching name. The dictionaries match keys by exact
        /// text, so rewording a label changes its key, and any lookup that still uses the old text
        /// no longer finds an entry.
        /// </summary>
        static string mTitle = "推荐语";
        static string mShowUrl = "其他信息";
        static string mTargetUrl = "目标链接";
        /// <summary>
        /// The sub-entries come in four numbered slots, each made of a title, a description and a
        /// link, with suffixes _1 to _4. Every list above that reads one slot reads all three of
        /// its columns for all four slots, and both dictionaries hold all twelve.
        /// </summary>
        static string mSubtitleh1_1 = "二级标题1";
        static string mSubdesch1_1 = "二级简介1";
        static string mSubpathurl_1 = "二级链接1";
        /// <summary>
        /// Labels of different slots differ only in the trailing digit. That digit is what keeps
        /// the twelve keys distinct, so it must change together with the column suffix it stands
        /// beside.
        /// </summary>
        static string mSubtitleh1_2 = "二级标题2";
        static string mSubdesch1_2 = "二级简介2";
        static string mSubpathurl_2 = "二级链接2";
        static string mSubtitleh1_3 = "二级标题3";
        static string mSubdesch1_3 = "二级简介3";
        static string mSubpathurl_3 = "二级链接3";
        static string mSubtitleh1_4 = "二级标题4";
        static string mSubdesch1_4 = "二级简介4";
        static string mSubpathurl_4 = "二级链接4";
        /// <summary>
        /// The four picture labels pair with Pic1img to Pic4img of SEMSeniorWindowEditor in both
        /// dictionaries. Every label must stay distinct from every other key, including the fetched
        /// message texts. The collection initializer calls Add, which throws ArgumentException on a
        /// duplicate key and so fails the type's initialization.
        /// </summary>
        static string mPic1img = "轮播图1";
        static string mPic2img = "轮播图2";
        static string mPic3img = "轮播图3";
        static string mPic4img = "轮播图4";

        /// <summary>
        /// 查询列
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
                    {
                        { mAccountId,Account.AccountId },
                        { mAccountName,Account.AccountName },
                        { mGroupId,GroupList.GroupId},
                        { mGroupName,GroupEditor.GroupName },
                        { mPlanId,PlanList.PlanId},
                        { mPlanName,PlanEditor.PlanName },
                        { StringResources.StringLookup.GetMessage(134504),SEMSeniorWindowEditor.RepeatTag },
                        { StringResources.StringLookup.GetMessage(26284),SEMSeniorWindowEditor.LocalStatus },
                        { StringResources.StringLookup.GetMessage(25712),SEMSeniorWindowEditor.EditorTag },
                        { StringResources.StringLookup.GetMessage(25758),SEMSeniorWindowEditor.State },
                        { mPause,SEMSeniorWindowEditor.Pause },
                        { StringResources.StringLookup.GetMessage(134526),SEMSeniorWindowEditor.AppLibRelations},
                        { mIdeaId,SEMSeniorWindowEditor.IdeaId},
                        { StringResources.StringLookup.GetMessage(134560),SEMSeniorWindowEditor.UpdateTime },
                        { StringResources.StringLookup.GetMessage(134584),SEMSeniorWindowEditor.ImageLibRelations },
                        { StringResources.StringLookup.GetMessage(7298),SEMSeniorWindowEditor.PhoneLibRelation },
                        { StringResources.StringLookup.GetMessage(134622),SEMSeniorWindowEditor.NegativeReason },
                        { mShowmode,SEMSeniorWindowEditor.ShowMode },
                        { mTitle,SEMSeniorWindowEditor.Title },
                        { mShowUrl,SEMSeniorWindowEditor.Showurl },
                        { mTargetUrl,SEMSeniorWindowEditor.Targeturl },
                        { mSubtitleh1_1,SEMSeniorWindowEditor.Subtitleh1_1 },
                        { mSubdesch1_1,SEMSeniorWindowEditor.Subdesch1_1 },
                        { mSubpathurl_1,SEMSeniorWindowEditor.Subpathurl_1 },
                        { mSubtitleh1_2,SEMSeniorWindowEditor.Subtitleh1_2 },
                        { mSubdesch1_2,SEMSeniorWindowEditor.Subdesch1_2 },
                        { mSubpathurl_2,SEMSeniorWindowEditor.Subpathurl_2 },
                        { mSubtitleh1_3,SEMSeniorWindowEditor.Subtitleh1_3 },
                        { mSubdesch1_3,SEMSeniorWindowEditor.Subdesch1_3 },
                        { mSubpathurl_3,SEMSeniorWindowEditor.Subpathurl_3 },
                        { mSubtitleh1_4,SEMSeniorWindowEditor.Subtitleh1_4 },
                        { mSubdesch1_4,SEMSeniorWindowEditor.Subdesch1_4 },
                        { mSubpathurl_4,SEMSeniorWindowEditor.Subpathurl_4 },
                        { mPic1img,SEMSeniorWindowEditor.Pic1img },
                        { mPic2img,SEMSeniorWindowEditor.Pic2img },
                        { mPic3img,SEMSeniorWindowEditor.Pic3img },
                        { mPic4img,SEMSeniorWindowEditor.Pic4img },

                        { "达成天数",IdeaReportStatis.Display},
                        { "点击数",IdeaReportStatis.Click},
                        { "消耗",IdeaReportStatis.Cost},
                        { "点击率(%)",IdeaReportStatis.CTR },
                        { "点击均价",IdeaReportStatis.CPC },
                        { "千次曝光点击成本",IdeaReportStatis.CPM },
                        { "落地页转化量",IdeaReportStatis.DeepBindingConversion},
                        { "转化量",IdeaReportStatis.BindingConversion},
                        { "表单提交按钮点击量",IdeaReportStatis.DownloadCreate_conversion},
                        { "应用下载完成转化量",IdeaReportStatis.Downloaded_conversion},
                        { "激活转化量",IdeaReportStatis.Activate_conversion},
                        { "完件转化量",IdeaReportStatis.CompleteRegistrationApi_conversion},
                        { StringResources.StringLookup.GetMessage(114656),IdeaReportStatis.AddToCartApi_conversion},
                        { StringResources.StringLookup.GetMessage(114706),IdeaReportStatis.PurchaseApi_conversion},
                        { "保留转化量",IdeaReportStatis.Retained_conversion},
                        { "访问内容转化量",IdeaReportStatis.ViewContent_conversion},
                        { "搜索转化量",IdeaReportStatis.Search_conversion},
                        { "表单提交转化量",IdeaReportStatis.FormSubmit_conversion},
                        { "电话拨打转化量",IdeaReportStatis.Phone_conversion},
                        { "应用下载转化量",IdeaReportStatis.Download_conversion},
                        { StringResources.StringLookup.GetMessage(115006),IdeaReportStatis.AddToCart_conversion},
                        { "添加心愿单转化量",IdeaReportStatis.AddToWishlist_conversion},
                        { "发起结账转化量",IdeaReportStatis.InitiateCheckout_conversion},
                        { StringResources.StringLookup.GetMessage(115160),IdeaReportStatis.Purchase_conversion},
                        { "完成注册转化量",IdeaReportStatis.CompleteRegistration_conversion},
                        { "互动表单咨询转化量",IdeaReportStatis.Consult_conversion},
                        { "其他转化量",IdeaReportStatis.Other_conversion},
                        { "进线方案转化量",IdeaReportStatis.Scheme_schemeNum},
                        { "通过附加创意进线转化量",IdeaReportStatis.AttachCreative_phoneClick},
                        { "通过附加创意表单转化量",IdeaReportStatis.AttachCreative_formSubmit},
                        { "七日消耗",IdeaReportStatis.SevenDayConsume },
                        { "七日转化量",IdeaReportStatis.SevenDayConversion },
                        { "七日无优化消费状态",IdeaReportStatis.SevenDayCostState },
                        { "七日深度转化量",IdeaReportStatis.SevenDayDeepConversion },
                        { "当日无优化消费状态",IdeaReportStatis.DayCostState },
                        { "到账金额",IdeaReportStatis.AcceptAmount },
                        { "到账状态",IdeaReportStatis.PaidState },
                        { "系数(%)",IdeaReportStatis.Amount },

                        { "有效播放",IdeaReportStatis.Video_playNum },
                        { "视频播放有效2秒",IdeaReportStatis.Video_effectPlayNum },
                        { "视频播放25%",IdeaReportStatis.Video_p25PlayNum },
                        { "视频播放50%",IdeaReportStatis.Video_p50PlayNum },
                        { "视频播放75%",IdeaReportStatis.Video_p75PlayNum },
                        { "视频播放90%",IdeaReportStatis.Video_p90PlayNum },
                        { "视频播放100%",IdeaReportStatis.Video_p100PlayNum },
                        { "视频有效3s播放完成率(%)",IdeaReportStatis.Video_viewTimeCvr },
                        { "转化率(%)",IdeaReportStatis.BindingCvr },
                        { "转化成本",IdeaReportStatis.BindingCpa },
                        { "深度转化率(%)",IdeaReportStatis.DeepBindingCvr },
                        { "深度转化成本",IdeaReportStatis.DeepBindingCpa },
                        { "表单提交按钮点击率(%)",IdeaReportStatis.DownloadCreate_cvr},
                        { "表单提交按钮点击成本",IdeaReportStatis.DownloadCreate_cpa},
                        { "应用下载完成转化率(%)",IdeaReportStatis.Downloaded_cvr},
                        { "应用下载完成转化成本",IdeaReportStatis.Downloaded_cpa},
                        { "激活转化率(%)",IdeaReportStatis.Activate_cvr},
                        { "激活转化成本",IdeaReportStatis.Activate_cpa},
                        { "完件转化率(%)",IdeaReportStatis.CompleteRegistrationApi_cvr},
                        { "完件转化成本",IdeaReportStatis.CompleteRegistrationApi_cpa},
                        { StringResources.StringLookup.GetMessage(116352),IdeaReportStatis.AddToCartApi_cvr},
                        { StringResources.StringLookup.GetMessage(116388),IdeaReportStatis.AddToCartApi_cpa},
                        { StringResources.StringLookup.GetMessage(116424),IdeaReportStatis.PurchaseApi_cvr},
                        { StringResources.StringLookup.GetMessage(116458),IdeaReportStatis.PurchaseApi_cpa},
                        { "保留转化率(%)",IdeaReportStatis.Retained_cvr},
                        { "保留转化成本",IdeaReportStatis.Retained_cpa},
                        { "访问内容转化率(%)",IdeaReportStatis.ViewContent_cvr},
                        { "访问内容转化成本",IdeaReportStatis.ViewContent_cpa},
                        { "搜索转化率(%)",IdeaReportStatis.Search_cvr},
                        { "搜索转化成本",IdeaReportStatis.Search_cpa},
                        { "表单提交转化率(%)",IdeaReportStatis.FormSubmit_cvr},
                        { "表单提交转化成本",IdeaReportStatis.FormSubmit_cpa},
                        { "电话拨打转化率(%)",IdeaReportStatis.Phone_cvr},
                        { "电话拨打转化成本",IdeaReportStatis.Phone_cpa},
                        { "应用下载转化率(%)",IdeaReportStatis.Download_cvr},
                        { "应用下载转化成本",IdeaReportStatis.Download_cpa},
                        { StringResources.StringLookup.GetMessage(116828),IdeaReportStatis.AddToCart_cvr},
                        { StringResources.StringLookup.GetMessage(116858),IdeaReportStatis.AddToCart_cpa},
                        { "添加心愿单转化率(%)",IdeaReportStatis.AddToWishlist_cvr},
                        { "添加心愿单转化成本",IdeaReportStatis.AddToWishlist_cpa},
                        { "发起结账转化率(%)",IdeaReportStatis.InitiateCheckout_cvr},
                        { "发起结账转化成本",IdeaReportStatis.InitiateCheckout_cpa},
                        { StringResources.StringLookup.GetMessage(117052),IdeaReportStatis.Purchase_cvr},
                        { StringResources.StringLookup.GetMessage(117080),IdeaReportStatis.Purchase_cpa},
                        { "完成注册转化率(%)",IdeaReportStatis.CompleteRegistration_cvr},
                        { "完成注册转化成本",IdeaReportStatis.CompleteRegistration_cpa},
                        { "互动表单咨询转化率(%)",IdeaReportStatis.Consult_cvr},
                        { "互动表单咨询转化成本",IdeaReportStatis.Consult_cpa},
                        { "其他转化率(%)",IdeaReportStatis.Other_cvr},
                        { "其他转化成本",IdeaReportStatis.Other_cpa},
                        { "进线方案转化率(%)",IdeaReportStatis.Scheme_cvr},
                        { "进线方案转化成本",IdeaReportStatis.Scheme_cpa},
                        { "七日转化率(%)",IdeaReportStatis.SevenDayCvr },
                        { "七日转化成本",IdeaReportStatis.SevenDayCpa },
                        { "七日深度转化率(%)",IdeaReportStatis.SevenDayDeepCvr },
                        { "七日深度转化成本",IdeaReportStatis.SevenDayDeepCpa },
                        { "视频播放有效2秒率(%)",IdeaReportStatis.Video_effectPlayCvr },
                        { "视频播放有效2秒成本",IdeaReportStatis.Video_effectPlayCpa },
                        { "视频播放100%率(%)",IdeaReportStatis.Video_finishPlayCvr },
                        { "视频播放100%成本",IdeaReportStatis.Video_finishPlayCpa },
                        { "通过附加创意进线转化率(%)",IdeaReportStatis.AttachCreative_phoneCtr },
                        { "通过附加创意表单转化率(%)",IdeaReportStatis.AttachCreative_formCtr },
                    };


        /// <summary>
        /// 报表下载列
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>() {
            IdeaReport.Day, Account.AccountId, Account.AccountName,
            GroupList.GroupId, GroupList.GroupName, PlanList.PlanId, PlanList.PlanName,
            IdeaList.IdeaId, IdeaList.Title,
            IdeaReport.Display,IdeaReport.Click, IdeaReport.Cost,IdeaReport.BindingConversion, IdeaReport.DeepBindingConversion,IdeaReport.DownloadCreate_conversion,
            IdeaReport.Downloaded_conversion,IdeaReport.Activate_conversion,IdeaReport.CompleteRegistrationApi_conversion,IdeaReport.AddToCartApi_conversion, IdeaReport.PurchaseApi_conversion,
            IdeaReport.Retained_conversion,IdeaReport.ViewContent_conversion,IdeaReport.Search_conversion,IdeaReport.FormSubmit_conversion,IdeaReport.Phone_conversion,
            IdeaReport.Download_conversion,IdeaReport.AddToCart_conversion,IdeaReport.AddToWishlist_conversion, IdeaReport.InitiateCheckout_conversion, IdeaReport.Purchase_conversion,
            IdeaReport.CompleteRegistration_conversion, IdeaReport.Consult_conversion,IdeaReport.Other_conversion,IdeaReport.Scheme_schemeNum, IdeaReport.AttachCreative_phoneClick,IdeaReport.AttachCreative_formSubmit,
            IdeaReport.SevenDayConsume,IdeaReport.SevenDayConversion,IdeaReport.SevenDayCostState,IdeaReport.SevenDayDeepConversion,IdeaReport.DayCostState,
            IdeaReport.AcceptAmount,IdeaReport.PaidState,IdeaReport.Amount,IdeaReport.PaidRate,IdeaReport.PaidReason,
            IdeaReport.Video_playNum,IdeaReport.Video_effectPlayNum,IdeaReport.Video_p25PlayNum,IdeaReport.Video_p50PlayNum,IdeaReport.Video_p75PlayNum,IdeaReport.Video_p90PlayNum,IdeaReport.Video_p100PlayNum,IdeaReport.Video_viewTimeCvr,
            IdeaReport.CTR,IdeaReport.CPC,IdeaReport.CPM,IdeaReport.BindingCvr,IdeaReport.BindingCpa,IdeaReport.DeepBindingCvr,IdeaReport.DeepBindingCpa,
            IdeaReport.DownloadCreate_cvr,IdeaReport.DownloadCreate_cpa,IdeaReport.Downloaded_cvr,IdeaReport.Downloaded_cpa,IdeaReport.Activate_cvr,IdeaReport.Activate_cpa,IdeaReport.CompleteRegistrationApi_cvr,IdeaReport.CompleteRegistrationApi_cpa,
            IdeaReport.AddToCartApi_cvr,IdeaReport.AddToCartApi_cpa,IdeaReport.PurchaseApi_cvr,IdeaReport.PurchaseApi_cpa,IdeaReport.Retained_cvr,IdeaReport.Retained_cpa,IdeaReport.ViewContent_cvr,IdeaReport.ViewContent_cpa,IdeaReport.Search_cvr,IdeaReport.Search_cpa,
            IdeaReport.FormSubmit_cvr,IdeaReport.FormSubmit_cpa,IdeaReport.Phone_cvr,IdeaReport.Phone_cpa,IdeaReport.Download_cvr,IdeaReport.Download_cpa,IdeaReport.AddToCart_cvr,IdeaReport.AddToCart_cpa,IdeaReport.AddToWishlist_cvr,
            IdeaReport.AddToWishlist_cpa,IdeaReport.InitiateCheckout_cvr,IdeaReport.InitiateCheckout_cpa,IdeaReport.Purchase_cvr,IdeaReport.Purchase_cpa,IdeaReport.CompleteRegistration_cvr,IdeaReport.CompleteRegistration_cpa,IdeaReport.Consult_cvr,IdeaReport.Consult_cpa,
            IdeaReport.Other_cvr,IdeaReport.Other_cpa,IdeaReport.Scheme_cvr,IdeaReport.Scheme_cpa,IdeaReport.SevenDayCvr,IdeaReport.SevenDayCpa,IdeaReport.SevenDayDeepCvr,IdeaReport.SevenDayDeepCpa,IdeaReport.Video_effectPlayCvr,IdeaReport.Video_effectPlayCpa,IdeaReport.Video_finishPlayCvr,IdeaReport.Video_finishPlayCpa,
            IdeaReport.AttachCreative_phoneCtr,IdeaReport.AttachCreative_formCtr
            };


        /// <summary>
        /// 报表下载列名
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
                    {
                        { mPlatId,Account.PlatId },
                        { mAccountId,Account.AccountId },
                        { mAccountName,Account.AccountName },
                        { mPlanId,Plan.PlanId },
                        { mPlanName,PlanList.PlanName },
                        { mGroupId,Group.GroupId},
                        { mGroupName,GroupList.GroupName },
                        { mPause,SEMSeniorWindow.Pause },
                        { StringResources.StringLookup.GetMessage(25758),SEMSeniorWindow.State },
                        { mIdeaId,SEMSeniorWindow.IdeaId },
                        { mTitle,SEMSeniorWindowEditor.Title },
                        { mShowUrl,SEMSeniorWindowEditor.Showurl },
                        { mTargetUrl,SEMSeniorWindowEditor.Targeturl },
                        { mSubtitleh1_1,SEMSeniorWindowEditor.Subtitleh1_1 },
                        { mSubdesch1_1,SEMSeniorWindowEditor.Subdesch1_1 },
                        { mSubpathurl_1,SEMSeniorWindowEditor.Subpathurl_1 },
                        { mSubtitleh1_2,SEMSeniorWindowEditor.Subtitleh1_2 },
                        { mSubdesch1_2,SEMSeniorWindowEditor.Subdesch1_2 },
                        { mSubpathurl_2,SEMSeniorWindowEditor.Subpathurl_2 },
                        { mSubtitleh1_3,SEMSeniorWindowEditor.Subtitleh1_3 },
                        { mSubdesch1_3,SEMSeniorWindowEditor.Subdesch1_3 },
                        { mSubpathurl_3,SEMSeniorWindowEditor.Subpathurl_3 },
                        { mSubtitleh1_4,SEMSeniorWindowEditor.Subtitleh1_4 },
                        { mSubdesch1_4,SEMSeniorWindowEditor.Subdesch1_4 },
                        { mSubpathurl_4,SEMSeniorWindowEditor.Subpathurl_4 },
                        { mPic1img,SEMSeniorWindowEditor.Pic1img },
                        { mPic2img,SEMSeniorWindowEditor.Pic2img },
                        { mPic3img,SEMSeniorWindowEditor.Pic3img },
                        { mPic4img,SEMSeniorWindowEditor.Pic4img },
                    };
        #endregion static end

    }
}
