/*
 * Bulk-updates the bind level and bind IDs of long-tail label chain components for one account,
 * and supports editing their editor-side rows. UpdateBindType resolves the account's database
 * index, splits the component IDs with AppConfig.TaskCount, and runs the per-component update in
 * nested parallel loops, counting successes and advancing a shared Progress. The helpers read an
 * editor row by component ID, test its editor tag, build update parameters that mark an untagged
 * row as edited, and rewrite the per-column local status JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Caching;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using EComponentEditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentLongLabelChain
    {
        #region 修改长尾链
        /// <summary>
        /// Returns how many components reported 1 from the update; returns 0 when cancelled before
        /// starting, when cancelled by the end of the loops, or on any exception, even if some
        /// updates already succeeded.
        /// </summary>
        public static int UpdateBindType(long accId, List<Int64> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var compIds = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;
                // Batches and the components within each batch are both processed in parallel, so
                // updates and progress steps happen in no fixed order.
                Parallel.ForEach(compIds, compIdss =>
                {
                    Parallel.ForEach(compIdss, compId =>
                    {
                        // Cancellation is checked per component; updates already running are not
                        // interrupted.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        int rst = ComponentLongLabelChainProc.UpdateBindType(_Index, compId, aBindLevel, aBindIDs, null);

                        if (rst == 1)
                        {
                            // Interlocked keeps the count correct while many threads increment it
                            // at once.
                            Interlocked.Increment(ref _SuccessCount);
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            if (aProgress != null)
                            {
                                aProgress.SetValue(aProgress.Value + 1);
                            }
                        }
                    });
                });

                // A cancellation during the loops discards the success count.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception e)
            {
                // Exceptions thrown inside Parallel.ForEach arrive here wrapped in an
                // AggregateException; they are logged and the method reports zero.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), e);
                return 0;
            }
        }
        #endregion

        #region 企创修改-长尾关键词

        /// <summary>
        /// Reads and writes the shared static ColumnArray, so setting it changes the selection for
        /// every caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get
            {
                return ColumnArray;
            }
            set
            {
                ColumnArray = value;
            }
        }

        #endregion

        #region private
        /// <summary>
        /// Returns the first editor row matching the component in the account's database, or null
        /// when the reader yields nothing.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = ComponentLongLabelChainEditor.Select();
            cmd.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == aComponentID;
            var dt = cmd.ExecuteDataReader(_Index).Read();
            if (dt != null)
            {
                var items = dt.ToList();
                if (items.Count > 0)
                {
                    return items.First();
                }
            }

            return null;
        }

        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            return (int)(aItem[ComponentLongLabelChainEditor.EditorTag]) != (int)EComponentEditorTag.None;
        }

        private static bool HasNoEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            return (int)(aItem[ComponentLongLabelChainEditor.EditorTag]) == (int)EComponentEditorTag.None;
        }

        /// <summary>
        /// When aState equals None the row is also tagged as Editor; LocalStatus is always written,
        /// as null when aStatus is omitted.
        /// </summary>
        private static Parameters BuildEditorParameters(Column aColumn, object aVlaue, int aState, string aStatus = null)
        {
            var para = new ParameterArray();
            BTag.GetParameter(aColumn, aVlaue, ref para, true);
            if (aState == (int)(EComponentEditorTag.None))
            {
                para.Add(ComponentLongLabelChainEditor.EditorTag, (int)EComponentEditorTag.Editor);
            }
            para.Add(ComponentLongLabelChainEditor.LocalStatus, aStatus);
            return para;
        }

        /// <summary>
        /// Keeps at most one entry per column and changes the passed list in place. Example: [{A,
        /// 5}] with a result for A carrying code 7 becomes [{A, 7}]; with a null result A is
        /// removed, the list empties and "" is returned instead of JSON.
        /// </summary>
        private static string UpdateLocalStatusJson(ValidResult aResult, List<LocalStatusModel> aStatus, string aValidColumn)
        {
            if (aResult != null)
            {
                if (aStatus == null)
                {
                    aStatus = new List<LocalStatusModel>();
                }
                else
                {
                    aStatus.RemoveAll(aItem => aItem.ColumnName == aValidColumn);
                }
                aStatus.Add(new LocalStatusModel { ColumnName = aValidColumn, ErrorCode = aResult.ErrorCode });
            }
            else
            {
                if (aStatus != null)
                {
                    aStatus.RemoveAll(aItem => aItem.ColumnName == aValidColumn);
                }
            }
            if ((aStatus == null) || (aStatus.Count == 0))
            {
                return "";
            }
            else
            {
                return MyJson.SerializeObject(aStatus, "");
            }
        }

        #endregion

    }
}
