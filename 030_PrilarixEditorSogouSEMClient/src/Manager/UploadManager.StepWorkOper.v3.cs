/*
 * Uploads one kind of local material to Sogou by dispatching on the material type, and implements
 * the keyword path in full. The keyword handler sums every id list to set the progress total. It
 * then runs delete, add and update in that order. The update step splits ids into batches under
 * the platform's update limit, turns each batch into keyword edits and sends them through the SDK.
 * It logs each rejected item, saves the returned data through database commands, and counts
 * successes in progress.Value and failures in progress.Tag. Those two counters carry over between
 * steps and decide the final result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using GroupEdit = QuaveNor.Model.GroupEdit;
using GroupDelete = QuaveNor.Model.GroupDelete;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    /// <summary>
    /// 计划添加/修改/删除上传对象管理类
    /// </summary>
    public partial class UploadManager
    {
        #region 分步工作


        #region 分步工作-物料

        /// <summary>
        /// 按物料类型上传-分步工作
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="progressParent"></param>
        /// <param name="type"></param>
        /// <param name="upTags"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState StepWork_Material(Progress progress, IProgress progressParent, ELocalMateriayType type, Dictionary<ETagType, List<long>> upTags)
        {
            try
            {
                // Cancellation is checked before the progress is switched to custom values, so a
                // cancelled run leaves the progress settings untouched.
                if (progress.IsCancel) return ProgressState.CANCEL;
                progress.ValueType = ProgressValueType.CUSTOM;
                progress.MinInterval = -1;

                // Each listed material type goes to its own handler; any other type reports
                // success without doing any work.
                switch (type)
                {
                    case ELocalMateriayType.Keyword:
                        return StepWork_Keyword(progress, progressParent, upTags);
                    case ELocalMateriayType.Group:
                        return StepWork_GroupOper(progress, progressParent, upTags);
                    case ELocalMateriayType.Creative:
                        return StepWork_Creative(progress, progressParent, upTags);
                    case ELocalMateriayType.Sublink:
                        return StepWork_Sublink(progress, progressParent, upTags);
                    case ELocalMateriayType.App:
                        return StepWork_App(progress, progressParent, upTags);
                    default:
                        return ProgressState.SUCCESS;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a handler is logged here and reported as FAIL instead of
                // being rethrown.
                LogHelper.WriteLog.Error("分步工作-物料操作", ex);
                return ProgressState.FAIL;
            }
        }

        #endregion

        #region 分步工作-关键词

        /// <summary>
        /// 上传关键词-分步工作
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="progressParent"></param>
        /// <param name="upTags"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState StepWork_Keyword(Progress progress, IProgress progressParent, Dictionary<ETagType, List<long>> upTags)
        {
            try
            {
                // A null or empty tag map means there is nothing to upload, so it counts as
                // success.
                if (upTags == null || upTags.Count == 0) return ProgressState.SUCCESS;
                if (progress.IsCancel) return ProgressState.CANCEL;

                #region 数量
                var vdCount = 0;
                //统计
                foreach (var kv in upTags)
                {
                    // The total is the sum of every tag's list, with a null list counting as zero;
                    // for example, 3 deletes, 5 adds and 2 updates give a total of 10.
                    vdCount += kv.Value?.Count ?? 0;
                }
                progress.SetTotalValue(vdCount);
                #endregion

                //3、删除
                if (upTags.TryGetValue(ETagType.Delete, out var ids3))
                {
                    // Steps run as delete, then add, then update, and all of them share the same
                    // progress object.
                    StepWork_Keyword_3(progress, ids3);
                }

                //1、增加
                if (upTags.TryGetValue(ETagType.Add, out var ids1))
                {
                    StepWork_Keyword_1(progress, ids1);
                }

                //2、修改
                if (upTags.TryGetValue(ETagType.Update, out var ids2))
                {
                    StepWork_Keyword_2(progress, upTags[ETagType.Update]);
                }

                if (progress.IsCancel) return ProgressState.CANCEL;
                // progress.Tag holds the failure count from the sub-steps, so one failed item
                // makes the whole keyword step FAIL even if others succeeded. Cancellation is
                // checked first and takes priority.
                return MyConvert.ToInt(progress.Tag, 0) > 0 ? ProgressState.FAIL : ProgressState.SUCCESS;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error("分步工作-关键词操作", ex);
                return ProgressState.FAIL;
            }
        }

        /// <summary>
        /// 关键词-修改-分步工作
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StepWork_Keyword_2(Progress progress, List<long> ids)
        {
            try
            {
                if (progress == null || ids == null) return;
                if (progress.IsCancel) return;
                // Splits the ids into batches no larger than the Sogou keyword update limit; for
                // example, 250 ids with a limit of 100 give batches of 100, 100 and 50.
                var items = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.Keyword, EOperationType.Update));
                var auth = AuthHelper.GetAuth(this.accountId);
                // Resumes the counters left by earlier steps: i takes the success count from
                // progress.Value, with -1 treated as 0, and j takes the failure count from
                // progress.Tag.
                var i = progress.Value == -1 ? 0 : (int)progress.Value;
                var j = MyConvert.ToInt(progress.Tag, 0);
                foreach (var item in items)
                {
                    if (progress.IsCancel) return;
                    var data = ToKeywordEdits(item, null, false);
                    // If the batch cannot be converted to edits, each of its ids is logged as a
                    // failure with the group-not-exist message and counted in Tag. The method then
                    // returns, so later batches are not sent.
                    if (data == null)
                    {
                        foreach (var fail in item)
                        {
                            Interlocked.Increment(ref j);
                            progress.Tag = j;
                            progressSum.WriteLog(EMaterialType.Keyword.GetAttachBinderData(), fail.ToString(), ResourceHelper.GetString("MsgNULL"), "--", ResourceHelper.GetString($"TipUploadFail{EPlatform.Sogou}GroupNotExist"));
                        }
                        StringBuilder sbFail = new StringBuilder();
                        sbFail.Append(progress.Value).Append("/").Append(progress.Tag);
                        progress.SetText(sbFail.ToString());
                        return;
                    }

                    //调用接口
                    var arr = SDK.SEM.Keyword.Edit(auth, data);

                    //日志
                    if (arr.Fails != null)
                    {
                        foreach (var fail in arr.Fails)
                        {
                            var value = ResourceHelper.GetString("MsgNULL");
                            // Only positions that fall within data get the keyword text; others
                            // show MsgNULL.
                            if (fail.Postion >= 0 && data.Length > fail.Postion)
                            {
                                value = data[fail.Postion].Keyword;
                            }
                            // Each failure entry is logged with its id, the resolved keyword text,
                            // its error code and its message.
                            progressSum.WriteLog(EMaterialType.Keyword.GetAttachBinderData(), fail.Id.ToString(), value, fail.Code.ToString(), fail.Message);
                        }
                    }

                    //保存结果
                    var datas = arr.Datas;
                    var command = new List<Command>();
                    var k = 0;
                    if (datas != null && datas.Length > 0)
                    {
                        // Returns how many keywords were saved and fills command with the database
                        // work to run.
                        k = UploadSaveManager.SaveKeyword_2(datas, command);
                    }
                    // The command list runs even when it is empty, which happens when the SDK
                    // returned no data.
                    BCommandHelper.ExCommandNoProgress(db, command);

                    //数量
                    i += k;
                    // Saved items count as successes and the rest of the batch as failures; for
                    // example, a batch of 100 with k = 97 adds 97 to i and 3 to j.
                    j += item.Count - k;

                    progress.Tag = j;
                    progress.SetValue(i);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(progress.Value).Append("/").Append(progress.Tag);
                    // The progress text reads successes/failures, for example 197/3.
                    progress.SetText(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller learns about failures only
                // through progress.Tag.
                LogHelper.WriteLog.Error("关键词-修改-分步工作", ex);
            }
        }

        #endregion

        #endregion
    }
}
