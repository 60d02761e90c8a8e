/*
 * Updates and reads component goods hologram editor rows in the database that DBKeyHelper selects
 * from the account ID. UpdateBindType splits the component IDs into batches and runs one UPDATE
 * per batch in parallel, adding up the affected row counts. The private helpers test a row's
 * editor tag, keep a JSON list of per-column validation errors, and build parameter sets that set
 * the editor tag to 2 when the current tag is 0. GetSelectedItem returns the first row that
 * matches a component ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;
using SqlColumn = Prilarix.Data.V3.SqlColumn;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 组件商品全息业务
    /// </summary>
    public partial class BComponentGoodsHologram
    {
        /// <summary>
        /// Static, so a value assigned here is seen by every later reader in the process.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return columnArray; }
            set { columnArray = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, Prilarix.HuiChuan.Common.EComponentBindLevel aBindLevel,
            string aBindIDs, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // A request cancelled before any work starts returns 0 and touches no rows.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                var dbindex = DBKeyHelper.GetDBIndex(accId);
                // Each batch becomes its own UPDATE with its own IN list, so the batches can run
                // concurrently.
                var aIdList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int success_count = 0;

                // Batches run on separate threads, so the count is added with Interlocked.Add; a
                // plain += could lose updates.
                Parallel.ForEach(aIdList, a =>
                {
                    // Every matched row gets the new level, the new binding IDs and editor tag 2,
                    // and its LocalStatus is cleared to an empty string.
                    var sql = ComponentGoodsHologramEditor.Update(new SqlColumn[]
                        {
                            ComponentGoodsHologramEditor.ComponentLevel.Value(aBindLevel), ComponentGoodsHologramEditor.ComponentBindings.Value(aBindIDs),
                            ComponentGoodsHologramEditor.EditorTag.Value(2), ComponentGoodsHologramEditor.LocalStatus.Value("")
                        });
                    sql.WhereBuilder = ComponentGoodsHologramEditor.ComponentID.In(a.ToArray());
                    Interlocked.Add(ref success_count, sql.ExecuteNonQuery(dbindex));
                });

                // A cancellation seen after the batches have run still returns 0, although the
                // rows have already been updated by then.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return success_count;
            }
            catch (Exception e)
            {
                // Any failure, including the AggregateException that Parallel.ForEach throws, is
                // logged and reported as 0, the same value as a call that matched no rows.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), e);
                return 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasEditorTag(Prilarix.Data.V3.DBIndex dbIndex, Prilarix.Data.V3.DataReaderItem row) => (int)row[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.EditorTag] != 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasNoEditorTag(Prilarix.Data.V3.DBIndex dbIndex, Prilarix.Data.V3.DataReaderItem row) => (int)row[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.EditorTag] == 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildLocalStatus(Prilarix.HuiChuan.Common.ValidResult validResult, List<Prilarix.HuiChuan.Common.LocalStatusModel> statusModels, string ValidColumn)
        {
            // Replaces the entry for ValidColumn and changes the caller's list in place. For
            // example, with [{A,1},{B,2}] and ValidColumn B, an error code of 5 gives
            // [{A,1},{B,5}], and a null validResult gives [{A,1}].
            if (validResult != null)
            {
                if (statusModels == null)
                {
                    statusModels = new List<Prilarix.HuiChuan.Common.LocalStatusModel>();
                }
                else
                {
                    statusModels.RemoveAll(p => p.ColumnName != null && p.ColumnName == ValidColumn);
                }

                statusModels.Add(new Prilarix.HuiChuan.Common.LocalStatusModel()
                {
                    ColumnName = ValidColumn,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else
            {
                if (statusModels != null)
                {
                    statusModels.RemoveAll(p => p.ColumnName != null && p.ColumnName == ValidColumn);
                }
            }

            // An empty or null list gives an empty string instead of an empty JSON array.
            if (statusModels == null || statusModels.Count == 0)
                return "";

            return MyJson.SerializeObject(statusModels, "");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Parameters BuildParameters(Column column, object value, int editorTag, string localStatus = null)
        {
            var parameterArray = new Prilarix.Data.V3.ParameterArray();
            BTag.GetParameter(column, value, ref parameterArray, true);
            // A tag that is already nonzero is left as it is; only a tag of 0 is raised to 2.
            if (editorTag == 0)
            {
                parameterArray.Add(ComponentGoodsHologramEditor.EditorTag, 2);
            }

            // LocalStatus is added on every call, including when localStatus is left at its null
            // default.
            parameterArray.Add(ComponentGoodsHologramEditor.LocalStatus, localStatus);

            return (Parameters)parameterArray;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var dBIndex = DBKeyHelper.GetDBIndex(aAccId);
            var sql = ComponentGoodsHologramEditor.Select();
            sql.WhereBuilder = ComponentGoodsHologramEditor.ComponentID == aComponentID;
            // Only the first matching row is returned, and null is returned when no row matches.
            var ds = sql.ExecuteDataReader(dBIndex).Read();
            if (ds != null && ds.Any())
                      return ds.ToList().First();

          return null;
        }
    }
}
