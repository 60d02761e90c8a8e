/*
 * Keeps editable copies of creatives in the IdeaTopViewVerVideoEditor table of an account
 * database, chosen by DBKeyHelper.GetDBIndex from the account id, and records each change so it
 * can be told apart later. A write pairs the editor row with related rows: its IdeaList row for
 * group and plan, the plan's IdeaPubEdit row and a Tag row. The EditorTag and CommonEditorTag
 * values decide the path: Add rows are removed outright on delete or restore, while other rows are
 * marked Delete or Restore, or rebuilt from the Idea, IdeaList and IdeaPub tables. Validation
 * errors per column are kept as a JSON list of LocalStatusModel in LocalStatus. Several bulk
 * methods split their ids by AppConfig.TaskCount, run the parts in Parallel.ForEach, check
 * Progress for cancel and advance it under a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using Huichuan = QuaveNor.Feed.Lanmenia;


namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// All members are static, so the column lists and SelectedColumn are shared by every caller,
    /// and each method opens its own commands against the DBIndex of the account it is given.
    /// </summary>
    public class BIdeaTopViewVerVideo
    {
        /// <summary>
        /// Shared through the static SelectedColumn property, so one selection serves all callers
        /// at once.
        /// </summary>
        static SqlColumn[] mSelectedColumn;
        
        /// <summary>
        /// (展示名，列名)字典
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
             { "账户ID", Data.V3.HuiChuan.Account.AccountId },
            { "账户", Data.V3.HuiChuan.Account.AccountName },
            { "推广组ID", GroupEditor.GroupId },
            { "推广组", GroupEditor.GroupName },
            { "推广计划ID", PlanEditor.PlanId },
            { "推广计划", PlanEditor.PlanName },
            { "创意ID", IdeaTopViewVerVideoEditor.IdeaId },
            { "竖版视频封面图", IdeaTopViewVerVideoEditor.B1_img },
            { "视频ID", IdeaTopViewVerVideoEditor.VideoId },
            { "创意标题", IdeaTopViewVerVideoEditor.Title },
            { "创意副标题", IdeaTopViewVerVideoEditor.SubTitle },
            { "来源", IdeaTopViewVerVideoEditor.Source },
            { "来源处理", IdeaTopViewVerVideoEditor.Style},
            { "是否暂停推广", IdeaTopViewVerVideoEditor.Pause },
            { "编辑状态", IdeaTopViewVerVideoEditor.State },
            { "标记", IdeaTopViewVerVideoEditor.EditorTag },
            {"批量编辑标记",IdeaTopViewVerVideoEditor.CommonEditorTag },
            { "本地状态", IdeaTopViewVerVideoEditor.LocalStatus },
            { "物料分类", GroupEditor.ObjectiveType },
            { "浅度转化数", IdeaReportConvertStatis.Display },
            { "点击", IdeaReportConvertStatis.Click },
            { "花费", IdeaReportConvertStatis.Cost },
            { "点击率", IdeaReportConvertStatis.CTR },
            { "点击均价", IdeaReportConvertStatis.CPC },
            { "千次展现均价", IdeaReportConvertStatis.CPM },
            { "深度转化数", IdeaReportConvertStatis.DeepBindingConversion },
            { "激活转化数", IdeaReportConvertStatis.BindingConversion },
            { "开始下载", IdeaReportConvertStatis.DownloadCreate_conversion},
            { "下载完成", IdeaReportConvertStatis.Downloaded_conversion},
            { "激活", IdeaReportConvertStatis.Activate_conversion },
            { "注册", IdeaReportConvertStatis.CompleteRegistrationApi_conversion },
            { "加入购物车", IdeaReportConvertStatis.AddToCartApi_conversion },
            { "购买", IdeaReportConvertStatis.PurchaseApi_conversion },
            { "留存", IdeaReportConvertStatis.Retained_conversion },
            { "查询", IdeaReportConvertStatis.ViewContent_conversion },
            { "搜索", IdeaReportConvertStatis.Search_conversion },
            { "提交表单", IdeaReportConvertStatis.FormSubmit_conversion },
            { "拨打电话", IdeaReportConvertStatis.Phone_conversion },
            { "应用下载", IdeaReportConvertStatis.Download_conversion },
            { "加入购物车[新]", IdeaReportConvertStatis.AddToCart_conversion },
            { "加入收藏", IdeaReportConvertStatis.AddToWishlist_conversion },
            { "开始结算", IdeaReportConvertStatis.InitiateCheckout_conversion },
            { "购买[新]", IdeaReportConvertStatis.Purchase_conversion },
            { "完成注册", IdeaReportConvertStatis.CompleteRegistration_conversion },
            { "有效咨询", IdeaReportConvertStatis.Consult_conversion },
            { "其他表单", IdeaReportConvertStatis.Other_conversion },
            { "预约", IdeaReportConvertStatis.Scheme_schemeNum },
            { "表单+电话点击", IdeaReportConvertStatis.AttachCreative_phoneClick },
            { "表单+电话提交", IdeaReportConvertStatis.AttachCreative_formSubmit },
            { "7天发生消耗创意数", IdeaReportConvertStatis.SevenDayConsume },
            { "7天发生转化创意数", IdeaReportConvertStatis.SevenDayConversion },
            { "7天转化消耗状态", IdeaReportConvertStatis.SevenDayCostState },
            { "7天付费深度转化数", IdeaReportConvertStatis.SevenDayDeepConversion },
            { "转化消耗状态", IdeaReportConvertStatis.DayCostState },
            { "已推付金额", IdeaReportConvertStatis.AcceptAmount },
            { "付费状态", IdeaReportConvertStatis.PaidState },
            { "消费", IdeaReportConvertStatis.Amount },
            { "视频播放数", IdeaReportConvertStatis.Video_playNum },
            { "视频有效播放数", IdeaReportConvertStatis.Video_effectPlayNum },
            { "视频25%播放数", IdeaReportConvertStatis.Video_p25PlayNum },
            { "视频50%播放数", IdeaReportConvertStatis.Video_p50PlayNum },
            { "视频75%播放数", IdeaReportConvertStatis.Video_p75PlayNum },
            { "视频90%播放数", IdeaReportConvertStatis.Video_p90PlayNum },
            { "视频100%播放数", IdeaReportConvertStatis.Video_p100PlayNum },
            { "视频平均播放时长", IdeaReportConvertStatis.Video_viewTimeCvr },
            { "激活转化率", IdeaReportConvertStatis.BindingCvr },
            { "激活转化成本", IdeaReportConvertStatis.BindingCpa },
            { "深度转化率", IdeaReportConvertStatis.DeepBindingCvr },
            { "深度转化成本", IdeaReportConvertStatis.DeepBindingCpa },
            { "开始下载转化率", IdeaReportConvertStatis.DownloadCreate_cvr },
            { "开始下载转化成本", IdeaReportConvertStatis.DownloadCreate_cpa },
            { "下载完成转化率", IdeaReportConvertStatis.Downloaded_cvr },
            { "下载完成转化成本", IdeaReportConvertStatis.Downloaded_cpa },
            { "激活率", IdeaReportConvertStatis.Activate_cvr },
            { "激活成本", IdeaReportConvertStatis.Activate_cpa },
            { "注册转化率", IdeaReportConvertStatis.CompleteRegistrationApi_cvr },
            { "注册转化成本", IdeaReportConvertStatis.CompleteRegistrationApi_cpa },
            { "加入购物车转化率", IdeaReportConvertStatis.AddToCartApi_cvr },
            { "加入购物车转化成本", IdeaReportConvertStatis.AddToCartApi_cpa },
            { "购买转化率", IdeaReportConvertStatis.PurchaseApi_cvr },
            { "购买转化成本", IdeaReportConvertStatis.PurchaseApi_cpa },
            { "留存转化率", IdeaReportConvertStatis.Retained_cvr },
            { "留存转化成本", IdeaReportConvertStatis.Retained_cpa },
            { "查询转化率", IdeaReportConvertStatis.ViewContent_cvr },
            { "查询转化成本", IdeaReportConvertStatis.ViewContent_cpa },
            { "搜索转化率", IdeaReportConvertStatis.Search_cvr },
            { "搜索转化成本", IdeaReportConvertStatis.Search_cpa },
            { "提交表单转化率", IdeaReportConvertStatis.FormSubmit_cvr },
            { "提交表单转化成本", IdeaReportConvertStatis.FormSubmit_cpa },
            { "拨打电话转化率", IdeaReportConvertStatis.Phone_cvr },
            { "拨打电话转化成本", IdeaReportConvertStatis.Phone_cpa },
            { "应用下载转化率", IdeaReportConvertStatis.Download_cvr },
            { "应用下载转化成本", IdeaReportConvertStatis.Download_cpa },
            { "加入购物车[新]转化率", IdeaReportConvertStatis.AddToCart_cvr },
            { "加入购物车[新]转化成本", IdeaReportConvertStatis.AddToCart_cpa },
            { "加入收藏转化率", IdeaReportConvertStatis.AddToWishlist_cvr },
            { "加入收藏转化成本", IdeaReportConvertStatis.AddToWishlist_cpa },
            { "开始结算转化率", IdeaReportConvertStatis.InitiateCheckout_cvr },
            { "开始结算转化成本", IdeaReportConvertStatis.InitiateCheckout_cpa },
            { "购买[新]转化率", IdeaReportConvertStatis.Purchase_cvr },
            { "购买[新]转化成本", IdeaReportConvertStatis.Purchase_cpa },
            { "完成注册转化率", IdeaReportConvertStatis.CompleteRegistration_cvr },
            { "完成注册转化成本", IdeaReportConvertStatis.CompleteRegistration_cpa },
            { "有效咨询转化率", IdeaReportConvertStatis.Consult_cvr },
            { "有效咨询转化成本", IdeaReportConvertStatis.Consult_cpa },
            { "其他转化率", IdeaReportConvertStatis.Other_cvr },
            { "其他转化成本", IdeaReportConvertStatis.Other_cpa },
            { "预约转化率", IdeaReportConvertStatis.Scheme_cvr },
            { "预约转化成本", IdeaReportConvertStatis.Scheme_cpa },
            { "7天转化率", IdeaReportConvertStatis.SevenDayCvr },
            { "7天转化成本", IdeaReportConvertStatis.SevenDayCpa },
            { "7天付费深度转化率", IdeaReportConvertStatis.SevenDayDeepCvr },
            { "7天付费深度转化成本", IdeaReportConvertStatis.SevenDayDeepCpa },
            { "视频有效播放率", IdeaReportConvertStatis.Video_effectPlayCvr },
            { "视频有效播放成本", IdeaReportConvertStatis.Video_effectPlayCpa },
            { "视频完成播放率", IdeaReportConvertStatis.Video_finishPlayCvr },
            { "视频完成播放成本", IdeaReportConvertStatis.Video_finishPlayCpa },
            { "表单+电话点击率", IdeaReportConvertStatis.AttachCreative_phoneCtr },
            { "表单+电话提交率", IdeaReportConvertStatis.AttachCreative_formCtr },
        };
        /// <summary>
        /// 复制时指定列
        /// </summary>
        static List<SqlColumn> mPasteColumn = new List<SqlColumn>() {
                IdeaTopViewVerVideoEditor.IdeaId,
                IdeaTopViewVerVideoEditor.EditorTag,
                IdeaTopViewVerVideoEditor.CommonEditorTag,
                IdeaTopViewVerVideoEditor.Title,
                IdeaTopViewVerVideoEditor.SubTitle,
                IdeaTopViewVerVideoEditor.B1_img,
                IdeaTopViewVerVideoEditor.Pic2Img,
                IdeaTopViewVerVideoEditor.VideoId,
                IdeaTopViewVerVideoEditor.Source,
                IdeaTopViewVerVideoEditor.State,
                IdeaTopViewVerVideoEditor.Wildcards,
                IdeaTopViewVerVideoEditor.InvalidReasonList,
                IdeaTopViewVerVideoEditor.Pause,
                IdeaTopViewVerVideoEditor.RepeatTag,
                IdeaTopViewVerVideoEditor.LocalStatus,
                IdeaTopViewVerVideoEditor.Repeat,
                IdeaTopViewVerVideoEditor.Style,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.ShowMode,
                IdeaPubEdit.Label,
                IdeaPubEdit.Industry,
                IdeaPubEdit.CommonSource,
                IdeaPubEdit.ClickMonitorUrl
            };
        /// <summary>
        /// Columns read from the IdeaList, Idea and IdeaPub tables rather than the editor table;
        /// RestoreIdeaOld, RestoreIdea and DeleteByPlan select them and hand the row to
        /// BIdeaTopViewVerVideoEditor to rebuild the editor row from those values.
        /// </summary>
        static List<SqlColumn> mRestoreColumn = new List<SqlColumn>()
              {
                  IdeaList.Title,
                  IdeaList.PlanId,
                  Idea.SubTitle,
                  Idea.Source,
                  IdeaPub.ClickMonitorUrl,
                  Idea.IdeaId,
                  Idea.State,
                  Idea.RefuseReason,
                  IdeaPub.ShowMode,
                  Idea.Pause,
                  Idea.Pic1Img,
                  Idea.VideoId,
                  IdeaPub.LogoId,
                  IdeaPub.Label,
                  IdeaPub.Industry,
                  IdeaPub.CommonSource,
              };
        /// <summary>
        /// Group and plan ids from IdeaList, appended to the editor column sets: DeleteReAddIdea
        /// reads both from each row for its Tag and IdeaList inserts, and DeleteIdea passes the
        /// same row to BuildTagParameters.
        /// </summary>
        static List<SqlColumn> mListColumn = new List<SqlColumn>()
                    {
                        IdeaList.GroupId,
                        IdeaList.PlanId
                    };
        /// <summary>
        /// Sets both the query columns and the column order of Copy's output: each line holds the
        /// account name and then these values in this order, so reordering or adding entries
        /// changes the pasted text layout. Entries whose Name is pause, show_mode, style or
        /// EditorTag are turned into descriptions by GetCopyValue.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
                    {
                        PlanList.GroupId,
                        PlanEditor.PlanName,
                        IdeaList.IdeaId,
                        IdeaTopViewVerVideoEditor.Title,
                        IdeaTopViewVerVideoEditor.SubTitle,
                        IdeaTopViewVerVideoEditor.B1_img,
                        IdeaTopViewVerVideoEditor.Pic2Img,
                        IdeaTopViewVerVideoEditor.VideoId,
                        IdeaTopViewVerVideoEditor.Source,

                        IdeaTopViewVerVideoEditor.EditorTag,
                        IdeaTopViewVerVideoEditor.Pause,
                        IdeaTopViewVerVideoEditor.RepeatTag,
                        IdeaTopViewVerVideoEditor.LocalStatus,
                            IdeaTopViewVerVideoEditor.Style,
                        IdeaTopViewVerVideoEditor.Repeat,
                        IdeaPubEdit.LogoId ,
                        IdeaPubEdit.ShowMode,
                        IdeaPubEdit.Label,
                        IdeaPubEdit.Industry,
                        IdeaPubEdit.CommonSource,
                        IdeaPubEdit.ClickMonitorUrl
                    };


        /// <summary>
        /// These keys name the operation in error logs, and the same string objects are also the
        /// lock targets that serialize Progress updates inside the parallel loops.
        /// </summary>
        static string DeleteIdeaKey = "DeleteIdea";
        static string UpdateEditorKey = "UpdataEditor";
        static string DeleteReAddIdeaKey = "DeleteReAddIdea";
        static string UpdatePubEditorKey = "UpdataPubEditor";
        static string PasteKey = "Paste";

        public static SqlColumn[] SelectedColumn { get => mSelectedColumn; set => mSelectedColumn = value; }

        /// <summary>
        /// Loads one creative for display as a single row: the editor columns, the plan's
        /// IdeaPubEdit settings and a video URL. All joins are left joins from the editor row, so a
        /// creative with no IdeaList, IdeaPubEdit, Idea or MaterialMcVideo match still comes back
        /// with those fields empty. Returns null when no editor row has the id.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            // The account id picks the database; the read below goes to that one DBIndex.
            DBIndex aIndex = DBKeyHelper.GetDBIndex(aAccId);
            // The editor's own ShowMode is aliased EditorShowMode because IdeaPubEdit.ShowMode
            // sits in the same row under the plain name.
            var tCommand = IdeaTopViewVerVideoEditor.Select(

               IdeaTopViewVerVideoEditor.IdeaId,
               IdeaTopViewVerVideoEditor.EditorTag,
               IdeaTopViewVerVideoEditor.Pause,
               IdeaTopViewVerVideoEditor.State,
               IdeaTopViewVerVideoEditor.Title,
               IdeaTopViewVerVideoEditor.Source,
               IdeaTopViewVerVideoEditor.B1_img,
               IdeaTopViewVerVideoEditor.Pic2Img,
               MaterialMcVideo.VideoUrl,
               IdeaPubEdit.ShowMode,
               IdeaTopViewVerVideoEditor.LocalStatus,
               IdeaTopViewVerVideoEditor.RepeatTag,
               IdeaPubEdit.ClickMonitorUrl,
               IdeaPubEdit.Label,
               IdeaPubEdit.Industry,
               IdeaPubEdit.LogoId,
               IdeaPubEdit.CommonSource,
                IdeaTopViewVerVideoEditor.VideoId,
                IdeaTopViewVerVideoEditor.ShowMode.As("EditorShowMode"),
                IdeaTopViewVerVideoEditor.SubTitle

            );
            tCommand.LeftJoin(IdeaList, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaList.IdeaId));
            tCommand.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            tCommand.LeftJoin(IdeaList, Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
            // The video URL follows the VideoId of the Idea row, not the editor's VideoId, so a
            // creative with no Idea row, or whose video was changed only in the editor, shows the
            // Idea row's video URL or none.
            tCommand.LeftJoin(Idea, MaterialMcVideo, new ColumnPair(Idea.VideoId, MaterialMcVideo.HcVideoId));
            // Filters on the editor's idea id, so nothing is found unless the editor row exists.
            tCommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == aIdeaId;
            var tReader = tCommand.ExecuteDataReader(aIndex);
            string tCmd = tCommand.GetSqlText(aIndex);
            var tItem = tReader.Read();
            if (tItem != null)
            {
                // Casting to the nullable type lets FirstOrDefault return null for an empty result
                // instead of a default item; when several rows match, for example through several
                // IdeaPubEdit rows for the plan, only the first is returned.
                return tItem.Cast<DataReaderItem?>().FirstOrDefault();
            }
            else
                return null;
        }
        /// <summary>
        /// Inserts each MIdea as a new creative and returns true only if every item got its editor,
        /// IdeaList and Tag rows written. Items run one after another, each with a new id from
        /// AddMaterialID.GetAddID. An empty sequence makes First() throw, and the catch turns that
        /// into false.
        /// </summary>
        public static bool Add(long acc, IEnumerable<MIdea> aValues)
        {
            try
            {
                int tSuccessCount = 0;
                // Validation runs once, on the first item's click monitor URL, and the resulting
                // LocalStatus text is stored on every item of the batch; ValidTainted may also
                // fill an empty URL on that first item in place.
                string tained = ValidTainted(acc, aValues.First());
                DBIndex tIndex = DBKeyHelper.GetDBIndex(acc);

                foreach (var item in aValues)
                {
                    var tId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // EditorTag 1 and Style 512 are fixed for every new row; the item's ShowMode
                    // and LogoId go to the editor row, while the plan's IdeaPubEdit row gets its
                    // own values below.
                    int nonQuery = IdeaTopViewVerVideoEditor.Insert(
                        IdeaTopViewVerVideoEditor.IdeaId == tId,
                        IdeaTopViewVerVideoEditor.Title == item.IdeaTitle
                        , IdeaTopViewVerVideoEditor.SubTitle == item.SubTitle,
                    IdeaTopViewVerVideoEditor.Source == item.Source,
                    IdeaTopViewVerVideoEditor.B1_img == item.Image1
                    , IdeaTopViewVerVideoEditor.Pic2Img == item.Image2
                    , IdeaTopViewVerVideoEditor.VideoId == item.VideoId,
                    IdeaTopViewVerVideoEditor.ClickMonitorUrl == item.ClickMonitorUrl,
                     IdeaTopViewVerVideoEditor.Pause == (int)item.Pause,
                     IdeaTopViewVerVideoEditor.Wildcards == item.Wildcards,
                    IdeaTopViewVerVideoEditor.EditorTag == 1,
                    IdeaTopViewVerVideoEditor.Style == 512,
                     IdeaTopViewVerVideoEditor.ShowMode == (int)item.ShowMode,
                    IdeaTopViewVerVideoEditor.LocalStatus == tained,
                    IdeaTopViewVerVideoEditor.LogoId == item.LogoId).ExecuteNonQuery(tIndex);

                    // Only a negative result skips the item; an insert reporting zero rows still
                    // goes on to the IdeaList, publish and tag steps.
                    if (nonQuery >= 0)
                    {
                        // The IdeaList insert result replaces nonQuery and decides later whether
                        // the Add tag is written.
                        nonQuery = BIdeaList.Insert(tIndex, tId, item.GroupId, item.PlanId, item.IdeaTitle, 0);
                        var tCommand = IdeaList.Select(IdeaList.PlanId);
                        tCommand.WhereBuilder = IdeaList.IdeaId == tId;
                        // The plan id is read back from the IdeaList row just written rather than
                        // taken from item.PlanId; a missing value converts to 0.
                        long tPlanId = MyConvert.ToLong(tCommand.ExecuteScalar(tIndex), 0);
                        var tplans = BIdea.GetPlanIds(tIndex);

                        ImageFileInfo image = BIdea.GetIdeaLogo(acc);
                        // A plan id not found in BIdea.GetPlanIds gets a new IdeaPubEdit row with
                        // EditorTag 0, ShowMode 1 and the logo from BIdea.GetIdeaLogo; otherwise
                        // only CommonSource is overwritten, so with several items for one plan the
                        // last item's CommonSource stays.
                        if (!tplans.Contains(tPlanId))
                        {


                            IdeaPubEdit.Insert(
                            IdeaPubEdit.PlanId == tPlanId,
                            IdeaPubEdit.EditorTag == 0,
                            IdeaPubEdit.ShowMode == 1,
                            IdeaPubEdit.LogoId == image.Id,
                            IdeaPubEdit.CommonSource == item.CommonSource
                                ).ExecuteNonQuery(tIndex);
                        }
                        else
                        {
                            var tCommands = IdeaPubEdit.Update(
                                           IdeaPubEdit.CommonSource == item.CommonSource
                                               );
                            tCommands.WhereBuilder = IdeaPubEdit.PlanId == tPlanId;
                            tCommands.ExecuteNonQuery(tIndex);
                        }

                        if (nonQuery >= 0)
                        {
                            // The Add tag carries the same LocalStatus text as the editor row, and
                            // only a positive result counts the item as done.
                            nonQuery = BTag.InsertTag(tIndex, tId, item.PlanId, item.GroupId, ETagType.Add, ELocalMateriayType.IdeaTopViewVerVideo, tained);
                            if (nonQuery > 0)
                            {
                                Interlocked.Increment(ref tSuccessCount);
                            }
                        }
                    }
                }
                // Counts by enumerating aValues again, so a lazy sequence is evaluated once more
                // here.
                return tSuccessCount == aValues.ToList().Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(DeleteIdeaKey, ex);
                return false;
            }
        }
        /// <summary>
        /// Deletes creatives and returns how many ids ended up deleted or marked for deletion. Rows
        /// already tagged Delete are just counted; Add rows are removed from the editor, IdeaList
        /// and Tag tables; every other row is marked with UpdateToDelete and gets a Delete tag.
        /// Example: ids 1, 2 and 3 tagged Delete, Add and None give 1 at once, plus the row removed
        /// for 2 and the row marked for 3, so 3 when both writes succeed.
        /// </summary>
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                // A cancel before any work returns 0.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;

                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // EditorTag picks the branch, LocalStatus and RepeatTag go into the Delete tag
                // parameters, and mListColumn adds the group and plan ids to each row.
                var _NeedColumn = new List<SqlColumn>()
                    {
                        IdeaTopViewVerVideoEditor.EditorTag,
                        IdeaTopViewVerVideoEditor.IdeaId,
                        IdeaTopViewVerVideoEditor.LocalStatus,
                        IdeaTopViewVerVideoEditor.RepeatTag,
                    };
                _NeedColumn.AddRange(mListColumn);
                // The id list is split by AppConfig.TaskCount and each part runs in parallel with
                // the others.
                var tsplit = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(tsplit, ids =>
                {
                    try
                    {
                        // Each part checks for cancel at its start and again between its read,
                        // delete and mark steps.
                        if (aProgress != null && aProgress.IsCancel) return;

                        // A new select per part, because WhereBuilder is set per part and parts
                        // run at the same time.
                        var tCommand = BIdeaTopViewVerVideoEditor.GetJoinSelectCommand(_NeedColumn);
                        tCommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == ids.ToArray();
                        var tIds = new List<long>();
                        var tTagIds = new List<long>();
                        var tparas = new List<Parameters>();
                        var tReader = tCommand.ExecuteDataReader(_Index);

                        foreach (var item in tReader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel) return;
                                // Progress is read, incremented and written back as one step under
                                // the lock, so two parts cannot read the same value and lose a
                                // step.
                                lock (DeleteIdeaKey)
                                {
                                    int val = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref val);
                                    aProgress.SetValue(val);
                                }
                            }
                            var tState = (ETagType)MyConvert.ToInt(item[IdeaTopViewVerVideoEditor.EditorTag], 0);
                            if (tState == ETagType.Delete)
                            {
                                Interlocked.Increment(ref _Count);
                            }
                            else if (tState == ETagType.Add)
                            {
                                tIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                            }
                            else
                            {
                                tTagIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                                // The tag parameters are built from the row as read, before
                                // UpdateToDelete changes it.
                                tparas.Add(BIdeaTopViewVerVideoEditor.BuildTagParameters(item, ETagType.Delete));
                            }
                        }
                        if (aProgress != null && aProgress.IsCancel) return;

                        if (tIds != null && tIds.Count > 0)
                        {
                            // Only the editor rows removed add to the count; the IdeaList and Tag
                            // deletes that follow do not.
                            int tDelete = BIdeaTopViewVerVideoEditor.Delete(_Index, tIds);
                            lock (DeleteIdeaKey)
                            {
                                _Count += tDelete;
                            }
                            BIdeaList.Delete(_Index, tIds);
                            BTag.DeleteTag(_Index, tIds, ELocalMateriayType.IdeaTopViewVerVideo);
                        }

                        if (aProgress != null && aProgress.IsCancel) return;
                        if (tTagIds != null && tTagIds.Count > 0)
                        {
                            // Marked rows add to the total; a shortfall is only logged, and Delete
                            // tags are still inserted for every id of the part.
                            int tLocal = BIdeaTopViewVerVideoEditor.UpdateToDelete(_Index, tTagIds);
                            lock (DeleteIdeaKey)
                            {
                                _Count += tLocal;
                            }
                            if (tTagIds != null && tLocal < tTagIds.Count)
                            {
                                AppLogger.Logger.Error("删除投放版图文创意,部分编辑信息未删除");
                            }
                            // The Delete tags of a part go in as one batch.
                            BTag.InsertTag(_Index, tparas);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception inside one part is logged here and ends only that part; the
                        // other parts go on.
                        AppLogger.Logger.Error(DeleteIdeaKey, ex);
                    }
                });
                // Runs after every part has finished, since Parallel.ForEach returns only then.
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(DeleteIdeaKey, ex);
                return _Count;
            }
        }

        /// <summary>
        /// Replaces each creative with a fresh copy and then deletes the original. For each row a
        /// new id gets an editor row from GetEditorInsertParameter, an Add tag and an IdeaList row,
        /// all keeping the original LocalStatus and RepeatTag. The return value counts editor
        /// inserts only. Originals go through DeleteIdea, so Add originals disappear and the others
        /// become Delete-tagged.
        /// </summary>
        public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var splist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var _NeedColumns = new List<SqlColumn>();
                // The paste columns feed GetEditorInsertParameter, and mListColumn adds the plan
                // and group ids used for the tag and IdeaList rows.
                _NeedColumns.AddRange(mPasteColumn);
                _NeedColumns.AddRange(mListColumn);
                Parallel.ForEach(splist, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    var tCommand = BIdeaTopViewVerVideoEditor.GetJoinSelectCommand(_NeedColumns);

                    // An empty part leaves the select without a filter.
                    if (ids != null && ids.Count > 0)
                    {
                        tCommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == ids.ToArray();
                    }
                    var reader = tCommand.ExecuteDataReader(_Index);

                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) return;
                            lock (DeleteIdeaKey)
                            {
                                int val = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref val);
                                aProgress.SetValue(val);
                            }
                        }
                        var tnewid = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                        if (IdeaTopViewVerVideoEditor.Insert(
                          BIdeaTopViewVerVideoEditor.GetEditorInsertParameter(item, tnewid, (string)item[IdeaTopViewVerVideoEditor.LocalStatus]))
                          .ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // A failed tag insert is only logged; the new editor row stays.
                        if (BTag.InsertTag(_Index, tnewid, (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaTopViewVerVideo, (string)item[IdeaTopViewVerVideoEditor.LocalStatus], (string)item[IdeaTopViewVerVideoEditor.RepeatTag]) <= 0)
                        {
                            AppLogger.Logger.Error("新增计划没有新增编辑信息标记");
                        }
                        BIdeaList.Insert(_Index, tnewid, (long)item[IdeaList.GroupId], (long)item[IdeaList.PlanId], (string)item[IdeaList.Title], 0);
                    }
                    // Called once per part, after its ids were drawn from AddMaterialID.
                    AddMaterialID.SetUUID(acc);

                    // A cancel here keeps both the copies and the originals of this part.
                    if (aProgress != null && aProgress.IsCancel) return;
                    // No Progress is passed, so this deletion neither reports progress nor stops
                    // on cancel.
                    BIdeaTopViewVerVideo.DeleteIdea(acc, ids);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(DeleteReAddIdeaKey, ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Sets one editor column to aValue on every given creative and returns how many now hold
        /// that value, or 0 on cancel or error. A row already holding the value counts without a
        /// write; any other row gets the column, its EditorTag moved from None to Update, and a
        /// LocalStatus merged with this column's validation result, then its Tag row inserted or
        /// updated. Example: setting Pause to "1" on a row whose pause is 1 compares 1 with 1 as
        /// shorts and only counts it.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The value is the same for every row, so it is validated once; a non-null result
                // is an error that GetLocalStatus records for this column.
                var _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var aList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                _SuccessCount = 0;

                Parallel.ForEach(aList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // GetUpdateSelectCommand also brings the tag, status, group, plan and publish
                    // columns that the steps below read from each row.
                    var reader = GetUpdateSelectCommand(aColumn, ids).ExecuteDataReader(_Index);
                    // One update command per part, its parameters and filter replaced for each
                    // row.
                    var command = IdeaTopViewVerVideoEditor.Update();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) return;
                            lock (UpdateEditorKey)
                            {
                                int val = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref val);
                                aProgress.SetValue(val);
                            }
                        }
                        object tVal = item[aColumn];
                        // When either the stored or the new value is null no comparison is made
                        // and the row is always written.
                        if (tVal != null && aValue != null)
                        {
                            switch (aColumn.Name)
                            {
                                case CommonString.SubTitle:
                                case CommonString.RefuseReason:
                                // The Source and B1_img names are not constants, so they are
                                // matched with when clauses.
                                case string tSourceName when tSourceName == IdeaTopViewVerVideoEditor.Source.Name:
                                case string tImageName when tImageName == IdeaTopViewVerVideoEditor.B1_img.Name:
                                    string tStr = tVal.ToString();
                                    string tVal1 = aValue.ToString();
                                    // The comparison is an exact, case-sensitive string match.
                                    if (tStr.Equals(tVal1))
                                    {
                                        Interlocked.Increment(ref _SuccessCount);
                                        // Skipping here leaves LocalStatus and the Tag row as they
                                        // are, so an older validation error on this column stays.
                                        continue;
                                    }
                                    break;
                                case CommonString.Pause:
                                    short tPause = MyConvert.ToShort(tVal, 0);
                                    var tPause1 = MyConvert.ToShort(aValue, 0);
                                    if (tPause == tPause1)
                                    {
                                        Interlocked.Increment(ref _SuccessCount);
                                        continue;
                                    }
                                    break;
                                case CommonString.Title:
                                    long id = 0;
                                    string tValStr = tVal.ToString();
                                    string tVal1Str = aValue.ToString();


                                     // For a title edit the word package named in the new title is
                                     // looked up in the account's word package list; a match
                                     // writes its key to Wildcards at once, even when the title is
                                     // unchanged and the row is then skipped.
                                     string textString=  BIdea.getPackageName(tVal1Str);
                                    var tItem = BIdea.GetWordPackageDataSource(accId).Find(a=> a.Tag.ToString() == textString);
                                    if (tItem!=null)
                                    {
                                        id = MyConvert.ToLong(tItem.Key, 0);

                                        var _Id = IdeaTopViewVerVideoEditor.Update(IdeaTopViewVerVideoEditor.Wildcards == id);
                                        _Id.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == (string)item[IdeaTopViewVerVideoEditor.IdeaId];
                                        _Id.ExecuteNonQuery(_Index);
                                    }
                                    else
                                    {
                                        // No match writes nothing, so Wildcards keeps its old
                                        // value.
                                        id = 0;
                                    }
                                   
                                    if (tValStr.Equals(tVal1Str))
                                    {
                                            Interlocked.Increment(ref _SuccessCount);
                                        continue;
                                    }
                                   
                                 
                                    break;
                                // Wildcards values compare as longs, with input that does not
                                // parse read as 0.
                                case CommonString.Wildcards:
                                    long tLogoId = MyConvert.ToLong(tVal, 0);
                                    var tLogoId1 = MyConvert.ToLong(aValue, 0);
                                    if (tLogoId == tLogoId1)
                                    {
                                        Interlocked.Increment(ref _SuccessCount);
                                        continue;
                                    }
                                    break;
                            }
                        }

                        // The stored LocalStatus JSON is parsed so that only this column's entry
                        // is replaced.
                        var tList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[IdeaTopViewVerVideoEditor.LocalStatus]);

                        var tlocal = BIdeaTopViewVerVideo.GetLocalStatus(_Valid, tList, aColumn.Name);

                        command.Parameters = new Parameters[] { BIdeaTopViewVerVideo.GetEditorParameters(aColumn, aValue, (int)item[IdeaTopViewVerVideoEditor.EditorTag], tlocal) };
                        command.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == (string)item[IdeaTopViewVerVideoEditor.IdeaId];
                        var num = command.ExecuteNonQuery(_Index);
                        command.GetSqlText(_Index);

                        if (num > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // Decided from the EditorTag read before the update: a creative with no
                        // tag gets a new Update tag, and one that has a tag gets its Tag row
                        // updated with that tag, the new LocalStatus and its RepeatTag.
                        if (!BIdeaTopViewVerVideo.HasEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[IdeaTopViewVerVideoEditor.IdeaId], (long)item[IdeaList.PlanId],
                            (long)item[IdeaList.GroupId], ETagType.Update, ELocalMateriayType.IdeaTopViewVerVideo, tlocal);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[IdeaTopViewVerVideoEditor.IdeaId], ELocalMateriayType.IdeaTopViewVerVideo, (int)item[IdeaTopViewVerVideoEditor.EditorTag], tlocal, (long)item[IdeaTopViewVerVideoEditor.RepeatTag]);

                        }
                    }
                });
                // A cancel returns 0 even though parts may already have written rows.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(UpdateEditorKey, ex);
                return 0;
            }




        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int UpdataPubEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Same flow as UpdataEditor for the plan-level publish settings: click monitor URL,
            // industry, label, common source, show mode and logo. Equal values count without a
            // write; otherwise the editor update carries the column value, CommonEditorTag
            // CommonUpdate unless the row is an Add row, and the merged LocalStatus, and then the
            // plan's IdeaPubEdit row is rewritten from the stored values with the one column
            // replaced.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var aList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                _SuccessCount = 0;

                Parallel.ForEach(aList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var reader = GetUpdateSelectCommand(aColumn, ids).ExecuteDataReader(_Index);
                    var command = IdeaTopViewVerVideoEditor.Update();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) return;
                            lock (UpdateEditorKey)
                            {
                                int val = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref val);
                                aProgress.SetValue(val);
                            }
                        }
                        object tVal = item[aColumn];
                        if (tVal != null && aValue != null)
                        {
                            switch (aColumn.Name)
                            {

                                case CommonString.ClickMonitorUrl:
                                case CommonString.Industry:
                                case CommonString.Label:
                                case "CommonSource":
                                    string tStr = tVal.ToString();
                                    string tVal1 = aValue.ToString();
                                    if (tStr.Equals(tVal1))
                                    {
                                        Interlocked.Increment(ref _SuccessCount);
                                        continue;
                                    }
                                    break;

                                case CommonString.ShowMode:
                                    short tShowMode = MyConvert.ToShort(tVal, 0);
                                    var tShowMode1 = MyConvert.ToShort(aValue, 0);
                                    if (tShowMode == tShowMode1)
                                    {
                                        Interlocked.Increment(ref _SuccessCount);
                                        continue;
                                    }
                                    break;

                                case CommonString.LogoId:
                                    long tLogoId = MyConvert.ToLong(tVal, 0);
                                    var tLogoId1 = MyConvert.ToLong(aValue, 0);
                                    if (tLogoId == tLogoId1)
                                    {
                                        Interlocked.Increment(ref _SuccessCount);
                                        continue;
                                    }
                                    break;
                            }
                        }

                        var tList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[IdeaTopViewVerVideoEditor.LocalStatus]);

                        var tlocal = BIdeaTopViewVerVideo.GetLocalStatus(_Valid, tList, aColumn.Name);

                        // Same parameter layout as the editor edit, but the flag written is
                        // CommonEditorTag and EditorTag is left alone.
                        command.Parameters = new Parameters[] { BIdeaTopViewVerVideo.GetPubEditorParameters(aColumn, aValue, (int)item[IdeaTopViewVerVideoEditor.EditorTag], tlocal) };
                        command.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == (string)item[IdeaTopViewVerVideoEditor.IdeaId];
                        var num = command.ExecuteNonQuery(_Index);
                        command.GetSqlText(_Index);

                        if (num > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // The publish settings are rebuilt from the stored IdeaPubEdit values,
                        // with only the edited column taken from aValue; Industry and Label are
                        // JSON arrays and fall back to empty ones. Example: editing Label with
                        // ["a","b"] keeps the stored URL, industry, logo, show mode and common
                        // source and sets Label to a and b.
                        MIdeaPubEditor tUpdateIDeaPubEdit = new MIdeaPubEditor()
                        {
                            PlanId = (long)item[IdeaList.PlanId],
                            ClickMonitorUrl = aColumn.Name == CommonString.ClickMonitorUrl ? aValue.ToString() : (string)item[IdeaPubEdit.ClickMonitorUrl],
                            Industry = aColumn.Name == CommonString.Industry ? MyJson.Deserialize<List<int>>(aValue, new List<int>()).ToArray() : MyJson.Deserialize<int[]>((string)item[IdeaPubEdit.Industry], new int[0]),
                            Label = aColumn.Name == CommonString.Label ? MyJson.Deserialize<List<string>>(aValue, new List<string>()).ToArray() : MyJson.Deserialize<string[]>((string)item[IdeaPubEdit.Label], new string[0]),
                            LogoId = aColumn.Name == CommonString.LogoId ? MyConvert.ToLong(aValue, 0) : (long)item[IdeaPubEdit.LogoId],
                            ShowMode = (EShowMode)(aColumn.Name == CommonString.ShowMode ? MyConvert.ToInt(aValue, 0) : MyConvert.ToInt((string)item[IdeaPubEdit.ShowMode], 0)),
                            CommonSource = aColumn.Name == "CommonSource" ? aValue.ToString() : (string)item[IdeaPubEdit.CommonSource]
                        };

                        // An Add row gets another Add tag inserted on each such edit, and its
                        // CommonEditorTag was not set above.
                        if ((int)item[IdeaTopViewVerVideoEditor.EditorTag] == (int)ETagType.Add)
                        {
                            // Update or Insert of the plan's publish row is chosen by
                            // BIdea.SamePlanIsExist; all creatives of a plan share that row, so
                            // the last write for the plan wins.
                            if (BIdea.SamePlanIsExist(accId, (long)item[IdeaList.PlanId]))
                            {
                                BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, tUpdateIDeaPubEdit);
                            }
                            else
                            {
                                BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, tUpdateIDeaPubEdit);
                            }

                            BTag.InsertTag(_Index, (long)item[IdeaTopViewVerVideoEditor.IdeaId], (long)item[IdeaList.PlanId],
                            (long)item[IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaTopViewVerVideo, tlocal);

                        }
                        else
                        {
                            // This query runs after the editor update above, so it reads the
                            // CommonUpdate flag that update set when it succeeded, and a
                            // CommonUpdate tag is then inserted.
                            if (BIdeaTopViewVerVideo.HasCommonEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, (long)item[IdeaTopViewVerVideoEditor.IdeaId], (long)item[IdeaList.PlanId],
                                (long)item[IdeaList.GroupId], ETagType.CommonUpdate, ELocalMateriayType.IdeaTopViewVerVideo, tlocal);
                            }

                            if (BIdea.SamePlanIsExist(accId, (long)item[IdeaList.PlanId]))
                            {
                                BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, tUpdateIDeaPubEdit);
                            }
                            else
                            {
                                BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, tUpdateIDeaPubEdit);
                            }

                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(UpdateEditorKey, ex);
                return 0;
            }


        }
        /// <summary>
        /// Restores creatives one row at a time: rows with neither tag set just count, Add rows are
        /// deleted from the editor and IdeaList tables, and other rows are rewritten from the
        /// IdeaList, Idea and IdeaPub values through BIdeaTopViewVerVideoEditor.Restore. Every
        /// tagged row that gets past the lookup also loses its Tag rows and its plan's IdeaPubEdit
        /// row.
        /// </summary>
        public static int RestoreIdeaOld(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var splist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(splist, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // The inner join keeps only creatives that have an IdeaList row, since the
                    // plan id comes from it.
                    var tcommand = IdeaTopViewVerVideoEditor.Select(IdeaList.PlanId, IdeaTopViewVerVideoEditor.IdeaId, IdeaTopViewVerVideoEditor.EditorTag, IdeaTopViewVerVideoEditor.CommonEditorTag);
                    tcommand.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaTopViewVerVideoEditor.IdeaId));
                    if (ids != null && ids.Count > 0)
                    {
                        tcommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == ids.ToArray();
                    }
                    var reader = tcommand.ExecuteDataReader(_Index);
                    // The select of stored Idea and IdeaPub values is built once per part and its
                    // filter replaced for each row.
                    var tCommand = IdeaList.Select(mRestoreColumn.ToArray());
                    tCommand.LeftJoin(Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                    tCommand.LeftJoin(IdeaList, IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));

                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel) return;
                            lock (DeleteReAddIdeaKey)
                            {
                                int aMyConvert = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref aMyConvert);
                                aProgress.SetValue(aMyConvert);
                            }
                        }
                        // Rows with neither tag set have nothing to restore and count as done.
                        if (MyConvert.ToInt(item[IdeaTopViewVerVideoEditor.EditorTag]) == (int)ETagType.None && MyConvert.ToInt(item[IdeaTopViewVerVideoEditor.CommonEditorTag]) == (int)ETagType.None)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else
                        {
                            if (MyConvert.ToInt(item[IdeaTopViewVerVideoEditor.EditorTag]) == (int)ETagType.Add)
                            {
                                if (BIdeaTopViewVerVideoEditor.Delete(_Index, new List<long>() { (long)item[IdeaTopViewVerVideoEditor.IdeaId] }) <= 0)
                                {
                                    AppLogger.Logger.Error("删除新增的创意版图文失败!");
                                }
                                BIdeaList.Delete(_Index, new List<long>() { (long)item[IdeaTopViewVerVideoEditor.IdeaId] });
                                Interlocked.Increment(ref _SuccessCount);
                            }
                            else
                            {
                                tCommand.WhereBuilder = Idea.IdeaId == (string)item[IdeaTopViewVerVideoEditor.IdeaId];
                                var tReader = tCommand.ExecuteDataReader(_Index);
                                // A creative with no Idea row is skipped before its tags and the
                                // plan's publish edits are removed.
                                if (tReader == null || tReader.Count == 0) continue;
                                var tItem = tReader.Read().FirstOrDefault();
                                if (BIdeaTopViewVerVideoEditor.Restore(_Index, tItem, (long)item[IdeaTopViewVerVideoEditor.IdeaId], (long)item[IdeaList.PlanId]) > 0)
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                }
                            }
                            BTag.DeleteTag(_Index, new List<long>() { (long)item[IdeaTopViewVerVideoEditor.IdeaId] }, ELocalMateriayType.IdeaTopViewVerVideo);
                            // IdeaPubEdit rows are keyed by plan, so this drops the publish edits
                            // shared by every creative of that plan.
                            BIdeaPubEdit.Delete(_Index, new List<long>() { (long)item[IdeaList.PlanId] });
                        }
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(DeleteReAddIdeaKey, ex);
                return _SuccessCount;
            }
        }
        /// <summary>
        /// Batched form of RestoreIdeaOld with the same three cases. Untagged rows only advance
        /// Progress and do not add to the result. Add rows of a part are deleted together; other
        /// rows get restore commands from one query of stored values, run in batches. The plan's
        /// IdeaPubEdit row is dropped as each tagged row is read, and the Tag rows of the whole
        /// part are deleted at the end.
        /// </summary>
        public static int RestoreIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var splist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(splist, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var tcommand = IdeaTopViewVerVideoEditor.Select(IdeaList.PlanId, IdeaTopViewVerVideoEditor.IdeaId, IdeaTopViewVerVideoEditor.EditorTag, IdeaTopViewVerVideoEditor.CommonEditorTag);
                    tcommand.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaTopViewVerVideoEditor.IdeaId));
                    if (ids != null && ids.Count > 0)
                    {
                        tcommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == ids.ToArray();
                    }
                    var reader = tcommand.ExecuteDataReader(_Index);
                    var tCommand = IdeaList.Select(mRestoreColumn.ToArray());
                    tCommand.LeftJoin(Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                    tCommand.LeftJoin(IdeaList, IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                    List<long> tIdeaIds = new List<long>();
                    List<long> tRestoreIds = new List<long>();
                    foreach (var item in reader.Read())
                    {
                        // A cancel here or in the restore loop leaves the part before its Tag rows
                        // are deleted, while publish edit rows already dropped stay dropped.
                        if (aProgress != null && aProgress.IsCancel) return;
                        if (MyConvert.ToInt(item[IdeaTopViewVerVideoEditor.EditorTag]) == (int)ETagType.None && MyConvert.ToInt(item[IdeaTopViewVerVideoEditor.CommonEditorTag]) == (int)ETagType.None)
                        {
                            lock (DeleteReAddIdeaKey)
                            {
                                if (aProgress != null)
                                {
                                    int aMyConvert = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref aMyConvert);
                                    aProgress.SetValue(aMyConvert);
                                }
                            }

                            continue;
                        }
                        if (MyConvert.ToInt(item[IdeaTopViewVerVideoEditor.EditorTag]) == (int)ETagType.Add)
                        {
                            tIdeaIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                        }
                        else
                        {
                            tRestoreIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                        }
                        BIdeaPubEdit.Delete(_Index, new List<long>() { (long)item[IdeaList.PlanId] });

                    }

                    if (tIdeaIds.Count > 0)
                    {
                        // The number of editor rows deleted is added both to the result and to
                        // Progress.
                        int tSuccess = BIdeaTopViewVerVideoEditor.Delete(_Index, tIdeaIds);
                        if (tSuccess <= 0)
                        {
                            AppLogger.Logger.Error("删除新增的创意版图文失败!");
                        }
                        BSEMIdeaList.Delete(_Index, tIdeaIds);
                        lock (DeleteReAddIdeaKey)
                        {
                            _SuccessCount += tSuccess;
                            if (aProgress != null)
                            {
                                int aMyConvert = MyConvert.ToInt(aProgress.Value, 0);
                                aMyConvert += tSuccess;
                                aProgress.SetValue(aMyConvert);
                            }
                        }
                    }
                    if (tRestoreIds.Count > 0)
                    {
                        // One query loads the stored values of all ids to restore in this part.
                        tCommand.WhereBuilder = Idea.IdeaId == tRestoreIds.ToArray();
                        var tReader = tCommand.ExecuteDataReader(_Index);
                        List<Command> tCommands = new List<Command>();
                        foreach (var item in tReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            List<Command> tCommand1 = BIdeaTopViewVerVideoEditor.RestoreCommand(item, (long)item[Idea.IdeaId], (long)item[IdeaList.PlanId]);


                            // A creative counts once when RestoreCommand gives it at least one
                            // command.
                            if (tCommand1.Count > 0)
                            {
                                tCommands.AddRange(tCommand1);
                                lock (DeleteReAddIdeaKey)
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    if (aProgress != null)
                                    {
                                        int aMyConvert = MyConvert.ToInt(aProgress.Value, 0);
                                        Interlocked.Increment(ref aMyConvert);
                                        aProgress.SetValue(aMyConvert);
                                    }
                                }

                            }

                            // Flushes once the list holds more than LargeTaskCount commands; with
                            // a limit of 100 the batch goes out at 101, and the rest runs after
                            // the loop.
                            if (tCommands.Count > AppConfig.LargeTaskCount)
                            {
                                Operation.ExecuteNonQuery(_Index, tCommands.ToArray());
                                tCommands.Clear();
                            }
                        }
                        if (tCommands.Count > 0)
                        {
                            Operation.ExecuteNonQuery(_Index, tCommands.ToArray());
                        }
                    }
                    // Runs for every id of the part, including rows that were untagged or had no
                    // stored values.
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.IdeaTopViewVerVideo);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(DeleteReAddIdeaKey, ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Builds tab-separated text for the clipboard, one line per creative: the account name,
        /// then each mCopyColumn value from GetCopyValue, each followed by a tab. The inner joins
        /// drop creatives that lack an IdeaList, PlanList or PlanEditor row. A cancel before the
        /// query returns an empty builder, a cancel while reading returns null, and an exception
        /// returns the text built so far.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var command = IdeaTopViewVerVideoEditor.Select(mCopyColumn.ToArray());

                command.InnerJoin(IdeaList, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaList.IdeaId));
                command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                command.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                // All ids go into one query, without splitting.
                command.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == list.ToArray();
                var reader = command.ExecuteDataReader(_Index);
                // The name comes from AppConfig.AccountList; an unknown account gives null, which
                // Append writes as nothing.
                var tAccountName = AppConfig.AccountList.Find(a => a.Aid == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel) return null;
                        lock (UpdatePubEditorKey)
                        {
                            int aMyConvert = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref aMyConvert);
                            aProgress.SetValue(aMyConvert);
                        }
                    }
                    // The line break comes before each row, so the text starts with an empty line
                    // and ends without one; two rows give a break, row one, a break, row two.
                    sb.AppendLine();
                    sb.Append(tAccountName);
                    sb.Append("\t");

                    foreach (var item1 in mCopyColumn)
                    {
                        // Each value is read by column Name through GetCopyValue.
                        sb.Append(GetCopyValue(item1, item));
                        sb.Append("\t");
                    }
                }

                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(CommonString.Copy, ex);
                return sb;
            }
        }
        /// <summary>
        /// Turns the pause, show mode, style and editor tag codes into their descriptions, matched
        /// by column Name; any other column is written with ToString. A null value in another
        /// column throws, and Copy's catch then returns the text built so far.
        /// </summary>
        private static string GetCopyValue(SqlColumn aColumn, DataReaderItem aItem)
        {
            switch (aColumn.Name)
            {
                case "pause":
                    return CommonTypeManager.GetPauseDesc(aItem[aColumn.Name]);
                case "show_mode":
                    return QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EShowMode)MyConvert.ToInt(aItem[aColumn.Name], 0));
                case "style":
                    return QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EIdeaStyle)MyConvert.ToInt(aItem[aColumn.Name], 0));
                case "EditorTag":
                    return ((ETagType)MyConvert.ToInt(aItem[aColumn.Name], 0)).ToDesc();
                default:
                    return aItem[aColumn.Name].ToString();
            }

        }
        /// <summary>
        /// cut copy
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="editType"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Only Copy and Cut do anything; any other type returns at once.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    Past_Copy(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    Past_Cut(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// For each source account, the key of sourceDic with its idea ids as value, reads the
        /// creatives from that account's database and queues inserts into every target plan through
        /// PasteItem, leaving the source rows unchanged. Parts of one source account run in
        /// parallel, while accounts run one after another.
        /// </summary>
        private static void Past_Copy(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), ids =>
                    {
                        var command = IdeaTopViewVerVideoEditor.Select(mPasteColumn.ToArray());
                        // The inner joins to IdeaList, GroupList and PlanList skip creatives whose
                        // list, group or plan row is missing; the publish columns come from a left
                        // join and may be empty.
                        command.InnerJoin(IdeaList, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaList.IdeaId));
                        command.InnerJoin(IdeaList, GroupList, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
                        command.InnerJoin(IdeaList, PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                        command.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                        command.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == ids.ToArray();
                        command.GetSqlText(_SourceIndex);
                        var reader = command.ExecuteDataReader(_SourceIndex);

                        // Each part keeps its own list, since PasteItem flushes and clears it and
                        // parts run at the same time; what is left runs below.
                        List<Command> tCommands = new List<Command>();

                        foreach (var tVal in reader.Read())
                        {
                            PasteItem(aTargetAcc, tVal, targetPlans, tCommands, _Progress, false);
                        }

                        if (tCommands.Count > 0)
                        {
                            Operation.ExecuteNonQuery(_TargetIndex, tCommands.ToArray());
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(PasteKey, ex);
            }
        }
        /// <summary>
        /// Moves creatives: each source row is pasted into the target plans, and then the source is
        /// cleaned up. Source rows tagged Add are deleted from the editor, Tag and IdeaList tables;
        /// other rows get EditorTag Restore and a Delete tag. Source accounts and their rows are
        /// handled one after another, without Parallel.
        /// </summary>
        private static void Past_Cut(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // One select serves every source account; only its filter changes.
                var command = BIdeaTopViewVerVideoEditor.GetJoinSelectCommand(mPasteColumn);
                foreach (var item in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    // Each source account's ids are queried in one go.
                    command.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == sourceDic[item].ToArray();
                    var reader = command.ExecuteDataReader(_SourceIndex);
                    var ideaIds = new List<long>();
                    var ideaRestoreActIds = new List<long>();
                    var paras = new List<Parameters>();
                    var tCommands = new List<Command>();

                    foreach (var item1 in reader.Read())
                    {
                        // A cancel returns before the queued target commands and the source
                        // cleanup run, though the publish rows PasteItem already wrote directly
                        // stay.
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }

                        // Add rows can be deleted from the source outright; other rows need a
                        // Restore flag and a Delete tag.
                        if ((int)item1[IdeaTopViewVerVideoEditor.EditorTag] == (int)ETagType.Add)
                        {
                            ideaIds.Add((long)item1[IdeaTopViewVerVideoEditor.IdeaId]);
                        }
                        else
                        {
                            ideaRestoreActIds.Add((long)item1[IdeaTopViewVerVideoEditor.IdeaId]);

                            paras.Add(BIdeaTopViewVerVideoEditor.BuildTagParameters(item1, ETagType.Delete));
                        }

                        // With aCut true PasteItem rethrows, which leaves through the outer catch
                        // and skips the queued inserts and the source cleanup for this and all
                        // later accounts.
                        PasteItem(aTargetAcc, item1, targetPlans, tCommands, _Progress, true);
                    }


                    // The target inserts run before any source change.
                    if (tCommands.Count > 0)
                    {
                        Operation.ExecuteNonQuery(_TargetIndex, tCommands.ToArray());
                    }
                    if (ideaRestoreActIds.Count > 0)
                    {
                        // Non-Add creatives are flagged Restore in their editor rows and get the
                        // Delete tags built from their rows as read.
                        var tCmd = IdeaTopViewVerVideoEditor.Update(IdeaTopViewVerVideoEditor.EditorTag == (int)ETagType.Restore);
                        tCmd.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == ideaRestoreActIds.ToArray();
                        tCmd.ExecuteNonQuery(_SourceIndex);
                        Tag.Insert(paras.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }
                    if (ideaIds.Count > 0)
                    {
                        BIdeaTopViewVerVideoEditor.Delete(_SourceIndex, ideaIds);
                        BTag.DeleteTag(_SourceIndex, ideaIds, ELocalMateriayType.IdeaTopViewVerVideo);
                        BIdeaList.Delete(_SourceIndex, ideaIds);
                    }

                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(PasteKey, ex);
            }
        }
        /// <summary>
        /// Queues the inserts for one source creative into every target plan in targetPlans, where
        /// each key is a group id and each value holds the plan ids under it. Every target plan
        /// gets a new local id, an editor row, a publish row, an idea-list row and an Add tag, all
        /// flagged with the same validation result. Queued commands are flushed against the target
        /// account once the batch passes AppConfig.LargeTaskCount; the caller runs whatever is
        /// left. Exceptions are logged. On a copy they are swallowed, so commands already queued
        /// stay in tCommands; on a cut (aCut) they are rethrown so the caller keeps the sources.
        /// </summary>
        private static void PasteItem(long aTargetAcc, DataReaderItem aItem, Dictionary<long, List<long>> targetPlans, List<Command> tCommands, Progress _Progress, bool aCut)
        {

            // The publish settings come from the source row's IdeaPubEdit columns; Industry and
            // Label are stored as JSON arrays and become empty arrays when they do not parse.
            MIdeaPubEditor tmIdeaPubEditor = new MIdeaPubEditor();
            tmIdeaPubEditor.ClickMonitorUrl = (string)aItem[IdeaPubEdit.ClickMonitorUrl];
            tmIdeaPubEditor.LogoId = (long)aItem[IdeaPubEdit.LogoId];
            tmIdeaPubEditor.CommonSource = (string)aItem[IdeaPubEdit.CommonSource];
            tmIdeaPubEditor.ShowMode = (EShowMode)(int)aItem[IdeaPubEdit.ShowMode];
            tmIdeaPubEditor.Industry = MyJson.Deserialize<List<int>>((string)aItem[IdeaPubEdit.Industry], new List<int>()).ToArray();
            tmIdeaPubEditor.Label = MyJson.Deserialize<List<string>>((string)aItem[IdeaPubEdit.Label], new List<string>()).ToArray();

            // Validated against the target account; an empty click monitor URL is first filled
            // with the target's first mobile allowed domain, and that filled value is what
            // BIdeaPubEdit.Insert writes below. The result is null when the URL is valid.
            var tained = ValidTainted(aTargetAcc, tmIdeaPubEditor);
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Keys are group ids and values the plan ids under them, since the IdeaList and
                // tag commands take the key as group and the element as plan.
                foreach (var item in targetPlans.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    if (targetPlans[item] != null && targetPlans[item].Count > 0)
                    {
                        foreach (var id in targetPlans[item])
                        {
                            if (_Progress != null && _Progress.IsCancel)
                            {
                                return;
                            }
                            // Each target plan gets its own id, so pasting one creative into three
                            // plans makes three creatives.
                            var newId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                            tCommands.Add(BIdeaTopViewVerVideoEditor.PasteCommand(aItem, newId, tained));
                            // The publish command is built by BIdeaBigPicEditor from the source
                            // row for this target plan.
                            tCommands.Add(BIdeaBigPicEditor.PastePubCommand(aItem, id));

                            tCommands.Add(BIdeaList.InsertCommand(newId, item, id, (string)aItem[IdeaTopViewVerVideoEditor.Title], 0));

                            // The same settings object is reused for every plan, with only PlanId
                            // changed.
                            tmIdeaPubEditor.PlanId = id;

                            // Runs at once against the target database, unlike the queued
                            // commands, so a cancel or a later failure does not undo it.
                            BIdeaPubEdit.Insert(_TargetIndex, tmIdeaPubEditor);

                            tCommands.Add(BTag.InsertTagCommand(newId, id, item, ETagType.Add, ELocalMateriayType.IdeaTopViewVerVideo, tained, (string)aItem[IdeaTopViewVerVideoEditor.RepeatTag]));

                            if (_Progress != null)
                            {
                                lock (PasteKey)
                                {
                                    int aMyConvert = MyConvert.ToInt(_Progress.Value, 0);
                                    Interlocked.Increment(ref aMyConvert);
                                    _Progress.SetValue(aMyConvert);
                                }
                            }
                            // Flushes the shared list once it passes LargeTaskCount and clears it,
                            // so the caller only runs the remainder.
                            if (tCommands.Count > AppConfig.LargeTaskCount)
                            {
                                Operation.ExecuteNonQuery(_TargetIndex, tCommands.ToArray());
                                tCommands.Clear();
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(PasteKey, ex);
                // On a copy the error is swallowed and Past_Copy goes on with the next source row.
                if (aCut) throw;
            }
        }
        /// <summary>
        /// Validates the click monitor URL of publish settings for an account and returns the error
        /// list as JSON: one LocalStatusModel for the URL column when invalid, null when valid, and
        /// an empty string when anything throws. An empty URL is first replaced in place on aEditor
        /// by the account's first mobile allowed domain.
        /// </summary>
        private static string ValidTainted(long acc, MIdeaPubEditor aEditor)
        {
            try
            {
                if (string.IsNullOrEmpty(aEditor.ClickMonitorUrl))
                {
                    // The URL is replaced on the caller's object, which then carries it onward.
                    aEditor.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
                }



                // The list starts empty, so ValidFail only adds the URL error.
                List<LocalStatusModel> tErrorList = new List<LocalStatusModel>();

                var tResult = IdeaValid.ValidColumn(IdeaTopViewVerVideoEditor.ClickMonitorUrl, aEditor.ClickMonitorUrl, acc);
                if (tResult != null)
                {
                    tErrorList = ValidFail(tResult, tErrorList, IdeaTopViewVerVideoEditor.ClickMonitorUrl.Name);
                }

                if (tErrorList.Count > 0)
                {
                    return MyJson.SerializeObject(tErrorList);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(CommonString.Copy, ex);
                return "";
            }
        }
        /// <summary>
        /// Same check for an MIdea, also filling an empty ClickMonitorUrl in place; here a valid
        /// URL and an exception both return the empty string.
        /// </summary>
        private static string ValidTainted(long acc, MIdea aIdea)
        {
            try
            {
                if (string.IsNullOrEmpty(aIdea.ClickMonitorUrl))
                {
                    aIdea.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
                }



                List<LocalStatusModel> tErrorList = new List<LocalStatusModel>();

                var tResult = IdeaValid.ValidColumn(IdeaTopViewVerVideoEditor.ClickMonitorUrl, aIdea.ClickMonitorUrl, acc);
                if (tResult != null)
                {
                    tErrorList = ValidFail(tResult, tErrorList, IdeaTopViewVerVideoEditor.ClickMonitorUrl.Name);
                }

                if (tErrorList.Count > 0)
                {
                    return MyJson.SerializeObject(tErrorList);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(CommonString.Copy, ex);
                return "";
            }
        }
        /// <summary>
        /// Replaces the entry for aColumnName with aResult's error code, or just removes it when
        /// aResult is null; a null list is created only when there is an error to add. Example:
        /// [{Url, 1}, {Title, 2}] with a new Url error 3 becomes [{Title, 2}, {Url, 3}].
        /// </summary>
        private static List<LocalStatusModel> ValidFail(ValidResult aResult, List<LocalStatusModel> aList, string aColumnName)
        {
            if (aResult != null)
            {
                if (aList == null)
                {
                    aList = new List<LocalStatusModel>();
                }
                else
                {
                    aList.RemoveAll(i => i.ColumnName == aColumnName);
                }
                aList.Add(new LocalStatusModel { ColumnName = aColumnName, ErrorCode = aResult.ErrorCode });
            }
            else if (aList != null)
            {
                aList.RemoveAll(i => i.ColumnName == aColumnName);
            }

            return aList;
        }
        /// <summary>
        /// Decides only from the EditorTag in the row as read: None gives false and every other
        /// value gives true.
        /// </summary>
        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if (MyConvert.ToInt(aItem[IdeaTopViewVerVideoEditor.EditorTag]) == (int)ETagType.None)
                return false;

            return true;

        }
        /// <summary>
        /// Reads the current CommonEditorTag from the database; a missing row or a null value
        /// counts as set, and only None gives false.
        /// </summary>
        private static bool HasCommonEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            var tCommand = IdeaTopViewVerVideoEditor.Select(IdeaTopViewVerVideoEditor.CommonEditorTag);
            tCommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == (string)aItem[IdeaTopViewVerVideoEditor.IdeaId];
            var tVal = tCommand.ExecuteScalar(aIndex);
            if (tVal == null || (int)tVal != (int)ETagType.None)
                return true;

            return false;

        }
        /// <summary>
        /// Same merge as ValidFail, then serializes; an empty or null list gives the empty string,
        /// which the parameter builders write and so clear LocalStatus. Example: [{Title, 2}] with
        /// no new error for Title gives "".
        /// </summary>
        private static string GetLocalStatus(ValidResult aResult, List<LocalStatusModel> aList, string aColumnName)
        {
            if (aResult != null)
            {
                if (aList == null)
                {
                    aList = new List<LocalStatusModel>();
                }
                else
                {
                    aList.RemoveAll(i => i.ColumnName == aColumnName);
                }
                aList.Add(new LocalStatusModel { ColumnName = aColumnName, ErrorCode = aResult.ErrorCode });
            }
            else if (aList != null)
            {
                aList.RemoveAll(i => i.ColumnName == aColumnName);

            }
            if (aList == null || aList.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(aList);
        }
        /// <summary>
        /// Selects the edited column beside the ids, status, tag and publish settings that both
        /// update methods read. The inner join keeps only creatives that have an editor row; the
        /// left join brings the plan's publish settings when present. An empty id list leaves the
        /// select unfiltered.
        /// </summary>
        private static Command GetUpdateSelectCommand(Column aColumn, List<long> aIds)
        {
            var tCmd = IdeaList.Select(
                aColumn,
                IdeaList.GroupId,
                IdeaList.IdeaId,
                IdeaList.PlanId,
                IdeaTopViewVerVideoEditor.LocalStatus,
                IdeaTopViewVerVideoEditor.EditorTag,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.ShowMode,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.CommonSource,
                IdeaTopViewVerVideoEditor.RepeatTag
            );

            tCmd.InnerJoin(IdeaList, IdeaTopViewVerVideoEditor, new ColumnPair(IdeaList.IdeaId, IdeaTopViewVerVideoEditor.IdeaId));
            tCmd.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            if (aIds != null && aIds.Count > 0)
            {
                tCmd.WhereBuilder = IdeaList.IdeaId == aIds.ToArray();
            }
            return tCmd;
        }
        /// <summary>
        /// Builds the editor update: the column value, EditorTag Update only when the row had no
        /// tag, so Add, Delete or Update stay, and LocalStatus every time.
        /// </summary>
        private static Parameters GetEditorParameters(Column aColumn, object aValue, int aEditorTag, string aLocalStatus = null)
        {
            var tParameter = new ParameterArray();

            AddColumnParameter(aColumn, aValue, tParameter);

            if (aEditorTag == (int)ETagType.None)
            {
                tParameter.Add(IdeaTopViewVerVideoEditor.EditorTag, (int?)(int)ETagType.Update, false);
            }

            tParameter.Add(IdeaTopViewVerVideoEditor.LocalStatus, aLocalStatus, false);

            return tParameter;

        }
        /// <summary>
        /// Like GetEditorParameters, but flags CommonEditorTag CommonUpdate for every row except
        /// Add rows and leaves EditorTag alone.
        /// </summary>
        private static Parameters GetPubEditorParameters(Column aColumn, object aValue, int aEditorTag, string aLocalStatus = null)
        {
            var tParameter = new ParameterArray();

            AddColumnParameter(aColumn, aValue, tParameter);

            if (aEditorTag != (int)ETagType.Add)
            {
                tParameter.Add(IdeaTopViewVerVideoEditor.CommonEditorTag, (int?)(int)ETagType.CommonUpdate, false);
            }

            tParameter.Add(IdeaTopViewVerVideoEditor.LocalStatus, aLocalStatus, false);

            return tParameter;

        }
        /// <summary>
        /// Adds the value typed by column: text columns as strings, Pause, LogoId and ShowMode as
        /// ints, and Wildcards as a long, with numbers that do not parse read as 0. A column not
        /// listed adds nothing, so the update then writes only the tag and LocalStatus.
        /// </summary>
        private static void AddColumnParameter(Column aColumn, object aValue, ParameterArray aParameters)
        {
            switch (aColumn.Name)
            {
                case CommonString.Title:
                case CommonString.SubTitle:
                case CommonString.CommonSource:
                case CommonString.ClickMonitorUrl:
                case CommonString.RefuseReason:
                case CommonString.Industry:
                case CommonString.Label:
                case string tSourceName when tSourceName == IdeaTopViewVerVideoEditor.Source.Name:
                case string tImageName when tImageName == IdeaTopViewVerVideoEditor.B1_img.Name:
                    string tStr = aValue.ToString();
                    aParameters.Add(aColumn, tStr, true);
                    break;
                case CommonString.Pause:
                case CommonString.LogoId:
                case CommonString.ShowMode:
                    int tPause = MyConvert.ToInt(aValue, 0);
                    aParameters.Add(aColumn, (int?)tPause, true);
                    break;
                case CommonString.Wildcards:
                    long tWildcards = MyConvert.ToLong(aValue, 0);
                    aParameters.Add(aColumn, (long?)tWildcards, true);
                    break;

            }
        }
        /// <summary>
        /// Clears the local edits of all creatives in one plan. Untagged rows are left alone; Add
        /// rows are deleted with their list rows; other tagged rows get restore commands from
        /// stored values; Tag rows of every tagged creative are deleted. Each list is flushed once
        /// it exceeds AppConfig.TaskCount and again at the end.
        /// </summary>
        internal static void DeleteByPlan(long aAccId, long aPlanId, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);
            var tCommand = IdeaList.Select(IdeaList.IdeaId);
            tCommand.WhereBuilder = IdeaList.PlanId == aPlanId;
            var tReader = tCommand.ExecuteDataReader(_Index);
            List<long> tIdea = new List<long>();
            foreach (var item in tReader.Read())
            {
                tIdea.Add((long)item[IdeaList.IdeaId]);
            }
            // A plan without creatives returns before the editor table is read.
            if (tIdea == null || tIdea.Count == 0)
            {
                return;
            }
            var tCommand1 = IdeaTopViewVerVideoEditor.Select(IdeaTopViewVerVideoEditor.IdeaId, IdeaTopViewVerVideoEditor.EditorTag);
            tCommand1.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == tIdea.ToArray();
            var tReader1 = tCommand1.ExecuteDataReader(_Index);
            List<long> tIds = new List<long>();
            List<Command> tCommands = new List<Command>();
            List<long> tTagIds = new List<long>();
            foreach (var item in tReader1.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                if ((int)item[IdeaTopViewVerVideoEditor.EditorTag] != (int)ETagType.None)
                {
                    tTagIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                    if ((int)item[IdeaTopViewVerVideoEditor.EditorTag] == (int)ETagType.Add)
                    {
                        tIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                    }
                    else
                    {
                        var tCommandItem = IdeaList.Select(mRestoreColumn.ToArray());
                        tCommandItem.LeftJoin(Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                        // The inner join to IdeaPub needs an IdeaPub row for the plan; without one
                        // the creative is skipped, though its id is already queued for tag
                        // deletion.
                        tCommandItem.InnerJoin(IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                        tCommandItem.WhereBuilder = IdeaList.IdeaId == (string)item[IdeaTopViewVerVideoEditor.IdeaId];
                        var ts = tCommandItem.ExecuteDataReader(_Index);
                        if (ts == null || ts.Count == 0) continue;
                        var tItem = ts.Read().FirstOrDefault();
                        tCommands.Add(BIdeaTopViewVerVideoEditor.RestoreCommand(tItem, (long)item[IdeaTopViewVerVideoEditor.IdeaId]));
                    }
                    // Add ids are deleted in batches once more than TaskCount are collected; the
                    // restore commands and tag ids below flush the same way.
                    if (tIds.Count > AppConfig.TaskCount)
                    {
                        BIdeaTopViewVerVideoEditor.Delete(_Index, tIds);
                        BSEMIdeaList.Delete(_Index, tIds);
                        tIds.Clear();
                    }
                    if (tCommands.Count > AppConfig.TaskCount)
                    {
                        Operation.ExecuteNonQuery(_Index, tCommands.ToArray());
                        tCommands.Clear();
                    }
                    if (tTagIds.Count > AppConfig.TaskCount)
                    {
                        BTag.DeleteTag(_Index, tTagIds, ELocalMateriayType.IdeaTopViewVerVideo);
                        tTagIds.Clear();
                    }
                }
            }
            // The plan's IdeaPubEdit row is removed together with the remaining Add ids.
            if (tIds.Count > 0)
            {
                BIdeaTopViewVerVideoEditor.Delete(_Index, tIds);
                BIdeaPubEdit.Delete(_Index, new List<long>() { aPlanId });
                BSEMIdeaList.Delete(_Index, tIds);
            }
            if (tCommands.Count > 0)
            {
                Operation.ExecuteNonQuery(_Index, tCommands.ToArray());
            }
            if (tTagIds.Count > 0)
            {
                BTag.DeleteTag(_Index, tTagIds, ELocalMateriayType.IdeaTopViewVerVideo);
            }
        }
        /// <summary>
        /// Copies every creative of a source plan, possibly in another account, into a target plan
        /// and group as new Add creatives, leaving the source unchanged. For each creative the
        /// editor, publish, list and tag inserts are queued and run against the target database in
        /// batches above AppConfig.LargeTaskCount. The inner joins copy only creatives whose plan
        /// has an IdeaPubEdit row, and any exception is logged and stops the copy, leaving earlier
        /// batches in place.
        /// </summary>
        internal static void CopyIdeasToTarget(long aSourceAccId, long aSourcePlanId, long aTargetAccId, long aTargetPlanId, long aTargetGroupId)
        {
            try
            {
                var tsIndex = DBKeyHelper.GetDBIndex(aSourceAccId);
                var ttIndex = DBKeyHelper.GetDBIndex(aTargetAccId);
                var tCommand = IdeaTopViewVerVideoEditor.Select(mPasteColumn.ToArray());
                tCommand.InnerJoin(IdeaList, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaList.IdeaId));
                tCommand.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                tCommand.WhereBuilder = IdeaList.PlanId == aSourcePlanId;
                tCommand.GetSqlText(tsIndex);
                var tReader = tCommand.ExecuteDataReader(tsIndex);
                List<Command> tCommands = new List<Command>();

                foreach (var item in tReader.Read())
                {
                    List<ValidResult> results = new List<ValidResult>();

                    var tained = (results == null || results.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results));
                    var newId = AddMaterialID.GetAddID(aTargetAccId, ELocalMateriayType.Idea);

                    tCommands.Add(IdeaTopViewVerVideoEditor.Insert(BIdeaTopViewVerVideoEditor.GetEditorInsertParameter(item, newId, tained)));

                    // One publish insert for the target plan is queued per creative, built by
                    // BIdeaBigPicEditor from that creative's row.
                    tCommands.Add(IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, aTargetPlanId)));
                    tCommands.Add(BSEMIdeaList.InsertCommand(newId, aTargetGroupId, aTargetPlanId, (string)item[IdeaTopViewVerVideoEditor.Title], null, 0));
                    tCommands.Add(BTag.InsertTagCommand(newId, aTargetPlanId, aTargetGroupId, ETagType.Add, ELocalMateriayType.IdeaTopViewVerVideo, tained, (string)item[IdeaTopViewVerVideoEditor.RepeatTag]));

                    if (tCommands.Count > AppConfig.LargeTaskCount)
                    {
                        Operation.ExecuteNonQuery(ttIndex, tCommands.ToArray());
                        tCommands.Clear();
                    }
                }

                if (tCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(ttIndex, tCommands.ToArray());
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(PasteKey, ex);
            }
        }
        /// <summary>
        /// Moves every creative of a source plan into a target plan and group: new Add creatives
        /// are written to the target, then source rows tagged Add are deleted with their tags, and
        /// the others are marked deleted with Delete tags for the source group and plan. The target
        /// writes are four multi-row inserts built from parameter lists, and all of them run before
        /// any source change.
        /// </summary>
        internal static void MoveIdeasToPlan(long aSourceAccId, long aSourcePlanId, long aSourceGroupId, long aTargetAccId, long aTargetPlanId, long aTargetGroupId)
        {
            MIdea data = new MIdea();
            try
            {
                var tsIndex = DBKeyHelper.GetDBIndex(aSourceAccId);
                var ttIndex = DBKeyHelper.GetDBIndex(aTargetAccId);
                var tCommand = IdeaTopViewVerVideoEditor.Select(mPasteColumn.ToArray());
                tCommand.InnerJoin(IdeaList, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaList.IdeaId));
                tCommand.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                tCommand.WhereBuilder = IdeaList.PlanId == aSourcePlanId;
                tCommand.GetSqlText(tsIndex);
                var tReader = tCommand.ExecuteDataReader(tsIndex);
                List<Parameters> iBuilders = new List<Parameters>();
                List<Parameters> peBuilders = new List<Parameters>();
                List<Parameters> ilBuilders = new List<Parameters>();
                List<Parameters> ilTags = new List<Parameters>();
                List<Parameters> tagDeleteBuilders = new List<Parameters>();
                List<long> deleteIds = new List<long>();
                List<long> restoreIds = new List<long>();

                foreach (var item in tReader.Read())
                {
                    // The publish fields are read as strings here; LogoId is then converted to a
                    // long, with 0 as the fallback.
                    string tTitle = (string)item[IdeaTopViewVerVideoEditor.Title];
                    string tLogoId = (string)item[IdeaPubEdit.LogoId];
                    string tClickMonitorUrl = (string)item[IdeaPubEdit.ClickMonitorUrl];
                    string tCommonSource = (string)item[IdeaPubEdit.CommonSource];

                    data.IdeaTitle = tTitle;
                    data.LogoId = MyConvert.ToLong(tLogoId, 0);
                    data.ClickMonitorUrl = tClickMonitorUrl;
                    data.CommonSource = tCommonSource;

                    // Validation uses the target account; the editor row stores this result, while
                    // the new Add tag keeps the source's LocalStatus.
                    var tained = ValidTainted(aTargetAccId, data);

                    long newId = AddMaterialID.GetAddID(aTargetAccId, ELocalMateriayType.Idea);

                    // Add rows of the source are removed outright after the copy; other rows stay
                    // and are marked.
                    if ((int)item[IdeaTopViewVerVideoEditor.EditorTag] == (int)ETagType.Add)
                    {
                        deleteIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                    }
                    else
                    {
                        restoreIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);

                        tagDeleteBuilders.Add(BTag.GetParameter((long)item[IdeaTopViewVerVideoEditor.IdeaId], aSourceGroupId, aSourcePlanId, ETagType.Delete, ELocalMateriayType.IdeaTopViewVerVideo, (string)item[IdeaTopViewVerVideoEditor.LocalStatus], (string)item[IdeaTopViewVerVideoEditor.RepeatTag]));
                    }


                    iBuilders.Add(BIdeaTopViewVerVideoEditor.GetEditorInsertParameter(item, newId, tained));
                    peBuilders.Add(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, aTargetPlanId));

                    ilBuilders.Add(BSEMIdeaList.GetParameter(newId, aTargetGroupId, aTargetPlanId, (string)item[IdeaTopViewVerVideoEditor.Title], null, 0));


                    ilTags.Add(BTag.GetParameter(newId, aTargetGroupId, aTargetPlanId, ETagType.Add, ELocalMateriayType.IdeaTopViewVerVideo, (string)item[IdeaTopViewVerVideoEditor.LocalStatus], (string)item[IdeaTopViewVerVideoEditor.RepeatTag]));
                }

                // An exception in any of these inserts skips the source changes below, so the
                // source stays as it was.
                IdeaTopViewVerVideoEditor.Insert(iBuilders.ToArray()).ExecuteNonQuery(ttIndex);
                IdeaPubEdit.Insert(peBuilders.ToArray()).ExecuteNonQuery(ttIndex);
                IdeaList.Insert(ilBuilders.ToArray()).ExecuteNonQuery(ttIndex);
                Tag.Insert(ilTags.ToArray()).ExecuteNonQuery(ttIndex);
                if (restoreIds.Count > 0)
                {
                    // Non-Add source rows are marked deleted and get Delete tags built from the
                    // source group and plan.
                    BIdeaTopViewVerVideoEditor.UpdateToDelete(tsIndex, restoreIds);
                    Tag.Insert(tagDeleteBuilders.ToArray()).ExecuteNonQuery(tsIndex);
                }
                if (deleteIds.Count > 0)
                {
                    BIdeaTopViewVerVideoEditor.Delete(tsIndex, deleteIds);
                    BTag.DeleteTag(tsIndex, deleteIds, ELocalMateriayType.IdeaTopViewVerVideo);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(PasteKey, ex);
            }
        }
        /// <summary>
        /// Re-creates all creatives of aSourcePlanId under aTargetPlanId within the same account,
        /// then deletes the originals through DeleteIdea. Published originals thus become
        /// Delete-tagged and are not removed outright. A failed editor, tag or list insert leaves
        /// both copies in place; a cancel deletes only the originals of the rows already copied.
        /// </summary>
        internal static void PasteIdeasToAccount(long aAccId, long aSourcePlanId, long aTargetGroupId, long aTargetPlanId, Progress aProgress)
        {

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _tIndex = DBKeyHelper.GetDBIndex(aAccId);

                // All IdeaList rows of the source plan; only those that have an editor row are
                // read below.
                var tRCm = IdeaList.Select();
                tRCm.WhereBuilder = IdeaList.PlanId == aSourcePlanId;
                var _tIdeaReader = tRCm.ExecuteDataReader(_tIndex);
                List<long> _ActiveIds = new List<long>();
                foreach (var item in _tIdeaReader.Read())
                {
                    _ActiveIds.Add((long)item[IdeaList.IdeaId]);
                }
                var reader = BIdeaTopViewVerVideoEditor.GetJoinSelectCommand(mPasteColumn);
                reader.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == _ActiveIds.ToArray();

                var tsReader = reader.ExecuteDataReader(_tIndex);
                bool insertFailed = false;
                List<long> copiedIds = new List<long>();

                foreach (var item in tsReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    copiedIds.Add((long)item[IdeaTopViewVerVideoEditor.IdeaId]);
                    var newId = AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Idea);

                    // The copy starts with an empty LocalStatus, while its tag below takes the
                    // source's LocalStatus and RepeatTag.
                    var iCount = BIdeaTopViewVerVideoEditor.Past(_tIndex, item, newId, "");

                    // A failed publish copy is only logged and does not stop the originals from
                    // being deleted.
                    var iePCount = BIdeaTopViewVerVideoEditor.PastPub(_tIndex, item, aTargetPlanId);
                    if (iCount <= 0)
                    {
                        AppLogger.Logger.Error($"创意-{item[IdeaTopViewVerVideoEditor.Title]}编辑信息拷贝失败!");
                        insertFailed = true;
                    }
                    if (iePCount <= 0)
                    {
                        AppLogger.Logger.Error($"创意-{item[IdeaTopViewVerVideoEditor.Title]}发布信息拷贝失败!");
                    }
                    int iTag = BTag.InsertTag(_tIndex, newId, aTargetPlanId, aTargetGroupId, ETagType.Add, ELocalMateriayType.IdeaTopViewVerVideo, (string)item[IdeaTopViewVerVideoEditor.LocalStatus], (string)item[IdeaTopViewVerVideoEditor.RepeatTag]);
                    if (iTag <= 0)
                    {
                        AppLogger.Logger.Error($"创意拷贝标记失败!");
                        insertFailed = true;
                    }
                    insertFailed |= BSEMIdeaList.Insert(_tIndex, newId, aTargetGroupId, aTargetPlanId, (string)item[IdeaTopViewVerVideoEditor.Title], "", 0) <= 0;
                    if (iTag <= 0)
                    {
                        AppLogger.Logger.Error($"创意-{item[IdeaTopViewVerVideoEditor.Title]}创意信息拷贝失败!");
                    }
                }
                // Called once after all ids were drawn, also after a cancel.
                AddMaterialID.SetUUID(aAccId);
                // A failed copy keeps the originals, and so does a cancel before any row was copied.
                bool cancelled = aProgress != null && aProgress.IsCancel;
                if (insertFailed || (cancelled && copiedIds.Count == 0))
                {
                    return;
                }
                // Without a cancel this runs on all ids read from IdeaList, including ones that were
                // not copied because they lack an editor row; on a cancel only on the rows copied.
                DeleteIdea(aAccId, cancelled ? copiedIds : _ActiveIds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制创意", ex);
            }
        }
    }
}
