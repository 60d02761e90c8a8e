/*
 * Holds the static column catalogues for BSEMSeniorCard. These are lists of SqlColumn values that
 * name which columns a query reads, plus string-keyed maps that turn a field key into a column.
 * The lists take card fields either from SEMSeniorCardEditor or from SEMSeniorCard, and join them
 * with idea, group, plan and account columns from IdeaList, GroupList, GroupEditor, PlanList and
 * Account. The two maps pair lower-case keys, and ideaReportStatistics-prefixed keys for report
 * metrics, with the column each key stands for. Every field here is static and built once when the
 * class is first used, so all callers share the same instances, along with a few localized strings
 * looked up by message number.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorCard
    {
        /// <summary>
        /// Card fields come from SEMSeniorCardEditor, while IdeaId, Title and TemplateId come from
        /// IdeaList, so a query built from this list must reach both tables. Besides the content
        /// fields it carries the editing-side columns State, Pause, ShowMode, UpdateTime,
        /// LocalStatus, EditorTag, Repeat, NegativeReason and the image, app and phone library
        /// relations. Items keep the order written here, which matters to any consumer that reads
        /// results by position. The field is readonly only as a reference: adding or removing items
        /// changes the list for every later user.
        /// </summary>
        public static readonly List<SqlColumn> BaseColumns = new List<SqlColumn>
        {
            //API
            IdeaList.IdeaId, IdeaList.Title, SEMSeniorCardEditor.Title, SEMSeniorCardEditor.Desctext, SEMSeniorCardEditor.Showurl, SEMSeniorCardEditor.Targeturl, SEMSeniorCardEditor.Subtitleh1_1, SEMSeniorCardEditor.Subpathtext_1, SEMSeniorCardEditor.Subpriceh1_1, SEMSeniorCardEditor.Subpathurl_1, SEMSeniorCardEditor.Subtitleh1_2, SEMSeniorCardEditor.Subpathtext_2, SEMSeniorCardEditor.Subpriceh1_2, SEMSeniorCardEditor.Subpathurl_2, SEMSeniorCardEditor.Pic1img, SEMSeniorCardEditor.Pic2img, SEMSeniorCardEditor.State, SEMSeniorCardEditor.Pause, SEMSeniorCardEditor.ShowMode, SEMSeniorCardEditor.UpdateTime, SEMSeniorCardEditor.RepeatTag, SEMSeniorCardEditor.ImageLibRelations,SEMSeniorCardEditor.AppLibRelations, SEMSeniorCardEditor.PhoneLibRelation, SEMSeniorCardEditor.NegativeReason,SEMSeniorCardEditor.EditorTag,SEMSeniorCardEditor.LocalStatus, SEMSeniorCardEditor.Repeat, SEMSeniorCardEditor.RepeatTag, IdeaList.TemplateId
        };

        /// <summary>
        /// Unlike BaseColumns, every card field here comes from SEMSeniorCard rather than
        /// SEMSeniorCardEditor, and only TemplateId comes from IdeaList. It has no LocalStatus,
        /// EditorTag, Repeat, NegativeReason, AppLibRelations or PhoneLibRelation. Values read
        /// through it therefore reflect the SEMSeniorCard table and not the editor copy. Editing
        /// this list affects only its own readers, because the editor-side lists are separate
        /// instances.
        /// </summary>
        public static readonly List<SqlColumn> DetailColumns = new List<SqlColumn>
        {
            //API
            SEMSeniorCard.IdeaId, SEMSeniorCard.Title, SEMSeniorCard.Desctext, SEMSeniorCard.Showurl, SEMSeniorCard.Targeturl, SEMSeniorCard.Subtitleh1_1, SEMSeniorCard.Subpathtext_1, SEMSeniorCard.Subpriceh1_1, SEMSeniorCard.Subpathurl_1,SEMSeniorCard.Subtitleh1_2, SEMSeniorCard.Subpathtext_2, SEMSeniorCard.Subpriceh1_2, SEMSeniorCard.Subpathurl_2, SEMSeniorCard.Pic1img,SEMSeniorCard.Pic2img, SEMSeniorCard.Pause,SEMSeniorCard.ShowMode, SEMSeniorCard.State, SEMSeniorCard.UpdateTime, SEMSeniorCard.RepeatTag,SEMSeniorCard.ImageLibRelations,IdeaList.TemplateId
        };

        /// <summary>
        /// Holds just IdeaList.GroupId and IdeaList.PlanId. A query built from it returns an idea's
        /// parent group and plan ids and no card content at all.
        /// </summary>
        public static readonly List<SqlColumn> 
            APICopyIdeaColumn = new List<SqlColumn>
        {
            // API
            IdeaList.GroupId, IdeaList.PlanId
        };
        /// <summary>
        /// Close to BaseColumns in its card fields, but it adds GroupList.GroupId and
        /// GroupEditor.GroupName, so each row also carries its group's id and name, and it leaves
        /// out EditorTag. The group name is taken from GroupEditor, not GroupList, so the query
        /// must also reach the group editor table. The break across two source lines is only
        /// layout: the order still runs from IdeaList.Title through to IdeaList.TemplateId.
        /// </summary>
        public static readonly List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            // API
            IdeaList.Title, GroupList.GroupId, GroupEditor.GroupName, IdeaList.IdeaId, SEMSeniorCardEditor.State, SEMSeniorCardEditor.Title, SEMSeniorCardEditor.Desctext, SEMSeniorCardEditor.Showurl, SEMSeniorCardEditor.Targeturl, SEMSeniorCardEditor.Subtitleh1_1, SEMSeniorCardEditor.Subpathtext_1, SEMSeniorCardEditor.Subpriceh1_1, SEMSeniorCardEditor.Subpathurl_1, SEMSeniorCardEditor.Subtitleh1_2, SEMSeniorCardEditor.Subpathtext_2, SEMSeniorCardEditor.Subpriceh1_2, SEMSeniorCardEditor.Subpathurl_2, SEMSeniorCardEditor.Pic1img, SEMSeniorCardEditor.Pic2img, SEMSeniorCardEditor.Pause, SEMSeniorCardEditor.ShowMode, SEMSeniorCardEditor.UpdateTime, SEMSeniorCardEditor.RepeatTag, SEMSeniorCardEditor.ImageLibRelations,SEMSeniorCardEditor.AppLibRelations, SEMSeniorCardEditor.PhoneLibRelation, SEMSeniorCardEditor.NegativeReason, 
            SEMSeniorCardEditor.LocalStatus, SEMSeniorCardEditor.Repeat, SEMSeniorCardEditor.RepeatTag, IdeaList.TemplateId
        };
        /// <summary>
        /// Reads IdeaId from SEMSeniorCardEditor instead of IdeaList, and adds IdeaList.PlanId and
        /// IdeaList.GroupId so each row knows its parents. It keeps the content fields, EditorTag,
        /// LocalStatus and RepeatTag. It has no State, Pause, ShowMode, UpdateTime, library
        /// relations or NegativeReason, so anything filled only from this list lacks those values.
        /// </summary>
        public static readonly List<SqlColumn> 
            CachedColumns = new List<SqlColumn>
            {
                // API
                IdeaList.Title, SEMSeniorCardEditor.EditorTag, SEMSeniorCardEditor.IdeaId, IdeaList.PlanId, IdeaList.GroupId, SEMSeniorCardEditor.LocalStatus, SEMSeniorCardEditor.RepeatTag, SEMSeniorCardEditor.Title, SEMSeniorCardEditor.Desctext, SEMSeniorCardEditor.Showurl, SEMSeniorCardEditor.Targeturl, SEMSeniorCardEditor.Subtitleh1_1, SEMSeniorCardEditor.Subpathtext_1, SEMSeniorCardEditor.Subpriceh1_1, SEMSeniorCardEditor.Subpathurl_1, SEMSeniorCardEditor.Subtitleh1_2, SEMSeniorCardEditor.Subpathtext_2, SEMSeniorCardEditor.Subpriceh1_2, SEMSeniorCardEditor.Subpathurl_2, SEMSeniorCardEditor.Pic1img, SEMSeniorCardEditor.Pic2img, 
                IdeaList.TemplateId
            };

        /// <summary>
        /// Looked up once by message number while the type initializes. The number is only a key
        /// into StringResources, and the text it yields is not fixed in this code. Because the
        /// field is static readonly and assigned a single time, a later change in what the lookup
        /// returns does not reach it.
        /// </summary>
        private static readonly string ProgressTitle = StringResources.StringLookup.GetMessage(134346);

        /// <summary>
        /// Fetched the same way as ProgressTitle and just after it. Static field initializers in
        /// one file run top to bottom, so if any of these lookups throws, the class fails to
        /// initialize and none of its static members can be used afterwards.
        /// </summary>
        private static readonly string ProgressMessage = StringResources.StringLookup.GetMessage(135736);

        /// <summary>
        /// Private, so only code of BSEMSeniorCard can read it, in this file or any other partial
        /// file of the class. Its value is whatever the lookup returns for this message number at
        /// first use of the class.
        /// </summary>
        private static readonly string DefaultTitle = StringResources.StringLookup.GetMessage(135560);

        /// <summary>
        /// Another one-time message lookup. Changing the number changes the text every reader of
        /// this field sees, with no other code touched.
        /// </summary>
        private static readonly string DefaultDescription = StringResources.StringLookup.GetMessage(135774);

        /// <summary>
        /// Resolved once at type initialization like the fields above it. Later reads return that
        /// same string instance.
        /// </summary>
        private static readonly string DefaultRemark = StringResources.StringLookup.GetMessage(135814);

        /// <summary>
        /// The last of the localized strings in this file. It is initialized before DisplayColumn
        /// because field initializers run in declaration order.
        /// </summary>
        private static readonly string DefaultNote = StringResources.StringLookup.GetMessage(120674);

        /// <summary>
        /// Maps a field key to the column that supplies it. It covers account, group and plan
        /// identity from Account, GroupList, GroupEditor, PlanList and PlanEditor, card fields from
        /// SEMSeniorCardEditor, and report metrics from IdeaReportStatis under keys prefixed
        /// ideaReportStatistics. The default string comparer is ordinal and case-sensitive. For
        /// example, "ideaReportStatistics.CTR" finds IdeaReportStatis.CTR, but
        /// "ideareportstatistics.ctr" does not, and the indexer then throws KeyNotFoundException
        /// while TryGetValue returns false. The initializer calls Add for each pair, so a repeated
        /// key throws during type initialization and leaves the whole class unusable.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            // 推广账户ID
            {
                "accountid",
                Account.AccountId
            },
            // 推广账户名称
            {
                "accountname",
                Account.AccountName
            },
            // 推广组ID
            {
                "groupid",
                GroupList.GroupId
            },
            // 推广组名称
            {
                "groupname",
                GroupEditor.GroupName
            },
            // 推广计划ID
            {
                "planid",
                PlanList.PlanId
            },
            // 推广计划名称
            {
                "planname",
                PlanEditor.PlanName
            },
            // 物料备注
            {
                "repeattag",
                SEMSeniorCardEditor.RepeatTag
            },
            // 本地状态
            {
                "local_status",
                SEMSeniorCardEditor.LocalStatus
            },
            // 编辑器备注
            {
                "editortag",
                SEMSeniorCardEditor.EditorTag
            },
            // 状态
            {
                "state",
                SEMSeniorCardEditor.State
            },
            // 暂停
            {
                "pause",
                SEMSeniorCardEditor.Pause
            },
            // 应用推广
            {
                "AppLibRelations",
                SEMSeniorCardEditor.AppLibRelations
            },
            // 物料ID
            {
                "ideaid",
                SEMSeniorCardEditor.IdeaId
            },
            // 更新时间
            {
                "updatetime",
                SEMSeniorCardEditor.UpdateTime
            },
            // 看图说话
            {
                "imagelibrelations",
                SEMSeniorCardEditor.ImageLibRelations
            },
            {
                "phonelibrelation",
                SEMSeniorCardEditor.PhoneLibRelation
            },
            // 不予通过原因
            {
                "negativereason",
                SEMSeniorCardEditor.NegativeReason
            },
            // 展示设置
            {
                "showmode",
                SEMSeniorCardEditor.ShowMode
            },
            // 标题
            {
                "title",
                SEMSeniorCardEditor.Title
            },
            // 描述
            {
                "desctext",
                SEMSeniorCardEditor.Desctext
            },
            // 展现链接
            {
                "showurl",
                SEMSeniorCardEditor.Showurl
            },
            // 速达链接
            {
                "targeturl",
                SEMSeniorCardEditor.Targeturl
            },
            // 第1组组件-标题
            {
                "subtitleh1_1",
                SEMSeniorCardEditor.Subtitleh1_1
            },
            // 第1组组件-展现链接
            {
                "subpathtext_1",
                SEMSeniorCardEditor.Subpathtext_1
            },
            // 第1组组件-描述
            {
                "subpriceh1_1",
                SEMSeniorCardEditor.Subpriceh1_1
            },
            // 第1组组件-速达链接
            {
                "subpathurl_1",
                SEMSeniorCardEditor.Subpathurl_1
            },
            // 第2组组件-标题
            {
                "subtitleh1_2",
                SEMSeniorCardEditor.Subtitleh1_2
            },
            // 第2组组件-展现链接
            {
                "subpathtext_2",
                SEMSeniorCardEditor.Subpathtext_2
            },
            // 第2组组件-描述
            {
                "subpriceh1_2",
                SEMSeniorCardEditor.Subpriceh1_2
            },
            // 第2组组件-速达链接
            {
                "subpathurl_2",
                SEMSeniorCardEditor.Subpathurl_2
            },
            // 组图1
            {
                "pic1img",
                SEMSeniorCardEditor.Pic1img
            },
            // 组图2
            {
                "pic2img",
                SEMSeniorCardEditor.Pic2img
            },
            // 展现
            {
                "ideaReportStatistics.Display",
                IdeaReportStatis.Display
            },
            // 点击
            {
                "ideaReportStatistics.Click",
                IdeaReportStatis.Click
            },
            // 消耗
            {
                "ideaReportStatistics.Cost",
                IdeaReportStatis.Cost
            },
            // 有效点击率
            {
                "ideaReportStatistics.CTR",
                IdeaReportStatis.CTR
            },
            // 点击均价
            {
                "ideaReportStatistics.CPC",
                IdeaReportStatis.CPC
            },
            // 千次展现均价
            {
                "ideaReportStatistics.CPM",
                IdeaReportStatis.CPM
            },
            // 按转化目标付费（广告主回传的目标转化数）
            {
                "ideaReportStatistics.DeepBindingConversion",
                IdeaReportStatis.DeepBindingConversion
            },
            // 网页成交量
            {
                "ideaReportStatistics.BindingConversion",
                IdeaReportStatis.BindingConversion
            },
            // 下载点击量
            {
                "ideaReportStatistics.DownloadCreate_conversion",
                IdeaReportStatis.DownloadCreate_conversion
            },
            // 应用成功下载量
            {
                "ideaReportStatistics.Downloaded_conversion",
                IdeaReportStatis.Downloaded_conversion
            },
            // 应用激活量
            {
                "ideaReportStatistics.Activate_conversion",
                IdeaReportStatis.Activate_conversion
            },
            // 应用注册量
            {
                "ideaReportStatistics.CompleteRegistrationApi_conversion",
                IdeaReportStatis.CompleteRegistrationApi_conversion
            },
            // 加入购物车量 (Android)
            {
                "ideaReportStatistics.AddToCartApi_conversion",
                IdeaReportStatis.AddToCartApi_conversion
            },
            // 应用购买量
            {
                "ideaReportStatistics.PurchaseApi_conversion",
                IdeaReportStatis.PurchaseApi_conversion
            },
            // 应用留存量
            {
                "ideaReportStatistics.Retained_conversion",
                IdeaReportStatis.Retained_conversion
            },
            // 品牌内容浏览量 (Android), 又称: 详情页浏览量
            {
                "ideaReportStatistics.ViewContent_conversion",
                IdeaReportStatis.ViewContent_conversion
            },
            // 搜索量 (Android), 又称: 有效搜索量
            {
                "ideaReportStatistics.Search_conversion",
                IdeaReportStatis.Search_conversion
            },
            // 提交表单量 (Android)
            {
                "ideaReportStatistics.FormSubmit_conversion",
                IdeaReportStatis.FormSubmit_conversion
            },
            // 一键拨打量
            {
                "ideaReportStatistics.Phone_conversion",
                IdeaReportStatis.Phone_conversion
            },
            // 下载安装量
            {
                "ideaReportStatistics.Download_conversion",
                IdeaReportStatis.Download_conversion
            },
            // 加入购物车量 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.AddToCart_conversion",
                IdeaReportStatis.AddToCart_conversion
            },
            // 加入收藏量 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.AddToWishlist_conversion",
                IdeaReportStatis.AddToWishlist_conversion
            },
            // 发起结算 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.InitiateCheckout_conversion",
                IdeaReportStatis.InitiateCheckout_conversion
            },
            // 购买量 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.Purchase_conversion",
                IdeaReportStatis.Purchase_conversion
            },
            // 完成注册量 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.CompleteRegistration_conversion",
                IdeaReportStatis.CompleteRegistration_conversion
            },
            // 咨询量
            {
                "ideaReportStatistics.Consult_conversion",
                IdeaReportStatis.Consult_conversion
            },
            // 其他 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.Other_conversion",
                IdeaReportStatis.Other_conversion
            },
            // 智能方案转化量
            {
                "ideaReportStatistics.Scheme_schemeNum",
                IdeaReportStatis.Scheme_schemeNum
            },
            // 创意组件-电话转化量
            {
                "ideaReportStatistics.AttachCreative_phoneClick",
                IdeaReportStatis.AttachCreative_phoneClick
            },
            // 创意组件-表单转化量
            {
                "ideaReportStatistics.AttachCreative_formSubmit",
                IdeaReportStatis.AttachCreative_formSubmit
            },
            // 7日转化量
            {
                "ideaReportStatistics.SevenDayConsume",
                IdeaReportStatis.SevenDayConsume
            },
            // 7日转化率
            {
                "ideaReportStatistics.SevenDayConversion",
                IdeaReportStatis.SevenDayConversion
            },
            // 7日预估转化状态
            {
                "ideaReportStatistics.SevenDayCostState",
                IdeaReportStatis.SevenDayCostState
            },
            // 7日深度转化量
            {
                "ideaReportStatistics.SevenDayDeepConversion",
                IdeaReportStatis.SevenDayDeepConversion
            },
            // 预估转化状态
            {
                "ideaReportStatistics.DayCostState",
                IdeaReportStatis.DayCostState
            },
            // 不合规消耗
            {
                "ideaReportStatistics.AcceptAmount",
                IdeaReportStatis.AcceptAmount
            },
            // 结算状态
            {
                "ideaReportStatistics.PaidState",
                IdeaReportStatis.PaidState
            },
            // 结算金额
            {
                "ideaReportStatistics.Amount",
                IdeaReportStatis.Amount
            },
            // 视频播放量
            {
                "ideaReportStatistics.Video_playNum",
                IdeaReportStatis.Video_playNum
            },
            // 有效播放量
            {
                "ideaReportStatistics.Video_effectPlayNum",
                IdeaReportStatis.Video_effectPlayNum
            },
            // 视频25%播放量
            {
                "ideaReportStatistics.Video_p25PlayNum",
                IdeaReportStatis.Video_p25PlayNum
            },
            // 视频50%播放量
            {
                "ideaReportStatistics.Video_p50PlayNum",
                IdeaReportStatis.Video_p50PlayNum
            },
            // 视频75%播放量
            {
                "ideaReportStatistics.Video_p75PlayNum",
                IdeaReportStatis.Video_p75PlayNum
            },
            // 视频90%播放量
            {
                "ideaReportStatistics.Video_p90PlayNum",
                IdeaReportStatis.Video_p90PlayNum
            },
            // 视频100%播放量
            {
                "ideaReportStatistics.Video_p100PlayNum",
                IdeaReportStatis.Video_p100PlayNum
            },
            //视频观看时长5s比
            {
                "ideaReportStatistics.Video_viewTimeCvr",
                IdeaReportStatis.Video_viewTimeCvr
            },
            // 网页转化率
            {
                "ideaReportStatistics.BindingCvr",
                IdeaReportStatis.BindingCvr
            },
            // 网页转化成本
            {
                "ideaReportStatistics.BindingCpa",
                IdeaReportStatis.BindingCpa
            },
            // 深度转化率
            {
                "ideaReportStatistics.DeepBindingCvr",
                IdeaReportStatis.DeepBindingCvr
            },
            // 深度转化成本
            {
                "ideaReportStatistics.DeepBindingCpa",
                IdeaReportStatis.DeepBindingCpa
            },
            // 下载点击率
            {
                "ideaReportStatistics.DownloadCreate_cvr",
                IdeaReportStatis.DownloadCreate_cvr
            },
            // 下载点击成本
            {
                "ideaReportStatistics.DownloadCreate_cpa",
                IdeaReportStatis.DownloadCreate_cpa
            },
            // 应用成功下载率
            {
                "ideaReportStatistics.Downloaded_cvr",
                IdeaReportStatis.Downloaded_cvr
            },
            // 应用成功下载成本
            {
                "ideaReportStatistics.Downloaded_cpa",
                IdeaReportStatis.Downloaded_cpa
            },
            // 应用激活率
            {
                "ideaReportStatistics.Activate_cvr",
                IdeaReportStatis.Activate_cvr
            },
            // 应用激活成本
            {
                "ideaReportStatistics.Activate_cpa",
                IdeaReportStatis.Activate_cpa
            },
            // 应用注册率
            {
                "ideaReportStatistics.CompleteRegistrationApi_cvr",
                IdeaReportStatis.CompleteRegistrationApi_cvr
            },
            // 应用注册成本
            {
                "ideaReportStatistics.CompleteRegistrationApi_cpa",
                IdeaReportStatis.CompleteRegistrationApi_cpa
            },
            // 加入购物车率 (Android)
            {
                "ideaReportStatistics.AddToCartApi_cvr",
                IdeaReportStatis.AddToCartApi_cvr
            },
            // 加入购物车成本 (Android)
            {
                "ideaReportStatistics.AddToCartApi_cpa",
                IdeaReportStatis.AddToCartApi_cpa
            },
            // 应用购买率
            {
                "ideaReportStatistics.PurchaseApi_cvr",
                IdeaReportStatis.PurchaseApi_cvr
            },
            // 应用购买成本
            {
                "ideaReportStatistics.PurchaseApi_cpa",
                IdeaReportStatis.PurchaseApi_cpa
            },
            // 应用留存率
            {
                "ideaReportStatistics.Retained_cvr",
                IdeaReportStatis.Retained_cvr
            },
            // 应用留存成本
            {
                "ideaReportStatistics.Retained_cpa",
                IdeaReportStatis.Retained_cpa
            },
            // 品牌内容浏览率 (Android), 又称: 详情页浏览量, 下单成交页浏览量
            {
                "ideaReportStatistics.ViewContent_cvr",
                IdeaReportStatis.ViewContent_cvr
            },
            // 品牌内容浏览成本 (Android), 又称: 详情页浏览成本, 下单成交页浏览成本
            {
                "ideaReportStatistics.ViewContent_cpa",
                IdeaReportStatis.ViewContent_cpa
            },
            // 搜索率 (Android), 又称: 有效搜索率
            {
                "ideaReportStatistics.Search_cvr",
                IdeaReportStatis.Search_cvr
            },
            // 搜索成本 (Android), 又称: 有效搜索成本
            {
                "ideaReportStatistics.Search_cpa",
                IdeaReportStatis.Search_cpa
            },
            // 提交表单率 (Android)
            {
                "ideaReportStatistics.FormSubmit_cvr",
                IdeaReportStatis.FormSubmit_cvr
            },
            // 提交表单成本 (Android)
            {
                "ideaReportStatistics.FormSubmit_cpa",
                IdeaReportStatis.FormSubmit_cpa
            },
            // 一键拨打率
            {
                "ideaReportStatistics.Phone_cvr",
                IdeaReportStatis.Phone_cvr
            },
            // 一键拨打成本
            {
                "ideaReportStatistics.Phone_cpa",
                IdeaReportStatis.Phone_cpa
            },
            // 下载安装率 
            {
                "ideaReportStatistics.Download_cvr",
                IdeaReportStatis.Download_cvr
            },
            // 下载安装成本 
            {
                "ideaReportStatistics.Download_cpa",
                IdeaReportStatis.Download_cpa
            },
            // 加入购物车率 
            {
                "ideaReportStatistics.AddToCart_cvr",
                IdeaReportStatis.AddToCart_cvr
            },
            // 加入购物车成本 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.AddToCart_cpa",
                IdeaReportStatis.AddToCart_cpa
            },
            // 加入收藏率 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.AddToWishlist_cvr",
                IdeaReportStatis.AddToWishlist_cvr
            },
            // 加入收藏成本 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.AddToWishlist_cpa",
                IdeaReportStatis.AddToWishlist_cpa
            },
            // 发起结算率 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.InitiateCheckout_cvr",
                IdeaReportStatis.InitiateCheckout_cvr
            },
            // 发起结算成本 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.InitiateCheckout_cpa",
                IdeaReportStatis.InitiateCheckout_cpa
            },
            // 购买率
            {
                "ideaReportStatistics.Purchase_cvr",
                IdeaReportStatis.Purchase_cvr
            },
            // 购买成本
            {
                "ideaReportStatistics.Purchase_cpa",
                IdeaReportStatis.Purchase_cpa
            },
            // 完成注册率 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.CompleteRegistration_cvr",
                IdeaReportStatis.CompleteRegistration_cvr
            },
            // 完成注册成本 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.CompleteRegistration_cpa",
                IdeaReportStatis.CompleteRegistration_cpa
            },
            // 咨询率
            {
                "ideaReportStatistics.Consult_cvr",
                IdeaReportStatis.Consult_cvr
            },
            // 咨询成本
            {
                "ideaReportStatistics.Consult_cpa",
                IdeaReportStatis.Consult_cpa
            },
            // 其他 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.Other_cvr",
                IdeaReportStatis.Other_cvr
            },
            // 其他 (IOS/安卓/HTML5)
            {
                "ideaReportStatistics.Other_cpa",
                IdeaReportStatis.Other_cpa
            },
            // 方案转化率
            {
                "ideaReportStatistics.Scheme_cvr",
                IdeaReportStatis.Scheme_cvr
            },
            // 方案转化成本
            {
                "ideaReportStatistics.Scheme_cpa",
                IdeaReportStatis.Scheme_cpa
            },
            // 7日转化率
            {
                "ideaReportStatistics.SevenDayCvr",
                IdeaReportStatis.SevenDayCvr
            },
            // 7日转化成本
            {
                "ideaReportStatistics.SevenDayCpa",
                IdeaReportStatis.SevenDayCpa
            },
            // 7日深度转化率
            {
                "ideaReportStatistics.SevenDayDeepCvr",
                IdeaReportStatis.SevenDayDeepCvr
            },
            // 7日深度转化成本
            {
                "ideaReportStatistics.SevenDayDeepCpa",
                IdeaReportStatis.SevenDayDeepCpa
            },
            // 视频有效播放率
            {
                "ideaReportStatistics.Video_effectPlayCvr",
                IdeaReportStatis.Video_effectPlayCvr
            },
            // 视频有效播放成本
            {
                "ideaReportStatistics.Video_effectPlayCpa",
                IdeaReportStatis.Video_effectPlayCpa
            },
            // 视频完播率
            {
                "ideaReportStatistics.Video_finishPlayCvr",
                IdeaReportStatis.Video_finishPlayCvr
            },
            // 视频完播成本
            {
                "ideaReportStatistics.Video_finishPlayCpa",
                IdeaReportStatis.Video_finishPlayCpa
            },
            // 创意组件-电话点击率
            {
                "ideaReportStatistics.AttachCreative_phoneCtr",
                IdeaReportStatis.AttachCreative_phoneCtr
            },
            // 创意组件-表单点击率
            {
                "ideaReportStatistics.AttachCreative_formCtr",
                IdeaReportStatis.AttachCreative_formCtr
            }
        };
        /// <summary>
        /// A per-day report layout. IdeaReport.Day comes first, then account, group, plan and idea
        /// identity, then the idea's metrics. Here the metrics come from IdeaReport, whereas
        /// DisplayColumn maps report keys to IdeaReportStatis, so a metric changed in one does not
        /// carry over to the other. Besides the metrics DisplayColumn exposes, this list also has
        /// PaidRate and PaidReason. Group and plan names here come from GroupList and PlanList, not
        /// from the editor tables.
        /// </summary>
        public static readonly List<SqlColumn> 
            ColumnsReportDetails = new List<SqlColumn>
            {
                IdeaReport.Day, Account.AccountId, Account.AccountName, GroupList.GroupId, GroupList.GroupName, PlanList.PlanId, PlanList.PlanName, IdeaList.IdeaId, IdeaList.Title, IdeaReport.Display, IdeaReport.Click, IdeaReport.Cost, IdeaReport.BindingConversion, IdeaReport.DeepBindingConversion, IdeaReport.DownloadCreate_conversion, IdeaReport.Downloaded_conversion, IdeaReport.Activate_conversion, IdeaReport.CompleteRegistrationApi_conversion, IdeaReport.AddToCartApi_conversion, IdeaReport.PurchaseApi_conversion, IdeaReport.Retained_conversion, IdeaReport.ViewContent_conversion, IdeaReport.Search_conversion, IdeaReport.FormSubmit_conversion, IdeaReport.Phone_conversion, IdeaReport.Download_conversion, IdeaReport.AddToCart_conversion, IdeaReport.AddToWishlist_conversion, IdeaReport.InitiateCheckout_conversion, IdeaReport.Purchase_conversion, IdeaReport.CompleteRegistration_conversion, IdeaReport.Consult_conversion, IdeaReport.Other_conversion, IdeaReport.Scheme_schemeNum, IdeaReport.AttachCreative_phoneClick, IdeaReport.AttachCreative_formSubmit, IdeaReport.SevenDayConsume, IdeaReport.SevenDayConversion, IdeaReport.SevenDayCostState, IdeaReport.SevenDayDeepConversion, IdeaReport.DayCostState, IdeaReport.AcceptAmount, IdeaReport.PaidState, IdeaReport.Amount, IdeaReport.PaidRate, IdeaReport.PaidReason, IdeaReport.Video_playNum, IdeaReport.Video_effectPlayNum, IdeaReport.Video_p25PlayNum, IdeaReport.Video_p50PlayNum, IdeaReport.Video_p75PlayNum, IdeaReport.Video_p90PlayNum, IdeaReport.Video_p100PlayNum, IdeaReport.Video_viewTimeCvr, IdeaReport.CTR, IdeaReport.CPC, IdeaReport.CPM, IdeaReport.BindingCvr, IdeaReport.BindingCpa, IdeaReport.DeepBindingCvr, IdeaReport.DeepBindingCpa, IdeaReport.DownloadCreate_cvr, IdeaReport.DownloadCreate_cpa, IdeaReport.Downloaded_cvr, IdeaReport.Downloaded_cpa, IdeaReport.Activate_cvr, IdeaReport.Activate_cpa, IdeaReport.CompleteRegistrationApi_cvr, IdeaReport.CompleteRegistrationApi_cpa, IdeaReport.AddToCartApi_cvr, IdeaReport.AddToCartApi_cpa, IdeaReport.PurchaseApi_cvr, IdeaReport.PurchaseApi_cpa, IdeaReport.Retained_cvr, IdeaReport.Retained_cpa, IdeaReport.ViewContent_cvr, IdeaReport.ViewContent_cpa, IdeaReport.Search_cvr, IdeaReport.Search_cpa, IdeaReport.FormSubmit_cvr, IdeaReport.FormSubmit_cpa, IdeaReport.Phone_cvr, IdeaReport.Phone_cpa, IdeaReport.Download_cvr, IdeaReport.Download_cpa, IdeaReport.AddToCart_cvr, IdeaReport.AddToCart_cpa, IdeaReport.AddToWishlist_cvr, IdeaReport.AddToWishlist_cpa, IdeaReport.InitiateCheckout_cvr, IdeaReport.InitiateCheckout_cpa, IdeaReport.Purchase_cvr, IdeaReport.Purchase_cpa, IdeaReport.CompleteRegistration_cvr, IdeaReport.CompleteRegistration_cpa, IdeaReport.Consult_cvr, IdeaReport.Consult_cpa, IdeaReport.Other_cvr, IdeaReport.Other_cpa, IdeaReport.Scheme_cvr, IdeaReport.Scheme_cpa, IdeaReport.SevenDayCvr, IdeaReport.SevenDayCpa, IdeaReport.SevenDayDeepCvr, IdeaReport.SevenDayDeepCpa, IdeaReport.Video_effectPlayCvr, IdeaReport.Video_effectPlayCpa, IdeaReport.Video_finishPlayCvr, IdeaReport.Video_finishPlayCpa, IdeaReport.AttachCreative_phoneCtr, IdeaReport.AttachCreative_formCtr
            };
        /// <summary>
        /// An export key map drawing on several tables at once. platId, account id and account name
        /// come from Account. The plan and group ids come from Plan and Group, and their names from
        /// PlanList and GroupList. Pause, state and idea id come from SEMSeniorCard, and the Title
        /// through Pic2img fields come from SEMSeniorCardEditor. A query built from it therefore
        /// has to reach all of those tables. It holds no report metrics and no editor-only flags.
        /// The keys follow the same case-sensitive, unique-key rules as DisplayColumn, and "platId"
        /// is the only key with an upper-case letter.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> 
            ExportColumn = new Dictionary<string, SqlColumn>
            {
                {
                    "platId",
                    Account.PlatId
                },
                // 推广账户ID
                {
                    "accountid",
                    Account.AccountId
                },
                // 推广账户名称
                {
                    "accountname",
                    Account.AccountName
                },
                // 推广计划ID
                {
                    "planid",
                    Plan.PlanId
                },
                
                // 推广计划名称
                {
                    "planname",
                    PlanList.PlanName
                },
                // 推广组ID
                {
                    "groupid",
                    Group.GroupId
                },
                // 推广组名称
                {
                    "groupname",
                    GroupList.GroupName
                },
                // 暂停
                {
                    "pause",
                    SEMSeniorCard.Pause
                },
                // 状态
                {
                    "state",
                    SEMSeniorCard.State
                },
                // 创意编号
                {
                    "ideaid",
                    SEMSeniorCard.IdeaId
                },
                // --------- 资讯消息卡 -----
                // 标题
                {
                    "title",
                    SEMSeniorCardEditor.Title
                },
                // 描述
                {
                    "desctext",
                    SEMSeniorCardEditor.Desctext
                },
                // 展现链接
                {
                    "showurl",
                    SEMSeniorCardEditor.Showurl
                },
                // 速达链接
                {
                    "targeturl",
                    SEMSeniorCardEditor.Targeturl
                },
                // 第1组组件-标题
                {
                    "subtitleh1_1",
                    SEMSeniorCardEditor.Subtitleh1_1
                },
                // 第1组组件-展现链接
                {
                    "subpathtext_1",
                    SEMSeniorCardEditor.Subpathtext_1
                },
                // 第1组组件-描述
                {
                    "subpriceh1_1",
                    SEMSeniorCardEditor.Subpriceh1_1
                },
                // 第1组组件-速达链接
                {
                    "subpathurl_1",
                    SEMSeniorCardEditor.Subpathurl_1
                },
                // 第2组组件-标题
                {
                    "subtitleh1_2",
                    SEMSeniorCardEditor.Subtitleh1_2
                },
                // 第2组组件-展现链接
                {
                    "subpathtext_2",
                    SEMSeniorCardEditor.Subpathtext_2
                },
                // 第2组组件-描述
                {
                    "subpriceh1_2",
                    SEMSeniorCardEditor.Subpriceh1_2
                },
                // 第2组组件-速达链接
                {
                    "subpathurl_2",
                    SEMSeniorCardEditor.Subpathurl_2
                },
                // 组图1
                {
                    "pic1img",
                    SEMSeniorCardEditor.Pic1img
                },
                // 组图2
                {
                    "pic2img",
                    SEMSeniorCardEditor.Pic2img
                }
            };
    }
}
