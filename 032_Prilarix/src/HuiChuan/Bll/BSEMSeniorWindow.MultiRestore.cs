/*
 * Restores ideas of one account and returns how many were restored. The idea list is split by
 * AppConfig.TaskCount and the chunks run in parallel. Each idea's plan ID is looked up through the
 * feed search API. A positive plan ID runs a MultiRestore, whose result is added to the count, and
 * then restores that plan's editor state. The progress object's cancel flag is checked before
 * starting and before each idea.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using SemSeniorWindowSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 业务操作
    /// </summary>
    public partial class BSEMSeniorWindow
    {
        #region 还原

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="acc">账户Id</param>
        /// <param name="list">创意Id</param>
        /// <param name="aProgress">进度条</param>
        /// <returns>返回成功数量</returns>
        public static int ResotreSEMSeniorWindow(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // A cancel before any work returns zero.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                // The database index depends only on the account, so it is computed once and
                // shared by every chunk.
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aItem =>
                {
                    foreach (var item in aItem)
                    {
                        // This return leaves only the current chunk, so each chunk stops at its
                        // own next check.
                        if (aProgress != null && aProgress.IsCancel) return;
                        var _PlanID = (long)DocSEMSeniorWindowDAL.Execute(new DocSEMSeniorWindowInput { Method = "GetPlanIDByIdeaID", Acc = acc, ID = item, DataManageType = ModelEditorDataManageTypeValue.DataManage }, new List<string> { DocSEMSeniorWindowDAL.ActionApiUrl.FeedSearch });
                        // Ideas whose plan ID is zero or less are skipped and add nothing to the
                        // count.
                        if (_PlanID > 0)
                        {
                            // Each restore is given the total idea count, not the chunk size.
                            _SuccessCount += new MultiRestore<SEMSeniorWindowViewModel>
                                    (
                                acc,
                                    _PlanID,
                                    item,
                                    list.Count,
                                DocSEMSeniorWindowDAL.ActionApiUrl.FeedSearch

                                ).Excute();
                            // A plan shared by several ideas has its editor state restored once
                            // per idea.
                            BEditorState.Restore(_Index, acc, _PlanID, BEditorStateType.UDEditor, SEMSeniorWindowEditor.ModelEditorType);
                        }
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // An exception from any chunk reaches here, is logged, and the count gathered so
                // far is returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142790), ex);
                return _SuccessCount;
            }
        }
        #endregion

    }
}
