/*
 * Manages locally stored big-picture search components for an account. Each chunk of component IDs
 * is read from the ComponentSearchBigPicEditor table in the account's database, then rewritten,
 * copied, deleted, restored or exported. Local change state is held in the EditorTag column: 0 for
 * an untouched row, or an ETagType such as Add, Update or Delete. Most writes are mirrored into
 * ComponentList entries and tag rows through BComponentList and BTag. Bulk methods split the ID
 * list with ListSplitHelper by AppConfig.TaskCount, process the chunks with Parallel.ForEach, poll
 * Progress.IsCancel and add to the shared Progress value under static lock strings. Edit methods
 * compute new column values, revalidate them into the LocalStatus JSON list, and then either
 * update the row in place or insert an edited copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using ComponentSearchData;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl.Controls.ExWordEdit;
using static Prilarix.Data.V3.HuiChuan;
using LicenseMethod = QuaveNor.CommonTypeManager;
using MyConvert = Prilarix.Common.MyConvert;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Holds no per-instance state, since every member is static. What it does keep is static
    /// column lists, lock strings and the SelectedColumn value. Each public method takes an account
    /// ID and resolves that account's database index with DBKeyHelper.GetDBIndex.
    /// </summary>
    public class BComponentSearchBigPic
    {
        /// <summary>
        /// Fills the four column lists once, before any static member is used, so the edit, copy,
        /// restore and paste paths all work from fixed column sets.
        /// </summary>
        static BComponentSearchBigPic()
        {
            // GetColumns places these columns ahead of any columns a caller requests. As a result,
            // every row read by the word and URL edits carries the tag, ID and validation status
            // that the update path reads.
            mEditColumn = new List<SqlColumn>()
            {

                ComponentSearchBigPicEditor.EditorTag,
                ComponentSearchBigPicEditor.ComponentID,
                ComponentSearchBigPicEditor.LocalStatus,
                ComponentSearchBigPicEditor.ImageUrl,
            };

            // Order matters here. Copy writes the values in this order after the account name,
            // with a tab after each one, so this list defines the column layout of the copied
            // text.
            mCopyColumn = new List<SqlColumn>()
            {

                ComponentSearchBigPicEditor.ComponentID,
                ComponentSearchBigPicEditor.ImageUrl,
                ComponentSearchBigPicEditor.ImageID,
                ComponentSearchBigPicEditor.LocalStatus,
                ComponentSearchBigPicEditor.ComponentBindings,
                ComponentSearchBigPicEditor.ComponentLevel,
                ComponentSearchBigPicEditor.Pause,

            };
            // These columns are read from the ComponentSearchBigPic table, not the editor table.
            // Restore feeds them to BuildUpdateCommand when it puts an edited or deleted row back
            // to these values.
            mRestoreColumn = new List<SqlColumn>()
            {
                ComponentSearchBigPic.ComponentID,
                ComponentSearchBigPic.ImageUrl,
                ComponentSearchBigPic.ImageID,
                ComponentSearchBigPic.ComponentBindings,
                ComponentSearchBigPic.ComponentLevel,
                ComponentSearchBigPic.Pause,
            };
            // Both paste paths and DeleteReAdd read the source rows with this column set.
            // EditorTag and LocalStatus are included because the cut path and the new tag rows
            // read them.
            mPasteColumn = new List<SqlColumn>()
            {

                ComponentSearchBigPicEditor.ComponentID,
                ComponentSearchBigPicEditor.EditorTag,

                ComponentSearchBigPicEditor.ImageUrl,
                ComponentSearchBigPicEditor.ImageID,
                ComponentSearchBigPicEditor.ComponentBindings,
                ComponentSearchBigPicEditor.ComponentLevel,
                ComponentSearchBigPicEditor.Pause,
                ComponentSearchBigPicEditor.Repeat,
                ComponentSearchBigPicEditor.LocalStatus,
            };
        }
        private static List<SqlColumn> mEditColumn;
        public static List<SqlColumn> mCopyColumn;

        private static List<SqlColumn> mRestoreColumn;
        private static List<SqlColumn> mPasteColumn;

        /// <summary>
        /// Each lock field is a string object, and C# interns string literals. Each lock is
        /// therefore shared with any other code in the process that locks on the same literal text.
        /// Restore guards its progress update with this one.
        /// </summary>
        private static string mRestoreLock = "Restore";
        /// <summary>
        /// Copy uses this lock to serialise its batched progress updates.
        /// </summary>
        private static string mProgressLock = "BComponentSearchBigPic--Restore";
        /// <summary>
        /// Passed to BCommandHelper.ExCommand as the task name for copy-paste batches.
        /// mCutPasteTask plays the same role for cut-paste.
        /// </summary>
        private static string mCopyPasteTask = "BComponentSearchBigPic--EPasteFromCopy";
        private static string mCutPasteTask = "BComponentSearchBigPic--esPasteFromCopy";
        /// <summary>
        /// Guards the per-row progress increment in Delete.
        /// </summary>
        private static string mDeleteLock = "BComponentSearchBigPic Delete--anyglobalVar";
        /// <summary>
        /// Guards the per-chunk progress increment in DeleteReAdd.
        /// </summary>
        private static string mReAddLock = "BComponentSearchBigPic WordCommonEdit--wordCommonEditAction";
        /// <summary>
        /// Shared by every word edit, the URL edit, UpdataEditor and UpdateBindType for their
        /// progress updates. UpdateBindType also adds to its success count under this lock.
        /// </summary>
        private static string mEditLock = "BComponentSearchBigPicControl WordEditUpdata--UpdataEditor";
        /// <summary>
        /// Backing store for the SelectedColumn property. Because it is static, one value is shared
        /// by every caller.
        /// </summary>
        private static Column[] mSelectedColumn;

        /// <summary>
        /// Maps each grid caption to the column it shows: local editor columns, account columns,
        /// and report statistics from ComponentReportStatis. Keys must stay unique, because a
        /// duplicate key makes this collection initializer throw when the type is first used.
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {"大图素材状态",ComponentSearchBigPicEditor.LocalStatus},

            {"大图素材修改",ComponentSearchBigPicEditor.EditorTag},
            { "推广账户ID", Prilarix.Data.V3.HuiChuan.Account.AccountId },
            {"推广账户",Prilarix.Data.V3.HuiChuan.Account.AccountName},
            {"暂停", ComponentSearchBigPicEditor.Pause},
            {"状态", ComponentSearchBigPicEditor.Status},
            {"组件级别", ComponentSearchBigPicEditor.ComponentLevel},
            {"组件绑定", ComponentSearchBigPicEditor.ComponentBindings},

            { "大图素材图片", ComponentSearchBigPicEditor.ImageUrl },
            { "展示数量(数据)", ComponentReportStatis.Display},
            { "点击数量(数据)", ComponentReportStatis.Click},
            { "消耗(数据)", ComponentReportStatis.Cost },
            { "浅层转化数(数据)", ComponentReportStatis.DeepBindingConversion },
            { "深度转化数(数据)", ComponentReportStatis.BindingConversion},
            { "下载推广应用数(数据)", ComponentReportStatis.DownloadCreate_conversion },
            { "下载引导页已下载数(数据)",ComponentReportStatis.Downloaded_conversion },
            { "安装后应用激活数(数据)", ComponentReportStatis.Activate_conversion },
            {"CompleteRegistrationApi数(数据)", ComponentReportStatis.CompleteRegistrationApi_conversion},
            { "AddToCartApi数(数据)", ComponentReportStatis.AddToCartApi_conversion },
            { "PurchaseApi数(数据)", ComponentReportStatis.PurchaseApi_conversion },
            { "次日留存数(数据)", ComponentReportStatis.Retained_conversion },
            { "商品详情页浏览数(数据)", ComponentReportStatis.ViewContent_conversion },
            { "搜索按钮点击数(数据)", ComponentReportStatis.Search_conversion },
            { "表单提交数(数据)", ComponentReportStatis.FormSubmit_conversion },
            { "电话拨打数(数据)", ComponentReportStatis.Phone_conversion },
            { "应用下载数(数据)", ComponentReportStatis.Download_conversion },
            { "加入购物车数(数据)", ComponentReportStatis.AddToCart_conversion },
            { "加入心愿单数(数据)", ComponentReportStatis.AddToWishlist_conversion },
            { "发起结账数(数据)", ComponentReportStatis.InitiateCheckout_conversion },
            { "成交数(数据)", ComponentReportStatis.Purchase_conversion },
            { "注册数(数据)", ComponentReportStatis.CompleteRegistration_conversion },
            { "咨询数(数据)", ComponentReportStatis.Consult_conversion },
            { "其他数(数据)", ComponentReportStatis.Other_conversion },
            { "方案数(排除报表数据)", ComponentReportStatis.Scheme_schemeNum },
            { "通话数(数据)", ComponentReportStatis.AttachCreative_phoneClick },
            { "表单数(数据)", ComponentReportStatis.AttachCreative_formSubmit },
            { "7日消耗(数据)", ComponentReportStatis.SevenDayConsume },
            { "7日转化成本(数据)", ComponentReportStatis.SevenDayConversion },
            { "达标状态(7日)", ComponentReportStatis.SevenDayCostState },
            { "7日深度转化数(数据)", ComponentReportStatis.SevenDayDeepConversion },
            { "达标状态(当天)",ComponentReportStatis.DayCostState },
            {"激活新增回传数", ComponentReportStatis.AcceptAmount },
            {"激活新增付费",  ComponentReportStatis.PaidState },
            { "激活新增复购", ComponentReportStatis.Amount },
            { "有效播放数", ComponentReportStatis.Video_playNum },
            { "15s有效播放量", ComponentReportStatis.Video_effectPlayNum },
            { "25%进度播放量", ComponentReportStatis.Video_p25PlayNum },
            { "50%进度播放量", ComponentReportStatis.Video_p50PlayNum },
            { "75%进度播放量", ComponentReportStatis.Video_p75PlayNum },
            { "90%进度播放量", ComponentReportStatis.Video_p90PlayNum },
            { "推广信息流广告100%播放量", ComponentReportStatis.Video_p100PlayNum },
            { "播放率", ComponentReportStatis.Video_viewTimeCvr },
            { "点击率", ComponentReportStatis.CTR },
            { "千次展现成本", ComponentReportStatis.CPC },
            { "千次点击成本", ComponentReportStatis.CPM },
            { "深度转化成本", ComponentReportStatis.BindingCvr },
            { "深度转化成本率", ComponentReportStatis.BindingCpa },
            { "下载推广应用成本", ComponentReportStatis.DeepBindingCvr },
            { "下载推广应用成本率", ComponentReportStatis.DeepBindingCpa },
            { "下载率", ComponentReportStatis.DownloadCreate_cvr },
            { "下载成本率", ComponentReportStatis.DownloadCreate_cpa },
            { "激活率", ComponentReportStatis.Downloaded_cvr },
            { "已下载成本率", ComponentReportStatis.Downloaded_cpa },
            { "激活成本", ComponentReportStatis.Activate_cvr },
            { "激活成本率", ComponentReportStatis.Activate_cpa },
            { "CompleteRegistrationApi成本", ComponentReportStatis.CompleteRegistrationApi_cvr },
            { "CompleteRegistrationApi成本率", ComponentReportStatis.CompleteRegistrationApi_cpa },
            { "AddToCartApi成本", ComponentReportStatis.AddToCartApi_cvr },
            { "AddToCartApi成本率", ComponentReportStatis.AddToCartApi_cpa },
            { "PurchaseApi成本", ComponentReportStatis.PurchaseApi_cvr },
            { "PurchaseApi成本率", ComponentReportStatis.PurchaseApi_cpa },
            { "次日留存率", ComponentReportStatis.Retained_cvr },
            { "次日留存成本率", ComponentReportStatis.Retained_cpa },
            { "商品详情页浏览成本", ComponentReportStatis.ViewContent_cvr },
            { "商品详情页浏览成本率", ComponentReportStatis.ViewContent_cpa },
            { "搜索按钮点击成本", ComponentReportStatis.Search_cvr },
            { "搜索按钮点击成本率", ComponentReportStatis.Search_cpa },
            { "表单提交成本", ComponentReportStatis.FormSubmit_cvr },
            { "表单提交成本率", ComponentReportStatis.FormSubmit_cpa },
            { "电话拨打成本", ComponentReportStatis.Phone_cvr },
            { "电话拨打成本率", ComponentReportStatis.Phone_cpa },
            { "应用下载成本", ComponentReportStatis.Download_cvr},
            { "应用下载成本率", ComponentReportStatis.Download_cpa },
            { "加入购物车成本", ComponentReportStatis.AddToCart_cvr },
            { "加入购物车成本率", ComponentReportStatis.AddToCart_cpa },
            { "加入心愿单成本", ComponentReportStatis.AddToWishlist_cvr },
            { "加入心愿单成本率", ComponentReportStatis.AddToWishlist_cpa },
            { "发起结账成本", ComponentReportStatis.InitiateCheckout_cvr },
            { "发起结账成本率", ComponentReportStatis.InitiateCheckout_cpa },
            { "成交成本", ComponentReportStatis.Purchase_cvr },
            { "成交成本率", ComponentReportStatis.Purchase_cpa },
            { "注册成本", ComponentReportStatis.CompleteRegistration_cvr },
            { "注册成本率", ComponentReportStatis.CompleteRegistration_cpa },
            { "咨询成本", ComponentReportStatis.Consult_cvr },
            { "咨询成本率", ComponentReportStatis.Consult_cpa },
            { "其他转化成本", ComponentReportStatis.Other_cvr },
            { "其他转化成本率", ComponentReportStatis.Other_cpa },
            { "方案转化成本", ComponentReportStatis.Scheme_cvr},
            { "方案转化成本率", ComponentReportStatis.Scheme_cpa },
            {"7日转化成本", ComponentReportStatis.SevenDayCvr},
            {"7日转化成本率",ComponentReportStatis.SevenDayCpa},
            {"7日深度转化成本", ComponentReportStatis.SevenDayDeepCvr },
            {"7日深度转化成本率", ComponentReportStatis.SevenDayDeepCpa },

            {"15s有效播放成本", ComponentReportStatis.Video_effectPlayCvr },
            {"15s有效播放成本率", ComponentReportStatis.Video_effectPlayCpa},
            {"100%播放率成本", ComponentReportStatis.Video_finishPlayCvr },
            {"100%播放率成本率", ComponentReportStatis.Video_finishPlayCpa },
            {"通话成本", ComponentReportStatis.AttachCreative_phoneCtr },
            {"表单成本", ComponentReportStatis.AttachCreative_formCtr},
        };
        /// <summary>
        /// Column list for the per-day report detail view. It starts with the day, the account and
        /// the component ID, continues with raw counts, and ends with derived rates and costs. All
        /// of them come from ComponentReport, not from the statistics columns that DisplayColumn
        /// uses.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
                ComponentReport.Day,
                Prilarix.Data.V3.HuiChuan.Account.AccountId,
                Prilarix.Data.V3.HuiChuan.Account.AccountName,
                ComponentList.ComponentId,
                ComponentReport.Display,
                ComponentReport.Click,
                ComponentReport.Cost,
                ComponentReport.BindingConversion,//深度转化数
                ComponentReport.DeepBindingConversion,//浅层转化数
                ComponentReport.DownloadCreate_conversion,//下载推广应用数
                ComponentReport.Downloaded_conversion,//下载引导页已下载数
                ComponentReport.Activate_conversion,//安装后应用激活数
                ComponentReport.CompleteRegistrationApi_conversion,
                ComponentReport.AddToCartApi_conversion,
                ComponentReport.PurchaseApi_conversion,
                ComponentReport.Retained_conversion,/*次日留存*/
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
                ComponentReport.Scheme_schemeNum,/*方案数*/
                ComponentReport.AttachCreative_phoneClick,/*通话点击数*/
                ComponentReport.AttachCreative_formSubmit,/*表单提交数*/
                ComponentReport.SevenDayConsume,/*激活7日消耗*/
                ComponentReport.SevenDayConversion,/*激活7日转化*/
                ComponentReport.SevenDayCostState,/*激活7日达标状态*/
                ComponentReport.SevenDayDeepConversion,/*激活7日深度转化*/
                ComponentReport.DayCostState,/*消耗达标状态*/
                ComponentReport.AcceptAmount,/*激活新增回传数*/
                ComponentReport.PaidState,/*激活新增付费*/
                ComponentReport.Amount,/*激活新增复购*/
                ComponentReport.PaidRate,/*复购率*/
                ComponentReport.PaidReason,/*激活新增付费原因*/

                ComponentReport.Video_playNum,/*有效播放数*/
                ComponentReport.Video_effectPlayNum,/*15s有效播放有效播放量*/
                ComponentReport.Video_p25PlayNum,/*25%进度播放量*/
                ComponentReport.Video_p50PlayNum,/*50%进度播放量*/
                ComponentReport.Video_p75PlayNum,/*75%进度播放量*/
                ComponentReport.Video_p90PlayNum,/*90%进度播放量*/
                ComponentReport.Video_p100PlayNum,/*100%进度播放量*/
                ComponentReport.Video_viewTimeCvr,/*播放率*/

                ComponentReport.CTR,/*点击率*/
                ComponentReport.CPC,/*千次展现成本*/
                ComponentReport.CPM,/*千次点击成本*/

                ComponentReport.BindingCvr,/*深度转化成本*/
                ComponentReport.BindingCpa,/*深度转化成本率*/

                ComponentReport.DeepBindingCvr,/*浅度转化成本*/
                ComponentReport.DeepBindingCpa,/*浅度转化成本率*/

                ComponentReport.DownloadCreate_cvr,/*下载推广应用成本*/
                ComponentReport.DownloadCreate_cpa,/*下载推广应用成本率*/

                ComponentReport.Downloaded_cvr,/*下载率*/
                ComponentReport.Downloaded_cpa,/*下载率*/
                ComponentReport.Activate_cvr,/*激活成本*/
                ComponentReport.Activate_cpa,/*激活成本率*/
                ComponentReport.CompleteRegistrationApi_cvr,
                ComponentReport.CompleteRegistrationApi_cpa,
                ComponentReport.AddToCartApi_cvr,
                ComponentReport.AddToCartApi_cpa,
                ComponentReport.PurchaseApi_cvr,
                ComponentReport.PurchaseApi_cpa,
                ComponentReport.Retained_cvr,/*次日留存率*/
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
                ComponentReport.Purchase_cvr,/*成交成本*/
                ComponentReport.Purchase_cpa,
                ComponentReport.CompleteRegistration_cvr,
                ComponentReport.CompleteRegistration_cpa,
                ComponentReport.Consult_cvr,
                ComponentReport.Consult_cpa,
                ComponentReport.Other_cvr,
                ComponentReport.Other_cpa,
                ComponentReport.Scheme_cvr,/*方案转化成本*/
                ComponentReport.Scheme_cpa,

                ComponentReport.SevenDayCvr,/*7日转化实际成本*/
                ComponentReport.SevenDayCpa,
                ComponentReport.SevenDayDeepCvr,/*映射深度转化值*/
                ComponentReport.SevenDayDeepCpa,

                ComponentReport.Video_effectPlayCvr,/*15s有效播放量*/
                ComponentReport.Video_effectPlayCpa,
                ComponentReport.Video_finishPlayCvr,
                ComponentReport.Video_finishPlayCpa,
                ComponentReport.AttachCreative_phoneCtr,/*通话成本*/
                ComponentReport.AttachCreative_formCtr,/*表单成本*/
        };

        /// <summary>
        /// A smaller caption-to-column map used for export. Unlike DisplayColumn, it reads Pause
        /// and ImageUrl from the ComponentSearchBigPic table.
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            { "推广账户ID", Prilarix.Data.V3.HuiChuan.Account.AccountId },
            { "推广账户", Prilarix.Data.V3.HuiChuan.Account.AccountName },
            { "暂停", ComponentSearchBigPic.Pause },
            { "大图素材图片", ComponentSearchBigPic.ImageUrl },
        };

        /// <summary>
        /// Reverts local edits for the given component IDs and returns how many rows were handled.
        /// Rows with EditorTag 0 count as already restored, rows tagged Add are removed outright,
        /// and rows with any other tag are rewritten from ComponentSearchBigPic. Example: with tags
        /// 0, Add and Update on IDs 1, 2 and 3, ID 1 is counted, ID 2 is deleted from the editor
        /// table and ComponentList, and ID 3 is restored from its ComponentSearchBigPic values.
        /// Exceptions are logged and the count reached so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                // Cancellation is checked before starting, at the start of each chunk and before
                // each row. A cancelled run keeps whatever earlier chunks have already written.
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return _SuccessCount;
                }
                // Every chunk works against the same account database, which is resolved once here
                // and captured by the parallel lambda.
                var _Index = DBKeyHelper.GetDBIndex(acc);

                // ListSplitHelper splits the IDs into chunks of AppConfig.TaskCount. Each chunk
                // runs its own select, delete and restore on a thread-pool thread, and a return
                // inside the lambda ends only that chunk.
                System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }

                    var command = ComponentSearchBigPicEditor.Select(
                        ComponentSearchBigPicEditor.ComponentID,
                        ComponentSearchBigPicEditor.EditorTag);

                    // A null or empty chunk leaves this select without a WHERE clause, so it would
                    // read every editor row in the database.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
                    }
                    var reader = command.ExecuteDataReader(_Index);

                    // Built once per chunk but executed only when some rows need restoring, with
                    // its WHERE clause set later from resList. ComponentList is left-joined to
                    // ComponentSearchBigPic on the component ID so that the restored values come
                    // from ComponentSearchBigPic.
                    var restoreCommand = ComponentList.Select(mRestoreColumn.ToArray());
                    restoreCommand.LeftJoin(ComponentSearchBigPic, new ColumnPair(ComponentList.ComponentId, ComponentSearchBigPic.ComponentID));

                    List<long> delList = new List<long>();
                    List<long> resList = new List<long>();
                    // Each row goes into exactly one of three outcomes: counted, queued for
                    // deletion, or queued for restore.
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        // The tag is read as an int here, so the value 0 identifies a row with no
                        // pending local change.
                        var val = (int)item[ComponentSearchBigPicEditor.EditorTag];
                        if (val == 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else if (val == (int)ETagType.Add)/*新增数据，直接删除*/
                        {
                            delList.Add((long)item[ComponentSearchBigPicEditor.ComponentID]);
                        }
                        else/*修改或删除的数据，按原数据恢复*/
                        {
                            resList.Add((long)item[ComponentSearchBigPicEditor.ComponentID]);
                        }

                    }
                    // Rows that were only ever added locally have nothing to restore to, so they
                    // are deleted from the editor table and from ComponentList. The deleted count
                    // joins the success count, and a result of zero or less is logged.
                    int delCount = 0;
                    if (delList.Count > 0)
                    {
                        delCount = ComponentSearchDataAccess.DeleteByIds(_Index, delList);
                        if (delCount <= 0)
                        {
                            Diagnostics.AppLogger.Logger.Error("没有减到预期的效果");
                        }
                        BComponentList.Delete(_Index, delList);
                        _SuccessCount += delCount;
                    }

                    int resCount = 0;
                    if (resList.Count > 0)
                    {
                        // Only the IDs collected in resList are fetched, and each row yields an
                        // update command keyed by its own component ID. When BuildUpdateCommand
                        // returns null, that row is skipped.
                        restoreCommand.WhereBuilder = ComponentSearchBigPic.ComponentID == resList.ToArray();
                        var restoreReader = restoreCommand.ExecuteDataReader(_Index);
                        List<Command> cmdList = new List<Command>();
                        foreach (var row in restoreReader.Read())
                        {
                            var updateCommand = ComponentSearchDataAccess.BuildUpdateCommand(row, (long)row[ComponentSearchBigPic.ComponentID]);
                            if (updateCommand != null)
                            {
                                cmdList.Add(updateCommand);
                            }
                        }
                        if (cmdList.Count > 0)
                        {
                            // All update commands for the chunk run in one call, and the rows
                            // affected are added to the success count.
                            resCount = Operation.ExecuteNonQuery(_Index, cmdList.ToArray());
                            _SuccessCount += resCount;
                        }
                        // Progress advances only here, inside the restore branch. The amount added
                        // is the current _SuccessCount.
                        lock (mRestoreLock)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += _SuccessCount;
                            aProgress.SetValue(value);
                        }
                    }
                    // Every ID in the chunk is passed to DeleteTag once its row has been handled,
                    // including IDs whose tag was 0.
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentSearchBigPic, true, null);
                });


                return _SuccessCount;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Creates one new local component from column values, using an ID from AddMaterialID and
        /// storing the validation result of the supplied columns as its LocalStatus. Returns false
        /// when the parameter set is empty, when the editor or ComponentList insert reports a
        /// negative count, or when an exception occurs. Otherwise the result depends on the Add tag
        /// insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The ID is requested under the ComponentIdea material type, while the
                // ComponentList and tag rows below use ComponentSearchBigPic. Every ID generated
                // in this class is requested under that same ComponentIdea type.
                var newId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // Validation runs on the raw dictionary before conversion. Its result is stored
                // unchanged both as the new row's LocalStatus and as the tag's status.
                var validResult = Valid.ComponentSearchBigPicValid.ValidColumns(aColumnDic);

                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                int max = 0, valid = 0;
                var para = ToParameters(aColumnDic);
                List<Parameter> paraList = new List<Parameter>();
                foreach (var item in para.ToArray())
                {
                    paraList.Add(item);
                }

                // If ToParameters produced nothing there is no data to insert, so no row or tag is
                // created.
                if (paraList == null || paraList.Count == 0)
                {
                    return false;
                }
                // The generated ID, an EditorTag of 1, a Status of 5 and the validation result are
                // appended after the caller's values.
                paraList.Add(ComponentSearchBigPicEditor.ComponentID == newId);
                paraList.Add(ComponentSearchBigPicEditor.EditorTag == (short)1);
                paraList.Add(ComponentSearchBigPicEditor.Status == 5);
                paraList.Add(ComponentSearchBigPicEditor.LocalStatus == validResult);
                // Only a negative result counts as failure here. An insert that reports zero rows
                // still goes on to the ComponentList and tag inserts.
                if (ComponentSearchBigPicEditor.Insert(paraList.ToArray()).ExecuteNonQuery(dbIndex) < 0)
                {
                    return false;
                }

                if (BComponentList.Insert(dbIndex, newId, (int)ELocalMateriayType.ComponentSearchBigPic) < 0)
                {
                    return false;
                }
                if (BTag.InsertTag(dbIndex, newId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSearchBigPic, validResult, null) > 0)
                {
                    Interlocked.Increment(ref valid);
                }
                max++;

                // max is 1, and valid is 1 only when the tag insert affected at least one row. So
                // this returns true exactly when that insert succeeded.
                return valid == max;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return false;
            }
        }

        /// <summary>
        /// Turns each dictionary entry into a parameter through BTag.GetParameter, passing the
        /// entry's underlying Column and false for the last flag. The dictionary's enumeration
        /// order sets the parameter order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray ToParameters(Dictionary<SqlColumn, object> a)
        {
            var result = new ParameterArray();
            foreach (var item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref result, false);
            }
            return result;
        }

        /// <summary>
        /// Builds tab-separated text for the given component IDs. Each row starts on a new line,
        /// followed by the account name and each mCopyColumn value, each one followed by a tab.
        /// Because the line break comes first, the text begins with an empty line. Cancellation or
        /// an exception returns the text built so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            System.Text.StringBuilder _Builder = new System.Text.StringBuilder();

            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return _Builder;
                }

                var dbIndex = DBKeyHelper.GetDBIndex(acc);

                // The account name is looked up in AppConfig.AccountList. An unknown account
                // leaves it null, and appending null to a StringBuilder adds nothing, so such
                // lines start with a bare tab.
                var acctName = AppConfig.AccountList.Find(a => a.Aid == acc)?.AName;

                var command = ComponentSearchBigPicEditor.Select(mCopyColumn.ToArray());
                // All IDs go into a single query here, rather than being split into parallel
                // chunks.
                command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == list.ToArray();
                var reader = command.ExecuteDataReader(dbIndex);
                int val = 0;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel == true)
                        {
                            return _Builder;
                        }
                        // Progress is batched: val counts rows and is flushed into the Progress
                        // value once it reaches AppConfig.LargeTaskCount. Example: with a limit of
                        // 500 and 1,200 rows, the value grows by 500 twice, and the last 200 rows
                        // are not added by this loop.
                        Interlocked.Increment(ref val);
                        if (val >= AppConfig.LargeTaskCount)
                        {
                            lock (mProgressLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += val;
                                aProgress.SetValue(value);
                                val = 0;
                            }
                        }
                    }

                    _Builder.AppendLine();
                    _Builder.Append(acctName);
                    _Builder.Append("\t");
                    foreach (var col in mCopyColumn)
                    {
                        _Builder.Append(BComponentSearchBigPic.GetColumnValueText(col, item));
                        _Builder.Append("\t");
                    }
                }

                return _Builder;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return _Builder;
            }
        }

        /// <summary>
        /// Formats one column of a row as display text, choosing the format by column name. Any
        /// column not listed falls through to ToString on the raw value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnValueText(SqlColumn a, DataReaderItem b)
        {
            switch (a.Name)
            {
                // Pause is read as a string and parsed as a double, with 0 as the fallback. The
                // value -1 is shown as empty text.
                case "Pause":
                    var v = MyConvert.ToDouble((string)b[a.Name], 0);
                    if (v == -1)
                    {
                        return "";
                    }
                    else
                    {
                        return v.ToString("T");
                    }
                // Status text comes from GetPauseDesc on LicenseMethod, the alias for
                // QuaveNor.CommonTypeManager.
                case "Status":
                    return LicenseMethod.GetPauseDesc(b[a.Name]);
                // The stored level text is compared with three localized strings from
                // StringLookup, and each match returns its own display string. Unmatched text
                // returns the same string as the first match.
                case "ComponentLevel":
                    var level = b[a.Name].ToString();
                    if (level == StringResources.StringLookup.GetMessage(125382))
                    {
                        return StringResources.StringLookup.GetMessage(240);
                    }
                    if (level == StringResources.StringLookup.GetMessage(125388))
                    {
                        return StringResources.StringLookup.GetMessage(248);
                    }
                    if (level == StringResources.StringLookup.GetMessage(125394))
                    {
                        return StringResources.StringLookup.GetMessage(262);
                    }
                    return StringResources.StringLookup.GetMessage(240);
                // The LocalStatus JSON is turned into a readable description through
                // GetFinanceStateDesc's out parameter.
                case "LocalStatus":
                    string state;
                    Common.GetCommonType.GetFinanceStateDesc(b[a.Name], out state);
                    return state;
                default:
                    return b[a.Name].ToString();
            }
        }

        /// <summary>
        /// Dispatches a paste into aTargetAccount: Copy keeps the source rows, while Cut also marks
        /// or removes them in their own databases. indexs maps each source account ID to the
        /// component IDs taken from it. Any other edit type does nothing, and exceptions are
        /// logged, not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        EPaste(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        esPaste(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }
        }



        /// <summary>
        /// Copy-paste. Each source row is recreated in the target account under a new ID, with a
        /// ComponentList entry for the target account and an Add tag carrying the source row's
        /// LocalStatus. Source rows are left as they are. Source accounts are processed one after
        /// another, while the ID chunks of each account run in parallel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void EPaste(long a, Dictionary<long, List<long>> b, Progress e)
        {
            long aTargetAccount = a;
            Progress aProgress = e;
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);


                // One select command, built from mPasteColumn, serves every source account and
                // every chunk. Each chunk sets its own WHERE clause on it just before executing
                // it.
                var _SelectCommand = ComponentSearchBigPicEditor.Select(mPasteColumn.ToArray());
                foreach (var item in b.Keys)
                {
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);

                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(b[item], AppConfig.TaskCount), (ids) =>
                    {
                        _SelectCommand.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
                        var _Reader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                        var cmdList = new List<Command>();

                        // No cancellation check runs inside this method. The Progress is only
                        // handed on to ExCommand with each batch.
                        foreach (var element in _Reader.Read())
                        {
                            // Each row gets a fresh ID drawn for the target account, not the
                            // source account.
                            var _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            // The insert values are produced lazily by callbacks. The editor row's
                            // values come from the source row, with the new ID substituted.
                            cmdList.Add(BCommandHelper.GetInsertCommand(ComponentSearchBigPicEditor,
                                           () =>
                                           {
                                               return ComponentSearchDataAccess.BuildInsertValues(element, _NewComponentID, null);
                                           }));
                            cmdList.Add(BCommandHelper.GetInsertCommand(ComponentList,
                                           () =>
                                           {
                                               return BComponentList.GetParameter(_NewComponentID, (int)ELocalMateriayType.ComponentSearchBigPic, aTargetAccount);
                                           }));
                            cmdList.Add(BCommandHelper.GetInsertCommand(Tag,
                                           () =>
                                           {
                                               return ComponentSearchDataAccess.BuildTagSearchParameters(_NewComponentID, ETagType.Add, (string)element[ComponentSearchBigPicEditor.LocalStatus]);
                                           }));

                            // Three commands are queued per row, so flushing at 10,000 and
                            // reporting Count / 3 converts commands back into rows. Example: the
                            // list first passes the limit at 10,002 commands after 3,334 rows;
                            // they are executed, reported as 3,334, and the list is cleared.
                            if (cmdList.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, cmdList, aProgress, mCopyPasteTask, cmdList.Count / 3);
                                cmdList.Clear();
                            }
                        }
                        // Flushes whatever remains after the last full batch. This also runs with
                        // an empty list when the chunk had no rows or ended exactly on a flush.
                        BCommandHelper.ExCommand(_TargetIndex, cmdList, aProgress, mCopyPasteTask, cmdList.Count / 3);
                    });
                }
            }
            catch (System.Exception ex)
            {

                Diagnostics.AppLogger.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// Cut-paste. The target side is built as in EPaste, and then the source rows are handled
        /// according to their tag. Rows tagged Add are deleted from the source editor table along
        /// with their tags. All other rows are kept, passed to SetEditorTagForIds, and given a
        /// Delete tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void esPaste(long a, Dictionary<long, List<long>> b, Progress e)
        {
            var aProgress = e;
            var aTargetAccount = a;
            try
            {

                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);


                var _SelectCommand = ComponentSearchBigPicEditor.Select(mPasteColumn.ToArray());
                foreach (var item in b.Keys)
                {
                    // Cancellation is checked before each source account and each chunk, but not
                    // inside the row loop.
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);

                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(b[item], AppConfig.TaskCount), (ids) =>
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var cmdList = new List<Command>();

                        _SelectCommand.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
                        var _Reader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                        List<Parameters> ePara = new List<Parameters>();
                        List<long> toDelete = new List<long>();
                        // toInseert collects the source IDs tagged Add, which are deleted from the
                        // source after the paste. toDelete collects the rest.
                        List<long> toInseert = new List<long>();

                        foreach (var element in _Reader.Read())
                        {
                            var _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                            // isDeleteT is true when the source row carries the Add tag.
                            var isDeleteT = (int)element[ComponentSearchBigPicEditor.EditorTag] == (int)ETagType.Add;
                            if (isDeleteT == true)
                            {
                                toInseert.Add((long)element[ComponentSearchBigPicEditor.ComponentID]);
                            }
                            else
                            {
                                toDelete.Add((long)element[ComponentSearchBigPicEditor.ComponentID]);
                                ePara.Add((Parameters)ComponentSearchDataAccess.BuildTagSearchParameters((long)element[ComponentSearchBigPicEditor.ComponentID], ETagType.Delete, (string)element[ComponentSearchBigPicEditor.LocalStatus]));
                            }

                            // Unlike the copy path, this passes an empty string rather than null
                            // as BuildInsertValues' third argument.
                            cmdList.Add(BCommandHelper.GetInsertCommand(ComponentSearchBigPicEditor,
                                         () =>
                                         {
                                             return ComponentSearchDataAccess.BuildInsertValues(element, _NewComponentID, "");
                                         }));
                            cmdList.Add(BCommandHelper.GetInsertCommand(ComponentList,
                                           () =>
                                           {
                                               return BComponentList.GetParameter(_NewComponentID, (int)ELocalMateriayType.ComponentSearchBigPic, aTargetAccount);
                                           }));
                            cmdList.Add(BCommandHelper.GetInsertCommand(Tag,
                                           () =>
                                           {
                                               return ComponentSearchDataAccess.BuildTagSearchParameters(_NewComponentID, ETagType.Add, (string)element[ComponentSearchBigPicEditor.LocalStatus]);
                                           }));

                            if (cmdList.Count >= 10000)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, cmdList, aProgress, mCutPasteTask, cmdList.Count / 3);
                                cmdList.Clear();
                            }
                        }
                        // Source-side changes run only after this chunk's target inserts have been
                        // sent, so the source rows are still in place while their copies are being
                        // built.
                        BCommandHelper.ExCommand(_TargetIndex, cmdList, aProgress, mCutPasteTask, cmdList.Count / 3);
                        // Rows not tagged Add are kept but handed to SetEditorTagForIds. The
                        // Delete tags built earlier from each row's LocalStatus are then inserted
                        // for them.
                        if (toDelete.Count > 0)
                        {
                            ComponentSearchDataAccess.SetEditorTagForIds(_SourceIndex, toDelete);
                            BTag.InsertTag(_SourceIndex, ePara);
                        }
                        // Rows that were only added locally are removed from the source with
                        // DeleteByIds, and their tags with DeleteTag.
                        if (toInseert.Count > 0)
                        {
                            ComponentSearchDataAccess.DeleteByIds(_SourceIndex, toInseert);
                            BTag.DeleteTag(_SourceIndex, toInseert, ELocalMateriayType.ComponentSearchBigPic, true, null);
                        }
                    });
                }
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// Deletes components locally and returns the count now deleted or removed. Rows already
        /// tagged Delete are just counted. Rows tagged Add are removed along with their
        /// ComponentList entries and tags. All other rows, including untouched ones with tag 0, are
        /// passed to SetEditorTagForIds and get a Delete tag. A cancelled run returns 0 even though
        /// finished chunks stay written, and an error in one chunk is logged without stopping the
        /// others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var lst_Ids = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // A local string literal used as a lock. Because literals are interned, every call
                // to Delete, including the nested call from DeleteReAdd, locks the same object.
                string _Lock = "BComponentSearchBigPic Delete--Count";
                System.Threading.Tasks.Parallel.ForEach(lst_Ids, (ids) =>
                {

                    try
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var cmd = ComponentSearchBigPicEditor.Select(
                                                           ComponentSearchBigPicEditor.EditorTag,
                                                           ComponentSearchBigPicEditor.ComponentID,
                                                           ComponentSearchBigPicEditor.LocalStatus
                                                           );

                        cmd.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();

                        var reader = cmd.ExecuteDataReader(_Index);

                        List<long> delList = new List<long>();
                        List<long> resList = new List<long>();
                        List<Parameters> para = new List<Parameters>();

                        // Rows are classified one at a time, and all database writes for the chunk
                        // happen after the loop.
                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel == true)
                                {
                                    return;
                                }
                                // Progress moves by one for each row read, before the row is
                                // classified.
                                lock (mDeleteLock)
                                {
                                    int value = MyConvert.ToInt(aProgress.Value, 0);
                                    value += 1;
                                    aProgress.SetValue(value);
                                }
                            }

                            // Here the tag is cast to a string and converted to an int, with 0 as
                            // the fallback, before it is compared with ETagType.
                            var val = (ETagType)MyConvert.ToInt((string)item[ComponentSearchBigPicEditor.EditorTag], 0);
                            if (val == ETagType.Delete)/*已删除状态，不处理，数量+1*/
                            {
                                Interlocked.Increment(ref count);
                            }
                            else if (val == ETagType.Add)/*待处理数据*/
                            {
                                delList.Add((long)item[ComponentSearchBigPicEditor.ComponentID]);
                            }
                            else/*待处理的修改数据*/
                            {
                                resList.Add((long)item[ComponentSearchBigPicEditor.ComponentID]);
                                para.Add((Parameters)ComponentSearchDataAccess.BuildTagSearchParameters((long)item[ComponentSearchBigPicEditor.ComponentID], ETagType.Delete, (string)item[ComponentSearchBigPicEditor.LocalStatus]));
                            }

                        }
                        // Locally added rows have no upstream counterpart, so they are removed
                        // entirely rather than marked.
                        if (delList != null && delList.Count > 0)
                        {
                            int _Count = ComponentSearchDataAccess.DeleteByIds(_Index, delList);

                            lock (_Lock)
                            {
                                count += _Count;
                            }
                            BComponentList.Delete(_Index, delList);
                            // The tag delete also gets a filter on Tag.Id built from the same IDs,
                            // and false where Restore passes true.
                            BTag.DeleteTag(_Index, delList, ELocalMateriayType.ComponentSearchBigPic, false, Tag.Id == delList.ToArray());
                        }
                        if (resList != null && resList.Count > 0)
                        {
                            // SetEditorTagForIds returns the number of rows it changed. That
                            // count, not resList.Count, is added to the total.
                            int _Count = ComponentSearchDataAccess.SetEditorTagForIds(_Index, resList);
                            lock (_Lock)
                            {
                                count += _Count;

                            }
                            // When fewer rows changed than were asked for, an error is logged. The
                            // Delete tags are still inserted for every row in resList.
                            if (resList != null && _Count < resList.Count)
                            {
                                Diagnostics.AppLogger.Logger.Error("有素材谋权");
                            }
                            BTag.InsertTag(_Index, para);
                        }
                    }
                    catch (System.Exception ex2)
                    {
                        Diagnostics.AppLogger.Logger.Error("", ex2);
                    }
                });

                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }


                return count;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return count;
            }
        }
        /// <summary>
        /// Recreates each component as a new local row, then deletes the original, and returns how
        /// many rows were recreated. For each row read with mPasteColumn, a new ID is drawn and the
        /// row is inserted under it with an Add tag and a ComponentList entry. Once the chunk's
        /// rows are done, Delete runs on the chunk's original IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }

                var lst_Ids = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                System.Threading.Tasks.Parallel.ForEach(lst_Ids, (ids) =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        var _Index = DBKeyHelper.GetDBIndex(acc);
                        // The database index is resolved inside each chunk. The select reads the
                        // full paste column set, so the copy carries every value InsertRow needs.
                        var cmd = ComponentSearchBigPicEditor.Select(mPasteColumn.ToArray());
                        if (ids != null && ids.Count > 0)
                        {
                            cmd.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
                        }
                        var reader = cmd.ExecuteDataReader(_Index);

                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel == true)
                            {
                                return;
                            }
                            // A new ID is drawn for every row, even if the insert that follows
                            // fails.
                            var newId = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);

                            if (ComponentSearchDataAccess.InsertRow(_Index, item, newId) <= 0)
                            {
                                Diagnostics.AppLogger.Logger.Error(string.Format("组件创意添加失败 img：{0}", item[ComponentSearchBigPicEditor.ImageUrl]));
                            }
                            // The count rises for every row read, whether or not InsertRow
                            // reported success. Failures are only logged.
                            Interlocked.Increment(ref _SuccessCount);
                            if (BTag.InsertTag(_Index, newId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSearchBigPic, (string)item[ComponentSearchBigPicEditor.LocalStatus], null) <= 0)
                            {
                                Diagnostics.AppLogger.Logger.Error(string.Format("组件创意添加标签失败 img：{0}", item[ComponentSearchBigPicEditor.ImageID]));
                            }
                            if (BComponentList.Insert(_Index, newId, (int)ELocalMateriayType.ComponentSearchBigPic) <= 0)
                            {
                                Diagnostics.AppLogger.Logger.Error(string.Format("组件创意添加列表失败 img：{0}", item[PlanEditor.PlanName]));
                            }
                        }

                        // Originals are deleted only after all their copies exist. Delete is
                        // called without a Progress, so its cancellation checks and per-row
                        // progress are skipped. If cancellation stops the row loop early, this
                        // call is skipped and the originals remain next to the copies already
                        // made.
                        var delCount = Delete(acc, ids);
                        lock (mReAddLock)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            value += ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                    catch (System.Exception ex2)
                    {
                        Diagnostics.AppLogger.Logger.Error("", ex2);
                    }
                });
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }

                // Runs once, after all chunks finish, and only when the run was not cancelled and
                // no exception escaped.
                AddMaterialID.SetUUID(acc);

                return _SuccessCount;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return _SuccessCount;
            }
        }


        /// <summary>
        /// Applies a common word edit to the given components, at most four chunks at a time. Each
        /// row goes to the private WordCommonEdit. When it reports a change, either a backup copy
        /// with the edits is inserted (NeedBackup), or the row is updated in place and its tag is
        /// inserted or updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // aEditMode must be a WordCommonEditModel. The as-cast yields null for anything
                // else, and the first member access then throws, which the outer catch logs.
                var wordCommonEditModel = aEditMode as Prilarix.ExControl.WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                // GetColumns adds the tag, ID, LocalStatus and ImageUrl columns that the update
                // path needs to the columns being edited.
                var _Columns = GetColumns(wordCommonEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var lst_Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);


                System.Threading.Tasks.Parallel.ForEach(lst_Ids, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    // Only this chunk's rows are read, with a WHERE clause on their component IDs.
                    foreach (var item in ComponentSearchDataAccess.SelectRows(_Index, _Columns.ToArray(), ComponentSearchBigPicEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        ParameterArray paraArray = new ParameterArray();

                        // paraArray is fresh for each row. The helper fills it only with the
                        // changed columns plus the merged LocalStatus.
                        if (WordCommonEdit(acc, (string)item[ComponentSearchBigPicEditor.LocalStatus], item, wordCommonEditModel, ref paraArray))
                        {
                            var str = GetNewLocalStatusStr((string)item[ComponentSearchBigPicEditor.LocalStatus], paraArray);


                            // With NeedBackup, RecordThenUpdate leaves the original row unchanged
                            // and inserts a new row carrying the edits instead.
                            if (wordCommonEditModel.NeedBackup)
                            {
                                RecordThenUpdate(_Index, paraArray, (long)item[ComponentSearchBigPicEditor.ComponentID], str);
                            }
                            else
                            {
                                // A row with tag 0 becomes Update. Rows already tagged Add, Update
                                // or Delete keep their tag, so a locally added row stays Add after
                                // editing.
                                if ((int)item[ComponentSearchBigPicEditor.EditorTag] == 0)
                                {
                                    paraArray.Add(ComponentSearchBigPicEditor.EditorTag, (int?)ETagType.Update, false);
                                }
                                ComponentSearchDataAccess.UpdateWithParameters(_Index, ComponentSearchBigPicEditor.ComponentID == (string)item[ComponentSearchBigPicEditor.ComponentID], new Parameters[] { (Parameters)paraArray });

                                // NIsInsertCheck reads the tag from the row as it was before this
                                // update, so a row that had tag 0 gets a newly inserted Update
                                // tag. Otherwise UpdateTag receives the old tag, the new status
                                // and the row's Repeat value.
                                if (NIsInsertCheck(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentSearchDataAccess.BuildTagSearchParameters((long)item[ComponentSearchBigPicEditor.ComponentID], ETagType.Update, str));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentSearchBigPicEditor.ComponentID], ELocalMateriayType.ComponentSearchBigPic, (int)item[ComponentSearchBigPicEditor.EditorTag], str, (long)item[ComponentSearchBigPicEditor.Repeat]);
                                }
                            }
                        }
                    }
                    // Progress grows by the chunk size once the chunk finishes, counting rows that
                    // did not change as well.
                    lock (mEditLock)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += list.Count;
                        aProgress.SetValue(value);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// Builds the parameter updates for one row and returns true if any edited column changed.
        /// Title, description and submit button text go through WordEditCommonHttp, and its
        /// NewValue is stored. Other columns go through WordEditCommon and, on success, store the
        /// model's CommonString itself. Each change is revalidated and merged into the row's
        /// LocalStatus list, which is serialized and appended last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordCommonEdit(long acc, string localStatusJson, DataReaderItem item, Prilarix.ExControl.WordCommonEditModel wordCommonEditModel, ref ParameterArray paraArray)
        {
            try
            {


                string localStatusStr = default;
                // LocalStatus is JSON for a list of LocalStatusModel entries. The merged list is
                // written back only if something changed.
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatusJson);

                var isChange = false;
                for (var i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    var column = wordCommonEditModel.Columns[i].Column;
                    var fieldName = column.Name;
                    switch (fieldName.ToLower())
                    {
                        case "title":
                        case "description":
                        case "submitbuttontext":
                            // With IsSkipNull set, empty values are left alone instead of being
                            // edited.
                            if (wordCommonEditModel.IsSkipNull && System.String.IsNullOrEmpty((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                                break;
                            }


                            // The helper returns both a success flag and the new text. Nothing is
                            // recorded when Result is false.
                            var wordEditRet = WordEditHelper.WordEditCommonHttp((string)item[fieldName], wordCommonEditModel.CommonString);
                            var newValue = wordEditRet.NewValue;
                            if (wordEditRet.Result)
                            {
                                paraArray.Add(column, newValue, false);
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, newValue), localStatus, fieldName);
                                isChange = isChange || true;
                            }
                            break;
                        default:
                            if (wordCommonEditModel.IsSkipNull && System.String.IsNullOrEmpty((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                            }
                            else if (WordEditHelper.WordEditCommon((string)item[fieldName], wordCommonEditModel.CommonString).Result)
                            {
                                paraArray.Add(column, wordCommonEditModel.CommonString, false);
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, wordCommonEditModel.CommonString), localStatus, fieldName);
                                isChange = isChange || true;
                            }

                            break;
                    }
                }
                // With no change nothing is appended, so paraArray stays empty and the caller
                // skips the row.
                if (!isChange)
                {
                    return isChange;
                }
                localStatusStr = MyJson.SerializeObject(localStatus, "");
                paraArray.Add(ComponentSearchBigPicEditor.LocalStatus, localStatusStr, false);

                return isChange;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return false;
            }
        }


        /// <summary>
        /// Clears the chosen columns on the given components, using the same chunking, backup and
        /// tag handling as WordEditCommon. Progress grows by the size of the whole Ids list for
        /// each chunk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as Prilarix.ExControl.WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                var _Columns = GetColumns(wordDeleteEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var lst_Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                System.Threading.Tasks.Parallel.ForEach(lst_Ids, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    foreach (var item in ComponentSearchDataAccess.SelectRows(_Index, _Columns.ToArray(), ComponentSearchBigPicEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        ParameterArray paraArray = new ParameterArray();
                        if (BComponentSearchBigPic.WordEditDelete((string)item[ComponentSearchBigPicEditor.LocalStatus], item, wordDeleteEditModel, ref paraArray))
                        {
                            var str = BComponentSearchBigPic.GetNewLocalStatusStr((string)item[ComponentSearchBigPicEditor.LocalStatus], paraArray);


                            if (wordDeleteEditModel.NeedBackup)
                            {
                                BComponentSearchBigPic.RecordThenUpdate(_Index, paraArray, (long)item[ComponentSearchBigPicEditor.ComponentID], str);
                            }
                            else
                            {
                                if ((int)item[ComponentSearchBigPicEditor.EditorTag] == 0)
                                {
                                    paraArray.Add(ComponentSearchBigPicEditor.EditorTag, (int?)ETagType.Update, false);
                                }

                                ComponentSearchDataAccess.UpdateWithParameters(_Index, ComponentSearchBigPicEditor.ComponentID == (string)item[ComponentSearchBigPicEditor.ComponentID], new Parameters[] { (Parameters)paraArray });

                                if (NIsInsertCheck(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentSearchDataAccess.BuildTagSearchParameters((long)item[ComponentSearchBigPicEditor.ComponentID], ETagType.Update, str));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentSearchBigPicEditor.ComponentID], ELocalMateriayType.ComponentSearchBigPic, (int)item[ComponentSearchBigPicEditor.EditorTag], str, (long)item[ComponentSearchBigPicEditor.Repeat]);
                                }
                            }
                        }
                    }

                    lock (mEditLock)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += Ids.Count;
                        aProgress.SetValue(value);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// Sets every non-empty chosen column to an empty string and records the validation of that
        /// empty value in LocalStatus. Empty columns are left as they are, so a row whose chosen
        /// columns are all empty reports no change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditDelete(string localStatusJson, DataReaderItem item, Prilarix.ExControl.WordDeleteEditModel model, ref ParameterArray paraArray)
        {
            try
            {


                string localStatusStr = null;
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatusJson);

                var isChange = false;
                for (var i = 0; i < model.Columns.Count; i++)
                {

                    var column = model.Columns[i].Column;
                    var fieldName = column.Name;

                    switch (fieldName.ToLower())
                    {
                        default:
                            if (String.IsNullOrEmpty((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                            }
                            else
                            {
                                // The column is cleared with an empty string, not null, and that
                                // same empty string is what gets validated.
                                paraArray.Add(column, "", false);
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, ""), localStatus, fieldName);
                                isChange = isChange || true;
                            }

                            break;
                    }
                }
                if (!isChange)
                {
                    return isChange;
                }
                localStatusStr = MyJson.SerializeObject(localStatus, "");
                paraArray.Add(ComponentSearchBigPicEditor.LocalStatus, localStatusStr, false);
                return isChange;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return false;
            }
        }

        /// <summary>
        /// Find-and-replace over the chosen columns. Unlike the other word edits, UpdateTag
        /// receives 0 instead of the row's Repeat value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as Prilarix.ExControl.WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                var _Columns = GetColumns(wordReplaceEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // The regex is built once from FindString and ROpt, then shared by every chunk and
                // row.
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                var lst_Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                System.Threading.Tasks.Parallel.ForEach(lst_Ids, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    foreach (var item in ComponentSearchDataAccess.SelectRows(_Index, _Columns.ToArray(), ComponentSearchBigPicEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        ParameterArray paraArray = new ParameterArray();
                        if (BComponentSearchBigPic.WordEditReplace(acc, (string)item[ComponentSearchBigPicEditor.LocalStatus], item, wordReplaceEditModel, _Regex, ref paraArray))
                        {
                            var str = BComponentSearchBigPic.GetNewLocalStatusStr((string)item[ComponentSearchBigPicEditor.LocalStatus], paraArray);


                            if (wordReplaceEditModel.NeedBackup)
                            {
                                BComponentSearchBigPic.RecordThenUpdate(_Index, paraArray, (long)item[ComponentSearchBigPicEditor.ComponentID], str);
                            }
                            else
                            {
                                if ((int)item[ComponentSearchBigPicEditor.EditorTag] == 0)
                                {
                                    paraArray.Add(ComponentSearchBigPicEditor.EditorTag, (int?)ETagType.Update, false);
                                }

                                ComponentSearchDataAccess.UpdateWithParameters(_Index, ComponentSearchBigPicEditor.ComponentID == (string)item[ComponentSearchBigPicEditor.ComponentID], new Parameters[] { (Parameters)paraArray });

                                if (NIsInsertCheck(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentSearchDataAccess.BuildTagSearchParameters((long)item[ComponentSearchBigPicEditor.ComponentID], ETagType.Update, str));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentSearchBigPicEditor.ComponentID], ELocalMateriayType.ComponentSearchBigPic, (int)item[ComponentSearchBigPicEditor.EditorTag], str, 0);
                                }
                            }
                        }
                    }

                    lock (mEditLock)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += Ids.Count;
                        aProgress.SetValue(value);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }

        }

        /// <summary>
        /// Runs WordEditReplace with the prebuilt regex on each chosen column and stores NewValue
        /// when Result is true. There is no IsSkipNull check, so empty values are also passed to
        /// the helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditReplace(long acc, string localStatusJson, DataReaderItem item, Prilarix.ExControl.WordReplaceEditModel model, System.Text.RegularExpressions.Regex reg, ref ParameterArray paraArray)
        {
            try
            {


                string localStatusStr = null;
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatusJson);

                var isChange = false;
                for (var i = 0; i < model.Columns.Count; i++)
                {

                    var column = model.Columns[i].Column;
                    var fieldName = column.Name;

                    switch (fieldName.ToLower())
                    {
                        default:

                            var ret = WordEditHelper.WordEditReplace((string)item[fieldName], model.ReplaceString, reg);
                            if (!ret.Result)
                            {
                                isChange = isChange || false;
                                break;
                            }
                            paraArray.Add(column, ret.NewValue, false);
                            localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, ret.NewValue), localStatus, fieldName);
                            isChange = isChange || true;
                            break;
                    }
                }
                if (!isChange)
                {
                    return isChange;
                }
                localStatusStr = MyJson.SerializeObject(localStatus, "");
                paraArray.Add(ComponentSearchBigPicEditor.LocalStatus, localStatusStr, false);
                return isChange;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return false;
            }
        }



        /// <summary>
        /// Inserts text into the chosen columns, with the same chunking, backup and tag flow as
        /// WordEditCommon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordInsertEditModel = aEditMode as Prilarix.ExControl.WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                var _Columns = GetColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var lst_Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                System.Threading.Tasks.Parallel.ForEach(lst_Ids, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    foreach (var item in ComponentSearchDataAccess.SelectRows(_Index, _Columns.ToArray(), ComponentSearchBigPicEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        ParameterArray paraArray = new ParameterArray();
                        if (BComponentSearchBigPic.WordEditInsert(acc, (string)item[ComponentSearchBigPicEditor.LocalStatus], item, wordInsertEditModel, ref paraArray))
                        {
                            var str = BComponentSearchBigPic.GetNewLocalStatusStr((string)item[ComponentSearchBigPicEditor.LocalStatus], paraArray);


                            if (wordInsertEditModel.NeedBackup)
                            {
                                BComponentSearchBigPic.RecordThenUpdate(_Index, paraArray, (long)item[ComponentSearchBigPicEditor.ComponentID], str);
                            }
                            else
                            {
                                if ((int)item[ComponentSearchBigPicEditor.EditorTag] == 0)
                                {
                                    paraArray.Add(ComponentSearchBigPicEditor.EditorTag, (int?)ETagType.Update, false);
                                }

                                ComponentSearchDataAccess.UpdateWithParameters(_Index, ComponentSearchBigPicEditor.ComponentID == (string)item[ComponentSearchBigPicEditor.ComponentID], new Parameters[] { (Parameters)paraArray });

                                if (NIsInsertCheck(_Index, item))
                                {
                                    BTag.InsertTag(_Index, ComponentSearchDataAccess.BuildTagSearchParameters((long)item[ComponentSearchBigPicEditor.ComponentID], ETagType.Update, str));
                                }
                                else
                                {
                                    BTag.UpdateTag(_Index, (long)item[ComponentSearchBigPicEditor.ComponentID], ELocalMateriayType.ComponentSearchBigPic, (int)item[ComponentSearchBigPicEditor.EditorTag], str, (long)item[ComponentSearchBigPicEditor.Repeat]);
                                }
                            }
                        }
                    }

                    lock (mEditLock)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += Ids.Count;
                        aProgress.SetValue(value);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }

        }

        /// <summary>
        /// Title goes through WordEditInsertHttp and all other columns through WordEditInsert, both
        /// given InsertString and the Post flag. A successful result stores NewValue and
        /// revalidates it, and IsSkipNull leaves empty values untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditInsert(long accId, string localStatusJson, DataReaderItem item, Prilarix.ExControl.WordInsertEditModel model, ref ParameterArray paraArray)
        {


            try
            {


                string localStatusStr = null;
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatusJson);

                var isChange = false;
                for (var i = 0; i < model.Columns.Count; i++)
                {

                    var column = model.Columns[i].Column;
                    var fieldName = column.Name;

                    switch (fieldName.ToLower())
                    {
                        case "title":
                            if (model.IsSkipNull && System.String.IsNullOrEmpty((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                                break;
                            }

                            var InsertWordEditRetHttp = WordEditHelper.WordEditInsertHttp((string)item[fieldName], model.InsertString, model.Post);
                            if (InsertWordEditRetHttp.Result)
                            {
                                paraArray.Add(column, InsertWordEditRetHttp.NewValue, false);
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, InsertWordEditRetHttp.NewValue), localStatus, fieldName);
                                isChange = isChange || true;
                            }
                            break;

                        default:
                            if (model.IsSkipNull && System.String.IsNullOrEmpty((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                                break;
                            }

                            var InsertWordEditRet = WordEditHelper.WordEditInsert((string)item[fieldName], model.InsertString, model.Post);
                            if (InsertWordEditRet.Result)
                            {
                                paraArray.Add(column, InsertWordEditRet.NewValue, false);
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, InsertWordEditRet.NewValue), localStatus, fieldName);
                                isChange = isChange || true;
                            }
                            break;
                    }
                }
                if (!isChange)
                {
                    return isChange;
                }
                localStatusStr = MyJson.SerializeObject(localStatus, "");
                paraArray.Add(ComponentSearchBigPicEditor.LocalStatus, localStatusStr, false);
                return isChange;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return false;
            }



        }



        /// <summary>
        /// Edits URL columns on the given components. There is no backup branch here: each changed
        /// row is updated in place and its tag inserted or updated, with 0 passed as the Repeat
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                var _Columns = GetColumns(aModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var lst_Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                System.Threading.Tasks.Parallel.ForEach(lst_Ids, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, (list) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    foreach (var item in ComponentSearchDataAccess.SelectRows(_Index, _Columns.ToArray(), ComponentSearchBigPicEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }
                        ParameterArray paraArray = new ParameterArray();
                        if (BComponentSearchBigPic.UrlEdit(acc, (string)item[ComponentSearchBigPicEditor.LocalStatus], item, aModel, ref paraArray))
                        {
                            var str = BComponentSearchBigPic.GetNewLocalStatusStr((string)item[ComponentSearchBigPicEditor.LocalStatus], paraArray);

                            // The same tag promotion as in the word edits: only a tag of 0 becomes
                            // Update.
                            if ((int)item[ComponentSearchBigPicEditor.EditorTag] == 0)
                            {
                                paraArray.Add(ComponentSearchBigPicEditor.EditorTag, (int?)ETagType.Update, false);
                            }

                            ComponentSearchDataAccess.UpdateWithParameters(_Index, ComponentSearchBigPicEditor.ComponentID == (string)item[ComponentSearchBigPicEditor.ComponentID], new Parameters[] { (Parameters)paraArray });

                            if (NIsInsertCheck(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentSearchDataAccess.BuildTagSearchParameters((long)item[ComponentSearchBigPicEditor.ComponentID], ETagType.Update, str));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentSearchBigPicEditor.ComponentID], ELocalMateriayType.ComponentSearchBigPic, (int)item[ComponentSearchBigPicEditor.EditorTag], str, 0);
                            }
                        }
                    }

                    lock (mEditLock)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += Ids.Count;
                        aProgress.SetValue(value);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }
        }

        /// <summary>
        /// ImageUrl goes through URLEdit and every other column through URLEditHttp. A result
        /// counts as a change only if it succeeds and differs from the current value. result is
        /// fixed at true, so isChange becomes true on the first real change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UrlEdit(long accId, string localStatusJson, DataReaderItem item, Prilarix.ExControl.URLEditModel model, ref ParameterArray paraArray)
        {

            bool result = true;
            try
            {
                var isChange = false;
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatusJson);
                string localStatusStr = null;

                foreach (var k in model.Columns)
                {

                    var column = k.Column;
                    var fieldName = column.Name;

                    switch (fieldName.ToLower())
                    {
                        case "imageurl":
                            if (model.IsSkipNull && System.String.IsNullOrEmpty((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                                break;
                            }
                            var editRes = URLEditHelper.URLEdit((string)item[fieldName], model);
                            // Equals is called on NewValue, so a successful result must carry a
                            // non-null value here.
                            if (!editRes.Result || editRes.NewValue.Equals((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                                break;
                            }
                            isChange = isChange || result;
                            paraArray.Add(column, editRes.NewValue, false);
                            localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, editRes.NewValue), localStatus, fieldName);
                            break;

                        default:
                            if (model.IsSkipNull && System.String.IsNullOrEmpty((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                                break;
                            }
                            var editRet = URLEditHelper.URLEditHttp((string)item[fieldName], model);
                            if (!editRet.Result || editRet.NewValue.Equals((string)item[fieldName]))
                            {
                                isChange = isChange || false;
                                break;
                            }
                            isChange = isChange || result;
                            paraArray.Add(column, editRet.NewValue, false);
                            localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchBigPicValid.ValidColumn(column, editRet.NewValue), localStatus, fieldName);
                            break;
                    }

                }
                if (!isChange)
                {
                    return isChange;
                }
                localStatusStr = MyJson.SerializeObject(localStatus, "");
                paraArray.Add(ComponentSearchBigPicEditor.LocalStatus, localStatusStr, false);
                return isChange;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return false;
            }



        }

        /// <summary>
        /// Returns the LocalStatus text to store on the tag: the value just placed in paraArray if
        /// there is one, otherwise the old status. The text [] or null is turned into an empty
        /// string. Example: an edit that clears the last validation error serializes an empty list,
        /// and the tag receives an empty string instead of []. Callers use this only after an edit
        /// helper returned true, and each helper appends a LocalStatus parameter in that case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetNewLocalStatusStr(string oldStatus, ParameterArray paraArray)
        {
            var newStatus = oldStatus;
            var newStatusP = paraArray.ToArray().Find(a => a.Column.Name.Equals(ComponentSearchBigPicEditor.LocalStatus.Name));
            if (newStatusP != null)
            {
                newStatus = newStatusP.Values[0].ToString();
            }
            // Both an empty JSON list and a JSON null count as having no validation entries.
            if (newStatus.Equals("[]") || newStatus.Equals("null"))
            {
                newStatus = System.String.Empty;
            }

            return newStatus;
        }


        /// <summary>
        /// Returns mEditColumn followed by each requested column whose name is not already present.
        /// Example: a request for Title and ImageUrl gives EditorTag, ComponentID, LocalStatus,
        /// ImageUrl, Title. Matching is by name, so a requested column that shares a name with one
        /// already present is dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> GetColumns(List<SqlColumn> list)
        {
            List<SqlColumn> listColumn = new List<SqlColumn>();
            listColumn.AddRange(mEditColumn);

            foreach (var item in list)
            {
                if (listColumn.Find(a => a.Name.Equals(item.Name)) == null)
                {
                    listColumn.Add(item);
                }
            }

            return listColumn.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of aColumn's parameter in paraArray, or LocalStatusJson when
        /// paraArray has no parameter for that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string UpParaToLocalStatusJson(string LocalStatusJson, ParameterArray paraArray, Column aColumn)
        {
            string resStr = LocalStatusJson;

            var flag = paraArray.ToArray().Find(a => a.Column.Name.Equals(aColumn.Name));
            if (flag != null)
            {
                resStr = flag.Values[0].ToString();
            }

            return resStr;
        }

        /// <summary>
        /// Inserts an edited copy of a component instead of changing the original. A new ID is
        /// drawn, and BuildValuesFromFirstRow supplies the stored row's values for it. The copy
        /// gets an Add tag with the new status and a ComponentList entry, and the original row is
        /// not modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RecordThenUpdate(DBIndex dbIndex, ParameterArray paraArray, long compoenetID, string newLocalStatus)
        {
            // dbIndex.ID is used as the account ID when drawing the new ID.
            var backId = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.ComponentIdea);
            var para = ComponentSearchDataAccess.BuildValuesFromFirstRow(dbIndex, compoenetID, backId);
            var newParas = paraArray.ToArray().ToList();
            // Edited parameters win: a copied value is added only when paraArray has no parameter
            // with the same column name.
            foreach (var item in para)
            {
                if (newParas.Find(a => a.Column.Name.Equals(item.Column.Name)) == null)
                {
                    newParas.Add(item);
                }
            }
            // The insert result is not checked, and the tag and ComponentList rows are written
            // regardless.
            ComponentSearchBigPicEditor.Insert(newParas.ToArray()).ExecuteNonQuery(dbIndex);

            BTag.InsertTag(dbIndex, backId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSearchBigPic, newLocalStatus, null);
            BComponentList.Insert(dbIndex, backId, (int)ELocalMateriayType.ComponentSearchBigPic);
        }

        /// <summary>
        /// Appends the chosen columns of each component to _Builder, each value followed by
        /// spltChar and each row ended by a line break. Cancellation returns with the text built so
        /// far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref System.Text.StringBuilder _Builder)
        {
            try
            {
                var keys = aDic.Keys.ToList();
                int curCount = 0;
                for (int i = 0; i < keys.Count; i++)
                {
                    var key = keys[i];
                    var dbIndex = DBKeyHelper.GetDBIndex(key);
                    var ids = aDic[key];
                    var command = ComponentSearchBigPicEditor.Select(sqlColumns.ToArray());
                    // The inner joins with ComponentList and Account drop editor rows that lack
                    // either.
                    command.InnerJoin(ComponentList, new ColumnPair(ComponentSearchBigPicEditor.ComponentID, ComponentList.ComponentId));
                    command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
                    command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
                    var reader = command.ExecuteDataReader(dbIndex).Read();
                    foreach (var item in reader)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel == true)
                            {
                                return;
                            }
                            // curCount runs across all accounts, and the Progress is set to that
                            // running total rather than incremented.
                            Interlocked.Increment(ref curCount);
                            aProgress.SetValue(curCount);
                        }

                        foreach (var col in sqlColumns)
                        {
                            _Builder.Append(GetColumnValueText(col, item));
                            _Builder.Append(spltChar);
                        }

                        _Builder.AppendLine();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
            }
        }
        /// <summary>
        /// Returns one column of one component, matching groupId against the component ID. Returns
        /// null when accId is 0 or the stored value is DBNull. Exceptions are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentStructDescription(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }

            var dbIndex = DBKeyHelper.GetDBIndex(accId);
            var command = Prilarix.Data.V3.HuiChuan.ComponentSearchBigPicEditor.Select(column);

            command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == groupId;

            var result = command.ExecuteScalar(dbIndex);
            // ExecuteScalar reports a database NULL as DBNull.Value, which is mapped to a plain
            // null for callers.
            if (result == System.DBNull.Value)
            {
                return null;
            }
            return result;
        }


        /// <summary>
        /// No WHERE clause is set, so every editor row in the account's database is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentSearchBigPicEditor.Select(groupColumns);
            return command.ExecuteDataReader(dbIndex);
        }

        /// <summary>
        /// Builds the same unfiltered query as the Select overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentSearchBigPicEditor.Select(groupColumns);
            return command.ExecuteDataReader(dbIndex);
        }
        /// <summary>
        /// Filters on the editor's ComponentID and returns the first row, or null when none match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            var command = ComponentSearchBigPicEditor.Select(columns);
            command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == groupId;
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null && reader.Count > 0)
            {
                return reader.Read().FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Reads BComponentStructDescription's export columns, not this class's ExportColumn, for
        /// one component and returns its rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentSearchBigPicEditor.Select(BComponentStructDescription.ExportColumn.Values.ToArray());

            command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == groupid;
            var str = command.GetSqlText(dbIndex);
            return command.ExecuteDataReader(dbIndex).Read();
        }
        /// <summary>
        /// Returns the first matching row or null. Unlike the single-row Select, it does not check
        /// Count before reading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var command = ComponentSearchBigPicEditor.Select(aColumn);
            command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == groupid;
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null)
            {
                foreach (var item in reader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads report columns for searchKey's component IDs between two dates. Returns null when
        /// no keys are given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }

            // Both bounds are turned into day numbers by DateTimeHelper.GetDay, and the comparison
            // below includes both of them.
            int beginDay = DateTimeHelper.GetDay(beginDate);
            int endDay = DateTimeHelper.GetDay(endDate);
            List<Value> values = new List<Value>();
            foreach (var item in searchKey.keys)
            {
                values.Add((Value)item);
            }
            var command = ComponentList.Select(columns);

            command.WhereBuilder = ComponentList.ComponentId == values.ToArray() & ComponentReport.Day >= beginDay & ComponentReport.Day <= endDay;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));

        }
        /// <summary>
        /// Builds a select of the given columns plus ComponentID, LocalStatus and EditorTag. The
        /// update loops need these for the WHERE clause, the status merge and the tag choice. A
        /// null or empty ID list leaves the select unfiltered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetReportCommand(List<long> ids, params Column[] aColumn)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            foreach (var element in aColumn)
            {
                columns.Add((SqlColumn)element);
            }
            columns.Add(ComponentSearchBigPicEditor.ComponentID);
            columns.Add(ComponentSearchBigPicEditor.LocalStatus);
            columns.Add(ComponentSearchBigPicEditor.EditorTag);
            var command = ComponentSearchBigPicEditor.Select(columns.ToArray());

            if (ids != null && ids.Count > 0)
            {
                command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == ids.ToArray();
            }
            return command;
        }
        /// <summary>
        /// Returns true when every listed component in every account is tagged Add, and false
        /// otherwise. An empty dictionary gives true. An account whose IDs match no rows makes
        /// First throw, and the catch turns that into false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool GetComponentStructDescriptionObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }

                foreach (var key in _ids.Keys)
                {
                    var dbIndex = DBKeyHelper.GetDBIndex(key);
                    var command = ComponentSearchBigPicEditor.Select();
                    command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == _ids[key].ToArray();
                    var dr = command.ExecuteDataReader(dbIndex);


                    // The first row's tag is read into prepaire, a value nothing else in this
                    // method reads. The loop below repeats the check over the rows.
                    var prepaire = (int)dr.Read().First()[ComponentSearchBigPicEditor.EditorTag];
                    var items = dr.Read();
                    foreach (var item in items)
                    {
                        if ((int)ETagType.Add != (int)item[ComponentSearchBigPicEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets one column to aValue on the given components and returns how many rows now hold it.
        /// Rows whose current value BTag.CheckValue treats as equal are counted without a write.
        /// Other rows are updated with the new value, a tag change from 0 to Update, and a
        /// LocalStatus in which aColumn's validation entry is replaced. Their tag row is then
        /// inserted or updated. Cancellation returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {

            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }
                // aValue is validated once, up front, because every row receives the same value.
                var valid = ComponentSearchBigPicValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var lst_Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;

                System.Threading.Tasks.Parallel.ForEach(lst_Ids, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    var reader = GetReportCommand(ids, aColumn).ExecuteDataReader(_Index);
                    // One update command is reused for every row in the chunk. Its parameters and
                    // WHERE clause are replaced before each execution, all on the chunk's own
                    // thread.
                    Command command = ComponentSearchBigPicEditor.Update();
                    foreach (var element in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel == true)
                            {
                                return;
                            }

                            lock (mEditLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        // When the current value or aValue is null, the comparison is skipped and
                        // the row goes straight to the update.
                        object curVal = element[aColumn];
                        if (curVal != null && aValue != null && BTag.CheckValue(aColumn, curVal, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else
                        {
                            var localStatusOld = MyJson.Deserialize<List<LocalStatusModel>>((string)element[ComponentSearchBigPicEditor.LocalStatus]);
                            var localStatusNew = GetLocalStatus(valid, localStatusOld, aColumn.Name);

                            command.Parameters = new Parameters[] { GetParameters(aColumn, aValue, (int)element[ComponentSearchBigPicEditor.EditorTag], localStatusNew) };
                            command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == (string)element[ComponentSearchBigPicEditor.ComponentID];
                            // Only a write that affects at least one row adds to the success
                            // count.
                            if (command.ExecuteNonQuery(_Index) > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }

                            // The tag check uses the row as read before the update, so a row that
                            // was at tag 0 gets a new Update tag. UpdateTag receives the new
                            // status and a Repeat value of 0.
                            if (NIsInsertCheck(_Index, element))
                            {
                                BTag.InsertTag(_Index, (long)element[ComponentSearchBigPicEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentSearchBigPic, localStatusNew, null);
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)element[ComponentSearchBigPicEditor.ComponentID], ELocalMateriayType.ComponentSearchBigPic, (int)element[ComponentSearchBigPicEditor.EditorTag], localStatusNew, 0);
                            }
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return 0;
            }


        }
        /// <summary>
        /// Sets component level and bindings together on the given components and returns the
        /// number of rows the updates affected. Each chunk queues update and tag commands, then
        /// runs them in two batches, updates first. Progress grows by the chunk size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, Common.EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var lst_Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;
                System.Threading.Tasks.Parallel.ForEach(lst_Ids, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }
                    var reader = GetReportCommand(ids, ComponentSearchBigPicEditor.ComponentBindings, ComponentSearchBigPicEditor.ComponentLevel).ExecuteDataReader(_Index);
                    List<Command> uCmdList = new List<Command>();
                    List<Command> tagCmdList = new List<Command>();
                    foreach (var element in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel == true)
                        {
                            return;
                        }

                        // The level is compared first. The bindings are checked only when the
                        // level already matches, and a row is skipped only when both match.
                        object old = element[ComponentSearchBigPicEditor.ComponentLevel];
                        if (BTag.CheckValue(ComponentSearchBigPicEditor.ComponentLevel, old, (int)aBindLevel))
                        {
                            object oldB = element[ComponentSearchBigPicEditor.ComponentBindings];
                            if (BTag.CheckValue(ComponentSearchBigPicEditor.ComponentBindings, oldB, aBindIDs))
                            {
                                continue;
                            }
                        }
                        // Both columns are written even if only one differs. Here true is passed
                        // as GetParameter's last flag, while ToParameters passes false.
                        ParameterArray p = new ParameterArray();
                        BTag.GetParameter(ComponentSearchBigPicEditor.ComponentLevel, (int)aBindLevel, ref p, true);
                        BTag.GetParameter(ComponentSearchBigPicEditor.ComponentBindings, aBindIDs, ref p, true);
                        if ((int)element[ComponentSearchBigPicEditor.EditorTag] == 0)
                        {
                            p.Add(ComponentSearchBigPicEditor.EditorTag, (int?)ETagType.Update, false);
                        }

                        uCmdList.Add(ComponentSearchBigPicEditor.Update((Parameters)p, ComponentSearchBigPicEditor.ComponentID == (string)element[ComponentSearchBigPicEditor.ComponentID]));

                        // The tag command keeps the row's existing LocalStatus, since level and
                        // bindings are not revalidated here.
                        bool ytr = NIsInsertCheck(_Index, element);
                        var localStatus = (string)element[ComponentSearchBigPicEditor.LocalStatus];
                        if (ytr)
                        {
                            tagCmdList.Add(BTag.InsertTagCommand((long)element[ComponentSearchBigPicEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentSearchBigPic, localStatus, null));
                        }
                        else
                        {
                            tagCmdList.Add(BTag.UpdateTagCommand((long)element[ComponentSearchBigPicEditor.ComponentID], ELocalMateriayType.ComponentSearchBigPic, (int)element[ComponentSearchBigPicEditor.EditorTag], localStatus, 0));
                        }

                    }
                    if (uCmdList.Count > 0)
                    {
                        // Each chunk's update count is added under mEditLock because chunks finish
                        // on different threads.
                        var count = Operation.ExecuteNonQuery(_Index, uCmdList.ToArray());
                        lock (mEditLock)
                        {
                            _SuccessCount += count;
                        }
                    }

                    if (tagCmdList.Count > 0)
                    {
                        Operation.ExecuteNonQuery(_Index, tagCmdList.ToArray());
                    }

                    lock (mEditLock)
                    {
                        int value = MyConvert.ToInt(aProgress.Value, 0);
                        value += ids.Count;
                        aProgress.SetValue(value);
                    }
                });

                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (System.Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("", ex);
                return 0;
            }
        }
        /// <summary>
        /// Returns true when the row carries any nonzero EditorTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool YIsInsertCheck(DBIndex dbIndex, DataReaderItem item)
        {
            if ((int)item[ComponentSearchBigPicEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true when the row's EditorTag is 0, meaning it had no local change when it was
        /// read. Callers then insert a new Update tag instead of updating an existing one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NIsInsertCheck(DBIndex dbIndex, DataReaderItem item)
        {
            if ((int)item[ComponentSearchBigPicEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Replaces aColumn's entry in a LocalStatus list and serializes the result; the passed
        /// list itself is modified. A non-null ValidResult replaces any entry for that column with
        /// one holding its ErrorCode, while null removes the entry. An empty or null list yields an
        /// empty string rather than []. Example: with entries for ImageUrl and Title and a null
        /// result for ImageUrl, the output holds only the Title entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLocalStatus(ValidResult valid, List<LocalStatusModel> old, string ValidColumn)
        {
            if (valid != null)
            {
                if (old == null)
                {
                    old = new List<LocalStatusModel>();
                }
                else
                {
                    old.RemoveAll(e => e.ColumnName == ValidColumn);
                }
                old.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = valid.ErrorCode });
            }
            else
            {
                if (old != null)
                {
                    old.RemoveAll(e => e.ColumnName == ValidColumn);
                }
            }
            if (old == null || old.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(old, "");
        }

        /// <summary>
        /// Builds the update for UpdataEditor: the new column value, EditorTag set to Update when
        /// the row's tag is 0, and LocalStatus set to the given text, which may be empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters GetParameters(Column col, object val, int tag, string localStatus = null)
        {
            ParameterArray pa = new ParameterArray();
            BTag.GetParameter(col, val, ref pa, true);
            if (tag == 0)
            {
                pa.Add(ComponentSearchBigPicEditor.EditorTag, (int?)ETagType.Update, false);
            }
            // LocalStatus is written on every update, so the new validation state always replaces
            // the stored one.
            pa.Add(ComponentSearchBigPicEditor.LocalStatus, localStatus, false);
            return (Parameters)pa;
        }

        /// <summary>
        /// Static, so a value set here is visible to every user of the class.
        /// </summary>
        public static Column[] SelectedColumn { get => mSelectedColumn; set => mSelectedColumn = value; }

        /// <summary>
        /// Returns all columns of one component. ToList().First() throws on an empty result and
        /// nothing here catches it, so the null branch is taken only if Read returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var command = ComponentSearchBigPicEditor.Select();
            command.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == aComponentID;

            var aReader = command.ExecuteDataReader(dbIndex).Read();
            if (aReader != null)
            {
                return aReader.ToList().First();
            }
            return null;
        }
    }
}
