/*
 * Bulk-updates component short-chain editor rows, builds per-column local status JSON and editor
 * parameters, and reads one row by component id. UpdateBindType splits the ids into batches, runs
 * one UPDATE per batch in parallel against the account's database, and sums the affected rows. The
 * two EditorTag predicates test a reader row's tag for nonzero or zero. SelectedColumn wraps the
 * static DefaultColumnArray, so a set is seen by all code that reads that array.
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
        /// Returns 0 on cancellation (checked both before and after the batch updates) or on any
        /// exception, which is logged. Otherwise it returns the total affected-row count across all
        /// batches.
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
                    // Each batch becomes its own IN list and UPDATE statement, so no single
                    // statement has to carry every id.
                    var lstList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                    Int32 _SuccessCount = 0;
                    Parallel.ForEach(lstList, lst =>
                    {
                        string strWhere = $"{ComponentShortChainEditor.ComponentID} in (" + string.Join(",", lst.ToArray()) + ")";
                        Update update = ComponentShortChainEditor.Update(strWhere);
                        // Writes the new bind level and bindings, sets EditorTag to All, and flags
                        // each row as needing a feed API update.
                        update.SetClause = (SetClause)new SqlColumn[]
                        {
                            ComponentShortChainEditor.ComponentLevel.Assgin(aBindLevel),
                            ComponentShortChainEditor.ComponentBindings.Assgin(aBindIDs),
                            ComponentShortChainEditor.EditorTag.Assgin(EditorTag.All),
                            ComponentShortChainEditor.DataUpdateStatus.Assgin(EDataUpdataStatus.NeedUpdateFeedAPI)
                        };
                        // Batches run concurrently, so a plain += could lose counts; Interlocked
                        // keeps the sum exact.
                        Interlocked.Add(ref _SuccessCount, update.ExecuteNonQuery(dbIndex));
                    });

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

        public static SqlColumn[] SelectedColumn
        {
            get { return DefaultColumnArray; }
            set { DefaultColumnArray = value; }
        }

        private static Boolean IsEditorTagSet(DBIndex aDBIndex, DataReaderItem aItem)
        {
            // The cast throws if the column value is not a boxed Int32.
            Int32 _EditorTag = (Int32)aItem[ComponentShortChainEditor.EditorTag]; //强制转换
            if (_EditorTag != 0)
            {
                return true;
            }
            return false;
        }

        private static Boolean IsEditorTagClear(DBIndex aDBIndex, DataReaderItem aItem)
        {
            Int32 _EditorTag = (Int32)aItem[ComponentShortChainEditor.EditorTag]; //强制转换
            
            if (_EditorTag == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mutates the passed list. Example: the list holds Url and Title entries and ValidColumn
        /// is Url. A non-null result with ErrorCode 5 replaces the Url entry with Url/5, while a
        /// null result just drops Url and leaves Title. An empty or null list yields "".
        /// </summary>
        private static string BuildLocalStatusJson(ValidResult result, List<LocalStatusModel> list, string ValidColumn)
        {
            if (result != null)
            {
                if (list == null) list = new List<LocalStatusModel>();
                else list.RemoveAll(m => m.ColumnName == ValidColumn);
                list.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = result.ErrorCode });
            }
            else if (list != null) list.RemoveAll(m => m.ColumnName == ValidColumn);
            if (list == null || list.Count == 0) return "";
            else return MyJson.SerializeObject(list);
        }

        /// <param name="aModifiedStatus">需要设置为EditorTag.None,因为刚刚拉下来的数据需要马上修改EditorTag为有修改的状态</param>
        private static Parameters BuildEditorParameters(Column key, object item, Int32 aModifiedStatus, string LocalStatus = null)
        {
            ParameterArray parameters = new ParameterArray();
            BTag.GetParameter(key, item, ref parameters, true);

            // EditorTag 2 is added only when aModifiedStatus is 0; otherwise nothing for EditorTag
            // is added here. LocalStatus is added even when null.
            if (aModifiedStatus == 0) parameters.Add(ComponentShortChainEditor.EditorTag, 2);
            parameters.Add(ComponentShortChainEditor.LocalStatus, LocalStatus);

            return parameters;
        }

        /// <summary>
        /// Returns the first row of the reader's data, or null when Read gives null. First throws
        /// if the data is non-null but holds no rows.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId,long aComponentID)
        {
            var db = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = ComponentShortChainEditor.Select();
            cmd.WhereBuilder = ComponentShortChainEditor.ComponentID == aComponentID;
            var reader = cmd.ExecuteDataReader(db);
            var data = reader.Read();
            if (data != null)
            {
                return data.ToList().First();
            }
            return null;
        }
    }
}
