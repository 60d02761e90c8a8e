/*
 * Manages locally edited three-image ideas in per-account databases. It covers reading one idea,
 * adding new ones, turning a selection into tab-separated text, and pasting by copy or cut into
 * target plans. It also deletes, re-adds, bulk-edits idea-level and plan-level fields, and rolls
 * local edits back to the online rows. Public operations resolve the account's DBIndex through
 * DBKeyHelper and usually split the id list into AppConfig.TaskCount batches run with
 * Parallel.ForEach. Each change is recorded twice: in the editor row's EditorTag or
 * CommonEditorTag (None, Add, Update, Delete, CommonUpdate) and as a matching Tag row written
 * through BTag. Add-tagged ideas exist only locally, so the delete, cut and restore paths remove
 * them outright, while other ideas are marked Delete or overwritten from the Idea and IdeaPub
 * tables; plan-level fields live in IdeaPubEdit, one row per plan.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    // The tables are HuiChuan's static members (IdeaThreePicEditor, IdeaList, Account ...), as in the other Bll files.
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Every member is static, so the column lists and lock objects below are shared by all callers
    /// and threads of the process. A change to one of the lists alters every query and copy built
    /// from it.
    /// </summary>
    public class BThreePic
    {
        /// <summary>
        /// Backing store for SelectedColumn; it starts as null and the getter hands back the same
        /// array reference that was last assigned.
        /// </summary>
        static SqlColumn[] _SelectedColumn;
        public static SqlColumn[] SelectedColumn
        {
            get { return BThreePic._SelectedColumn; }
            set { BThreePic._SelectedColumn = value; }
        }

        /// <summary>
        /// Maps each header text shown to the user onto the column it reads, drawing on Account,
        /// GroupEditor, PlanEditor, IdeaThreePicEditor and the IdeaReportConvertStatis report
        /// figures. The collection initializer calls Add, so a repeated key throws while the type
        /// initializes, after which every member of BThreePic is unusable. readonly only stops the
        /// field being reassigned; entries can still be added or removed at run time.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {"账户ID", Account.AccountId},
            {"账户名称",Account.AccountName},
            {"组ID", GroupEditor.GroupId},
            {"组名称", GroupEditor.GroupName},
            {"计划ID", PlanEditor.PlanId},
            {"计划名称", PlanEditor.PlanName},
            {"创意ID", IdeaThreePicEditor.IdeaId},
            {"创意图片1路径", IdeaThreePicEditor.Pic1Img},
            {"创意图片2路径", IdeaThreePicEditor.Pic2Img},
            {"创意图片3路径", IdeaThreePicEditor.Pic3Img},
            {"创意标题", IdeaThreePicEditor.Title},
            {"创意来源", IdeaThreePicEditor.Source },
            {"创意样式", IdeaThreePicEditor.Style },
            {"暂停", IdeaThreePicEditor.Pause},
            {"审核状态", IdeaThreePicEditor.State},
            {"创意本地状态", IdeaThreePicEditor.EditorTag},
            {"创意公共本地状态", IdeaThreePicEditor.CommonEditorTag},
            {"创意本地错误详情", IdeaThreePicEditor.LocalStatus},
            {"组推广目的",GroupEditor.ObjectiveType},
            {"创意日期",IdeaReportConvertStatis.Display},
            {"创意点击", IdeaReportConvertStatis.Click},
            {"创意消耗", IdeaReportConvertStatis.Cost},
            {"创意点击率", IdeaReportConvertStatis.CTR},
            {"创意平均点击单价", IdeaReportConvertStatis.CPC},
            {"创意平均千次展现费用", IdeaReportConvertStatis.CPM},
            {"深度转化量", IdeaReportConvertStatis.DeepBindingConversion},
            {"转化量", IdeaReportConvertStatis.BindingConversion},
            {"在线支付表单提交量", IdeaReportConvertStatis.DownloadCreate_conversion},
            {"有效商资表单提交量", IdeaReportConvertStatis.Downloaded_conversion},
            {"锁资", IdeaReportConvertStatis.Activate_conversion},
            {"留资", IdeaReportConvertStatis.CompleteRegistrationApi_conversion},
            {"加购", IdeaReportConvertStatis.AddToCartApi_conversion},
            {"应用下载量",IdeaReportConvertStatis.PurchaseApi_conversion},
            {"创意关注量", IdeaReportConvertStatis.Retained_conversion},
            {"产品详情页浏览量", IdeaReportConvertStatis.ViewContent_conversion},
            {"搜索量", IdeaReportConvertStatis.Search_conversion},
            {"提交表单量", IdeaReportConvertStatis.FormSubmit_conversion},
            {"点击电话量", IdeaReportConvertStatis.Phone_conversion},
            {"下载量", IdeaReportConvertStatis.Download_conversion},
            {"加购物车量", IdeaReportConvertStatis.AddToCart_conversion},
            {"加收藏夹量", IdeaReportConvertStatis.AddToWishlist_conversion},
            {"下单量", IdeaReportConvertStatis.InitiateCheckout_conversion},
            {"付款量", IdeaReportConvertStatis.Purchase_conversion},
            {"获取线索量", IdeaReportConvertStatis.CompleteRegistration_conversion},
            {"发起对话量", IdeaReportConvertStatis.Consult_conversion},
            {"其他转化量", IdeaReportConvertStatis.Other_conversion},
            {"方案数-进入方案页数量", IdeaReportConvertStatis.Scheme_schemeNum},
            {"附加创意-点击电话量", IdeaReportConvertStatis.AttachCreative_phoneClick},
            {"附加创意-提交表单量", IdeaReportConvertStatis.AttachCreative_formSubmit},
            {"近7日花费", IdeaReportConvertStatis.SevenDayConsume},
            {"近7日转化量", IdeaReportConvertStatis.SevenDayConversion},
            {"近七日该计划是否处于投放中(7日花费大于0表示投放中,反之不投放)", IdeaReportConvertStatis.SevenDayCostState},
            {"近七日深度转化量", IdeaReportConvertStatis.SevenDayDeepConversion},
            {"当日计划是否处于投放中(当日花费大于0表示投放中,反之不投放)", IdeaReportConvertStatis.DayCostState},
            {"深度行为金额", IdeaReportConvertStatis.AcceptAmount},
            {"付费状态", IdeaReportConvertStatis.PaidState},
            {"花费", IdeaReportConvertStatis.Amount},
            {"总视频播放量", IdeaReportConvertStatis.Video_playNum},
            {"有效播放量", IdeaReportConvertStatis.Video_effectPlayNum},
            {"播放进度25%的播放数", IdeaReportConvertStatis.Video_p25PlayNum},
            {"播放进度50%的播放数", IdeaReportConvertStatis.Video_p50PlayNum},
            {"播放进度75%的播放数", IdeaReportConvertStatis.Video_p75PlayNum},
            {"播放进度90%的播放数", IdeaReportConvertStatis.Video_p90PlayNum},
            {"播放进度100%的播放数", IdeaReportConvertStatis.Video_p100PlayNum},
            {"视频播放完成率", IdeaReportConvertStatis.Video_viewTimeCvr},
            {"转化率-转化量", IdeaReportConvertStatis.BindingCvr},
            {"转化率-转化成本", IdeaReportConvertStatis.BindingCpa},
            {"深度转化率-深度转化量", IdeaReportConvertStatis.DeepBindingCvr},
            {"深度转化率-深度转化成本", IdeaReportConvertStatis.DeepBindingCpa},
            {"在线支付表单提交率（不去重）-在线支付表单提交率", IdeaReportConvertStatis.DownloadCreate_cvr},
            {"在线支付表单提交率（不去重）-在线支付表单提交成本", IdeaReportConvertStatis.DownloadCreate_cpa},
            {"有效商资表单提交率（不去重）-有效商资表单提交率", IdeaReportConvertStatis.Downloaded_cvr},
            {"有效商资表单提交率（不去重）-有效商资提交量", IdeaReportConvertStatis.Downloaded_cpa},
            {"锁资率-锁资率", IdeaReportConvertStatis.Activate_cvr},
            {"锁资率-锁资成本", IdeaReportConvertStatis.Activate_cpa},
            {"留资率-留资率", IdeaReportConvertStatis.CompleteRegistrationApi_cvr},
            {"留资率-留资成本", IdeaReportConvertStatis.CompleteRegistrationApi_cpa},
            {"加购率-加购转化率", IdeaReportConvertStatis.AddToCartApi_cvr},
            {"加购率-加购成本", IdeaReportConvertStatis.AddToCartApi_cpa},
            {"应用下载量-应用下载率", IdeaReportConvertStatis.PurchaseApi_cvr},
            {"应用下载量-应用下载成本", IdeaReportConvertStatis.PurchaseApi_cpa},
            {"创意关注率-创意关注率", IdeaReportConvertStatis.Retained_cvr},
            {"创意关注率-创意关注成本", IdeaReportConvertStatis.Retained_cpa},
            {"产品详情页浏览率-产品详情页浏览率", IdeaReportConvertStatis.ViewContent_cvr},
            {"产品详情页浏览率-产品详情页浏览成本", IdeaReportConvertStatis.ViewContent_cpa},
            {"搜索率-搜索率", IdeaReportConvertStatis.Search_cvr},
            {"搜索率-搜索成本", IdeaReportConvertStatis.Search_cpa},
            {"提交表单率-提交表单率", IdeaReportConvertStatis.FormSubmit_cvr},
            {"提交表单率-提交表单成本", IdeaReportConvertStatis.FormSubmit_cpa},
            {"点击电话率-点击电话率", IdeaReportConvertStatis.Phone_cvr},
            {"点击电话率-点击电话成本", IdeaReportConvertStatis.Phone_cpa},
            {"下载率-下载率", IdeaReportConvertStatis.Download_cvr},
            {"下载率-下载成本", IdeaReportConvertStatis.Download_cpa},
            {"加购物车率-加购物车率", IdeaReportConvertStatis.AddToCart_cvr},
            {"加购物车率-加购物车成本", IdeaReportConvertStatis.AddToCart_cpa},
            {"加收藏夹率-加收藏夹率", IdeaReportConvertStatis.AddToWishlist_cvr},
            {"加收藏夹率-加收藏夹成本", IdeaReportConvertStatis.AddToWishlist_cpa},
            {"下单率-下单率", IdeaReportConvertStatis.InitiateCheckout_cvr},
            {"下单率-下单量", IdeaReportConvertStatis.InitiateCheckout_cpa},
            {"付款率-付款率", IdeaReportConvertStatis.Purchase_cvr},
            {"付款率-付款成本", IdeaReportConvertStatis.Purchase_cpa},
            {"获取线索率-获取线索率", IdeaReportConvertStatis.CompleteRegistration_cvr},
            {"获取线索率-获取线索成本", IdeaReportConvertStatis.CompleteRegistration_cpa},
            {"发起对话率-发起对话率", IdeaReportConvertStatis.Consult_cvr},
            {"发起对话率-发起对话成本", IdeaReportConvertStatis.Consult_cpa},
            {"其他转化率-其他转化率", IdeaReportConvertStatis.Other_cvr},
            {"其他转化率-其他转化成本", IdeaReportConvertStatis.Other_cpa},
            {"方案数-进入方案页率", IdeaReportConvertStatis.Scheme_cvr},
            {"方案数-进入方案页成本", IdeaReportConvertStatis.Scheme_cpa},
            {"近7日转化率-转化量", IdeaReportConvertStatis.SevenDayCvr},
            {"近7日转化率-转化成本", IdeaReportConvertStatis.SevenDayCpa},
            {"近7日深度转化率-转化量", IdeaReportConvertStatis.SevenDayDeepCvr},
            {"近7日深度转化率-转化成本", IdeaReportConvertStatis.SevenDayDeepCpa},
            {"视频有效播放率-视频有效播放率", IdeaReportConvertStatis.Video_effectPlayCvr},
            {"视频有效播放率-视频有效播放成本", IdeaReportConvertStatis.Video_effectPlayCpa},
            {"视频查看完整播放率-视频查看完整播放率", IdeaReportConvertStatis.Video_finishPlayCvr},
            {"视频查看完整播放率-视频查看完整播放成本", IdeaReportConvertStatis.Video_finishPlayCpa},
            {"附加创意-点击电话率", IdeaReportConvertStatis.AttachCreative_phoneCtr},
            {"附加创意-提交表单率", IdeaReportConvertStatis.AttachCreative_formCtr}
        };

        /// <summary>
        /// Columns read from the local editor row and its plan-level IdeaPubEdit row when an idea
        /// is duplicated or re-added (paste copy and cut, DeleteReAddIdea, CopyIdeasToPlan,
        /// CopyAndPasteIdeas, CopyIdeasAcrossAccounts). PastOne and Cut index the row by IdeaId,
        /// EditorTag, Title, RepeatTag and the IdeaPubEdit fields, so removing one of those columns
        /// breaks them at run time.
        /// </summary>
        private static List<SqlColumn> mEditorColumn = new List<SqlColumn>()
        {
            IdeaThreePicEditor.IdeaId,
            IdeaThreePicEditor.EditorTag,
            IdeaThreePicEditor.CommonEditorTag,
            IdeaThreePicEditor.Title,
            IdeaThreePicEditor.Pic1Img,
            IdeaThreePicEditor.Pic2Img,
            IdeaThreePicEditor.Pic3Img,
            IdeaThreePicEditor.Source,
            IdeaThreePicEditor.State,
            IdeaThreePicEditor.Wildcards,
            IdeaThreePicEditor.InvalidReasonList,
            IdeaThreePicEditor.Pause,
            IdeaThreePicEditor.RepeatTag,
            IdeaThreePicEditor.LocalStatus,
            IdeaThreePicEditor.Repeat,
            IdeaThreePicEditor.Style,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.ShowMode,
            IdeaPubEdit.Label,
            IdeaPubEdit.Industry,
            IdeaPubEdit.CommonSource,
            IdeaPubEdit.ClickMonitorUrl
        };

        /// <summary>
        /// Online-side columns used by the restore methods. IdeaList is the base table, left-joined
        /// to Idea by idea id and to IdeaPub by plan id. The row read is handed to
        /// BIdeaThreePicEditor, which writes the online values back over the local edit.
        /// </summary>
        private static List<SqlColumn> mOnlineColumn = new List<SqlColumn>()
        {
            IdeaList.Title,
            Idea.SubTitle,
            Idea.Source,
            IdeaPub.ClickMonitorUrl,
            Idea.IdeaId,
            Idea.State,
            Idea.RefuseReason,
            IdeaPub.ShowMode,
            Idea.Pause,
            Idea.Pic1Img,
            Idea.Pic2Img,
            Idea.Pic3Img,
            IdeaPub.LogoId,
            IdeaPub.Label,
            IdeaPub.Industry,
            IdeaPub.CommonSource
        };

        /// <summary>
        /// Group and plan ids, appended to a column set when tag rows must carry the idea's group
        /// and plan, as in DeleteIdea and DeleteReAddIdea.
        /// </summary>
        private static List<SqlColumn> mListColumn = new List<SqlColumn>()
        {
            IdeaList.GroupId,
            IdeaList.PlanId
        };

        /// <summary>
        /// Each lock makes the read of Progress.Value, the increment and SetValue one step across
        /// Parallel.ForEach workers, so two workers can't read the same value and lose a count.
        /// mDeleteLock also guards the running total in DeleteIdea, and DeleteReAddIdea reuses it
        /// for progress.
        /// </summary>
        private static readonly object mDeleteLock = new object();
        /// <summary>
        /// Shared by UpdataEditor and UpdataPubEditor for their progress updates.
        /// </summary>
        private static readonly object mUpdateLock = new object();
        /// <summary>
        /// Shared by RestoreIdeaOld and RestoreIdea; RestoreIdea also adds to its success count
        /// under it.
        /// </summary>
        private static readonly object mRestoreLock = new object();
        /// <summary>
        /// Used only by the text-producing Copy.
        /// </summary>
        private static readonly object mCopyLock = new object();
        /// <summary>
        /// Used by PastOne, which can run in several paste workers at once.
        /// </summary>
        private static readonly object mPasteLock = new object();

        #region 获取选中创意
        /// <summary>
        /// Reads one idea with its plan-level fields. A null item sequence or an empty result
        /// gives null.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            // The account id selects which per-account database the query runs against.
            DBIndex index = DBKeyHelper.GetDBIndex(aAccId);
            // EditorShowMode aliases the editor row's own ShowMode so it doesn't collide with
            // IdeaPubEdit.ShowMode in the same row; callers read the two values under different
            // names.
            Command cmd = IdeaThreePicEditor.Table.Select(IdeaThreePicEditor.IdeaId, IdeaThreePicEditor.EditorTag, IdeaThreePicEditor.Pause, IdeaThreePicEditor.State, IdeaThreePicEditor.Title, IdeaThreePicEditor.Source, IdeaThreePicEditor.Pic1Img, IdeaPubEdit.ShowMode, IdeaThreePicEditor.LocalStatus, IdeaThreePicEditor.RepeatTag, IdeaPubEdit.ClickMonitorUrl, IdeaPubEdit.Label, IdeaPubEdit.Industry, IdeaPubEdit.LogoId, IdeaPubEdit.CommonSource, IdeaThreePicEditor.Pic2Img, IdeaThreePicEditor.Pic3Img, IdeaThreePicEditor.ShowMode.As("EditorShowMode"));
            // Left joins keep the idea when it has no IdeaList row, or when its plan has no
            // IdeaPubEdit row; the joined columns then carry no joined values.
            cmd.LeftJoin(IdeaList.Table, new ColumnPair(IdeaThreePicEditor.IdeaId, IdeaList.IdeaId));
            cmd.LeftJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == aIdeaId;
            DataReader reader = cmd.ExecuteDataReader(index);
            cmd.GetSqlText(index);
            IEnumerable<DataReaderItem> items = reader.Read();
            if (items != null)
            {
                // The cast to the nullable type makes FirstOrDefault return null for an empty
                // result instead of a default struct. With several matching rows only the first is
                // returned.
                return items.Cast<DataReaderItem?>().FirstOrDefault();
            }
            return null;
        }
        #endregion

        #region 添加创意
        /// <summary>
        /// Creates one local idea per model, each with an Add-tagged editor row, an IdeaList row, a
        /// plan-level IdeaPubEdit row for its plan and an Add tag. It returns true only when every
        /// model reached the tag insert with a positive count. An empty sequence makes First()
        /// throw, which is caught and gives false.
        /// </summary>
        public static bool Add(long acc, IEnumerable<MIdea> aValues)
        {
            try
            {
                int _SuccessCount = 0;
                // Validated once from the first model and stored on every idea. When that model's
                // ClickMonitorUrl is empty, IdeaLocal writes the account's first allowed mobile
                // domain into it, and the insert below then stores that domain for that model
                // only.
                string localStatus = IdeaLocal(acc, aValues.First());
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                foreach (MIdea model in aValues)
                {
                    // Each model gets a fresh local id from AddMaterialID for this account.
                    long ideaId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // Image paths are converted with BIdea.ConvertToOnliePath before storage; the
                    // three images are handled the same way.
                    string pic1Img = BIdea.ConvertToOnliePath(acc, model.Image1, false);
                    string pic2Img = BIdea.ConvertToOnliePath(acc, model.Image2, false);
                    string pic3Img = BIdea.ConvertToOnliePath(acc, model.Image3, false);
                    // The row starts tagged Add, with Style fixed at 4 and the local status
                    // computed above.
                    int result = IdeaThreePicEditor.Table.Insert(
                        IdeaThreePicEditor.IdeaId == ideaId,
                        IdeaThreePicEditor.Title == model.IdeaTitle,
                        IdeaThreePicEditor.Source == model.Source,
                        IdeaThreePicEditor.Pic1Img == pic1Img,
                        IdeaThreePicEditor.Pic2Img == pic2Img,
                        IdeaThreePicEditor.Pic3Img == pic3Img,
                        IdeaThreePicEditor.ClickMonitorUrl == model.ClickMonitorUrl,
                        IdeaThreePicEditor.Pause == (int)model.Pause,
                        IdeaThreePicEditor.Wildcards == model.Wildcards,
                        IdeaThreePicEditor.EditorTag == (int)ETagType.Add,
                        IdeaThreePicEditor.Style == 4,
                        IdeaThreePicEditor.ShowMode == (int)model.ShowMode,
                        IdeaThreePicEditor.LocalStatus == localStatus,
                        IdeaThreePicEditor.LogoId == model.LogoId).ExecuteNonQuery(_Index);
                    // ExecuteNonQuery returns an affected-row count, so this check also accepts
                    // zero rows. Only the tag insert further down needs a positive count for the
                    // model to count as a success.
                    if (result >= 0)
                    {
                        result = BIdeaList.Insert(_Index, ideaId, model.GroupId, model.PlanId, model.IdeaTitle, 0);
                        // The plan id is read back from the IdeaList row just written rather than
                        // taken from the model; a missing row gives 0 through the default of
                        // MyConvert.ToLong.
                        Command planCmd = IdeaList.Table.Select(IdeaList.PlanId);
                        planCmd.WhereBuilder = IdeaList.IdeaId == ideaId;
                        long planId = MyConvert.ToLong(planCmd.ExecuteScalar(_Index), 0);
                        // A plan that already has a plan-level edit row only gets its CommonSource
                        // overwritten; a new plan gets a row with ShowMode 1 and the account's
                        // logo. With two models in one plan, the first inserts the row and the
                        // second overwrites its CommonSource, so the last model wins.
                        List<long> planIds = BIdea.GetPlanIds(_Index);
                        // Fetched for every model, although only the insert branch reads logo.Id.
                        QuaveNor.Feed.Lanmenia.Model.ImageFileInfo logo = BIdea.GetIdeaLogo(acc);
                        if (!planIds.Contains(planId))
                        {
                            IdeaPubEdit.Table.Insert(IdeaPubEdit.PlanId == planId, IdeaPubEdit.EditorTag == (int)ETagType.None, IdeaPubEdit.ShowMode == 1, IdeaPubEdit.LogoId == logo.Id, IdeaPubEdit.CommonSource == model.CommonSource).ExecuteNonQuery(_Index);
                        }
                        else
                        {
                            Command pubCmd = IdeaPubEdit.Table.Update(IdeaPubEdit.CommonSource == model.CommonSource);
                            pubCmd.WhereBuilder = IdeaPubEdit.PlanId == planId;
                            pubCmd.ExecuteNonQuery(_Index);
                        }
                        if (result >= 0)
                        {
                            // The Add tag records the new idea in the Tag table, and the success
                            // count is based on this insert.
                            result = BTag.InsertTag(_Index, ideaId, model.PlanId, model.GroupId, ETagType.Add, ELocalMateriayType.IdeaThreePic, localStatus, null);
                            if (result > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }
                        }
                    }
                }
                // Example: three models where the second tag insert returns 0 give a count of 2
                // and a false result. All rows already written remain in place.
                return _SuccessCount == aValues.ToList().Count;
            }
            catch (Exception ex)
            {
                // Any exception ends the loop and returns false; ideas inserted before it are not
                // rolled back.
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return false;
            }
        }
        #endregion

        #region 拷贝粘贴

        /// <summary>
        /// Column order of the text produced by Copy: each line is the account name followed by
        /// these values in this order, so reordering the list reorders the pasted columns.
        /// GetCopyValue turns some of these columns into descriptions by name.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            PlanList.GroupId,
            PlanEditor.PlanName,
            IdeaList.IdeaId,
            IdeaThreePicEditor.Title,
            IdeaThreePicEditor.Pic1Img,
            IdeaThreePicEditor.Pic2Img,
            IdeaThreePicEditor.Pic3Img,
            IdeaThreePicEditor.Source,
            IdeaThreePicEditor.EditorTag,
            IdeaThreePicEditor.Pause,          
            IdeaThreePicEditor.RepeatTag,
            IdeaThreePicEditor.LocalStatus,          
            IdeaThreePicEditor.Style,
            IdeaThreePicEditor.Repeat,
            IdeaPubEdit.LogoId,
            IdeaPubEdit.ShowMode,       
            IdeaPubEdit.Label,
            IdeaPubEdit.Industry,
            IdeaPubEdit.CommonSource,
            IdeaPubEdit.ClickMonitorUrl
        };

        #region 拷贝信息获取
        /// <summary>
        /// Formats the selected ideas as tab-separated text, one line per idea. A cancel before the
        /// query returns an empty builder, and a cancel during the loop returns null. An exception
        /// returns whatever was built so far, so callers must handle all three outcomes.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return builder; }
                DBIndex index = DBKeyHelper.GetDBIndex(acc);
                Command cmd = IdeaThreePicEditor.Table.Select(mCopyColumn.ToArray());
                // The inner joins drop any idea whose IdeaList, PlanList or PlanEditor row is
                // missing, so the text can have fewer lines than ids.
                cmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaThreePicEditor.IdeaId, IdeaList.IdeaId));
                cmd.InnerJoin(PlanList.Table, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                cmd.InnerJoin(PlanEditor.Table, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == list.ToArray();
                DataReader reader = cmd.ExecuteDataReader(index);
                // The name comes from the configured account list. When the account isn't found it
                // is null, StringBuilder.Append writes nothing, and the line starts with a tab.
                string accName = AppConfig.AccountList.Find(a => a.Aid == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return null;
                        }
                        lock (mCopyLock)
                        {
                            // The value is re-read from the shared Progress inside the lock, so
                            // concurrent operations using the same Progress don't lose steps.
                            int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref loadedCampaignCount);
                            aProgress.SetValue(loadedCampaignCount);
                        }
                    }
                    // Each record starts with a line break and every value is followed by a tab,
                    // so the text begins with an empty line and each line ends with a tab.
                    // Example: one idea gives a line break, then the account name and a tab, then
                    // the 20 values of mCopyColumn, each followed by a tab.
                    builder.AppendLine();
                    builder.Append(accName);
                    builder.Append("\t");

                    foreach (var column in mCopyColumn)
                    {
                        builder.Append(GetCopyValue(column, item));
                        builder.Append("\t");
                    }
                }
                return builder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return builder;
            }
        }

        private static string GetCopyValue(SqlColumn aColumn, DataReaderItem aItem)
        {
            // Columns are matched by Name. The pause and show-mode names are literal constants,
            // while Style and EditorTag are matched through case guards because SqlColumn.Name is
            // not a compile-time constant.
            switch (aColumn.Name)
            {
                case "暂停":
                    return CommonTypeManager.GetPauseDesc(aItem[aColumn.Name]);
                case "披露方式":
                    // The stored value is read as a string and parsed. Text that is not a number
                    // gives 0, which is then described as that enum value.
                    return HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EShowMode)MyConvert.ToInt((string)aItem[aColumn.Name], 0));
                case var styleName when styleName == IdeaThreePicEditor.Style.Name:
                    return HuichuanEnumnExtensions.ToDesc((EIdeaStyle)MyConvert.ToInt((string)aItem[aColumn.Name], 0));
                case var tagName when tagName == IdeaThreePicEditor.EditorTag.Name:
                    return CommonEnumExtensions.ToDesc((ETagType)MyConvert.ToInt((string)aItem[aColumn.Name], 0));
                default:
                    // Every other column is written as its raw ToString text, so the cell must not
                    // be null here.
                    return aItem[aColumn.Name].ToString();
            }
        }
        #endregion

        #region 拷贝粘贴
        /// <summary>
        /// Dispatches on editType; any value other than Copy or Cut does nothing.
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    Copy(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    Cut(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }           
        }


        /// <summary>
        /// Copies ideas from one or more source accounts into every plan in targetPlans and leaves
        /// the sources untouched. sourceDic maps a source account id to that account's idea ids,
        /// and targetPlans maps a target group id to its plan ids. Exceptions raised inside the
        /// parallel batches arrive wrapped in an AggregateException, reach the single catch and are
        /// only logged.
        /// </summary>
        private static void Copy(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var sourceId in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // Each source account has its own database, resolved per key.
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceId);
                    //分批查询创意
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[sourceId], AppConfig.TaskCount), ids =>
                    {
                        //源数据构建
                       Command cmd= IdeaThreePicEditor.Table.Select(mEditorColumn.ToArray());
                                     // Each batch builds its own command and command queue, so
                                     // workers share only the Progress. The inner joins skip ideas
                                     // without IdeaList, GroupList or PlanList rows, while the
                                     // plan-level row is left-joined and may be absent.
                                     cmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaThreePicEditor.IdeaId, IdeaList.IdeaId));
                                     cmd.InnerJoin(IdeaList.Table, GroupList.Table, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
                                     cmd.InnerJoin(IdeaList.Table, PlanList.Table, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));                 
                                     cmd.LeftJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));

                        cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == ids.ToArray();

                        cmd.GetSqlText(sourceIndex);

                        DataReader sourceReader = cmd.ExecuteDataReader(sourceIndex);
                        List<Command> cmds = new List<Command>();
                        foreach (var sItem in sourceReader.Read())
                        {
                            // Returning from the lambda stops only this batch, and commands queued
                            // in it are not sent. Other batches stop at their own checks.
                            if (aProgress != null && aProgress.IsCancel) { return; }
                            //创建目标数据
                            PastOne(aTargetAcc, sItem, targetPlans, cmds, aProgress, false);
                        };
                        //目标数据执行
                        if (cmds.Count > 0)
                        {
                            // PastOne flushes the queue whenever it grows past LargeTaskCount;
                            // this sends the rest of the batch.
                            Operation.ExecuteNonQuery(targetIndex, cmds.ToArray());
                        }
                    });
                };
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
            }
        }

        /// <summary>
        /// Moves ideas into the target plans: each source row is copied through PastOne, then the
        /// source is removed. Source accounts are handled one after another, not in parallel.
        /// Because PastOne rethrows on a cut, a failure jumps to the catch before the current
        /// account's sources are touched. Commands already flushed to the target stay written, and
        /// accounts handled earlier stay moved.
        /// </summary>
        private static void Cut(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                //源数据构建
                Command sourceCmd = BIdeaThreePicEditor.GetJoinSelectCommand(mEditorColumn);
                // sourceCmd is built once and its WhereBuilder is replaced for each account, which
                // works only because this loop is sequential.
                foreach (var sourceId in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceId);
                    sourceCmd.WhereBuilder = IdeaThreePicEditor.IdeaId == sourceDic[sourceId].ToArray();
                    DataReader sourceReader = sourceCmd.ExecuteDataReader(sourceIndex);
                    List<long> deleteIds = new List<long>();
                    List<long> editeIds = new List<long>();
                    List<Parameters> tags = new List<Parameters>();
                    List<Command> cmds = new List<Command>();
                    foreach (var sItem in sourceReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        // Rows tagged Add exist only locally, so their source rows are deleted
                        // outright. Other rows are marked Delete and given a Delete tag, so the
                        // removal stays recorded.
                        if ((int)sItem[IdeaThreePicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            deleteIds.Add((long)sItem[IdeaThreePicEditor.IdeaId]);
                        }
                        else
                        {
                            editeIds.Add((long)sItem[IdeaThreePicEditor.IdeaId]);
                            tags.Add(BIdeaThreePicEditor.GetTagParameters(sItem, ETagType.Delete));
                        }
                        //创建目标数据
                        PastOne(aTargetAcc, sItem, targetPlans, cmds, aProgress, true);
                    };
                    //目标数据执行
                    if (cmds.Count > 0)
                    {
                        // Target writes run before any change to the source, so a failure here
                        // leaves this account's sources as they were.
                        Operation.ExecuteNonQuery(targetIndex, cmds.ToArray());
                    }
                    if (editeIds.Count > 0)
                    {
                        //操作原文件
                        Command delete = IdeaThreePicEditor.Table.Update(IdeaThreePicEditor.EditorTag == (int)ETagType.Delete);
                        // All edited rows of this account are marked Delete with one update, and
                        // their tag rows then go in as one multi-row insert.
                        delete.WhereBuilder = IdeaThreePicEditor.IdeaId == editeIds.ToArray();
                        delete.ExecuteNonQuery(sourceIndex);

                        Tag.Table.Insert(tags.ToArray()).ExecuteNonQuery(sourceIndex);
                    }
                    if (deleteIds.Count > 0)
                    {
                        //删除原文件
                        BIdeaThreePicEditor.Delete(sourceIndex, deleteIds);
                        // Editor rows, tags and IdeaList rows of the locally added ideas are
                        // removed.
                        BTag.DeleteTag(sourceIndex, deleteIds, ELocalMateriayType.IdeaThreePic, true);
                        BIdeaList.Delete(sourceIndex, deleteIds);
                    }
                };
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
            }
        }

        #region 拷贝并创建
        /// <summary>
        /// Queues the inserts that create one copy of a source idea per target plan. Each copy gets
        /// a new target-account id, an Add tag and the validated local status. The plan-level row
        /// is inserted directly rather than queued. The queue is flushed past LargeTaskCount, and
        /// the caller sends whatever remains. An error is only logged on a copy; on a cut (aCut)
        /// it is rethrown so the caller keeps the sources.
        /// </summary>
        private static void PastOne(long aTargetAcc, DataReaderItem sItem, Dictionary<long, List<long>> targetPlans, List<Command> cmds, Progress aProgress, bool aCut)
        {
            // The plan-level model is filled from the source row; the casts require the reader to
            // return those columns with exactly these types.
            MIdeaPubEditor editorModel = new MIdeaPubEditor();
            editorModel.ClickMonitorUrl = (string)sItem[IdeaPubEdit.ClickMonitorUrl];
            editorModel.LogoId = (long)sItem[IdeaPubEdit.LogoId];
            editorModel.CommonSource = (string)sItem[IdeaPubEdit.CommonSource];
            editorModel.ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(int)sItem[IdeaPubEdit.ShowMode];
            // Industry and Label are stored as JSON arrays and parsed with empty-list defaults
            // before being turned into arrays.
            editorModel.Industry = MyJson.Deserialize<List<int>>((string)sItem[IdeaPubEdit.Industry], new List<int>()).ToArray();
            editorModel.Label = MyJson.Deserialize<List<string>>((string)sItem[IdeaPubEdit.Label], new List<string>()).ToArray();


            // Validated once per source row against the target account and shared by every copy.
            // PastIdeaLocal may put the target's first allowed mobile domain into
            // editorModel.ClickMonitorUrl, which then reaches BIdeaPubEdit.Insert.
            string localModel = PastIdeaLocal(aTargetAcc, editorModel);
            try
            {
                //创意写入
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var targetId in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // A group with a null or empty plan list produces no copies.
                    if (targetPlans[targetId] == null || targetPlans[targetId].Count == 0)
                    {
                        continue;
                    }
                    foreach (var planId in targetPlans[targetId])
                    {
                        //插入信息创建
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        // Ids come from the target account. Four commands are queued per target
                        // plan: the editor row, the plan-level row from PastePubCommand, the
                        // IdeaList row under this group and plan, and the Add tag. Example: {g1:
                        // [p1, p2]} queues eight commands and makes two direct plan-level inserts.
                        long addId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        cmds.Add(BIdeaThreePicEditor.PasteCommand(sItem, addId, localModel));
                        cmds.Add(BIdeaBigPicEditor.PastePubCommand(sItem, planId));
                        cmds.Add(BIdeaList.InsertCommand(addId, targetId, planId, (string)sItem[IdeaThreePicEditor.Title], 0));
                        // editorModel is reused, so PlanId is overwritten before each direct
                        // insert. That insert runs at once, ahead of the queued editor command for
                        // the same copy.
                        editorModel.PlanId = planId;
                        BIdeaPubEdit.Insert(targetIndex, editorModel);
                        cmds.Add(BTag.InsertTagCommand(addId, planId, targetId, ETagType.Add, ELocalMateriayType.IdeaThreePic, localModel, (string)sItem[IdeaThreePicEditor.RepeatTag]));
                        lock (mPasteLock)
                        {
                            // Progress moves one step per created copy, not per source row.
                            int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref loadedCampaignCount);
                            aProgress.SetValue(loadedCampaignCount);
                        }
                        // The queue grows by four per plan and is flushed only once it passes the
                        // limit, so each flush sends between LargeTaskCount + 1 and LargeTaskCount
                        // + 4 commands.
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            Operation.ExecuteNonQuery(targetIndex, cmds.ToArray());
                            cmds.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                if (aCut) throw;
            }
        }
        /// <summary>
        /// Returns the local status for a pasted idea from a check of the click-monitor URL. The
        /// result is a JSON list of errors, null when there are none, and an empty string after an
        /// exception, such as an empty allowed-domain list at index 0. An empty URL is first
        /// replaced on the model by the first allowed mobile domain, so the caller's model changes.
        /// </summary>
        private static string PastIdeaLocal(long acc, MIdeaPubEditor aModel)
        {
            try
            {
                if (string.IsNullOrEmpty(aModel.ClickMonitorUrl))
                {
                    aModel.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
                }
                // The list starts empty, and ValidStatusChange adds at most one entry, for the URL
                // column.
                List<LocalStatusModel> aList = new List<LocalStatusModel>();
                ValidResult ret = null;
                ret = IdeaValid.ValidColumn(IdeaThreePicEditor.ClickMonitorUrl, aModel.ClickMonitorUrl, acc);
                if (ret != null)
                {
                    aList = ValidStatusChange(ret, aList, IdeaThreePicEditor.ClickMonitorUrl.Name);
                }

                if (aList.Count > 0)
                {
                    return MyJson.SerializeObject(aList);
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return "";
            }
        }

        /// <summary>
        /// Performs the same check as PastIdeaLocal for an MIdea. It returns an empty string both
        /// when there are no errors and after an exception, so callers can't tell those two cases
        /// apart from the result.
        /// </summary>
        private static string IdeaLocal(long acc, MIdea aModel)
        {
            try
            {
                // Filling the empty URL changes the caller's model, so the default domain is also
                // what gets stored when that model is inserted afterwards.
                if (string.IsNullOrEmpty(aModel.ClickMonitorUrl))
                {
                    aModel.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(acc)[0];
                }
                List<LocalStatusModel> aList = new List<LocalStatusModel>();
                ValidResult ret = null;
                ret = IdeaValid.ValidColumn(IdeaThreePicEditor.ClickMonitorUrl, aModel.ClickMonitorUrl, acc);
                if (ret != null)
                {
                    aList = ValidStatusChange(ret, aList, IdeaThreePicEditor.ClickMonitorUrl.Name);
                }
                if (aList.Count > 0)
                {
                    return MyJson.SerializeObject(aList);
                }
                return "";
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return "";
            }
        }
        #endregion
        #region 校验错误显示列表

        /// <summary>
        /// Keeps at most one entry per column: a non-null result replaces that column's entry with
        /// its error code, and a null result removes the entry. Example: [{Title, e1}, {Url, e2}]
        /// with a Url result of e3 becomes [{Title, e1}, {Url, e3}]; with a null result it becomes
        /// [{Title, e1}]. A null list stays null when ret is null.
        /// </summary>
        private static List<LocalStatusModel> ValidStatusChange(ValidResult ret, List<LocalStatusModel> list, string ValidColumn)
        {
            if (ret != null)
            {
                if (list == null)
                {
                    list = new List<LocalStatusModel>();
                }
                else
                {
                    list.RemoveAll(e => e.ColumnName == ValidColumn);
                }
                list.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = ret.ErrorCode });
            }
            else if (list != null)
            {
                list.RemoveAll(e => e.ColumnName == ValidColumn);
            }
            return list;
        }

        /// <summary>
        /// Returns an empty string when no entries remain, otherwise the list as JSON; callers
        /// write this string to LocalStatus and to the tag.
        /// </summary>
        private static string GetLocalStatus(ValidResult ret, List<LocalStatusModel> list, string validColumn)
        {
            list = ValidStatusChange(ret, list, validColumn);
            if (list == null || list.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(list);
        }

        /// <summary>
        /// Decides from the tag value already read with the row, without a query, so it reflects
        /// the state before any update made to that row in the same loop.
        /// </summary>
        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            return (int)aItem[IdeaThreePicEditor.EditorTag] != (int)ETagType.None;
        }

        /// <summary>
        /// Queries the stored CommonEditorTag afresh; a missing row gives null and counts as
        /// tagged.
        /// </summary>
        private static bool HasCommonEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            Command cmd = IdeaThreePicEditor.Table.Select(IdeaThreePicEditor.CommonEditorTag);
            cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == (string)aItem[IdeaThreePicEditor.IdeaId];
            object value = cmd.ExecuteScalar(aIndex);
            return value == null || (int)value != (int)ETagType.None;
        }
        #endregion
        #endregion

        #endregion

        #region 创意删除
        /// <summary>
        /// Deletes ideas in parallel batches and returns how many ended up deleted. Rows already
        /// tagged Delete count without a write, Add rows are deleted outright, and all others are
        /// marked Delete with a Delete tag. Example: a batch with one Delete, one Add and one
        /// Update row returns 3 when both writes succeed. A failing batch is logged while the other
        /// batches go on.
        /// </summary>
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return _Count; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // RepeatTag, LocalStatus and the group and plan ids are read because
                // GetTagParameters builds the Delete tag from the row.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>() { IdeaThreePicEditor.EditorTag, IdeaThreePicEditor.IdeaId, IdeaThreePicEditor.LocalStatus, IdeaThreePicEditor.RepeatTag };
                _NeedColumn.AddRange(mListColumn);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        Command pubCmd = BIdeaThreePicEditor.GetJoinSelectCommand(_NeedColumn);
                        pubCmd.WhereBuilder = IdeaThreePicEditor.IdeaId == ids.ToArray();

                        List<long> deleteList = new List<long>();
                        List<long> updateList = new List<long>();
                        List<Parameters> tags = new List<Parameters>();
                        foreach (var item in pubCmd.ExecuteDataReader(_Index).Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                lock (mDeleteLock)
                                {
                                    int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref loadedCampaignCount);
                                    aProgress.SetValue(loadedCampaignCount);
                                }
                            }


                            // The tag is read as text and parsed; text that can't be parsed gives
                            // 0.
                            ETagType tag = (ETagType)MyConvert.ToInt((string)item[IdeaThreePicEditor.EditorTag], 0);
                            if (tag == ETagType.Delete)
                            {
                                Interlocked.Increment(ref _Count);
                                //继续执行     
                                continue;
                            }
                            else if (tag == ETagType.Add)
                            {
                                deleteList.Add((long)item[IdeaThreePicEditor.IdeaId]);
                            }
                            else
                            {
                                updateList.Add((long)item[IdeaThreePicEditor.IdeaId]);
                                tags.Add(BIdeaThreePicEditor.GetTagParameters(item, ETagType.Delete));
                            }

                        }
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        //物理删除批量处理
                        if (deleteList != null && deleteList.Count > 0)
                        {
                            // The physical delete removes editor rows first, then IdeaList rows,
                            // then tags; the count comes from the editor delete only.
                            int count = BIdeaThreePicEditor.Delete(_Index, deleteList);
                            lock (mDeleteLock)
                            {
                                _Count = _Count + count;
                            }
                            BIdeaList.Delete(_Index, deleteList);
                            BTag.DeleteTag(_Index, deleteList, ELocalMateriayType.IdeaThreePic, true);
                        }

                        if (aProgress != null && aProgress.IsCancel) { return; }

                        //逻辑删除批量处理
                        if (updateList != null && updateList.Count > 0)
                        {
                            // A partial update is logged, but Delete tags are still inserted for
                            // every id in updateList.
                            int count = BIdeaThreePicEditor.UpdateToDelete(_Index, updateList);
                            lock (mDeleteLock)
                            {
                                _Count = _Count + count;
                            }
                            if (updateList != null && count < updateList.Count)
                            {
                                AppLogger.Logger.Error("函数体:[删除部分失败");
                            }
                            BTag.InsertTag(_Index, tags);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("删除创意失败!", ex);
                    }
                });
                // Ideas the query doesn't find are not counted, so the result can be lower than
                // list.Count.
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import( long acc)]", ex);
                return _Count;
            }
        }
        #endregion

        #region 再次添加创意
        /// <summary>
        /// Replaces each idea with a new local copy. The copy gets a new id plus editor, tag and
        /// IdeaList rows built from the old row, and DeleteIdea then removes the batch's originals.
        /// The result counts editor inserts with a positive count.
        /// </summary>
        public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return _SuccessCount; }
                List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                // Editor and plan-level columns plus group and plan ids, because the tag and
                // IdeaList inserts need them.
                _NeedColumns.AddRange(mEditorColumn);
                _NeedColumns.AddRange(mListColumn);
                //分批查询创意
                Parallel.ForEach(splitList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    //查询源数据
                    Command pubCmd = BIdeaThreePicEditor.GetJoinSelectCommand(_NeedColumns);
                    if (ids != null && ids.Count > 0)
                    {
                        pubCmd.WhereBuilder = IdeaThreePicEditor.IdeaId == ids.ToArray();
                    }
                    Prilarix.Data.V3.DataReader reader = pubCmd.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (mDeleteLock)
                            {
                                int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref loadedCampaignCount);
                                aProgress.SetValue(loadedCampaignCount);
                            }
                        }

                        // One new id per row, taken from the same account.
                        long newIdeaId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);

                        //重新添加状态修改  ADD状态
                        if (IdeaThreePicEditor.Table.Insert(BIdeaThreePicEditor.GetEditorInsertParameter(item, newIdeaId, (string)item[IdeaThreePicEditor.LocalStatus])).ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        // A failed tag insert is only logged. The copy still gets its IdeaList
                        // row, and it still counts when the editor insert worked.
                        if (Prilarix.HuiChuan.Bll.BTag.InsertTag(_Index, newIdeaId, (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaThreePic, (string)item[IdeaThreePicEditor.LocalStatus], (string)item[IdeaThreePicEditor.RepeatTag]) <= 0)
                        {
                            AppLogger.Logger.Error("创建标签状态异常!请检查程序");
                        }
                        BIdeaList.Insert(_Index, newIdeaId, (long)item[IdeaList.GroupId], (long)item[IdeaList.PlanId], (string)item[IdeaList.Title], 0);
                    }
                    // Called once per batch, after all of that batch's new ids have been taken.
                    AddMaterialID.SetUUID(acc);
                    // A cancel here keeps both the new copies and the originals of this batch.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // Deletes the batch's original ids, not the copies, without Progress; each is
                    // removed or marked Delete according to its tag.
                    BThreePic.DeleteIdea(acc, ids);
                }
                );
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 批量修改创意
        /// <summary>
        /// Sets one idea-level column to aValue for each id in parallel batches. It counts ideas
        /// that already held an equal value in one of the compared columns, or whose update touched
        /// a row. It returns 0 after a cancel or an exception, even when rows were already changed.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }

                // Validation runs once for the new value, so every idea gets the same entry for
                // this column.
                ValidResult _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                //创意成功数量
                int _SuccessCount = 0;
                //分批查询创意
                Parallel.ForEach(splitList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    //查询源数据
                    DataReader reader = GetConditionCommand(aColumn, ids).ExecuteDataReader(_Index);
                    // One Update command per batch, whose parameters and WHERE are replaced for
                    // each row; it must not be shared between batches.
                    Command cmd = IdeaThreePicEditor.Table.Update();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (mUpdateLock)
                            {
                                int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref loadedCampaignCount);
                                aProgress.SetValue(loadedCampaignCount);
                            }
                        }

                        object oldValue = item[aColumn];
                        if (oldValue != null && aValue != null)
                        {
                            switch (aColumn.Name)
                            {
                                case "创意标题":
                                    string oldStr = oldValue.ToString();
                                    string newStr = aValue.ToString();
                                    //标题中的词包写入通配符
                                    string packageName = BIdea.getPackageName(newStr);
                                    // The word package named in the new title is looked up by tag
                                    // among the account's packages. When it is found, its key is
                                    // written to Wildcards before the comparison, so this write
                                    // happens even when the title is unchanged.
                                    KeyValueItem packageItem = BIdea.GetWordPackageDataSource(accId).Find(a => a.Tag.ToString() == packageName);
                                    if (packageItem != null)
                                    {
                                        long wildcards = MyConvert.ToLong(packageItem.Key, 0);
                                        Command wildcardsCmd = IdeaThreePicEditor.Table.Update(IdeaThreePicEditor.Wildcards == wildcards);
                                        wildcardsCmd.WhereBuilder = IdeaThreePicEditor.IdeaId == (string)item[IdeaThreePicEditor.IdeaId];
                                        wildcardsCmd.ExecuteNonQuery(_Index);
                                    }
                                    // An unchanged title counts as a success and skips the update
                                    // and the tag; a changed one breaks out to the shared update
                                    // below.
                                    if (!oldStr.Equals(newStr)) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;

                                case "创意来源":
                                case "创意图片1路径":
                                case "创意图片2路径":
                                case "创意图片3路径":
                                    string oldStrs = oldValue.ToString();
                                    string newStrs = aValue.ToString();
                                    // Source and image paths are compared as text; equal values
                                    // count without a write.
                                    if (!oldStrs.Equals(newStrs)) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;

                                case "暂停":
                                    //暂停
                                    short oldShortPause = MyConvert.ToShort(oldValue, 0);
                                    short newShortPause = MyConvert.ToShort(aValue, 0);
                                    // Pause is compared after conversion to short, with 0 for
                                    // values that don't convert.
                                    if (oldShortPause != newShortPause) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                            }
                        }
                        //两个值不同，或非数据替换字段时更新操作状态
                        List<LocalStatusModel> aList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[IdeaThreePicEditor.LocalStatus]);
                        // ValidStatusChange also accepts a null list, so an empty stored status
                        // still produces a valid result.
                        string localStatus = GetLocalStatus(_Valid, aList, aColumn.Name);
                        // GetEditorParameters adds the new value, sets EditorTag to Update only
                        // when it was None, and rewrites LocalStatus.
                        cmd.Parameters = new Parameters[] { GetEditorParameters(aColumn, aValue, (int)item[IdeaThreePicEditor.EditorTag], localStatus) };
                        cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == (string)item[IdeaThreePicEditor.IdeaId];
                        int count = cmd.ExecuteNonQuery(_Index);
                        string sql = cmd.GetSqlText(_Index);
                        if (count > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }

                        // An idea with no tag yet gets a new Update tag. An idea already tagged
                        // has its tag row updated with its existing tag type and the new status,
                        // so an Add idea stays Add.
                        if (!HasEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[IdeaThreePicEditor.IdeaId], (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], ETagType.Update, ELocalMateriayType.IdeaThreePic, localStatus);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[IdeaThreePicEditor.IdeaId], ELocalMateriayType.IdeaThreePic, (int)item[IdeaThreePicEditor.EditorTag], localStatus, (long)item[IdeaThreePicEditor.RepeatTag]);
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return 0;
            }
        }
        #endregion

        #region 批量修改公共字段
        /// <summary>
        /// 批量修改公共字段
        /// </summary>
        public static int UpdataPubEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Sets one plan-level column for each idea: the value goes through the idea's editor
            // row, and the plan's IdeaPubEdit row is updated or inserted from a merged model.
            // Success counting follows UpdataEditor, including 0 after a cancel or an exception.
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }

                // Validated once for the new value and reused for every idea.
                ValidResult _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> splitList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                //创意成功数量
                int _SuccessCount = 0;
                //分批查询创意
                Parallel.ForEach(splitList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    //查询源数据
                    DataReader reader = GetConditionCommand(aColumn, ids).ExecuteDataReader(_Index);
                    Command cmd = IdeaThreePicEditor.Table.Update();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (mUpdateLock)
                            {
                                int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref loadedCampaignCount);
                                aProgress.SetValue(loadedCampaignCount);
                            }
                        }

                        object oldValue = item[aColumn];
                        if (oldValue != null && aValue != null)
                        {
                            // Click URL, industry, label and source are compared as text, logo as
                            // long and show mode as short. Equal values count as a success and
                            // skip every write for that row.
                            switch (aColumn.Name)
                            {
                                case "点击监测链接":
                                    string oldStrs = oldValue.ToString();
                                    string newStrs = aValue.ToString();
                                    if (!oldStrs.Equals(newStrs)) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                case "行业":
                                    string oldIndustryStr = oldValue.ToString();
                                    string newIndustryStr = aValue.ToString();
                                    if (!oldIndustryStr.Equals(newIndustryStr)) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                case "标签":
                                    string oldLabelStr = oldValue.ToString();
                                    string newLabelStr = aValue.ToString();
                                    if (!oldLabelStr.Equals(newLabelStr)) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                case var sourceName when sourceName == IdeaPubEdit.CommonSource.Name:
                                    string oldSourceStr = oldValue.ToString();
                                    string newSourceStr = aValue.ToString();
                                    if (!oldSourceStr.Equals(newSourceStr)) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;

                                case "推荐logo花字":
                                    //推荐logo花字
                                    long oldLongValue = MyConvert.ToLong(oldValue, 0);
                                    long newLongValue = MyConvert.ToLong(aValue, 0);
                                    if (oldLongValue != newLongValue) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;

                                case "披露方式":
                                    //披露方式
                                    short oldShortValue = MyConvert.ToShort(oldValue, 0);
                                    short newShortValue = MyConvert.ToShort(aValue, 0);
                                    if (oldShortValue != newShortValue) break;

                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;

                                // Any other column always falls through to the update.
                                default:
                                    break;

                            }
                        }
                        //两个值不同，或非数据替换字段时更新操作状态
                        List<LocalStatusModel> aList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[IdeaThreePicEditor.LocalStatus]);
                        string localStatus = GetLocalStatus(_Valid, aList, aColumn.Name);
                        // GetPubEditorParameters sets CommonEditorTag to CommonUpdate unless the
                        // idea is tagged Add, and rewrites LocalStatus.
                        cmd.Parameters = new Parameters[] { GetPubEditorParameters(aColumn, aValue, (int)item[IdeaThreePicEditor.EditorTag], localStatus) };
                        cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == (string)item[IdeaThreePicEditor.IdeaId];
                        int count = cmd.ExecuteNonQuery(_Index);
                        string sql = cmd.GetSqlText(_Index);
                        if (count > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }

                        // The plan-level model takes the new value for the edited column and the
                        // row's current values for the rest, with Industry and Label new values
                        // parsed as JSON. Example: editing LogoId to 12 gives LogoId 12 and keeps
                        // the row's URL, industry, label, show mode and source.
                        MIdeaPubEditor editModel = new MIdeaPubEditor()
                        {
                            PlanId = (long)item[IdeaList.PlanId],
                            ClickMonitorUrl = aColumn.Name == IdeaPubEdit.ClickMonitorUrl.Name ? aValue.ToString() : (string)item[IdeaPubEdit.ClickMonitorUrl],
                            Industry = aColumn.Name == IdeaPubEdit.Industry.Name ? MyJson.Deserialize<List<int>>(aValue, new List<int>()).ToArray() : MyJson.Deserialize<int[]>((string)item[IdeaPubEdit.Industry], new int[] { }),
                            Label = aColumn.Name == IdeaPubEdit.Label.Name ? MyJson.Deserialize<List<string>>(aValue, new List<string>()).ToArray() : MyJson.Deserialize<string[]>((string)item[IdeaPubEdit.Label], new string[] { }),
                            LogoId = aColumn.Name == IdeaPubEdit.LogoId.Name ? MyConvert.ToLong(aValue, 0) : (long)item[IdeaPubEdit.LogoId],
                            ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(aColumn.Name == IdeaPubEdit.ShowMode.Name ? MyConvert.ToInt(aValue, 0) : MyConvert.ToInt((string)item[IdeaPubEdit.ShowMode], 0)),
                            CommonSource = aColumn.Name == IdeaPubEdit.CommonSource.Name ? aValue.ToString() : (string)item[IdeaPubEdit.CommonSource]
                        };

                        //公共字段的修改更新
                        if ((int)item[IdeaThreePicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            // For an Add idea, the plan-level row is updated when
                            // BIdea.SamePlanIsExist finds the plan and inserted otherwise, and an
                            // Add tag row is inserted afterwards.
                            if (BIdea.SamePlanIsExist(accId, (long)item[IdeaList.PlanId]))
                            {
                                BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, editModel);
                            }
                            else
                            {
                                BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, editModel);
                            }
                            BTag.InsertTag(_Index, (long)item[IdeaThreePicEditor.IdeaId], (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], ETagType.Add, ELocalMateriayType.IdeaThreePic, localStatus);
                        }
                        else
                        {
                            //插入共同修改标签
                            if (HasCommonEditorTag(_Index, item))
                            {
                                // HasCommonEditorTag runs after the update above, so it reads the
                                // CommonEditorTag just written for this row.
                                BTag.InsertTag(_Index, (long)item[IdeaThreePicEditor.IdeaId], (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], ETagType.CommonUpdate, ELocalMateriayType.IdeaThreePic, localStatus);
                            }
                            // The plan-level row is shared by every idea of the plan. When several
                            // selected ideas belong to one plan, it is written once per idea, each
                            // time from that idea's merged model.
                            if (BIdea.SamePlanIsExist(accId, (long)item[IdeaList.PlanId]))
                            {
                                BIdeaPubEdit.Update(aColumn, aValue.ToString(), accId, editModel);
                            }
                            else
                            {
                                BIdeaPubEdit.Insert(aColumn, aValue.ToString(), accId, editModel);
                            }
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return 0;
            }
        }
        #endregion

        #region 获取条件SqlCommand
        /// <summary>
        /// Reads the edited column together with the ids, tags, local status and plan-level fields
        /// the bulk updates need. The inner join keeps only ideas that have an editor row, and the
        /// left join allows a plan without an IdeaPubEdit row. A null or empty id list leaves the
        /// query without a WHERE.
        /// </summary>
        private static Command GetConditionCommand(Column aColumn, List<long> aIdeaId)
        {
            Command pubCmd = IdeaList.Table.Select(aColumn, IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId, IdeaThreePicEditor.LocalStatus, IdeaThreePicEditor.EditorTag, IdeaPubEdit.Industry, IdeaPubEdit.Label, IdeaPubEdit.LogoId, IdeaPubEdit.ShowMode,
                IdeaPubEdit.ClickMonitorUrl, IdeaPubEdit.CommonSource, IdeaThreePicEditor.RepeatTag);
            pubCmd.InnerJoin(IdeaList.Table, IdeaThreePicEditor.Table, new ColumnPair(IdeaList.IdeaId, IdeaThreePicEditor.IdeaId));
            pubCmd.LeftJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));

            if (aIdeaId != null && aIdeaId.Count > 0)
            {
                pubCmd.WhereBuilder = IdeaList.IdeaId == aIdeaId.ToArray();
            }
            return pubCmd;
        }
        #endregion

        #region 构建更新Command
        /// <summary>
        /// Builds one row of update values: the edited column through InitializeArray, then
        /// EditorTag moved from None to Update, while Add, Update and Delete stay as they are.
        /// LocalStatus is always rewritten, with null when none is passed.
        /// </summary>
        private static Parameters GetEditorParameters(Column aColumn, object aValue, int aOldValue, string aLocalStatus = null)
        {
            ParameterArray array = new ParameterArray();
            InitializeArray(aColumn, aValue, array);

            if (aOldValue == (int)ETagType.None)
            {
                array.Add(IdeaThreePicEditor.EditorTag, (int)ETagType.Update);
            }
            array.Add(IdeaThreePicEditor.LocalStatus, aLocalStatus);            //修改后重新填写本地状态
            return array;

        }
        /// <summary>
        /// Works like GetEditorParameters, but marks CommonEditorTag as CommonUpdate for any idea
        /// not tagged Add and leaves EditorTag alone.
        /// </summary>
        private static Parameters GetPubEditorParameters(Column aColumn, object aValue, int aOldValue, string aLocalStatus = null)
        {
            ParameterArray array = new ParameterArray();
            InitializeArray(aColumn, aValue, array);

            if (aOldValue != (int)ETagType.Add)
            {
                array.Add(IdeaThreePicEditor.CommonEditorTag, (int)ETagType.CommonUpdate);
            }
            array.Add(IdeaThreePicEditor.LocalStatus, aLocalStatus);            //修改后重新填写本地状态
            return array;
        }


        /// <summary>
        /// ThreePicEditor初始化数据
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aArray"></param>
        private static void InitializeArray(Column aColumn, object aValue, ParameterArray aArray)
        {

            // Known column names add their value, as text for the string columns and through
            // MyConvert.ToInt with a default of 0 for pause, logo and show mode. Any other name
            // adds nothing, so the update writes only the tag and LocalStatus. A null aValue
            // throws at ToString in the text cases.
            switch (aColumn.Name)
            {
                case "创意图片1路径":
                    string pic1ImgValue = aValue.ToString();
                    aArray.Add(aColumn, pic1ImgValue, true);
                    break;
                case "创意图片2路径":
                    string pic2ImgValue = aValue.ToString();
                    aArray.Add(aColumn, pic2ImgValue, true);
                    break;
                case "创意图片3路径":
                    string pic3ImgValue = aValue.ToString();
                    aArray.Add(aColumn, pic3ImgValue, true);
                    break;

                case "创意标题":
                    string ideaTitle = aValue.ToString();
                    aArray.Add(aColumn, ideaTitle, true);
                    break;

                case "点击监测链接":
                    string clickMonitorUrl = aValue.ToString();
                    aArray.Add(aColumn, clickMonitorUrl, true);
                    break;

                case "创意来源":
                    //创意来源
                    string source = aValue.ToString();
                    aArray.Add(aColumn, source, true);
                    break;

                case var sourceName when sourceName == IdeaPubEdit.CommonSource.Name:
                    string commonSource = aValue.ToString();
                    aArray.Add(aColumn, commonSource, true);
                    break;

                case "行业":
                    string industry = aValue.ToString();
                    aArray.Add(aColumn, industry, true);
                    break;

                case "标签":
                    string label = aValue.ToString();
                    aArray.Add(aColumn, label, true);
                    break;

                case "暂停":
                    //暂停
                    int pause = MyConvert.ToInt(aValue, 0);
                    aArray.Add(aColumn, pause, true);
                    break;

                case "推荐logo花字":
                    //推荐logo花字
                    int logoId = MyConvert.ToInt(aValue, 0);
                    aArray.Add(aColumn, logoId, true);
                    break;

                case "披露方式":
                    //披露方式
                    int showMode = MyConvert.ToInt(aValue, 0);
                    aArray.Add(aColumn, showMode, true);
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region 恢复试图重要性低的创意
        /// <summary>
        /// Returns ideas to their online state one at a time, in parallel batches. Untouched ideas
        /// count as restored, Add ideas are deleted with their IdeaList row, and the others are
        /// overwritten from the online row. The tag and the plan's IdeaPubEdit row are then removed
        /// for each idea that was deleted, or whose online row was found.
        /// </summary>
        public static int RestoreIdeaOld(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return _SuccessCount; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // Inner join with IdeaList, so ideas without a list row are ignored.
                    Command Cmd = IdeaThreePicEditor.Table.Select(IdeaList.PlanId, IdeaThreePicEditor.IdeaId, IdeaThreePicEditor.EditorTag, IdeaThreePicEditor.CommonEditorTag);
                    Cmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaList.IdeaId, IdeaThreePicEditor.IdeaId));

                    if (ids != null && ids.Count > 0)
                    {
                        Cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == ids.ToArray();
                    }

                    Prilarix.Data.V3.DataReader dataReader = Cmd.ExecuteDataReader(_Index);
                    // The online query is built once per batch, and its WHERE is replaced for each
                    // row.
                    Prilarix.Data.V3.Command cmd = IdeaList.Table.Select(mOnlineColumn.ToArray());
                    cmd.LeftJoin(Idea.Table, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                    cmd.LeftJoin(IdeaList.Table, IdeaPub.Table, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (mRestoreLock)
                            {
                                int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref loadedCampaignCount);
                                aProgress.SetValue(loadedCampaignCount);
                            }
                        }

                        //如果创意状态相同 继续执行
                        if ((int)item[IdeaThreePicEditor.EditorTag] == (int)ETagType.None && (int)item[IdeaThreePicEditor.CommonEditorTag] == (int)ETagType.None)
                        {
                            // With neither tag set nothing is pending, so the idea counts as
                            // restored and its tag and plan-level row are left alone.
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }

                        if ((int)item[IdeaThreePicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            // Locally added ideas have no online row to return to, so they are
                            // deleted.
                            if (BIdeaThreePicEditor.Delete(_Index, new List<long>() { (long)item[IdeaThreePicEditor.IdeaId] }) <= 0)
                            {
                                AppLogger.Logger.Error("testBug");
                            }
                            BIdeaList.Delete(_Index, new List<long>() { (long)item[IdeaThreePicEditor.IdeaId] });
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else
                        {
                            cmd.WhereBuilder = Idea.IdeaId == (string)item[IdeaThreePicEditor.IdeaId];
                            DataReader returnReader = cmd.ExecuteDataReader(_Index);
                            // An idea with no online row is skipped without being counted. Its tag
                            // and plan-level row are kept because the continue jumps past the
                            // cleanup below.
                            if (returnReader == null || returnReader.Count == 0)
                            {
                                continue;
                            }
                            DataReaderItem returnItem = returnReader.Read().FirstOrDefault();

                            if (Prilarix.HuiChuan.Bll.BIdeaThreePicEditor.Restore(_Index, returnItem, (long)item[IdeaThreePicEditor.IdeaId], (long)item[IdeaList.PlanId]) > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }
                        }
                        // The plan-level row is keyed by plan, so this also drops pending
                        // plan-level edits for every other idea in the same plan.
                        BTag.DeleteTag(_Index, new List<long>() { (long)item[IdeaThreePicEditor.IdeaId] }, ELocalMateriayType.IdeaThreePic, true);
                        BIdeaPubEdit.Delete(_Index, new List<long>() { (long)item[IdeaList.PlanId] }, true);
                    }
                });
                if (aProgress != null && aProgress.IsCancel) { return _SuccessCount; }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 恢复删除部分的
        /// <summary>
        /// Batched form of RestoreIdeaOld. Add ideas are deleted in one call, and the rest are
        /// restored from one online query, with commands flushed past LargeTaskCount. Tags are then
        /// deleted for every id of the batch. Progress and the success count are both advanced
        /// under mRestoreLock.
        /// </summary>
        public static int RestoreIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return _SuccessCount; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    Command Cmd = IdeaThreePicEditor.Table.Select(IdeaList.PlanId, IdeaThreePicEditor.IdeaId, IdeaThreePicEditor.EditorTag, IdeaThreePicEditor.CommonEditorTag);
                    Cmd.InnerJoin(IdeaList.Table, new ColumnPair(IdeaList.IdeaId, IdeaThreePicEditor.IdeaId));

                    if (ids != null && ids.Count > 0)
                    {
                        Cmd.WhereBuilder = IdeaThreePicEditor.IdeaId == ids.ToArray();
                    }

                    Prilarix.Data.V3.DataReader dataReader = Cmd.ExecuteDataReader(_Index);
                    Prilarix.Data.V3.Command cmd = IdeaList.Table.Select(mOnlineColumn.ToArray());
                    cmd.LeftJoin(Idea.Table, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                    cmd.LeftJoin(IdeaList.Table, IdeaPub.Table, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                    List<long> updateEditorIds = new List<long>();
                    List<long> deleteEditorIds = new List<long>();
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }

                        //如果创意状态相同 继续执行
                        if ((int)item[IdeaThreePicEditor.EditorTag] == (int)ETagType.None && (int)item[IdeaThreePicEditor.CommonEditorTag] == (int)ETagType.None)
                        {
                            if (aProgress != null)
                            {
                                lock (mRestoreLock)
                                {
                                    int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                    Interlocked.Increment(ref loadedCampaignCount);
                                    aProgress.SetValue(loadedCampaignCount);
                                }
                            }
                            continue;
                        }

                        // Add ideas go to updateEditorIds and are deleted; edited ones go to
                        // deleteEditorIds and are restored from the online rows.
                        if ((int)item[IdeaThreePicEditor.EditorTag] == (int)ETagType.Add)
                        {
                            updateEditorIds.Add((long)item[IdeaThreePicEditor.IdeaId]);
                        }
                        else
                        {
                            deleteEditorIds.Add((long)item[IdeaThreePicEditor.IdeaId]);
                        }

                        // Runs for each changed row, before any restore write. Because the row is
                        // keyed by plan, ideas that share the plan lose its pending plan-level
                        // edits too.
                        BIdeaPubEdit.Delete(_Index, new List<long>() { (long)item[IdeaList.PlanId] }, true);
                    }
                    //重新创建的
                    if (updateEditorIds.Count > 0)
                    {
                        // Success and progress both grow by the number of editor rows deleted.
                        int count = BIdeaThreePicEditor.Delete(_Index, updateEditorIds);
                        if (count <= 0)
                        {
                            AppLogger.Logger.Error("创意删除失败，请检查程序！");
                        }
                        BSEMIdeaList.Delete(_Index, updateEditorIds);
                        lock (mRestoreLock)
                        {
                            _SuccessCount += count;
                            if (aProgress != null)
                            {
                                int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                loadedCampaignCount += count;
                                aProgress.SetValue(loadedCampaignCount);
                            }
                        }
                    }
                    //还原的
                    if (deleteEditorIds.Count > 0)
                    {
                        // One query fetches the online rows for all edited ids of the batch. An id
                        // without an online row produces no commands and is not counted.
                        cmd.WhereBuilder = Idea.IdeaId == deleteEditorIds.ToArray();
                        DataReader returnReader = cmd.ExecuteDataReader(_Index);
                        List<Command> commands = new List<Command>();
                        foreach (var item in returnReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) { return; }
                            var cmds = BIdeaThreePicEditor.RestoreCommand(item, (long)item[Idea.IdeaId], (long)item[IdeaList.PlanId]);
                            if (cmds.Count > 0)
                            {
                                commands.AddRange(cmds);
                                lock (mRestoreLock)
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    if (aProgress != null)
                                    {
                                        int loadedCampaignCount = MyConvert.ToInt(aProgress.Value, 0);
                                        Interlocked.Increment(ref loadedCampaignCount);
                                        aProgress.SetValue(loadedCampaignCount);
                                    }
                                }
                            }

                            // Flushed once the list passes LargeTaskCount; the remainder is sent
                            // after the loop.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                Operation.ExecuteNonQuery(_Index, commands.ToArray());
                                commands.Clear();
                            }
                        }
                        if (commands.Count > 0)
                        {
                            Operation.ExecuteNonQuery(_Index, commands.ToArray());
                        }
                    }
                    // Tags are removed for every id of the batch, including unchanged ones and
                    // ones with no online row; a cancel that returned earlier skips this.
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.IdeaThreePic, true);
                });
                if (aProgress != null && aProgress.IsCancel) { return _SuccessCount; }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
                return _SuccessCount;
            }
        }
        #endregion
        #region 复制当前账户计划
        /// <summary>
        /// Restores every changed idea of one plan to its online state, in sequence. Add ideas are
        /// deleted with their list rows, the others are restored from the online row, and the tags
        /// of all changed ideas are removed. Lists are flushed each time they pass
        /// AppConfig.TaskCount, so a cancel returns with earlier flushes applied and the remaining
        /// work not done.
        /// </summary>
        internal static void RestorePlanIdeas(long acc, long aPlanId, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel) { return; }
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(acc);
            Command cmd = IdeaList.Table.Select(IdeaList.IdeaId);
            cmd.WhereBuilder = IdeaList.PlanId == aPlanId;
            DataReader reader = cmd.ExecuteDataReader(_DBIndex);
            List<long> roolList = new List<long>();
            foreach (var item in reader.Read())
            {
                roolList.Add((long)item[IdeaList.IdeaId]);
            }
            if (roolList == null || roolList.Count == 0) { return; }
            // Only those of the plan's ideas that have editor rows are read.
            Command pubCmd = IdeaThreePicEditor.Table.Select(IdeaThreePicEditor.IdeaId, IdeaThreePicEditor.EditorTag);
            pubCmd.WhereBuilder = IdeaThreePicEditor.IdeaId == roolList.ToArray();
            DataReader pubReader = pubCmd.ExecuteDataReader(_DBIndex);
            List<long> deleteList = new List<long>();
            List<Command> restoreList = new List<Command>();
            List<long> ideaIds = new List<long>();
            foreach (var item in pubReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                //有本地修改状态的创意
                if ((int)item[IdeaThreePicEditor.EditorTag] != (int)ETagType.None)
                {
                    // Every changed idea has its tag removed, including one skipped below for
                    // lacking an online row.
                    ideaIds.Add((long)item[IdeaThreePicEditor.IdeaId]);
                    if ((int)item[IdeaThreePicEditor.EditorTag] == (int)ETagType.Add)
                    {
                        deleteList.Add((long)item[IdeaThreePicEditor.IdeaId]);
                    }
                    else
                    {
                        //查询线上创意信息
                        Command returnCmd = IdeaList.Table.Select(mOnlineColumn.ToArray());
                        returnCmd.LeftJoin(Idea.Table, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                        // Inner join with IdeaPub: without an online plan row nothing is read and
                        // the idea is skipped.
                        returnCmd.InnerJoin(IdeaPub.Table, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                        returnCmd.WhereBuilder = IdeaList.IdeaId == (string)item[IdeaThreePicEditor.IdeaId];

                        DataReader returnReader = returnCmd.ExecuteDataReader(_DBIndex);
                        if (returnReader == null || returnReader.Count == 0)
                        {
                            continue;
                        }
                        DataReaderItem returnItem = returnReader.Read().FirstOrDefault();
                        restoreList.Add(BIdeaThreePicEditor.RestoreCommand(returnItem, (long)item[IdeaThreePicEditor.IdeaId]));
                    }
                    //分批删除
                    if (deleteList.Count > AppConfig.TaskCount)
                    {
                        // These batched deletes leave the plan's IdeaPubEdit row in place.
                        BIdeaThreePicEditor.Delete(_DBIndex, deleteList);
                        BSEMIdeaList.Delete(_DBIndex, deleteList);
                        deleteList.Clear();
                    }
                    //分批还原，通过SQL执行
                    if (restoreList.Count > AppConfig.TaskCount)
                    {
                        Operation.ExecuteNonQuery(_DBIndex, restoreList.ToArray());
                        restoreList.Clear();
                    }
                    //创意删除标签，分批执行
                    if (ideaIds.Count > AppConfig.TaskCount)
                    {
                        BTag.DeleteTag(_DBIndex, ideaIds, ELocalMateriayType.IdeaThreePic, true);
                        ideaIds.Clear();
                    }
                    continue;
                }
            }

            if (deleteList.Count > 0)
            {
                BIdeaThreePicEditor.Delete(_DBIndex, deleteList);
                // The plan's IdeaPubEdit row is deleted here, when Add ideas are still pending
                // after the batched flushes.
                BIdeaPubEdit.Delete(_DBIndex, new List<long>() { aPlanId }, true);
                BSEMIdeaList.Delete(_DBIndex, deleteList);
            }

            if (restoreList.Count > 0)
            {
                Operation.ExecuteNonQuery(_DBIndex, restoreList.ToArray());
            }
            //创意删除标签
            if (ideaIds.Count > 0)
            {
                BTag.DeleteTag(_DBIndex, ideaIds, ELocalMateriayType.IdeaThreePic, true);
            }
        }


        /// <summary>
        /// Copies every idea of a source plan into newPlan and newGroup of the target account,
        /// leaving the source untouched. Four commands per idea go to the target database: the
        /// editor row with a new target id, a plan-level row for newPlan, an IdeaList row through
        /// BSEMIdeaList, and an Add tag. Commands are flushed past LargeTaskCount, and any
        /// exception is only logged.
        /// </summary>
        internal static void CopyIdeasToPlan(long sourceAcc, long sourcePlanId, long targetAcc, long newPlan, long newGroup)
        {
            try
            {
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);
                Command pubQuery = IdeaThreePicEditor.Table.Select(mEditorColumn.ToArray());
                pubQuery.InnerJoin(IdeaList.Table, new ColumnPair(IdeaThreePicEditor.IdeaId, IdeaList.IdeaId));
                // Inner join with IdeaPubEdit, so ideas of a plan without a plan-level row are not
                // copied.
                pubQuery.InnerJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                pubQuery.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                pubQuery.GetSqlText(_SourceIndex);
                DataReader pubReader = pubQuery.ExecuteDataReader(_SourceIndex);
                List<Command> commands = new List<Command>();
                foreach (var item in pubReader.Read())
                {
                    var param = new Dictionary<Column, object>();
                    param[IdeaThreePicEditor.Title] = item[IdeaThreePicEditor.Title].ToString();
                    param[IdeaPubEdit.ClickMonitorUrl] = item[IdeaPubEdit.ClickMonitorUrl].ToString();
                    param[IdeaPubEdit.ExposureMonitorUrl] = item[IdeaPubEdit.ExposureMonitorUrl].ToString();                   
                    param[IdeaPubEdit.CommonSource] = item[IdeaPubEdit.CommonSource].ToString();
                    param[IdeaPubEdit.LogoId] = MyConvert.ToLong((string)item[IdeaPubEdit.LogoId], 0);
                    List<ValidResult> vResult = new List<ValidResult>();
                    string state = vResult == null || vResult.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vResult));
                    // Ids come from the target account, since the rows are written there.
                    long newIdeaId = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                    commands.Add(Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.Table.Insert(BIdeaThreePicEditor.GetEditorInsertParameter(item, newIdeaId, state)));
                    // A plan-level row for newPlan is queued for each copied idea, not once per
                    // plan.
                    commands.Add(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Table.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, newPlan)));
                    commands.Add(BSEMIdeaList.InsertCommand(newIdeaId, newGroup, newPlan, (string)item[IdeaThreePicEditor.Title], null, 0));
                    commands.Add(BTag.InsertTagCommand(newIdeaId, newPlan, newGroup, ETagType.Add, ELocalMateriayType.IdeaThreePic, state, (string)item[IdeaThreePicEditor.RepeatTag]));
                    //关联信息执行时间长，分批插入
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        Operation.ExecuteNonQuery(_TargetIndex, commands.ToArray());
                        commands.Clear();
                    }
                }
                if (commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_TargetIndex, commands.ToArray());
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
            }
        }

        /// <summary>
        /// Moves every idea of a source plan into newPlanId and newGroup of the target account. All
        /// rows are read first and written as four multi-row inserts into the target, and only then
        /// is the source changed. Add ideas are deleted with their tags; the others are marked
        /// Delete, with Delete tags for the source group and plan. An exception at any point is
        /// logged, and the remaining steps are skipped.
        /// </summary>
        internal static void CopyAndPasteIdeas(long sourceAcc, long sourcePlanId, long sourceGroupId, long targetAcc, long newPlanId, long newGroup)
        {
            // One MIdea is reused for every row, and its fields are overwritten each time before
            // IdeaLocal reads them.
            MIdea editModel = new MIdea();
            try
            {
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);
                Command pubQuery = IdeaThreePicEditor.Table.Select(mEditorColumn.ToArray());
                pubQuery.InnerJoin(IdeaList.Table, new ColumnPair(IdeaThreePicEditor.IdeaId, IdeaList.IdeaId));
                pubQuery.InnerJoin(IdeaList.Table, IdeaPubEdit.Table, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                pubQuery.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                pubQuery.GetSqlText(_SourceIndex);
                DataReader pubReader = pubQuery.ExecuteDataReader(_SourceIndex);

                List<Parameters> editorParams = new List<Parameters>();
                List<Parameters> pubEditorParams = new List<Parameters>();
                List<Parameters> ideaListParams = new List<Parameters>();
                List<Parameters> tagParams = new List<Parameters>();
                List<Parameters> deleteBigPicTagParams = new List<Parameters>();
                List<long> deleteEditorIds = new List<long>();
                List<long> deltaEditorIds = new List<long>();
                foreach (var item in pubReader.Read())
                {
                    string ideaTitle = (string)item[IdeaThreePicEditor.Title];
                    string logoId = (string)item[IdeaPubEdit.LogoId];
                    string clickMonitorUrl = (string)item[IdeaPubEdit.ClickMonitorUrl];
                    string exclusiveMonitorUrl = (string)item[IdeaPubEdit.ExposureMonitorUrl];
                    string commonSource = (string)item[IdeaPubEdit.CommonSource];
                    editModel.IdeaTitle = ideaTitle;
                    editModel.LogoId = MyConvert.ToLong(logoId, 0);
                    editModel.ClickMonitorUrl = clickMonitorUrl;
                    editModel.CommonSource = commonSource;
                    // Validated against the target account; IdeaLocal fills an empty click URL on
                    // editModel.
                    string state = IdeaLocal(targetAcc, editModel);
                    long ideaId = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                    // Add ideas exist only locally and are listed for deletion; the others are
                    // listed to be marked Delete.
                    if ((int)item[IdeaThreePicEditor.EditorTag] == (int)ETagType.Add)
                    {
                        deltaEditorIds.Add((long)item[IdeaThreePicEditor.IdeaId]);
                    }
                    else
                    {
                        deleteEditorIds.Add((long)item[IdeaThreePicEditor.IdeaId]);
                        deleteBigPicTagParams.Add(BTag.GetParameter((long)item[IdeaThreePicEditor.IdeaId], sourceGroupId, sourcePlanId, ETagType.Delete, ELocalMateriayType.IdeaThreePic, (string)item[IdeaThreePicEditor.LocalStatus], (string)item[IdeaThreePicEditor.RepeatTag]));
                    }
                    editorParams.Add(BIdeaThreePicEditor.GetEditorInsertParameter(item, ideaId, state));
                    pubEditorParams.Add(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, newPlanId));
                    ideaListParams.Add(BSEMIdeaList.GetParameter(ideaId, newGroup, newPlanId, (string)item[IdeaThreePicEditor.Title], null, 0));
                    tagParams.Add(BTag.GetParameter(ideaId, newGroup, newPlanId, ETagType.Add, ELocalMateriayType.IdeaThreePic, (string)item[IdeaThreePicEditor.LocalStatus], (string)item[IdeaThreePicEditor.RepeatTag]));
                }

                Prilarix.Data.V3.HuiChuan.IdeaThreePicEditor.Table.Insert(editorParams.ToArray()).ExecuteNonQuery(_TargetIndex);
                Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Table.Insert(pubEditorParams.ToArray()).ExecuteNonQuery(_TargetIndex);
                Prilarix.Data.V3.HuiChuan.IdeaList.Table.Insert(ideaListParams.ToArray()).ExecuteNonQuery(_TargetIndex);
                Prilarix.Data.V3.HuiChuan.Tag.Table.Insert(tagParams.ToArray()).ExecuteNonQuery(_TargetIndex);

                // The source is changed only after all four target inserts have run without an
                // exception.
                if (deleteEditorIds.Count > 0)
                {
                    BIdeaThreePicEditor.UpdateToDelete(_SourceIndex, deleteEditorIds);
                    Prilarix.Data.V3.HuiChuan.Tag.Table.Insert(deleteBigPicTagParams.ToArray()).ExecuteNonQuery(_SourceIndex);
                }
                if (deltaEditorIds.Count > 0)
                {
                    BIdeaThreePicEditor.Delete(_SourceIndex, deltaEditorIds);
                    BTag.DeleteTag(_SourceIndex, deltaEditorIds, ELocalMateriayType.IdeaThreePic, true);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
            }
        }

        /// <summary>
        /// Duplicates a plan's ideas into newPlan and newGroup within the source account, then
        /// deletes the originals through DeleteIdea. All reads, ids and writes use sourceAcc. Each
        /// insert failure is logged but does not stop the loop; after a failed copy, editor, tag
        /// or list insert the originals are kept.
        /// </summary>
        internal static void CopyIdeasAcrossAccounts(long sourceAcc, long sourcePlanId, long newGroup, long newPlan, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                // Collects the plan's idea ids from IdeaList before their editor rows are read.
                Command cmd = IdeaList.Table.Select();
                cmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                DataReader dReader = cmd.ExecuteDataReader(_SourceIndex);
                List<long> ids = new List<long>();
                foreach (var item in dReader.Read())
                {
                    ids.Add((long)item[IdeaList.IdeaId]);
                }
                Command pubQuery = BIdeaThreePicEditor.GetJoinSelectCommand(mEditorColumn);
                pubQuery.WhereBuilder = IdeaThreePicEditor.IdeaId == ids.ToArray();
                DataReader pubReader = pubQuery.ExecuteDataReader(_SourceIndex);
                bool insertFailed = false;
                List<long> copiedIds = new List<long>();
                foreach (var item in pubReader.Read())
                {
                    // Uses break rather than return, so SetUUID and the partial delete below still
                    // run after a cancel.
                    if (aProgress != null && aProgress.IsCancel) { break; }
                    // The id is recorded before the inserts, so after a cancel the originals of
                    // every row that was reached are deleted.
                    copiedIds.Add((long)item[IdeaThreePicEditor.IdeaId]);
                    long newIdeaId = AddMaterialID.GetAddID(sourceAcc, ELocalMateriayType.Idea);
                    int editorResult = BIdeaThreePicEditor.Past(_SourceIndex, item, newIdeaId, "");
                    int pubResult = BIdeaThreePicEditor.PastPub(_SourceIndex, item, newPlan);
                    if (editorResult <= 0)
                    {
                        AppLogger.Logger.Error($"创建{item[IdeaThreePicEditor.Title]}创意编辑信息失败");
                        insertFailed = true;
                    }
                    // A failed plan-level insert is only logged and does not keep the originals
                    // from being deleted.
                    if (pubResult <= 0)
                    {
                        AppLogger.Logger.Error($"创建{item[IdeaThreePicEditor.Title]}创意公共编辑信息失败");
                    }
                    int tagResult = BTag.InsertTag(_SourceIndex, newIdeaId, newPlan, newGroup, ETagType.Add, ELocalMateriayType.IdeaThreePic, (string)item[IdeaThreePicEditor.LocalStatus], (string)item[IdeaThreePicEditor.RepeatTag]);
                    if (tagResult <= 0)
                    {
                        AppLogger.Logger.Error("创意Add标签插入失败，请检查程序");
                        insertFailed = true;
                    }
                    int listresult = BSEMIdeaList.Insert(_SourceIndex, newIdeaId, newGroup, newPlan, (string)item[IdeaThreePicEditor.Title], "", 0);
                    if (listresult <= 0)
                    {
                        AppLogger.Logger.Error($"创建{item[IdeaThreePicEditor.Title]}创意失败，请检查程序");
                        insertFailed = true;
                    }
                }
                // Called once after the loop, when all new ids have been taken.
                AddMaterialID.SetUUID(sourceAcc);
                bool cancelled = aProgress != null && aProgress.IsCancel;
                // Nothing is deleted when a cancel came before the first row.
                if (insertFailed || (cancelled && copiedIds.Count == 0)) { return; }
                // After a failed copy both the copies and the originals stay; on a cancel only the
                // originals of the rows already copied are deleted.
                BThreePic.DeleteIdea(sourceAcc, cancelled ? copiedIds : ids);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("函数体:[private static (List<string[]> successIdeaList, List<string[]> failureIdeaList) Import(DataTable dt, long acc)]", ex);
            }
        }
        #endregion
    }
}
