/*
 * Holds static helpers for the component goods window. Bind-type changes go to a remote API in
 * parallel batches, and successfully updated IDs are counted. The local editor record for a
 * component can be read back by component ID. Private helpers decide whether a record counts as
 * edited, rebuild the per-column validation status stored as JSON, and build the parameter set
 * used when writing an edited value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsWindow
    {
        /// <summary>
        /// Reads and writes CachedColumns directly, so assigning it replaces the shared static
        /// array for every caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return CachedColumns; }
            set { CachedColumns = value; }
        }

        /// <summary>
        /// 更新绑定类型
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aBindLevel">绑定级别</param>
        /// <param name="aBindIDs">绑定账号，若绑定级别为账号，则账号的ID，ID间使用英文逗号分格，若绑定级别为主体，则主体的ID，ID间使用英文逗号分格</param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                // Cancelling before the run starts returns 0 without calling the API.
                if (aProgress?.IsCancel == true)
                    return 0;

                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                // The IDs are split once by AppConfig.TaskCount for Parallel.ForEach, and each
                // chunk is split again by APIConfig.BatchCount, so each group becomes one API
                // request.
                var datas = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int count = 0;

                Parallel.ForEach(datas, (vData) =>
                {
                    foreach (var vGroup in ListSplitHelper<long>.SplitByCount(vData, APIConfig.BatchCount))
                    {
                        // This break stops only the current worker's loop; other workers notice
                        // the cancel when they reach their next group.
                        if (aProgress?.IsCancel == true)
                            break;
                        // Each group's IDs are joined with commas, so the group [5, 7] is sent as
                        // "5,7".
                        var vTagResult = API.GetAPIData("v1.0/Int/huiChuan/comWin/bindType/update", new Editor_comWin_bindType_Update()
                        {
                            AccID = accId,
                            ID = vGroup.Select(it => it.ToString()).JoinSkipEmpty(","),
                            BindLevel = (int)aBindLevel,
                            BindIDs = aBindIDs == null ? null : aBindIDs
                        }, accId);

                        // A group counts only when its API state converts to true; failed groups
                        // are skipped without logging, so the total can be lower than aId.Count.
                        if (vTagResult.State.TryGetAPIValue(out var vResultResult) && vResultResult)
                        {
                            // This increment runs from several threads at once, so it is an
                            // atomic update of count.
                            Interlocked.Add(ref count, vGroup.Count);
                            aProgress?.Add(vGroup.Count);
                        }
                    }
                });

                // A cancel during the run discards the partial count and returns 0, even though
                // some groups may already have been updated remotely.
                if (aProgress?.IsCancel == true)
                    return 0;
                return count;
            }
            catch (Exception ex)
            {
                // Parallel.ForEach wraps worker exceptions in AggregateException, which is also
                // caught here, logged under message 126100 and reported as 0.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
            }
            return 0;
        }

        /// <summary>
        /// 获取指定组件的本地编辑记录
        /// </summary>
        /// <returns></returns>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var sdb = DBKeyHelper.GetDBIndex(aAccId);
            var vCommand = ComponentGoodsWindowEditor
                .Select()
                .Where(ComponentGoodsWindowEditor.ComponentID == aComponentID);

            // Read() returning null or no row yields null.
            var vRows = vCommand.ExecuteDataReader(sdb).Read()?.ToList();
            // If several editor rows share the component ID, only the first row read is returned.
            DataReaderItem? vResult = vRows != null && vRows.Count > 0 ? vRows.First() : (DataReaderItem?)null;

            return vResult;
        }

        #region common

        private static bool HasEditorTag(DBIndex db, DataReaderItem item)
        {
            // The column value is unboxed as int, so a null or non-int value throws
            // InvalidCastException; any tag other than Default counts as edited.
            if ((int)item[ComponentGoodsWindowEditor.EditorTag] != (int)Prilarix.HuiChuan.ETagType.Default)
                return true;
            return false;
        }

        private static string BuildLocalStatusJson(ValidResult aResult, List<LocalStatusModel> aLocalStatus, string aValidColumn)
        {
            // A validation failure replaces that column's entries, matched case-insensitively,
            // with one entry carrying the new error code. A passing result clears the column's
            // entries. The caller's list is modified in place.
            if (aResult != null)
            {
                if (aLocalStatus == null)
                    aLocalStatus = new List<LocalStatusModel>();
                else
                    aLocalStatus.RemoveAll(it => it.ColumnName.ToLower() == aValidColumn.ToLower());
                aLocalStatus.Add(new LocalStatusModel() { ColumnName = aValidColumn, ErrorCode = aResult.ErrorCode });
            }
            else
            {
                if (aLocalStatus != null)
                    aLocalStatus.RemoveAll(it => it.ColumnName.ToLower() == aValidColumn.ToLower());
            }
            // When no statuses remain, an empty string is stored instead of an empty JSON array.
            if (aLocalStatus == null || aLocalStatus.Count == 0)
                return "";
            return MyJson.SerializeObject(aLocalStatus, "");
        }

        /// <summary>
        /// 转化变动
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aEditStatus"></param>
        /// <param name="aLocalStatus"></param>
        /// <returns></returns>
        private static Parameters CreateEditorParameters(Column aColumn, object aValue, int aEditStatus, string aLocalStatus = null)
        {
            var vResult = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref vResult, true);
            // An unchanged row loaded with Select status is marked as Update, so later reads treat
            // it as edited.
            if (aEditStatus == (int)EditStatusType.Select)
                vResult.Add(ComponentGoodsWindowEditor.EditorTag, (int?)(int)Prilarix.HuiChuan.ETagType.Update, false);
            // LocalStatus is always written, so the default null overwrites any stored status.
            vResult.Add(ComponentGoodsWindowEditor.LocalStatus, aLocalStatus, false);
            return vResult;
        }
        #endregion
    }
}
