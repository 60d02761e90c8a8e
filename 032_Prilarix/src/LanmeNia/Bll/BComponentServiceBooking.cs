/*
 * Holds static helpers for service-booking components kept in per-account databases: a bulk update
 * of bind level and bind IDs, editor-tag checks on read rows, builders for the per-column error
 * status JSON and for update parameters, a lookup by component ID, and a shared set of selected
 * columns. Both database methods pick their database from the account ID through GetDBIndex.
 * UpdateBindType splits the IDs into batches, updates them in parallel and sums the row counts,
 * checking the Progress object for cancellation. BuildLocalStatusJson produces the LocalStatus
 * value that CreateBindParameters writes alongside the edited column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.SDKV3;
using LanmeNiaDB = Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll // 命名空间
{
    /// <summary>
    /// 预约服务组件
    /// </summary>
    public partial class BComponentServiceBooking
    {
        /// <summary>
        /// 更新帐户下的预约服务组件跳转类型
        /// </summary>
        /// <param name="accId">帐户ID</param>
        /// <param name="aId">非自定义组件的ID列表</param>
        /// <param name="aBindLevel">绑定类型</param>
        /// <param name="aBindIDs">按类型绑定的ids(JSON)</param>
        /// <param name="aProgress">进度条</param>
        /// <returns>更新数量</returns>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                // A cancel requested before any work starts returns 0 without touching the
                // database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Index = accId.GetDBIndex();
                // Each batch holds at most AppConfig.TaskCount IDs and becomes one UPDATE ...
                // WHERE Id IN (...) statement.
                List<List<long>> _idLists = aId.SplitByCount(AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(_idLists, (_perIds) =>
                {
                    // Batches that start after cancellation are skipped, but batches already
                    // running still finish.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    int _perCount = _Index.Command.Update(LanmeNiaDB.component.ColumnBindLevel | aBindLevel, LanmeNiaDB.component.ColumnBindIDs | aBindIDs)
                    .WhereBuilder(LanmeNiaDB.component.Id.In(_perIds))
                    .ExecuteNonQuery();
                    // Batches run on several threads at once, so the shared counter is increased
                    // atomically.
                    Interlocked.Add(ref _SuccessCount, _perCount);
                });
                // Returns 0 after a cancel, even though batches that finished earlier have already
                // written their rows.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // A failure in any batch reaches this catch, because Parallel.ForEach rethrows it
                // wrapped in an AggregateException; the caller then sees 0.
                AppLogger.Logger.Error(ELogCode.慧川_预约服务组件_文件错误, ex);
                return 0;
            }
        }

        /// <summary>
        /// 组件是否处于编辑中
        /// </summary>
        private static bool HasNonZeroEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[LanmeNiaDB.ComponentServiceBookingEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 组件是否已保存
        /// </summary>
        private static bool HasZeroEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[LanmeNiaDB.ComponentServiceBookingEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 生成附加自定义状态(JSON)
        /// </summary>
        /// <param name="aValidResult">校验结果</param>
        /// <param name="aLocalStatus">原有状态</param>
        /// <param name="aValidColumn">校验列</param>
        /// <returns>状态JSON</returns>
        private static string BuildLocalStatusJson(ValidResult aValidResult, List<LocalStatusModel> aLocalStatus, string aValidColumn)
        {
            // A non-null result replaces any earlier entry for the column. Example: [{A,1},{B,2}]
            // with column A and error code 5 becomes [{B,2},{A,5}].
            if (aValidResult != null)
            {
                if (aLocalStatus == null)
                {
                    aLocalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    // The caller's list is changed in place.
                    aLocalStatus.RemoveAll(s => s.ColumnName == aValidColumn);
                }
                aLocalStatus.Add(new LocalStatusModel { ColumnName = aValidColumn, ErrorCode = aValidResult.ErrorCode });
            }
            else if (aLocalStatus != null)
            {
                // With no result, only the column's old entry is removed, so [{A,1},{B,2}] for
                // column A becomes [{B,2}].
                aLocalStatus.RemoveAll(s => s.ColumnName == aValidColumn);
            }
            if (aLocalStatus == null || aLocalStatus.Count == 0)
            {
                // An empty string, not "[]", stands for no status.
                return "";
            }
            return MyJson.SerializeObject(aLocalStatus, "");
        }

        /// <summary>
        /// 生成更新参数
        /// </summary>
        private static Parameters CreateBindParameters(Column aColumn, object aValue, int aEditorTag, string aLocalStatus = null)
        {
            ParameterArray _Parameters = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref _Parameters, true);
            // A row whose tag is 0 also gets its EditorTag set to 2. Rows with any other tag keep
            // their tag.
            if (aEditorTag == 0)
            {
                _Parameters.Add(LanmeNiaDB.ComponentServiceBookingEditor.EditorTag, (int?)2, false);
            }
            // LocalStatus is always written, so passing null (the default) overwrites the stored
            // status with null.
            _Parameters.Add(LanmeNiaDB.ComponentServiceBookingEditor.LocalStatus, aLocalStatus, false);
            return _Parameters;
        }

        /// <summary>
        /// 通过组件ID获取一个预约服务组件
        /// </summary>
        /// <param name="aAccId">准确的账户ID</param>
        /// <param name="aComponentID">组件ID</param>
        /// <returns>获取到的功能</returns>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var _Index = aAccId.GetDBIndex();
            var _Command = LanmeNiaDB.ComponentServiceBookingEditor.Select();
            _Command.WhereBuilder = LanmeNiaDB.ComponentServiceBookingEditor.ComponentID == aComponentID;

            // Matches only on ComponentID; when several rows are read, only the first one is
            // returned.
            var _Result = _Command.ExecuteDataReader(_Index).Read();
            if (_Result != null)
            {
                return _Result.ToList().First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 所选列
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get
            {
                // The backing field is static, so every caller reads and replaces the same array.
                return cachedColumns;
            }
            set
            {
                cachedColumns = value;
            }
        }
    }
}
