/*
 * Sets the bind level, binding IDs, editor tag and a feed-API update status on component
 * short-chain rows of one account, running the updates as parallel batches. The affected-row
 * counts are summed into the result, which is zero when the task is cancelled or an exception is
 * caught. A static property also exposes the shared default column set.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentShortChain
    {

        /// <summary>
        /// Returns the total rows changed across all batches; an exception is logged and zero is
        /// returned.
        /// </summary>
        public static Int32 UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            Int32 success = 0;
            {
                try
                {
                    //取消任务
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return success;
                    }

                    var dbIndex = DBKeyHelper.GetDBIndex(accId);
                    // Splits the IDs by AppConfig.TaskCount so each group becomes one UPDATE with
                    // an IN list.
                    var lstList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                    Int32 _SuccessCount = 0;
                    Parallel.ForEach(lstList, lst =>
                    {
                        string strWhere = $"{ComponentShortChainEditor.ComponentID} in (" + string.Join(",", lst.ToArray()) + ")";
                        Update update = ComponentShortChainEditor.Update(strWhere);
                        update.SetClause = (SetClause)new SqlColumn[]
                        {
                            ComponentShortChainEditor.ComponentLevel.Assgin(aBindLevel),
                            ComponentShortChainEditor.ComponentBindings.Assgin(aBindIDs),
                            ComponentShortChainEditor.EditorTag.Assgin(EditorTag.All),
                            ComponentShortChainEditor.DataUpdateStatus.Assgin(EDataUpdataStatus.NeedUpdateFeedAPI)
                        };
                        // Batches run concurrently, so the shared counter is incremented
                        // atomically.
                        Interlocked.Add(ref _SuccessCount, update.ExecuteNonQuery(dbIndex));
                    });

                    // Cancellation after the batches still reports zero, although the rows already
                    // updated are not undone here.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return success;
                    }

                    return _SuccessCount;
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
                }
            }

            return success;
        }

        /// <summary>
        /// Reads and replaces the static DefaultColumnArray directly, so a set affects every later
        /// user of it.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return DefaultColumnArray; }
            set { DefaultColumnArray = value; }
        }





    }
}
