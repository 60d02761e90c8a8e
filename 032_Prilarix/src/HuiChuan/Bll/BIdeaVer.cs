/*
 * Keeps local, editable copies of vertical-video creatives in per-account databases and moves them
 * between a synced state and locally added, edited or deleted states. Each operation gets the
 * account's DBIndex from DBKeyHelper and reads creatives by joining the video editor table with
 * IdeaList (group and plan membership) and with IdeaPubEdit (plan-level attributes). Each local
 * change is also written as a tag row through BTag, with an ETagType. Per-creative edit state is
 * kept in EditorTag, plan-level edit state in CommonEditorTag, and validation errors as a JSON
 * list of LocalStatusModel in LocalStatus. Bulk methods split ID lists with ListSplitHelper by
 * AppConfig.TaskCount and run the pieces in Parallel.ForEach. Counters are shared through
 * Interlocked or a lock on one of the static key strings, and Progress.IsCancel is checked between
 * steps.
 */
using QuaveNor.Feed.Lanmenia.Model;
namespace Prilarix.HuiChuan.Bll
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.ImportExport.Import;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Model.AddModel;
    using Prilarix.HuiChuan.Valid;
    using QuaveNor.Feed.Lanmenia;
    using QuaveNor.Ellanix;
    using static QuaveNor.Ellanix.Account;
    using TableReportConvertStatis = Prilarix.Data.V3.Huichuan.TableReportConvertStatis;

    /// <summary>
    /// 创意-视频版 数据库操作类
    /// </summary>
    public class BIdeaVer
    {
        /// <summary>
        /// Backing store of SelectedColumn. It is static, so every caller and thread shares one
        /// value. In the code shown, only the property reads or writes it.
        /// </summary>
        private static SqlColumn[] _SelectedColumn;

        /// <summary>
        /// 选中的列
        /// </summary>
        public static SqlColumn[] SelectedColumn { get => _SelectedColumn; set => _SelectedColumn = value; }

        /// <summary>
        /// Maps each Chinese display header to the column it shows, drawn from account, group,
        /// plan, editor and creative report statistics tables. The collection initializer calls
        /// Dictionary.Add, so a duplicate key throws while the type initializes, and every later
        /// use of BIdeaVer then fails with TypeInitializationException. Keys must match exactly,
        /// including the space in "[应用下载完成] 总转化量".
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { "账户ID",Prilarix.Data.V3.HuiChuan.Account.AccountId},
            {"账户昵称",Prilarix.Data.V3.HuiChuan.Account.AccountName},
            { "单元ID",GroupEditor.GroupId},//单元ID
            { "单元名称",GroupEditor.GroupName},//单元名称
            { "计划ID",PlanEditor.PlanId},//计划ID
            { "计划名称",PlanEditor.PlanName},//计划名称
            { "创意ID",IdeaVerVideoEditor.IdeaId},//创意ID
            { "头图尺寸",IdeaVerVideoEditor.Pic1Img},//展示图尺寸
            { "视频ID",IdeaVerVideoEditor.VideoId},//视频ID
            { "创意标题",IdeaVerVideoEditor.Title},//创意标题
            { "创意副标题",IdeaVerVideoEditor.SubTitle},//创意副标题
            { "创意来源",IdeaVerVideoEditor.Source},//创意来源
            { "创意类型",IdeaVerVideoEditor.Style},//创意类型
            { "暂停状态",IdeaVerVideoEditor.Pause},//创意暂停状态
            { "创意审核状态",IdeaVerVideoEditor.State},//创意审核状态
            { "本地状态",IdeaVerVideoEditor.EditorTag},//本地状态
            { "通用本地状态",IdeaVerVideoEditor.CommonEditorTag},//通用本地状态
            { "是否可编辑",IdeaVerVideoEditor.LocalStatus},//是否可编辑
            { "操作类型",GroupEditor.ObjectiveType},//操作类型
            { "展现量",IdeaReportConvertStatis.Display},
            { "点击量",IdeaReportConvertStatis.Click},
            { "消耗",IdeaReportConvertStatis.Cost},
        { "点击率",IdeaReportConvertStatis.CTR},
        { "点击均价",IdeaReportConvertStatis.CPC},
        { "千次展现均价",IdeaReportConvertStatis.CPM},
        { "深度转化量",IdeaReportConvertStatis.DeepBindingConversion},
        { "转化量",IdeaReportConvertStatis.BindingConversion},
        { "[创建下载链接按钮点击]总转化量",IdeaReportConvertStatis.DownloadCreate_conversion},
        { "[应用下载开始]总转化量",IdeaReportConvertStatis.Downloaded_conversion},
        { "[应用程序安装完成]总转化量",IdeaReportConvertStatis.Activate_conversion},
        { "[完成注册API]总转化量",IdeaReportConvertStatis.CompleteRegistrationApi_conversion},
        { "[加入购物车API]总转化量",IdeaReportConvertStatis.AddToCartApi_conversion},
        { "[完单]总转化量",IdeaReportConvertStatis.PurchaseApi_conversion},
        { "[次留]总转化量",IdeaReportConvertStatis.Retained_conversion},
        { "[查看商品页]总转化量",IdeaReportConvertStatis.ViewContent_conversion},
        { "[站内搜索行为]总转化量",IdeaReportConvertStatis.Search_conversion},
        { "[表单提交]总转化量",IdeaReportConvertStatis.FormSubmit_conversion},
        { "[拨打电话]总转化量",IdeaReportConvertStatis.Phone_conversion},
        { "[应用下载完成] 总转化量",IdeaReportConvertStatis.Download_conversion},
        { "[加入购物车]总转化量",IdeaReportConvertStatis.AddToCart_conversion},
        { "[加入心愿单]总转化量",IdeaReportConvertStatis.AddToWishlist_conversion},
        { "[提交订单]总转化量",IdeaReportConvertStatis.InitiateCheckout_conversion},
        { "[购买]总转化量",IdeaReportConvertStatis.Purchase_conversion},
        { "[完成注册]总转化量",IdeaReportConvertStatis.CompleteRegistration_conversion},
        { "[在线客服]总转化量",IdeaReportConvertStatis.Consult_conversion},
        { "[其他]总转化量",IdeaReportConvertStatis.Other_conversion},
        { "[查看方案详情]总转化量",IdeaReportConvertStatis.Scheme_schemeNum},
        { "[拔打电话]微详情点击量",IdeaReportConvertStatis.AttachCreative_phoneClick},
        { "[表单提交]微详情点击量",IdeaReportConvertStatis.AttachCreative_formSubmit},
        { "7日点击转化成本",IdeaReportConvertStatis.SevenDayConsume},
        { "7日转化量",IdeaReportConvertStatis.SevenDayConversion},
        { "7日成本状态", IdeaReportConvertStatis.SevenDayCostState},
        { "7日深度转化量", IdeaReportConvertStatis.SevenDayDeepConversion},
        { "消耗成本状态", IdeaReportConvertStatis.DayCostState},
        { "是否接受超成本投放", IdeaReportConvertStatis.AcceptAmount},
        { "是否付费计划", IdeaReportConvertStatis.PaidState},
        { "金额", IdeaReportConvertStatis.Amount},
        { "视频播放数", IdeaReportConvertStatis.Video_playNum},
        { "视频有效播放量", IdeaReportConvertStatis.Video_effectPlayNum},
        { "视频25%进度播放量", IdeaReportConvertStatis.Video_p25PlayNum},
        { "视频50%进度播放量", IdeaReportConvertStatis.Video_p50PlayNum},
        { "视频75%进度播放量", IdeaReportConvertStatis.Video_p75PlayNum},
        { "视频90%进度播放量", IdeaReportConvertStatis.Video_p90PlayNum},
        { "视频100%进度播放量", IdeaReportConvertStatis.Video_p100PlayNum},
        { "视频有效观看率", IdeaReportConvertStatis.Video_viewTimeCvr},
        { "转化率", IdeaReportConvertStatis.BindingCvr},
        { "转化成本", IdeaReportConvertStatis.BindingCpa},
        { "深度转化率", IdeaReportConvertStatis.DeepBindingCvr},
        { "深度转化成本", IdeaReportConvertStatis.DeepBindingCpa},
        { "[创建下载按钮]转化率", IdeaReportConvertStatis.DownloadCreate_cvr},
        { "[创建下载按钮]转化成本", IdeaReportConvertStatis.DownloadCreate_cpa},
        { "[应用下载开始]转化率", IdeaReportConvertStatis.Downloaded_cvr},
        { "[应用下载开始]转化成本", IdeaReportConvertStatis.Downloaded_cpa},
        { "[应用程序安装完成]转化率", IdeaReportConvertStatis.Activate_cvr},
        { "[应用程序安装完成]转化成本", IdeaReportConvertStatis.Activate_cpa},
        { "[完成注册API]转化率", IdeaReportConvertStatis.CompleteRegistrationApi_cvr},
        { "[完成注册API]转化成本", IdeaReportConvertStatis.CompleteRegistrationApi_cpa},
        { "[加入购物车API]转化率", IdeaReportConvertStatis.AddToCartApi_cvr},
        { "[加入购物车API]转化成本", IdeaReportConvertStatis.AddToCartApi_cpa},
        { "[完单API]转化率", IdeaReportConvertStatis.PurchaseApi_cvr},
        { "[完单API]转化成本", IdeaReportConvertStatis.PurchaseApi_cpa},
        { "[次留]转化率", IdeaReportConvertStatis.Retained_cvr},
        { "[次留]转化成本", IdeaReportConvertStatis.Retained_cpa},
        { "[查看商品]转化率", IdeaReportConvertStatis.ViewContent_cvr},
        { "[查看商品]转化成本", IdeaReportConvertStatis.ViewContent_cpa},
        { "[站内搜索行为]转化率", IdeaReportConvertStatis.Search_cvr},
        { "[站内搜索行为]转化成本", IdeaReportConvertStatis.Search_cpa},
        { "[表单提交]转化率", IdeaReportConvertStatis.FormSubmit_cvr},
        { "[表单提交]转化成本", IdeaReportConvertStatis.FormSubmit_cpa},
        { "[拨打电话]转化率", IdeaReportConvertStatis.Phone_cvr},
        { "[拨打电话]转化成本", IdeaReportConvertStatis.Phone_cpa},
        { "[应用下载完成]转化率", IdeaReportConvertStatis.Download_cvr},
        { "[应用下载完成]转化成本", IdeaReportConvertStatis.Download_cpa},
        { "[加入购物车]转化率", IdeaReportConvertStatis.AddToCart_cvr},
        { "[加入购物车]转化成本", IdeaReportConvertStatis.AddToCart_cpa},
        { "[加入心愿单]转化率", IdeaReportConvertStatis.AddToWishlist_cvr},
        { "[加入心愿单]转化成本", IdeaReportConvertStatis.AddToWishlist_cpa},
        { "[提交订单]转化率", IdeaReportConvertStatis.InitiateCheckout_cvr},
        { "[提交订单]转化成本", IdeaReportConvertStatis.InitiateCheckout_cpa},
        { "[购买]转化率", IdeaReportConvertStatis.Purchase_cvr},
        { "[购买]转化成本", IdeaReportConvertStatis.Purchase_cpa},
        { "[完成注册]转化率", IdeaReportConvertStatis.CompleteRegistration_cvr},
        { "[完成注册]转化成本", IdeaReportConvertStatis.CompleteRegistration_cpa},
        { "[在线客服]转化率", IdeaReportConvertStatis.Consult_cvr},
        { "[在线客服]转化成本", IdeaReportConvertStatis.Consult_cpa},
        { "[其他]转化率", IdeaReportConvertStatis.Other_cvr},
        { "[其他]转化成本", IdeaReportConvertStatis.Other_cpa},
        { "[查看方案详情]转化率", IdeaReportConvertStatis.Scheme_cvr},
        { "[查看方案详情]转化成本", IdeaReportConvertStatis.Scheme_cpa},
        { "7日转化率",IdeaReportConvertStatis.SevenDayCvr },
        { "7日转化成本", IdeaReportConvertStatis.SevenDayCpa},
        { "7日深度转化率", IdeaReportConvertStatis.SevenDayDeepCvr},
        { "7日深度转化成本", IdeaReportConvertStatis.SevenDayDeepCpa},
        { "视频有效播放率", IdeaReportConvertStatis.Video_effectPlayCvr},
        { "视频有效播放成本", IdeaReportConvertStatis.Video_effectPlayCpa},
        { "视频完播率", IdeaReportConvertStatis.Video_finishPlayCvr},
        { "视频完播成本", IdeaReportConvertStatis.Video_finishPlayCpa},
        { "[拨打电话]微详情点击率", IdeaReportConvertStatis.AttachCreative_phoneCtr},
        { "[表单提交]微详情点击率", IdeaReportConvertStatis.AttachCreative_formCtr}

        };

        /// <summary>
        /// Columns for reading a local creative together with its plan's IdeaPubEdit row.
        /// DeleteReAddIdea, DoCopy, DoCut, ClonePlanIdeas, MovePlanIdeas and PasteIdeasToPlan all
        /// select with this set. CopyOneIdeaToAnotherAcc reads IdeaPubEdit.ClickMonitorUrl, LogoId,
        /// CommonSource, ShowMode, Industry and Label straight from these rows, so those six must
        /// stay listed. The IdeaPubEdit values are only filled when the query joins IdeaPubEdit.
        /// </summary>
        private static List<SqlColumn> NeedColumn = new List<SqlColumn>()
        {
            IdeaVerVideoEditor.IdeaId,
            IdeaVerVideoEditor.EditorTag,
            IdeaVerVideoEditor.CommonEditorTag,
            IdeaVerVideoEditor.Title,
            IdeaVerVideoEditor.SubTitle,
            IdeaVerVideoEditor.Pic1Img,
            IdeaVerVideoEditor.Pic2Img,
            IdeaVerVideoEditor.VideoId,
            IdeaVerVideoEditor.Source,
            IdeaVerVideoEditor.State,
            IdeaVerVideoEditor.Wildcards,
            IdeaVerVideoEditor.InvalidReasonList,
            IdeaVerVideoEditor.Pause,
            IdeaVerVideoEditor.RepeatTag,
            IdeaVerVideoEditor.LocalStatus,
            IdeaVerVideoEditor.Repeat,
            IdeaVerVideoEditor.Style,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.ShowMode,
            IdeaPubEdit.Label,
            IdeaPubEdit.Industry,
            IdeaPubEdit.CommonSource,
            IdeaPubEdit.ClickMonitorUrl
        };

        /// <summary>
        /// Columns of the synced creative, taken from IdeaList, Idea and IdeaPub instead of the
        /// editor tables. The restore paths read them to get back the values that existed before
        /// local edits. RestoreIdea reads IdeaList.PlanId and Idea.IdeaId from these rows, so both
        /// must stay in the set.
        /// </summary>
        private static List<SqlColumn> NeedColumns = new List<SqlColumn>()
        {

            IdeaList.Title,
            IdeaList.PlanId,
            Prilarix.Data.V3.HuiChuan.Idea.SubTitle,
            Prilarix.Data.V3.HuiChuan.Idea.Source,
            IdeaPub.ClickMonitorUrl,
            Prilarix.Data.V3.HuiChuan.Idea.IdeaId,
            Prilarix.Data.V3.HuiChuan.Idea.State,
            Prilarix.Data.V3.HuiChuan.Idea.RefuseReason,
            IdeaPub.ShowMode,
            Prilarix.Data.V3.HuiChuan.Idea.Pause,
            Prilarix.Data.V3.HuiChuan.Idea.Pic1Img,
            Prilarix.Data.V3.HuiChuan.Idea.VideoId,
            IdeaPub.LogoId,
            IdeaPub.Label,
            IdeaPub.Industry,
            IdeaPub.CommonSource
        };
        /// <summary>
        /// Group and plan membership columns. They are appended wherever a tag row or a copied list
        /// row needs the creative's group and plan, as in DeleteIdea, DeleteReAddIdea and DoCut.
        /// DeleteReAddIdea reads IdeaList.PlanId and IdeaList.GroupId from the row directly.
        /// </summary>
        private static List<SqlColumn> MustCopyColumn = new List<SqlColumn>()
        {
            IdeaList.GroupId,
            IdeaList.PlanId
        };
        /// <summary>
        /// Field order of the text that Copy builds. Each output line is the account name followed
        /// by these columns' display texts in this order, each followed by a comma. Reordering or
        /// adding entries changes the text format that consumers of Copy receive. The list is
        /// public and mutable, so a change made anywhere affects every later Copy call.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            PlanList.GroupId,
            PlanEditor.PlanName,
            IdeaList.IdeaId,
            IdeaVerVideoEditor.Title,
            IdeaVerVideoEditor.SubTitle,
            IdeaVerVideoEditor.Pic1Img,
            IdeaVerVideoEditor.Pic2Img,
            IdeaVerVideoEditor.VideoId,
            IdeaVerVideoEditor.Source,
            IdeaVerVideoEditor.EditorTag,
            IdeaVerVideoEditor.Pause,
            IdeaVerVideoEditor.RepeatTag,
            IdeaVerVideoEditor.LocalStatus,
            IdeaVerVideoEditor.Style,
            IdeaVerVideoEditor.Repeat,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.ShowMode,
            IdeaPubEdit.Label,
            IdeaPubEdit.Industry,
            IdeaPubEdit.CommonSource,
            IdeaPubEdit.ClickMonitorUrl,
        };

        /// <summary>
        /// These strings serve as lock targets. Each makes the read, increment and SetValue on a
        /// shared Progress one step across parallel chunks. LogKey guards both the progress bar and
        /// the += on the shared counts in DeleteIdea, and DeleteReAddIdea uses it for its progress
        /// too.
        /// </summary>
        private static string LogKey = @"删除创意发生错误";
        private static string UpdateLockKey = @"更新创意进度";
        private static string RestoreLockKey = @"撤销/还原创意发生错误";
        private static string CopyLockKey = @"复制创意进度";
        private static string PasteLockKey = @"粘贴创意进度";

        /// <summary>
        /// 获取选择的创意
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            // Reads one creative's editor fields, plan-level attributes and video URL. It returns
            // the first matching row, or null when nothing matches.
            DBIndex agDBIndex = DBKeyHelper.GetDBIndex(aAccId);
            Command cmd = IdeaVerVideoEditor.Table.Select(
            IdeaVerVideoEditor.IdeaId,
            IdeaVerVideoEditor.EditorTag,
            IdeaVerVideoEditor.Pause,
            IdeaVerVideoEditor.State,
            IdeaVerVideoEditor.Title,
            IdeaVerVideoEditor.Source,
            IdeaVerVideoEditor.Pic1Img,
            IdeaVerVideoEditor.Pic2Img,
            MaterialMcVideo.VideoUrl,
            IdeaPubEdit.ShowMode,
            IdeaVerVideoEditor.LocalStatus,
            IdeaVerVideoEditor.RepeatTag,
            IdeaPubEdit.ClickMonitorUrl,
            IdeaPubEdit.Label,
            IdeaPubEdit.Industry,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.CommonSource,
            IdeaVerVideoEditor.VideoId
            , IdeaVerVideoEditor.ShowMode.As(@"ShowMode"),
            IdeaVerVideoEditor.SubTitle
            );
            // A left join keeps the creative even when it has no IdeaList row; the plan-dependent
            // columns then come back empty.
            cmd.LeftJoin(IdeaList.Table, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaList.IdeaId));
            // IdeaPubEdit is keyed by plan, so the plan-level attributes returned are those of the
            // creative's plan, which every creative in that plan shares.
            cmd.LeftJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            cmd.LeftJoin(IdeaList.Table, Prilarix.Data.V3.HuiChuan.Idea.Table, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.IdeaId));

            // The video URL is found through the synced Idea row's VideoId, not the editor's
            // VideoId. When no Idea row matches the list row, VideoUrl is empty even if the editor
            // row has a video.
            cmd.LeftJoin(Prilarix.Data.V3.HuiChuan.Idea.Table, MaterialMcVideo.Table, new ColumnPair(Prilarix.Data.V3.HuiChuan.Idea.VideoId, MaterialMcVideo.HcVideoId));

            cmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == aIdeaId;

            var agDataReader = cmd.ExecuteDataReader(agDBIndex);
            var txt = cmd.GetSqlText(agDBIndex);
            // A null result from Read also gives null.
            var aDataReaderItems = agDataReader.Read();
            // Casting to the nullable type lets FirstOrDefault return null for an empty result
            // instead of a default item.
            if (aDataReaderItems != null)
                return aDataReaderItems.Cast<DataReaderItem?>().FirstOrDefault();
            else
                return null;
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="aValues">创意M</param>
        public static bool Add(long acc,IEnumerable<MIdea> aValues)
        {
            // Returns true only when every value ended with a tag row. Any exception is logged and
            // gives false, and the rows already written for earlier values stay in place.
            try
            {
                int sCount = 0;
                // LocalStatus is computed once, from the first value only, and stored on every
                // inserted creative. First() throws on an empty sequence, which the catch turns
                // into false. That GetLocalStatus overload can also set the first value's
                // ClickMonitorUrl to the account's first mobile allowed domain when it is empty.
                // aValues is enumerated here, in the loop and again in ToList, so a lazily
                // generated sequence is produced three times.
                string locaStatus = GetLocalStatus(acc,aValues.First());
                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(acc);

                foreach (var aValue in aValues)
                {
                    // A fresh local ID for each value. The same ID becomes the IdeaId of the
                    // editor row, the list row and the tag row, which ties the three together.
                    long addId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                    // EditorTag is always Add and Style always VerticalVideo, whatever the value
                    // carries. The value's ShowMode and LogoId go only into this editor row.
                    int len = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Table.Insert(
                        IdeaVerVideoEditor.IdeaId == addId,
                        IdeaVerVideoEditor.Title == aValue.IdeaTitle,
                        IdeaVerVideoEditor.Source == aValue.Source,
                        IdeaVerVideoEditor.Pic1Img == aValue.Image1,
                        IdeaVerVideoEditor.Pic2Img == aValue.Image2,
                        IdeaVerVideoEditor.SubTitle == aValue.SubTitle,
                        IdeaVerVideoEditor.VideoId == aValue.VideoId,
                        IdeaVerVideoEditor.ClickMonitorUrl == aValue.ClickMonitorUrl,
                        IdeaVerVideoEditor.Pause == (int)aValue.Pause,

                        IdeaVerVideoEditor.Wildcards == aValue.Wildcards,
                        IdeaVerVideoEditor.EditorTag == (int)ETagType.Add,
                        IdeaVerVideoEditor.Style == (int)EIdeaStyle.VerticalVideo,
                        IdeaVerVideoEditor.ShowMode == (int)aValue.ShowMode,

                        IdeaVerVideoEditor.LocalStatus == locaStatus,
                        IdeaVerVideoEditor.LogoId == aValue.LogoId
                        ).ExecuteNonQuery(agDBIndex);
                    // A negative result skips the rest of this value. No tag is written, so the
                    // value counts as a failure in the final comparison. A zero result does not
                    // skip.
                    if (len < 0)
                        continue;

                    // From here on, len holds the list-insert result. The IdeaPubEdit writes below
                    // do not change it.
                    len = BIdeaList.Insert(agDBIndex, addId, aValue.GroupId, aValue.PlanId, aValue.IdeaTitle, 0);

                    var cmdPlan = IdeaList.Table.Select(IdeaList.PlanId);
                    cmdPlan.WhereBuilder = IdeaList.IdeaId == addId;
                    // The plan ID is read back from the list row just written instead of being
                    // taken from aValue. A missing row converts to 0.
                    long planId = MyConvert.ToLong(cmdPlan.ExecuteScalar(agDBIndex), 0);
                    // The plan IDs are fetched again for every value. A plan already in the set
                    // gets the update branch, not a second plan-level insert.
                    var allPlanIds = BIdea.GetPlanIds(agDBIndex);

                    // Fetched on every pass but used only when a new plan-level row is inserted.
                    var logoImg = BIdea.GetIdeaLogo(acc);
                    if (!allPlanIds.Contains(planId))
                    {
                        // A new plan-level row starts with no edit tag, show mode 1 (Preferred) and the
                        // account's default logo, whatever ShowMode or LogoId the value carries.
                        IdeaPubEdit.Table.Insert(IdeaPubEdit.PlanId == planId,
                            IdeaPubEdit.EditorTag == (int)ETagType.Nothing,
                            IdeaPubEdit.ShowMode == (int)Prilarix.HuiChuan.Common.EShowMode.Preferred,
                            IdeaPubEdit.LogoId == logoImg.Id,
                            IdeaPubEdit.CommonSource == aValue.CommonSource
                            ).ExecuteNonQuery(agDBIndex);
                    }
                    else
                    {
                        // For a plan that already has a plan-level row, only CommonSource is
                        // overwritten. Every creative in that plan then shows this value's
                        // CommonSource, and the plan's ShowMode and LogoId stay as they were.
                        var updateCmd= IdeaPubEdit.Table.Update(IdeaPubEdit.CommonSource == aValue.CommonSource);
                        updateCmd.WhereBuilder = IdeaPubEdit.PlanId == planId;
                        updateCmd.ExecuteNonQuery(agDBIndex);
                    }

                    // A failed list insert skips the tag, so the value is not counted.
                    if (len < 0)
                        continue;

                    // Only a tag insert that affects rows counts as success for this value.
                    len = BTag.InsertTag(agDBIndex, addId, aValue.PlanId, aValue.GroupId, ETagType.Add, ELocalMateriayType.IdeaVerVideo, locaStatus);
                    if (len > 0)
                        Interlocked.Increment(ref sCount);
                }

                // The success count is compared with the number of input values. For example, with
                // 3 values where one list insert fails, sCount is 2 and the method returns false,
                // yet the other two creatives remain inserted.
                return sCount == Enumerable.ToList<MIdea>(aValues).Count;

            }
            catch (Exception ex) 
            {
                // Logs the error for the failed add; the method then reports false.
                Diagnostics.AppLogger.Logger.Error(@"新增创意发生错误，请联系客服", ex);
                return false;

            }


        }

        /// <summary>
        /// 通过ID删除创意
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="list">创意ID集</param>
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
        {
            // Returns how many of the listed creatives end up deleted or marked deleted, including
            // ones that were already marked. Each chunk's exceptions are caught inside the chunk,
            // so the other chunks still run and the count reflects only what finished.
            int _Count = 0;
            try
            {
                // A cancel before any work returns 0.
                if (aProgress != null && aProgress.IsCancel)
                    return _Count;

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(acc);
                // These are the fields that GetTagParameters and the delete branches read from
                // each row. MustCopyColumn adds the group and plan needed for the Delete tag.
                var _NeedColumn = new List<SqlColumn>(){
                    IdeaVerVideoEditor.EditorTag,
                    IdeaVerVideoEditor.IdeaId,
                    IdeaVerVideoEditor.LocalStatus,
                    IdeaVerVideoEditor.RepeatTag
                };
                _NeedColumn.AddRange(MustCopyColumn);

                // Chunks run in parallel against the same account database. Every shared write
                // below goes through Interlocked or a lock on LogKey.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // One query per chunk, filtered by the chunk's IDs as an IN list.
                        Command getCmd = BIdeaVerVideoEditor.GetJoinSelectCommand(_NeedColumn);
                        getCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == ids.ToArray();
                        var dataReader = getCmd.ExecuteDataReader(agDBIndex);
                        var items = dataReader.Read();

                        var delList = new List<long>();
                        var ipdateList = new List<long>();
                        

                        var insertTagParameters = new List<Parameters>();
                        ETagType eTagType;


                        foreach (var item in items)
                        {
                            // Progress moves by one for each row read, before the row's outcome is
                            // known.
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                    return;

                                // The lock makes the read of aProgress.Value, the increment and
                                // SetValue one step across chunks. Interlocked acts only on the
                                // local copy v.
                                lock (LogKey)
                                {
                                    var v = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref v);
                                    aProgress.SetValue(v);
                                }
                            }



                            // An unreadable or missing tag converts to 0 before it is compared.
                            eTagType = (ETagType)MyConvert.ToInt(item[IdeaVerVideoEditor.EditorTag], 0);

                            // A creative already marked Delete counts as success without any
                            // database work, so deleting the same IDs twice gives the same count.
                            if (eTagType == ETagType.Delete)
                            {
                                Interlocked.Increment(ref _Count);
                                continue;
                            }
                            else if (eTagType == ETagType.Add)//新增的，直接删除
                            {
                                // Collected so that the whole chunk's local-only creatives are
                                // removed in one pass after the loop.
                                delList.Add(item[IdeaVerVideoEditor.IdeaId]);
                                continue;
                            }
                            else//编辑或者通过的，置为删除
                            {
                                // Tag parameters are built from the row as read, before its editor
                                // row is changed below.
                                ipdateList.Add(item[IdeaVerVideoEditor.IdeaId]);
                                insertTagParameters.Add(BIdeaVerVideoEditor.GetTagParameters(item, ETagType.Delete));
                                continue;
                            }
                        }

                        // A cancel after the scan skips every write for this chunk, although
                        // progress has already advanced for its rows.
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        if (delList != null && delList.Count > 0)
                        {
                            // The count comes from the rows the database actually removed, not
                            // from delList.Count. += is not atomic, so it runs under the lock.
                            // List rows and tags are removed after the editor rows.
                            var delCount = BIdeaVerVideoEditor.Delete(agDBIndex, delList);
                            lock(LogKey)
                            _Count += delCount;

                            BIdeaList.Delete(agDBIndex, delList);
                            BTag.DeleteTag(agDBIndex, delList, ELocalMateriayType.IdeaVerVideo, true);
                        }

                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        if (ipdateList != null && ipdateList.Count > 0)
                        {
                            // Non-Add creatives are marked deleted in one update, and the affected
                            // row count is added under the lock.
                            var updateCount = BIdeaVerVideoEditor.UpdateToDelete(agDBIndex, ipdateList);

                            lock (LogKey)
                            _Count += updateCount;
                            // A shorter update count is only logged. Tags are still inserted below
                            // for every collected ID.
                            if (ipdateList != null && updateCount < ipdateList.Count)
                            {
                                Diagnostics.AppLogger.Logger.Error(@"更新删除状态，未将创意置为删除状态");
                            }

                            // All Delete tags for the chunk go in with one call.
                            BTag.InsertTag(agDBIndex, insertTagParameters);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Catching here keeps one failing chunk from ending Parallel.ForEach.
                        // Otherwise the loop would stop starting new chunks and throw an
                        // AggregateException to the outer catch.
                        Diagnostics.AppLogger.Logger.Error(@"删除创意发生错误", ex);
                    }
                    

                });

                return _Count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"删除创意发生错误", ex);
                return _Count;
            }

        }



        /// <summary>
        /// 复制创意到本地后删除原创意
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="list">创意ID集</param>
        public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
        {
            // Gives each listed creative a new copy tagged Add under a fresh local ID, then
            // deletes the originals chunk by chunk through DeleteIdea. The return value counts
            // only editor rows inserted, not deletions. An exception leaves the copies and
            // originals of finished chunks as they are.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _SuccessCount;

                var agIdeaIds = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(acc);
                // Editor fields, plan-level attributes and group/plan membership are all needed,
                // because the copy needs each of them to be written.
                var _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(NeedColumn);
                _NeedColumns.AddRange(MustCopyColumn);

                Parallel.ForEach(agIdeaIds, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    Command getCmd = BIdeaVerVideoEditor.GetJoinSelectCommand(_NeedColumns);
                    if (ids != null && ids.Count > 0)
                    {
                        getCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == ids.ToArray();
                    }
                    var dataReader = getCmd.ExecuteDataReader(agDBIndex);


                    var aDataReaderItems = dataReader.Read();

                    foreach (var aDataReaderItem in aDataReaderItems)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;

                            lock (LogKey)
                            {
                                var v = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref v);
                                aProgress.SetValue(v);
                            }
                        }

                        // The copy gets its own local ID, so the original keeps its ID until
                        // DeleteIdea removes or marks it.
                        long addId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                        // The source's LocalStatus is copied as it is, without validating again.
                        string locaStatus = (string)aDataReaderItem[IdeaVerVideoEditor.LocalStatus];

                        var len = IdeaVerVideoEditor.Table.Insert(BIdeaVerVideoEditor.GetEditorInsertParameter(aDataReaderItem, addId, locaStatus)).ExecuteNonQuery(agDBIndex);

                        // Success is counted when the editor insert affects rows, even if the tag
                        // or list insert below fails.
                        if (len > 0)
                            Interlocked.Increment(ref _SuccessCount);

                        // The new creative's Add tag uses the source row's plan, group and
                        // RepeatTag.
                        var len2 = BTag.InsertTag(agDBIndex, addId, aDataReaderItem[IdeaList.PlanId], aDataReaderItem[IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaVerVideo, locaStatus, (string)aDataReaderItem[IdeaVerVideoEditor.RepeatTag]);

                        if (len2 <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error(@"复制原创意到本地发生错误");
                        }

                        // Puts the copy into the same group and plan as the original.
                        BIdeaList.Insert(agDBIndex, addId, aDataReaderItem[IdeaList.GroupId], aDataReaderItem[IdeaList.PlanId], aDataReaderItem[IdeaList.Title], 0);


                    }

                    // Runs once for each chunk after its copies are written and before its
                    // originals are deleted.
                    Common.AddMaterialID.SetUUID(acc);
                    // A cancel at this point leaves both the new copies and the originals of this
                    // chunk. The DeleteIdea call below gets no Progress, so its rows do not move
                    // the progress bar a second time.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    //复制完成才删除旧创意
                    BIdeaVer.DeleteIdea(acc, ids);

                });
                // Counts only the inserted copies.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"复制并将原创意删除发生错误,原创意删除失败", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 更新编辑状态的创意
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Sets one per-creative column to aValue on each listed creative's editor row. It also
            // rewrites that column's LocalStatus entry, turns untouched creatives into Update, and
            // writes or updates a tag. The result counts rows left unchanged because the value was
            // equal plus rows actually updated. A cancel returns 0 even when some rows were
            // already written.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                // The value is validated once and the result is shared by every row. A null result
                // means the column is valid, which removes its entry from each row's LocalStatus.
                var aValid = IdeaValid.ValidColumn(aColumn, aValue, accId);

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(accId);
                var agIdeaIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // Each chunk builds its own update command, so parallel chunks never share one.
                Parallel.ForEach(agIdeaIds, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    //更新
                    Command updatedCmd = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Table.Update();
                    // The private Column overload of GetJoinSelectCommand returns the edited
                    // column together with the tag, status, plan-level and membership fields used
                    // below.
                    var dataReader = GetJoinSelectCommand(aColumn, ids).ExecuteDataReader(agDBIndex);

                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;

                            lock (UpdateLockKey)
                            {
                                var v = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref v);
                                aProgress.SetValue(v);
                            }
                        }

                        // Equal-value shortcuts apply only when both the stored and the new value
                        // are non-null. A null on either side always leads to a write.
                        object orgValue = item[aColumn];
                        if (orgValue != null && aValue != null)
                        {
                            string columnName = aColumn.Name;
                            // For a title, the word package is found by matching KeyValueItem.Tag
                            // to the name BIdea.getPackageName takes from the new title. When one
                            // matches, its Key is written to Wildcards at once, even if the title
                            // itself turns out unchanged. When none matches, Wildcards in the
                            // database is left as it is.
                            if (columnName == @"Title")
                            {
                                string text = orgValue.ToString();
                                string text2 = aValue.ToString();

                                var list = new List<KeyValueItem>();
                                var getWordItems = BIdea.GetWordPackageDataSource(accId);
                                string text3 = BIdea.getPackageName(text2);
                                KeyValueItem keyValueItem = getWordItems.Find((KeyValueItem a) => a.Tag.ToString() == text3);

                                long wildcards = 0;
                                if (keyValueItem != null)
                                {
                                    wildcards = MyConvert.ToLong(keyValueItem.Key, 0L);
                                    var updateWildcardIdeaVerCmd = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Table.Update(Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Wildcards == wildcards);
                                    updateWildcardIdeaVerCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.IdeaId == item[IdeaVerVideoEditor.IdeaId];
                                    updateWildcardIdeaVerCmd.ExecuteNonQuery(agDBIndex);
                                }
                                else
                                {
                                    wildcards = 0;
                                }
                                // Equal titles count as success without a write, after any
                                // Wildcards update above.
                                if (text.Equals(text2))
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                            else if (columnName == @"Source" || columnName == @"Pic1Img" || columnName == @"SubTitle")
                            {
                                //相同则直接返回，无需更新
                                if (orgValue.ToString().Equals(aValue.ToString()))
                                {
                                    // These columns compare by case-sensitive ToString text, so
                                    // "Ab" and "ab" count as different and are written.
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                            else if (columnName == @"Pause")
                            {
                                //相同则直接返回，无需更新
                                if (MyConvert.ToShort(orgValue, 0) == MyConvert.ToShort(aValue, 0))
                                {
                                    // Pause compares as short, so "1" and 1 count as equal and are
                                    // skipped.
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                            else if (columnName == @"VideoId")
                            {
                                //相同则直接返回，无需更新
                                if (MyConvert.ToLong(orgValue, 0L) == MyConvert.ToLong(aValue, 0L))
                                {
                                    // VideoId compares as long. A value that does not parse
                                    // becomes 0, so two unparsable values count as equal.
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                        }

                        var dispString = item[Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.LocalStatus];
                        // The row's current LocalStatus JSON becomes a list, so that only this
                        // column's entry is replaced or removed below.
                        var locaStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)dispString);

                        // For example, a stored [{Title,E1}] with a valid new Source stays
                        // [{Title,E1}]. A stored [{Source,E2}] with a valid Source becomes an
                        // empty list and returns "".
                        string status = GetLocalStatus(aValid, locaStatus, aColumn.Name);

                        // Adds the new value, turns EditorTag from Nothing to Update, and writes
                        // the new LocalStatus. The (int) cast requires EditorTag to be non-null.
                        var vv = GetEditorParameters(aColumn, aValue, (int)item[IdeaVerVideoEditor.EditorTag], status);

                        // The command is reused for each row of the chunk. Parameters and
                        // WhereBuilder are replaced each time, so only the current row is updated.
                        updatedCmd.Parameters = new Parameters[] { vv, };

                        updatedCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.IdeaId == item[IdeaVerVideoEditor.IdeaId];

                        int unmSee = updatedCmd.ExecuteNonQuery(agDBIndex);

                        var getdberror = updatedCmd.GetSqlText(agDBIndex);

                        // Only a write that affects rows is counted.
                        if (unmSee > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }

                        // DBisEditorTag looks at the EditorTag read before this update. A creative
                        // that was untouched gets a new Update tag. An already tagged creative has
                        // its existing tag updated with its old EditorTag, so an Add creative
                        // stays tagged Add.
                        if (!DBisEditorTag(agDBIndex, item))
                        {
                            BTag.InsertTag(agDBIndex, item[IdeaVerVideoEditor.IdeaId], item[IdeaList.PlanId], item[IdeaList.GroupId], ETagType.Update, ELocalMateriayType.IdeaVerVideo, status);
                        }
                        else
                        {
                            BTag.UpdateTag(agDBIndex, item[IdeaVerVideoEditor.IdeaId], ELocalMateriayType.IdeaVerVideo, (int)item[IdeaVerVideoEditor.EditorTag], status, item[IdeaVerVideoEditor.RepeatTag]);
                        }
                    }



                });

                // A cancel during the parallel loop reports 0 regardless of what was written.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"更新创意发生错误，请联系客服", ex);
                return 0;
            }

        }

        /// <summary>
        /// 更新编辑状态的创意,图片专用
        /// </summary>
        public static int UpdataPic1img(long accid, long ideaid, string value)
        {
            // Writes Pic1Img straight to one editor row, with no validation, no LocalStatus or
            // EditorTag change and no tag. It returns the number of affected rows.
            DBIndex agDBIndex = DBKeyHelper.GetDBIndex(accid);
            var updateWildcardIdeaVerCmd = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Table.Update(IdeaVerVideoEditor.Pic1Img == value);
            updateWildcardIdeaVerCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.IdeaId == ideaid;
            return updateWildcardIdeaVerCmd.ExecuteNonQuery(agDBIndex);

        }


        /// <summary>
        /// 更新创意的公共属性
        /// </summary>
        public static int UpdataPubEditor(long accId,  List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Sets a plan-level column for each listed creative. It writes the value and
            // LocalStatus into the editor row and keeps the plan's IdeaPubEdit row in step through
            // BIdeaPubEdit. It also tags the creative Add, or CommonUpdate when its plan-level
            // state is marked edited. Counting and cancel work as in UpdataEditor.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                // Validated once for all rows. A null result clears this column's LocalStatus
                // entry on each row.
                var aValid = IdeaValid.ValidColumn(aColumn, aValue, accId);

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(accId);
                var agIdeaIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(agIdeaIds, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    //更新
                    Command updatedCmd = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Table.Update();
                    // Uses the same joined query as UpdataEditor, so the current IdeaPubEdit
                    // values of the creative's plan arrive with each row.
                    var dataReader = GetJoinSelectCommand(aColumn, ids).ExecuteDataReader(agDBIndex);

                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;

                            lock (UpdateLockKey)
                            {
                                var v = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref v);
                                aProgress.SetValue(v);
                            }
                        }

                        object orgValue = item[aColumn];
                        if (orgValue != null && aValue != null)
                        {
                            string columnName = aColumn.Name;
                            // These columns compare by case-sensitive ToString text.
                            if (columnName == @"ClickMonitorUrl" || columnName == @"Industry" || columnName == @"Label" || columnName == @"CommonSource")
                            {
                                //相同则直接返回，无需更新
                                if (orgValue.ToString().Equals(aValue.ToString()))
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                            else if (columnName == @"ShowMode")
                            {
                                //相同则直接返回，无需更新
                                if (MyConvert.ToShort(orgValue, 0) == MyConvert.ToShort(aValue, 0))
                                {
                                    // ShowMode compares as short, so equal numbers in different
                                    // forms are skipped.
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                            else if (columnName == @"LogoId")
                            {
                                //相同则直接返回，无需更新
                                if (MyConvert.ToLong(orgValue, 0L) == MyConvert.ToLong(aValue, 0L))
                                {
                                    // LogoId compares as long. Two unparsable values both become 0
                                    // and count as equal.
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }
                        }

                        var dispString = item[Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.LocalStatus];
                        var locaStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)dispString);

                        // Replaces or removes this column's LocalStatus entry and serializes the
                        // rest. An empty result is "".
                        string status = GetLocalStatus(aValid, locaStatus, aColumn.Name);

                        // Besides the value and LocalStatus, every creative that is not Add gets
                        // CommonEditorTag = CommonUpdate. EditorTag is not changed.
                        var vv = GetPubEditorParameters(aColumn, aValue, (int)item[IdeaVerVideoEditor.EditorTag], status);

                        updatedCmd.Parameters = new Parameters[] { vv, };

                        updatedCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.IdeaId == item[IdeaVerVideoEditor.IdeaId];

                        int unmSee = updatedCmd.ExecuteNonQuery(agDBIndex);

                        // Reuses the per-chunk command, replacing only its parameters and row
                        // filter.
                        var getdberror = updatedCmd.GetSqlText(agDBIndex);

                        if (unmSee > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }


                        // The plan-level model takes the new value for the edited column and the
                        // row's current IdeaPubEdit values for all the others. Industry and Label
                        // are read as JSON arrays and default to empty arrays. For example,
                        // editing LogoId to 7 keeps the plan's Industry, Label, ShowMode,
                        // ClickMonitorUrl and CommonSource and sets LogoId to 7.
                        var m = new MIdeaPubEditor
                        {
                            PlanId = item[IdeaList.PlanId],
                            ClickMonitorUrl = aColumn.Name == @"ClickMonitorUrl" ? aValue.ToString() : item[IdeaPubEdit.ClickMonitorUrl],
                            Industry = aColumn.Name == @"Industry" ? MyJson.Deserialize<List<int>>(aValue, new List<int>()).ToArray() : MyJson.Deserialize<int[]>(item[IdeaPubEdit.Industry], new int[0]),
                            Label = aColumn.Name == @"Label" ? MyJson.Deserialize<List<string>>(aValue, new List<string>()).ToArray() : MyJson.Deserialize<string[]>(item[IdeaPubEdit.Label],new string[0]),
                            LogoId = aColumn.Name == @"LogoId" ? MyConvert.ToLong(aValue, 0L) : item[IdeaPubEdit.LogoId],
                            ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(aColumn.Name == @"ShowMode" ? MyConvert.ToInt(aValue, 0) : MyConvert.ToInt(item[IdeaPubEdit.ShowMode], 0)),
                            CommonSource = aColumn.Name == @"CommonSource" ? aValue.ToString() : item[IdeaPubEdit.CommonSource]
                        };
                        // For a locally added creative, the plan-level row is updated when
                        // BIdea.SamePlanIsExist finds the plan and inserted otherwise. Then an Add
                        // tag is inserted.
                        if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Add)
                        {
                            bool allPlanIds = BIdea.SamePlanIsExist(accId, item[IdeaList.PlanId]);

                            if (allPlanIds)
                            {
                                BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, m);
                            }
                            else
                            {
                                BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, m);
                            }
                            BTag.InsertTag(agDBIndex, item[IdeaVerVideoEditor.IdeaId], item[IdeaList.PlanId], item[IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaVerVideo, status);
                        }
                        else
                        {
                            // DBisEditor reads CommonEditorTag from the database again, after the
                            // update above. For a creative that is not Add, a successful update
                            // has just set it to CommonUpdate, so this branch runs. When the
                            // update affected no row and the stored tag is still Nothing, neither
                            // the tag nor the plan-level row changes.
                            if (DBisEditor(agDBIndex, item))
                            {
                                BTag.InsertTag(agDBIndex, item[IdeaVerVideoEditor.IdeaId], item[IdeaList.PlanId], item[IdeaList.GroupId], ETagType.CommonUpdate, ELocalMateriayType.IdeaVerVideo, status);

                                bool allPlanIds = BIdea.SamePlanIsExist(accId, item[IdeaList.PlanId]);
                                if (allPlanIds)
                                {
                                    BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, m);
                                }
                                else
                                {
                                    BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, m);
                                }
                            }
                        }
                    }

                });

                // As in UpdataEditor, a cancel reports 0 even when rows were already changed.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"更新创意发生错误，请联系客服", ex);
                return 0;
            }
            
        }

        /// <summary>
        /// 还原创意到 计划下
        /// </summary>
        public static int RestoreIdeaOld(long acc, List<long> list, Progress aProgress = null)
        {
            // Handles one row at a time. Untouched creatives count as success. Locally added ones
            // are removed from the editor table and the list, and edited ones are reset from the
            // synced values through BIdeaVerVideoEditor.Restore. Then the creative's tags and its
            // plan's plan-level edits are removed.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _SuccessCount;

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(acc);


                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
               {
                   if (aProgress != null && aProgress.IsCancel)
                       return;

                   // The inner join with IdeaList leaves out any listed creative that has no list
                   // row.
                   var getCmd = IdeaVerVideoEditor.Table.Select(IdeaList.PlanId, IdeaVerVideoEditor.IdeaId, IdeaVerVideoEditor.EditorTag, IdeaVerVideoEditor.CommonEditorTag);
                   getCmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaList.IdeaId, IdeaVerVideoEditor.IdeaId));


                   if (ids != null && ids.Count > 0)
                   {
                       getCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == ids.ToArray();
                   }

                   var dataReader = getCmd.ExecuteDataReader(agDBIndex);

                   // Built once for each chunk; each row only replaces its filter.
                   var refreshCmd = IdeaList.Table.Select(NeedColumns.ToArray());
                   refreshCmd.LeftJoin(Prilarix.Data.V3.HuiChuan.Idea.Table, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.IdeaId));
                   refreshCmd.LeftJoin(IdeaList.Table, IdeaPub.Table, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));

                   foreach (var item in dataReader.Read())//每条创意
                   {
                       if (aProgress != null)
                       {
                           if (aProgress.IsCancel)
                               return;

                           lock (RestoreLockKey)
                           {
                               var v = MyConvert.ToInt(aProgress.Value, 0);
                               Interlocked.Increment(ref v);
                               aProgress.SetValue(v);
                           }
                       }


                       // With both tags Nothing there is nothing local to undo, so the row counts
                       // as success and its tags and plan-level row are left alone.
                       if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Nothing && (int)item[IdeaVerVideoEditor.CommonEditorTag] == (int)ETagType.Nothing)
                       {
                           Interlocked.Increment(ref _SuccessCount);
                           continue;
                       }

                       if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Add)//新增原创意的直接删除
                       {
                           List<long> agDeletedIdeaIds = new List<long>() { item[IdeaVerVideoEditor.IdeaId] };
                           // A failed removal is only logged, and the row still counts as success
                           // below.
                           var delIdeaVerCount = BIdeaVerVideoEditor.Delete(agDBIndex, agDeletedIdeaIds);

                           if (delIdeaVerCount <= 0)
                           {
                               Diagnostics.AppLogger.Logger.Error(@"新增创意本地删除失败");
                           }

                           var delIdeaCount = BIdeaList.Delete(agDBIndex, agDeletedIdeaIds);

                           Interlocked.Increment(ref _SuccessCount);
                       }
                       else
                       {
                           refreshCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.Idea.IdeaId == item[IdeaVerVideoEditor.IdeaId];
                           var dataList = refreshCmd.ExecuteDataReader(agDBIndex);
                           // With no synced row the creative is skipped whole, so its tags and
                           // plan-level edits also stay.
                           if (dataList == null || dataList.Count == 0)
                               continue;

                           var dataItem = dataList.Read().FirstOrDefault();

                           // The plan ID here is read from the current row item.
                           var restoreLen = BIdeaVerVideoEditor.Restore(agDBIndex, dataItem, item[IdeaVerVideoEditor.IdeaId], (long)item[IdeaList.PlanId]);
                           // Only a restore that affects rows is counted.
                           if (restoreLen > 0)
                           {
                               Interlocked.Increment(ref _SuccessCount);
                           }
                       }

                       // Done for each row that reaches this point, whether it was added or
                       // restored.
                       BTag.DeleteTag(agDBIndex, new List<long>() { item[IdeaVerVideoEditor.IdeaId] }, ELocalMateriayType.IdeaVerVideo, true);

                       // IdeaPubEdit is keyed by plan, so this removes the plan-level edits shared
                       // by every creative of that plan, not only this one's.
                       BIdeaPubEdit.Delete(agDBIndex, new List<long>() { item[IdeaList.PlanId] }, true);

                   }

               });

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"撤销/还原创意发生错误", ex);
                return _SuccessCount;


            }

        }



        /// <summary>
        /// 还原创意到 计划下
        /// </summary>
        public static int RestoreIdea(long acc, List<long> list, Progress aProgress = null)
        {
            // Does the same work as RestoreIdeaOld in batches. Each chunk first sorts its
            // creatives into removal and restore lists, then removes the added ones, runs the
            // restore commands in groups and finally deletes the tags of the whole chunk. Success
            // and progress move only for creatives actually removed or restored.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _SuccessCount;

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
               {
                   if (aProgress != null && aProgress.IsCancel)
                       return;

                   // The inner join leaves out creatives that have no IdeaList row.
                   var getCmd = IdeaVerVideoEditor.Table.Select(IdeaList.PlanId, IdeaVerVideoEditor.IdeaId, IdeaVerVideoEditor.EditorTag, IdeaVerVideoEditor.CommonEditorTag);
                   getCmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaList.IdeaId, IdeaVerVideoEditor.IdeaId));


                   if (ids != null && ids.Count > 0)
                   {
                       getCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == ids.ToArray();
                   }

                   var dataReader = getCmd.ExecuteDataReader(agDBIndex);

                   // Starts from IdeaList and left-joins the synced Idea and IdeaPub rows, so the
                   // synced values can be read for each restored creative.
                   var refreshCmd = IdeaList.Table.Select(NeedColumns.ToArray());
                   refreshCmd.LeftJoin(Prilarix.Data.V3.HuiChuan.Idea.Table, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.IdeaId));
                   refreshCmd.LeftJoin(IdeaList.Table, IdeaPub.Table, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));

                   List<long> agDeletedIdeaIds = new List<long>();
                   List<long> agRestoredIdeaIds = new List<long>();


                   foreach (var item in dataReader.Read())//每条创意
                   {
                       // A cancel in the scan returns before any removal, restore or tag deletion
                       // for this chunk. Plan-level rows already deleted during the scan stay
                       // deleted.
                       if (aProgress != null && aProgress.IsCancel)
                           return;

                       //原创意，则不处理
                       if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Nothing && (int)item[IdeaVerVideoEditor.CommonEditorTag] == (int)ETagType.Nothing)
                       {
                           // Untouched creatives move progress here. The others move it later, by
                           // removed count or by restore.
                           if (aProgress != null)
                           {
                               lock (RestoreLockKey)
                               {
                                   var v = MyConvert.ToInt(aProgress.Value, 0);
                                   Interlocked.Increment(ref v);
                                   aProgress.SetValue(v);
                               }
                           }
                           continue;
                       }

                       if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Add)//新增原创意的直接删除
                       {
                           agDeletedIdeaIds.Add((long)item[IdeaVerVideoEditor.IdeaId]);
                       }
                       else
                       {
                           agRestoredIdeaIds.Add((long)item[IdeaVerVideoEditor.IdeaId]);
                       }

                       // The plan-level edit row is removed during the scan, before the
                       // creative-level removals and restores below run.
                       BIdeaPubEdit.Delete(agDBIndex, new List<long>() { item[IdeaList.PlanId] }, true);
                   }

                   if (agDeletedIdeaIds.Count > 0)
                   {
                       var delIdeaVerCount = BIdeaVerVideoEditor.Delete(agDBIndex, agDeletedIdeaIds);

                       if (delIdeaVerCount <= 0)
                       {
                           Diagnostics.AppLogger.Logger.Error(@"新增创意本地删除失败");
                       }

                       BSEMIdeaList.Delete(agDBIndex, agDeletedIdeaIds);

                       // Success and progress grow by the rows actually removed. For example, 5
                       // added creatives of which 4 are removed add 4.
                       lock (RestoreLockKey)
                       {
                           _SuccessCount += delIdeaVerCount;
                           if (aProgress != null)
                           {
                               var v = MyConvert.ToInt(aProgress.Value, 0);
                               v += delIdeaVerCount;
                               aProgress.SetValue(v);
                           }
                       }
                   }

                   if (agRestoredIdeaIds.Count > 0)
                   {
                       // A single query fetches the synced values for every creative in the
                       // restore list. The filter is on Idea.IdeaId, so a creative with no synced
                       // row is not returned: it is neither restored nor counted, but its tags are
                       // still deleted below.
                       refreshCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.Idea.IdeaId == agRestoredIdeaIds.ToArray();
                       var dataList = refreshCmd.ExecuteDataReader(agDBIndex);
                       var commands = new List<Command>();

                       foreach (var dataItem in dataList.Read())
                       {
                           if (aProgress != null && aProgress.IsCancel)
                               return;

                           // Takes the plan ID from the synced data row.
                           var restoreCommands = BIdeaVerVideoEditor.RestoreCommand(dataItem, (long)dataItem[Prilarix.Data.V3.HuiChuan.Idea.IdeaId], (long)dataItem[IdeaList.PlanId]);
                           // An empty command list neither counts the creative nor moves progress.
                           if (restoreCommands.Count > 0)
                           {
                               commands.AddRange(restoreCommands);
                               lock (RestoreLockKey)
                               {
                                   Interlocked.Increment(ref _SuccessCount);
                                   if (aProgress != null)
                                   {
                                       var v = MyConvert.ToInt(aProgress.Value, 0);
                                       Interlocked.Increment(ref v);
                                       aProgress.SetValue(v);
                                   }
                               }
                           }

                           // Commands are sent in groups once the list passes LargeTaskCount. For
                           // example, with a limit of 100 and two commands per creative, the first
                           // group goes out at 102 commands, after the 51st creative.
                           if (commands.Count > AppConfig.LargeTaskCount)//批量处理
                           {
                               Operation.ExecuteNonQuery(agDBIndex, commands.ToArray());
                               commands.Clear();
                           }
                       }

                       // Sends what remains after the last full group.
                       if (commands.Count > 0)
                       {
                           Operation.ExecuteNonQuery(agDBIndex, commands.ToArray());
                       }
                   }

                   // Tags are removed for every ID in the chunk, including untouched creatives and
                   // ones whose restore produced no command.
                   BTag.DeleteTag(agDBIndex, ids, ELocalMateriayType.IdeaVerVideo, true);

               });

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"撤销/还原创意发生错误", ex);
                return _SuccessCount;


            }

        }



        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Builds clipboard text with one line per selected creative. Each line is preceded by
            // a line break, so the text starts with one. A line holds the account name, then each
            // mCopyColumn value followed by a comma, so every line ends with a comma. A cancel
            // returns null, while an exception returns the text built so far.
            StringBuilder _CopyResultStr = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _CopyResultStr;

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(acc);
                // The inner joins require an IdeaList, PlanList and PlanEditor row, so a creative
                // missing any of them is left out of the text.
                Command getCmd = IdeaVerVideoEditor.Table.Select(mCopyColumn.ToArray());
                getCmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaList.IdeaId));
                getCmd.InnerJoin(PlanList.Table, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                getCmd.InnerJoin(PlanEditor.Table, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));

                getCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == list.ToArray();
                var dataReader = getCmd.ExecuteDataReader(agDBIndex);
                var items = dataReader.Read();


                // An account not in AppConfig.AccountList gives a null name. StringBuilder.Append
                // appends nothing for a null string, so such lines start with the comma.
                var accItem= AppConfig.AccountList.Find(a => a.Aid == acc);
                var sname = accItem?.AName;

                foreach (var item in items)
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return null;

                        lock (CopyLockKey)
                        {
                            var v = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref v);
                            aProgress.SetValue(v);
                        }
                    }

                    _CopyResultStr.AppendLine();
                    _CopyResultStr.Append(sname);
                    _CopyResultStr.Append(",");

                    // GetText turns coded columns into their descriptions. Every other value
                    // appears as its ToString text.
                    foreach(var iem in mCopyColumn)
                    {
                        _CopyResultStr.Append(GetText(iem, item));
                        _CopyResultStr.Append(",");
                    }
                }

                return _CopyResultStr;

            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"复制数据发生错误", ex);
                return _CopyResultStr;
            }


        }

        static string GetText(SqlColumn a, DataReaderItem b)
        {
            // Picks the display text by column name. Pause goes through GetPauseDesc, and
            // ShowMode, Style and EditorTag are cast to their enums and shown with ToDesc. A value
            // that does not convert becomes 0 before the cast.
            switch (a.Name)
            {
                case "Pause":

                    return QuaveNor.CommonTypeManager.GetPauseDesc(b[a.Name]);
                case "ShowMode":
                    return ((QuaveNor.Feed.Lanmenia.EShowMode)MyConvert.ToInt(b[a.Name], 0)).ToDesc();

                case "Style":
                    return (((EIdeaStyle)MyConvert.ToInt(b[a.Name], 0))).ToDesc();

                case "EditorTag":
                    return ((ETagType)MyConvert.ToInt(b[a.Name], 0)).ToDesc();

                default:
                    return b[a.Name].ToString();
            }
        }

        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Copy leaves the source creatives in place, while Cut removes or marks them deleted
            // afterwards. Any other type does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    DoCopy(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    DoCut(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                default:
                    break;
            }
        }

        private static void DoCopy(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {

                // For each source account, the listed creatives are read in parallel chunks and
                // each is expanded into every target group/plan pair of the target account.
                // Sources are never changed. A chunk exception reaches the catch below as an
                // AggregateException, which ends the loop over the remaining source accounts.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[sourceAcc], AppConfig.TaskCount), ids =>
                    {
                        // The inner joins require list, group and plan rows. IdeaPubEdit is
                        // left-joined, so a creative whose plan has no plan-level row comes back
                        // with empty plan-level columns.
                        Command cmd = IdeaVerVideoEditor.Table.Select(NeedColumn.ToArray());
                        cmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaList.IdeaId));
                        cmd.InnerJoin(IdeaList.Table, GroupList.Table, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
                        cmd.InnerJoin(IdeaList.Table, PlanList.Table, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                        cmd.LeftJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));

                        cmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == ids.ToArray();
                        cmd.GetSqlText(_SourceIndex);
                        var dataTable = cmd.ExecuteDataReader(_SourceIndex);

                        // Each chunk has its own command list. CopyOneIdeaToAnotherAcc adds to it
                        // and sends it in groups past LargeTaskCount, and the remainder goes to
                        // the target database here.
                        var ls = new List<Command>();
                        foreach (var dataR in dataTable.Read())
                        {
                            CopyOneIdeaToAnotherAcc(aTargetAcc, dataR, targetPlans, ls,aProgress, false);
                        }

                        if (ls.Count > 0)
                        {
                            Operation.ExecuteNonQuery(_TargetIndex, ls.ToArray());
                        }

                    });


                }



            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"复制创意发生错误", ex);
                return;
            }


        }

        private static void DoCut(long aTargetAcc, Dictionary<long, List<long>> planIds, Dictionary<long, List<long>> ideaIds, Progress aProgress)
        {
            try
            {
                // Copies the listed creatives of each source account into the target plans, then
                // clears them from the source. Added creatives are removed outright; others are
                // marked Delete with a Delete tag. Source accounts are processed one after
                // another, not in parallel.
                DBIndex tDBIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                var _NeedColumn = new List<SqlColumn>();

                _NeedColumn.AddRange(NeedColumn);
                _NeedColumn.AddRange(MustCopyColumn);

                // One command serves every source account; only its filter and database index
                // change.
                var ideaJoinGroup = BIdeaVerVideoEditor.GetJoinSelectCommand(_NeedColumn);

                foreach (var sacc in ideaIds.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    DBIndex sDBIndex = DBKeyHelper.GetDBIndex(sacc);

                    ideaJoinGroup.WhereBuilder = IdeaVerVideoEditor.IdeaId == ideaIds[sacc].ToArray();


                    DataReader aDataReader = ideaJoinGroup.ExecuteDataReader(sDBIndex);

                    var deleteIds = new List<long>();
                    var updateIds = new List<long>();
                    var tagParameters = new List<Parameters>();
                    var commands = new List<Command>();
                    // Each row is sorted by EditorTag before it is copied, so the source-side
                    // action below matches its state when read.
                    foreach (var dataR in aDataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        if (((int)dataR[IdeaVerVideoEditor.EditorTag]) == ((int)ETagType.Add))
                        {
                            deleteIds.Add(((long)dataR[IdeaVerVideoEditor.IdeaId]));
                        }
                        else
                        {
                            updateIds.Add(((long)dataR[IdeaVerVideoEditor.IdeaId]));
                            tagParameters.Add(BIdeaVerVideoEditor.GetTagParameters(dataR, ETagType.Delete));
                        }

                        // With aCut set, a copy error is rethrown and ends the whole cut in the
                        // catch below. Later source accounts are then not processed either, while
                        // groups already sent to the target stay there.
                        CopyOneIdeaToAnotherAcc(aTargetAcc, dataR, planIds, commands,aProgress, true);
                    }

                    // The copies go to the target database before anything in the source changes.
                    if (commands.Count > 0)
                    {
                        Operation.ExecuteNonQuery(tDBIndex, commands.ToArray());
                    }

                    if (updateIds.Count > 0)
                    {
                        // Marks every creative that is not locally added as deleted in one update
                        // and writes their Delete tags in one multi-row insert.
                        var deleteCmd = IdeaVerVideoEditor.Table.Update(IdeaVerVideoEditor.EditorTag == (int)ETagType.Delete);
                        deleteCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == updateIds.ToArray();
                        deleteCmd.ExecuteNonQuery(sDBIndex);

                        Prilarix.Data.V3.HuiChuan.Tag.Table.Insert(tagParameters.ToArray()).ExecuteNonQuery(sDBIndex);
                    }

                    if (deleteIds.Count > 0)
                    {
                        // Locally added sources are removed from the editor table, their tags and
                        // the list.
                        BIdeaVerVideoEditor.Delete(sDBIndex, deleteIds);

                        //删除TAG
                        BTag.DeleteTag(sDBIndex, deleteIds, ELocalMateriayType.IdeaVerVideo, true);

                        BIdeaList.Delete(sDBIndex, deleteIds);
                    }
                }

            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"复制创意发生错误", ex);
                return;
            }
        }

        /// <summary>
        /// Expands one source creative into every target plan. Each key of targetPlanId goes into
        /// the group slot and each value into the plan slot, so one creative becomes one new row
        /// per (key, value) pair, each with a fresh local ID. Commands collect in the caller's list
        /// and are flushed to the target database once they pass AppConfig.LargeTaskCount. The
        /// caller must flush whatever remains. An error is only logged on a copy; on a cut (aCut)
        /// it is rethrown so the caller keeps the sources.
        /// </summary>
        private static void CopyOneIdeaToAnotherAcc(long targetAcc, DataReaderItem dataReaderItem, Dictionary<long, List<long>> targetPlanId, List<Command> list, Progress aProgress, bool aCut)
        {
            // The plan-level attributes come straight from the source row. The casts need LogoId
            // and ShowMode to be present.
            MIdeaPubEditor model = new MIdeaPubEditor();
            

            model.ClickMonitorUrl = (string)dataReaderItem[IdeaPubEdit.ClickMonitorUrl];
            model.LogoId = (long)dataReaderItem[IdeaPubEdit.LogoId];
           
            model.CommonSource = (string)dataReaderItem[IdeaPubEdit.CommonSource];
            model.ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(int)dataReaderItem[IdeaPubEdit.ShowMode];
            model.Industry = MyJson.Deserialize<List<int>>(dataReaderItem[IdeaPubEdit.Industry], new List<int>()).ToArray();
            model.Label = MyJson.Deserialize<List<string>>(dataReaderItem[IdeaPubEdit.Label], new List<string>()).ToArray();

            // Validates ClickMonitorUrl against the target account. This overload returns null
            // when valid and "" on an exception, and can fill an empty ClickMonitorUrl with the
            // target account's first mobile allowed domain. Every copy made below shares this
            // status.
            string locaStatus = GetLocalStatus(targetAcc,model);

            try
            {

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(targetAcc);

                foreach (var planId in targetPlanId.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;


                    // A target key with a null or empty list adds nothing.
                    if (targetPlanId[planId] == null || targetPlanId[planId].Count == 0)
                        continue;


                    foreach (var i in targetPlanId[planId])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // Every target pair gets its own local ID, so one source creative copied
                        // into 6 pairs gives 6 new IDs.
                        long addId = Common.AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                        // Four commands are queued for each pair: editor row, plan-level row, list
                        // row and tag. For example, 2 keys with 3 values each queue 24 commands.
                        list.Add(BIdeaVerVideoEditor.PasteCommand(dataReaderItem, addId, locaStatus));

                        list.Add(BIdeaBigPicEditor.PastePubCommand(dataReaderItem, i));

                        list.Add(BIdeaList.InsertCommand(addId, planId, i, dataReaderItem[IdeaVerVideoEditor.Title], 0));

                        model.PlanId = i;
                        // This plan-level insert runs at once against the target database instead
                        // of being queued with the others. The shared model only changes its
                        // PlanId between passes.
                        BIdeaPubEdit.Insert(agDBIndex, model);
                        list.Add(BTag.InsertTagCommand(addId, i, planId, ETagType.Add, ELocalMateriayType.IdeaVerVideo, locaStatus, dataReaderItem[IdeaVerVideoEditor.RepeatTag]));

                        if (aProgress != null)
                        {
                            lock (PasteLockKey)
                            {
                                var v = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref v);
                                aProgress.SetValue(v);
                            }
                        }


                        // The list can already hold commands from earlier creatives. With
                        // LargeTaskCount 100 and an empty start, the 25th pair brings it to 100,
                        // which does not pass the limit, and the 26th brings it to 104 and sends
                        // it.
                        if (list.Count > AppConfig.LargeTaskCount)//批量处理
                        {
                            Operation.ExecuteNonQuery(agDBIndex, list.ToArray());
                            list.Clear();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"复制创意到其他账户发生错误", ex);
                if (aCut) throw;
            }
        }


        private static string GetLocalStatus(long acc, MIdeaPubEditor model)
        {
            // Validates only ClickMonitorUrl. An invalid URL gives a JSON list with that one
            // entry, and a valid one gives null. An empty URL is first replaced on the caller's
            // model by the account's first mobile allowed domain. Indexing [0] throws when no
            // domain exists, and the catch then returns "".
            try
            {
                if (string.IsNullOrEmpty(model.ClickMonitorUrl))
                {
                    model.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
                }

                var postClist = new List<LocalStatusModel>();
                var clickMonitorUrlValid = IdeaValid.ValidColumn(IdeaVerVideoEditor.ClickMonitorUrl, model.ClickMonitorUrl, acc);
                if (clickMonitorUrlValid != null)
                {
                    // With the new empty list, ToValid just adds the single ClickMonitorUrl entry.
                    postClist = ToValid(clickMonitorUrlValid, postClist, IdeaVerVideoEditor.ClickMonitorUrl.Name);
                }

                if (postClist.Count > 0)
                {
                    return MyJson.SerializeObject(postClist);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"DataRowToMIdeaPub数据类型转换发生错误,请联系客服", ex);
                return "";
            }

        }

        private static string GetLocalStatus(long acc, MIdea model)
        {
            // Works like the MIdeaPubEditor overload, except that a valid URL gives "" instead of
            // null. The fallback domain is written into the caller's MIdea, which Add and
            // MovePlanIdeas pass in.
            try
            {
                if (string.IsNullOrEmpty(model.ClickMonitorUrl))
                {
                    model.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
                }

                var postClist = new List<LocalStatusModel>();
                var clickMonitorUrlValid = IdeaValid.ValidColumn(IdeaVerVideoEditor.ClickMonitorUrl, model.ClickMonitorUrl, acc);
                if (clickMonitorUrlValid != null)
                {
                    postClist = ToValid(clickMonitorUrlValid, postClist, IdeaVerVideoEditor.ClickMonitorUrl.Name);
                }

                if (postClist.Count > 0)
                    return MyJson.SerializeObject(postClist);
                else
                    return "";

            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"DataRowToMIdeaPub数据类型转换发生错误,请联系客服", ex);
                return "";
            }

        }

        private static List<LocalStatusModel> ToValid(ValidResult aValidResult, List<LocalStatusModel> localStatusList, string ValidColumn)
        {
            // Replaces, adds or removes the entry for one column and returns the list. For
            // example, [{Title,E1},{ClickMonitorUrl,E2}] with a new error E3 for ClickMonitorUrl
            // becomes [{Title,E1},{ClickMonitorUrl,E3}]. With no error it becomes [{Title,E1}]. A
            // null list with no error stays null.
            if (aValidResult != null)
            {
                if (localStatusList == null)
                {
                    localStatusList = new List<LocalStatusModel>();
                }
                else
                {
                    localStatusList.RemoveAll((LocalStatusModel e) => e.ColumnName == ValidColumn);
                }
                localStatusList.Add(new LocalStatusModel
                {

                    ColumnName = ValidColumn,
                    ErrorCode = aValidResult.ErrorCode
                });
            }
            else
            {
                localStatusList?.RemoveAll((LocalStatusModel e) => e.ColumnName == ValidColumn);
            }
            return localStatusList;
        }

        private static string GetLocalStatus(ValidResult aValidResult, List<LocalStatusModel> localStatusList, string ValidColumn)
        {
            // Applies the same entry change as ToValid and then serializes the list. A null or
            // empty result gives "". For example, removing the only entry of [{Source,E2}] gives
            // "".
            if (aValidResult != null)
            {
                if (localStatusList == null)
                {
                    localStatusList = new List<LocalStatusModel>();
                }
                else
                {
                    localStatusList.RemoveAll((LocalStatusModel e) => e.ColumnName == ValidColumn);
                }
                localStatusList.Add(new LocalStatusModel
                {

                    ColumnName = ValidColumn,
                    ErrorCode = aValidResult.ErrorCode
                });
            }
            else
            {
                localStatusList?.RemoveAll((LocalStatusModel e) => e.ColumnName == ValidColumn);
            }
            if (localStatusList == null || localStatusList.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(localStatusList);
        }

        private static bool DBisEditorTag(DBIndex a, DataReaderItem b)
        {
            // Looks only at the EditorTag already in the row, as it was when the row was read. The
            // database is not queried.
            if ((int)b[IdeaVerVideoEditor.EditorTag] != (int)ETagType.Nothing)
                return true;

            return  false;
        }

        private static bool DBisEditor(DBIndex a, DataReaderItem b)
        {
            // Unlike DBisEditorTag, this reads CommonEditorTag from the database. It therefore
            // sees a value written earlier in the same UpdataPubEditor pass.
            var gnCmd = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Table.Select(Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.CommonEditorTag);
            gnCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.IdeaId == (string)b[IdeaVerVideoEditor.IdeaId];
            var dbValue = gnCmd.ExecuteScalar(a);
            if ((int)dbValue != (int)ETagType.Nothing)
                return true;
            return false;
        }

        /// <summary>
        /// 获取创意指定列及其所属单元、计划、公共属性的查询命令
        /// </summary>
        private static Command GetJoinSelectCommand(Column aColumn, List<long> aIdeaIds = null)
        {
            // Starts from IdeaList, inner-joins the editor table and left-joins IdeaPubEdit by
            // plan. A creative without an editor row is left out, and one whose plan has no
            // plan-level row gets empty plan-level columns.
            Command cmd = IdeaList.Table.Select(
                aColumn,
                IdeaList.GroupId,
            IdeaList.IdeaId,
            IdeaList.PlanId,
            IdeaVerVideoEditor.LocalStatus,
            IdeaVerVideoEditor.EditorTag,
            IdeaPubEdit.Industry,
            IdeaPubEdit.Label,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.ShowMode,
            IdeaPubEdit.ClickMonitorUrl,
            IdeaPubEdit.CommonSource,
            IdeaVerVideoEditor.RepeatTag
            );

            cmd.InnerJoin(IdeaList.Table, IdeaVerVideoEditor.Table, new ColumnPair(IdeaList.IdeaId, IdeaVerVideoEditor.IdeaId));

            cmd.LeftJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));

            // With a null or empty ID list no filter is set, so the command covers every joined
            // creative in the database.
            if (aIdeaIds != null && aIdeaIds.Count > 0)
            {
                cmd.WhereBuilder = IdeaList.IdeaId == aIdeaIds.ToArray();
            }

            return cmd;
        }


        private static Parameters GetEditorParameters(Column aColumn, object aValue, int aEditorTag, string locStatus = null)
        {
            // Builds the SET list for one editor row: the converted value, the EditorTag change
            // when one applies, and LocalStatus. For example, an untouched creative gets EditorTag
            // Update, while an Add creative keeps Add and is still written as new.
            ParameterArray parameterArray = new ParameterArray();
            ToParameter(aColumn, aValue, parameterArray);

            if (aEditorTag == (int)ETagType.Nothing)//原创意的状态需要转为 已编辑
                parameterArray.Add(IdeaVerVideoEditor.EditorTag, (int)ETagType.Update);

            parameterArray.Add(Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.LocalStatus, locStatus);
            return parameterArray;
        }

        private static Parameters GetPubEditorParameters(Column aColumn, object aValue, int aEditorTag, string locStatus = null)
        {
            // The value and LocalStatus are written as in GetEditorParameters, but the edit mark
            // goes into CommonEditorTag, and EditorTag is not changed.
            ParameterArray parameterArray = new ParameterArray();
            ToParameter(aColumn, aValue, parameterArray);

            if (aEditorTag != (int)ETagType.Add)//原创意的状态需要转为 已编辑
                parameterArray.Add(IdeaVerVideoEditor.CommonEditorTag, ((int)ETagType.CommonUpdate));
            parameterArray.Add(Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.LocalStatus, locStatus);
            return parameterArray;
        }

        private static void ToParameter(Column aColumn, object aValue, ParameterArray parameterArray)
        {
            // Converts the value by column name. Text columns, including Industry and Label, take
            // aValue.ToString(), so these need their JSON already in string form. Pause, LogoId
            // and ShowMode become int, and VideoId becomes long. A column name not listed adds no
            // parameter, so the update then writes only tags and LocalStatus. A null aValue in the
            // text case throws NullReferenceException.
            string columnName = aColumn.Name;
            switch (columnName)
            {
                case @"Title":
                case @"SubTitle":
                case @"Source":
                case @"CommonSource":
                case @"ClickMonitorUrl":
                case @"Pic1Img":
                case @"Industry":
                case @"Label":
                    {
                        string v = aValue.ToString();
                        parameterArray.Add(aColumn, v, true);
                        break;
                    }
                case "Pause":
                case "LogoId":
                case "ShowMode":
                    {
                        int v = MyConvert.ToInt(aValue, 0);
                        parameterArray.Add(aColumn, v, true);
                        break;
                    }
                case "VideoId":
                    {
                        long v = MyConvert.ToLong(aValue, 0L);
                        parameterArray.Add(aColumn, v, true);
                        break;
                    }
            }
        }

        /// <summary>
        /// 撤销计划下已编辑的本地创意
        /// </summary>
        internal static void DeletePlanIdeas(long accId, long planId, Progress aProgress)
        {
            // Undoes the local edits of every creative under one plan. Added creatives are
            // removed, edited ones are reset from synced values, and their tags are removed, while
            // untouched creatives are skipped. Work is sent in groups whenever a list passes
            // AppConfig.TaskCount, and the rest is sent at the end.
            if (aProgress != null && aProgress.IsCancel)
                return;

            DBIndex agDBIndex = DBKeyHelper.GetDBIndex(accId);
            Command idCmd = IdeaList.Table.Select(IdeaList.IdeaId);
            idCmd.WhereBuilder = IdeaList.PlanId == planId;
            var idReader = idCmd.ExecuteDataReader(agDBIndex);

            var ideaIds = new List<long>();
            foreach (var item in idReader.Read())
            {
                ideaIds.Add((long)item[IdeaList.IdeaId]);
            }

            // A plan without list rows returns with nothing changed.
            if (ideaIds == null || ideaIds.Count == 0)
                return;

            Command getCmd = IdeaVerVideoEditor.Table.Select(IdeaVerVideoEditor.IdeaId, IdeaVerVideoEditor.EditorTag);
            getCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == ideaIds.ToArray();
            var dataReader = getCmd.ExecuteDataReader(agDBIndex);

            var delList = new List<long>();
            var restoreCommands = new List<Command>();
            var tagIds = new List<long>();

            foreach (var item in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Nothing)
                    continue;

                // The ID is added to the tag list before the branch, so its tag is removed even
                // when no synced row is found below.
                tagIds.Add((long)item[IdeaVerVideoEditor.IdeaId]);

                if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Add)//新增的，直接删除
                {
                    delList.Add((long)item[IdeaVerVideoEditor.IdeaId]);
                }
                else
                {
                    Command refreshCmd = IdeaList.Table.Select(NeedColumns.ToArray());
                    refreshCmd.LeftJoin(Prilarix.Data.V3.HuiChuan.Idea.Table, new ColumnPair(IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.Idea.IdeaId));
                    // Unlike the restore methods, IdeaPub is inner-joined here. A plan without a
                    // synced IdeaPub row returns nothing, and the creative is not restored.
                    refreshCmd.InnerJoin(IdeaPub.Table, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                    refreshCmd.WhereBuilder = IdeaList.IdeaId == item[IdeaVerVideoEditor.IdeaId];

                    var dataList = refreshCmd.ExecuteDataReader(agDBIndex);
                    if (dataList == null || dataList.Count == 0)
                        continue;

                    var dataItem = dataList.Read().FirstOrDefault();
                    restoreCommands.Add(BIdeaVerVideoEditor.RestoreCommand(dataItem, (long)item[IdeaVerVideoEditor.IdeaId]));
                }

                // Each list is sent once it passes TaskCount. For example, with TaskCount 50 the
                // first group goes out on the 51st entry.
                if (delList.Count > AppConfig.TaskCount)
                {
                    BIdeaVerVideoEditor.Delete(agDBIndex, delList);
                    BSEMIdeaList.Delete(agDBIndex, delList);
                    delList.Clear();
                }

                if (restoreCommands.Count > AppConfig.TaskCount)
                {
                    Operation.ExecuteNonQuery(agDBIndex, restoreCommands.ToArray());
                    restoreCommands.Clear();
                }

                if (tagIds.Count > AppConfig.TaskCount)
                {
                    BTag.DeleteTag(agDBIndex, tagIds, ELocalMateriayType.IdeaVerVideo, true);
                    tagIds.Clear();
                }
            }

            // The plan-level edit row is removed only when delList still holds IDs after its last
            // group was sent.
            if (delList.Count > 0)
            {
                BIdeaVerVideoEditor.Delete(agDBIndex, delList);
                BIdeaPubEdit.Delete(agDBIndex, new List<long>() { planId }, true);
                BSEMIdeaList.Delete(agDBIndex, delList);
            }

            if (restoreCommands.Count > 0)
            {
                Operation.ExecuteNonQuery(agDBIndex, restoreCommands.ToArray());
            }

            if (tagIds.Count > 0)
            {
                BTag.DeleteTag(agDBIndex, tagIds, ELocalMateriayType.IdeaVerVideo, true);
            }
        }

        /// <summary>
        /// 复制计划下的创意到目标计划
        /// </summary>
        internal static void ClonePlanIdeas(long sourceAcc, long sourcePlanId, long targetAcc, long targetPlanId, long targetGroupId)
        {
            try
            {
                // Copies every local creative of the source plan into the target plan and group of
                // the target account as a new Add creative, and leaves the source alone. Groups
                // already sent stay in the target when a later step throws and is logged.
                DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(targetAcc);

                Command cmd = IdeaVerVideoEditor.Table.Select(NeedColumn.ToArray());
                cmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaList.IdeaId));
                // The inner join with IdeaPubEdit leaves out every creative when the source plan
                // has no plan-level row.
                cmd.InnerJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                cmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                cmd.GetSqlText(sourceIndex);
                var dataReader = cmd.ExecuteDataReader(sourceIndex);

                var commands = new List<Command>();
                foreach (var item in dataReader.Read())
                {
                    var validResults = new List<ValidResult>();
                    string locaStatus = validResults == null || validResults.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults));

                    long addId = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);
                    commands.Add(IdeaVerVideoEditor.Table.Insert(BIdeaVerVideoEditor.GetEditorInsertParameter(item, addId, locaStatus)));
                    // One plan-level insert for the same target plan is queued for each creative,
                    // so 3 creatives queue 3 IdeaPubEdit inserts for targetPlanId.
                    commands.Add(IdeaPubEdit.Table.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, targetPlanId)));
                    commands.Add(BSEMIdeaList.InsertCommand(addId, targetGroupId, targetPlanId, (string)item[IdeaVerVideoEditor.Title], null, 0));
                    commands.Add(BTag.InsertTagCommand(addId, targetPlanId, targetGroupId, ETagType.Add, ELocalMateriayType.IdeaVerVideo, locaStatus, (string)item[IdeaVerVideoEditor.RepeatTag]));

                    // Four commands are queued per creative. With LargeTaskCount 100 the first
                    // group goes out at 104 commands, after the 26th creative.
                    if (commands.Count > AppConfig.LargeTaskCount)//批量处理
                    {
                        Operation.ExecuteNonQuery(targetIndex, commands.ToArray());
                        commands.Clear();
                    }
                }

                if (commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(targetIndex, commands.ToArray());
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"复制计划下的创意发生错误", ex);
            }
        }

        /// <summary>
        /// 移动计划下的创意到目标计划
        /// </summary>
        internal static void MovePlanIdeas(long sourceAcc, long sourcePlanId, long sourceGroupId, long targetAcc, long targetPlanId, long targetGroupId)
        {
            // Moves every local creative of the source plan into the target plan. All copies are
            // inserted into the target first; then sources that are not locally added are marked
            // Delete with a Delete tag, and added ones are removed. The single model object is
            // overwritten for each row and used only to compute that row's LocalStatus.
            MIdea model = new MIdea();
            try
            {
                DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(targetAcc);

                Command cmd = IdeaVerVideoEditor.Table.Select(NeedColumn.ToArray());
                cmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaList.IdeaId));
                cmd.InnerJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                cmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                cmd.GetSqlText(sourceIndex);
                var dataReader = cmd.ExecuteDataReader(sourceIndex);

                var editorParameters = new List<Parameters>();
                var pubParameters = new List<Parameters>();
                var listParameters = new List<Parameters>();
                var tagParameters = new List<Parameters>();
                var deleteTagParameters = new List<Parameters>();
                var updateIds = new List<long>();
                var deleteIds = new List<long>();

                foreach (var item in dataReader.Read())
                {
                    string title = (string)item[IdeaVerVideoEditor.Title];
                    string logoId = (string)item[IdeaPubEdit.LogoId];
                    string clickMonitorUrl = (string)item[IdeaPubEdit.ClickMonitorUrl];
                    string commonSource = (string)item[IdeaPubEdit.CommonSource];

                    model.IdeaTitle = title;
                    model.LogoId = MyConvert.ToLong(logoId, 0L);
                    model.ClickMonitorUrl = clickMonitorUrl;
                    model.CommonSource = commonSource;

                    // The new editor row's status comes from validating ClickMonitorUrl against
                    // the target account. The target tag inserted below takes the source row's
                    // LocalStatus instead.
                    string locaStatus = GetLocalStatus(targetAcc, model);
                    long addId = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                    if ((int)item[IdeaVerVideoEditor.EditorTag] == (int)ETagType.Add)
                    {
                        deleteIds.Add((long)item[IdeaVerVideoEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[IdeaVerVideoEditor.IdeaId]);
                        // The Delete tag carries the source group and plan passed in, not values
                        // read from the row.
                        deleteTagParameters.Add(BTag.GetParameter((long)item[IdeaVerVideoEditor.IdeaId], sourceGroupId, sourcePlanId, ETagType.Delete, ELocalMateriayType.IdeaVerVideo, (string)item[IdeaVerVideoEditor.LocalStatus], (string)item[IdeaVerVideoEditor.RepeatTag]));
                    }

                    editorParameters.Add(BIdeaVerVideoEditor.GetEditorInsertParameter(item, addId, locaStatus));
                    pubParameters.Add(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, targetPlanId));
                    listParameters.Add(BSEMIdeaList.GetParameter(addId, targetGroupId, targetPlanId, (string)item[IdeaVerVideoEditor.Title], null, 0));
                    tagParameters.Add(BTag.GetParameter(addId, targetGroupId, targetPlanId, ETagType.Add, ELocalMateriayType.IdeaVerVideo, (string)item[IdeaVerVideoEditor.LocalStatus], (string)item[IdeaVerVideoEditor.RepeatTag]));
                }

                // Each of the four tables gets one multi-row insert into the target. These run
                // before the source changes, so an exception between the two steps leaves the
                // creatives in both places.
                IdeaVerVideoEditor.Table.Insert(editorParameters.ToArray()).ExecuteNonQuery(targetIndex);
                IdeaPubEdit.Table.Insert(pubParameters.ToArray()).ExecuteNonQuery(targetIndex);
                IdeaList.Table.Insert(listParameters.ToArray()).ExecuteNonQuery(targetIndex);
                Prilarix.Data.V3.HuiChuan.Tag.Table.Insert(tagParameters.ToArray()).ExecuteNonQuery(targetIndex);

                if (updateIds.Count > 0)
                {
                    BIdeaVerVideoEditor.UpdateToDelete(sourceIndex, updateIds);
                    Prilarix.Data.V3.HuiChuan.Tag.Table.Insert(deleteTagParameters.ToArray()).ExecuteNonQuery(sourceIndex);
                }

                if (deleteIds.Count > 0)
                {
                    BIdeaVerVideoEditor.Delete(sourceIndex, deleteIds);
                    BTag.DeleteTag(sourceIndex, deleteIds, ELocalMateriayType.IdeaVerVideo, true);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(@"复制计划下的创意发生错误", ex);
            }
        }

        /// <summary>
        /// 将计划下的创意粘贴到目标计划，并删除原创意
        /// </summary>
        internal static void PasteIdeasToPlan(long accId, long sourcePlanId, long groupId, long targetPlanId, Progress aProgress)
        {
            // Within one account, copies every local creative under the source plan into the
            // target plan and group as Add creatives, then deletes the originals through
            // DeleteIdea. Any failed editor, tag or list insert leaves the originals in place.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                DBIndex agDBIndex = DBKeyHelper.GetDBIndex(accId);

                Command idCmd = IdeaList.Table.Select();
                idCmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                var idReader = idCmd.ExecuteDataReader(agDBIndex);

                var ideaIds = new List<long>();
                foreach (var item in idReader.Read())
                {
                    ideaIds.Add((long)item[IdeaList.IdeaId]);
                }

                // Uses NeedColumn without MustCopyColumn, so group and plan are not read; the
                // copies are placed using groupId and targetPlanId.
                Command getCmd = BIdeaVerVideoEditor.GetJoinSelectCommand(NeedColumn);
                getCmd.WhereBuilder = IdeaVerVideoEditor.IdeaId == ideaIds.ToArray();

                bool insertFailed = false;
                var copiedIds = new List<long>();
                foreach (var item in getCmd.ExecuteDataReader(agDBIndex).Read())
                {
                    // Unlike the other loops, a cancel breaks out so that the ID save and partial
                    // delete below still run.
                    if (aProgress != null && aProgress.IsCancel)
                        break;
                    // The ID is recorded before its inserts, so a cancel later deletes the
                    // originals only of rows that reached this point.
                    copiedIds.Add((long)item[IdeaVerVideoEditor.IdeaId]);

                    long addId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    // The pasted editor row is written with "" as LocalStatus. PastPub writes
                    // plan-level attributes for the target plan once per creative.
                    int pastLen = BIdeaVerVideoEditor.Past(agDBIndex, item, addId, "");
                    int pubLen = BIdeaVerVideoEditor.PastPub(agDBIndex, item, targetPlanId);

                    if (pastLen <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format(@"粘贴创意[{0}]到本地失败", item[IdeaVerVideoEditor.Title]));
                        insertFailed = true;
                    }

                    // A failed plan-level write is only logged and does not stop the originals
                    // from being deleted.
                    if (pubLen <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format(@"粘贴创意[{0}]的公共属性失败", item[IdeaVerVideoEditor.Title]));
                    }

                    // The tag takes the source row's LocalStatus, while the pasted editor row got
                    // "".
                    int tagLen = BTag.InsertTag(agDBIndex, addId, targetPlanId, groupId, ETagType.Add, ELocalMateriayType.IdeaVerVideo, (string)item[IdeaVerVideoEditor.LocalStatus], (string)item[IdeaVerVideoEditor.RepeatTag]);
                    if (tagLen <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(@"复制原创意到本地发生错误");
                        insertFailed = true;
                    }

                    // For example, a list insert returning 0 gives false |= true, which is true,
                    // so the originals are kept.
                    insertFailed |= BSEMIdeaList.Insert(agDBIndex, addId, groupId, targetPlanId, (string)item[IdeaVerVideoEditor.Title], "", 0) <= 0;
                    if (tagLen <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(string.Format(@"粘贴创意[{0}]到创意列表失败", item[IdeaVerVideoEditor.Title]));
                    }
                }

                // The ID sequence is saved before deleting the sources. A failed copy keeps both the
                // pasted and the original creatives; a cancel deletes only the originals of the rows
                // already copied, and nothing if none was copied.
                AddMaterialID.SetUUID(accId);
                bool cancelled = aProgress != null && aProgress.IsCancel;
                if (insertFailed || (cancelled && copiedIds.Count == 0))
                    return;

                // Without a cancel DeleteIdea receives every ID under the source plan, including
                // ones the editor join did not return.
                DeleteIdea(accId, cancelled ? copiedIds : ideaIds, null);
            }
            catch (Exception ex)
            {
                // The exception is only logged. Copies written before the failure stay, and the
                // originals are deleted only if DeleteIdea was reached.
                Diagnostics.AppLogger.Logger.Error(@"粘贴计划下的创意发生错误", ex);
            }
        }

    }
}
