/*
 * Static data operations on short label chain component rows: a bulk update of bind level and bind
 * IDs run as parallel batches, a lookup of one row by component ID, checks on the editor tag
 * column, and helpers that build local status JSON and update parameters. Both database methods
 * first turn the account ID into a DB index that every command runs against. The bulk update
 * checks the Progress cancel flag before and after its parallel work, and it logs and swallows any
 * exception, returning 0.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 智能短标签链接组件
    /// </summary>
    public partial class BComponentShortlabelchain
    {

        /// <summary>
        /// 自定义查询字段
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            // Both accessors read and write the shared CachedColumnArray directly, so a set is
            // seen by every later caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CachedColumnArray; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { CachedColumnArray = value; }
        }


        /// <summary>
        /// 批量更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                // A cancel requested before the call returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var dbIndex = DBKeyHelper.GetDBIndex(accId);
                // The IDs are split by AppConfig.TaskCount, and each group becomes one UPDATE with
                // an IN filter that runs on its own parallel task.
                var splits = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;

                //允许多线程并发运行
                Parallel.ForEach(splits, items =>
                {
                    // Empty groups are skipped so no command is built with an empty IN list.
                    if (items.Count > 0)
                    {
                        Command commandUpdateByFilter = ComponentShortlabelchainEditor
                            .Update(BTag.CreateParameter(ComponentShortlabelchainEditor.ComponentLevel, aBindLevel),
                                    BTag.CreateParameter(ComponentShortlabelchainEditor.ComponentBindings, aBindIDs))
                            .Where(ComponentShortlabelchainEditor.ComponentID.In(items.ToArray()));

                        int result = commandUpdateByFilter.ExecuteNonQuery(dbIndex);
                        // The tasks run at the same time, so the affected-row counts are summed
                        // atomically to keep any from being lost.
                        Interlocked.Add(ref _SuccessCount, result);
                    }

                });
                // A cancel raised while the batches ran still returns 0, even though the batches
                // that already ran have changed their rows.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // An exception from any batch ends up here, is logged under message 126100 and
                // gives the result 0.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
            }
            return 0;
        }


        /// <summary>
        /// 获取已选中的组件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var command = ComponentShortlabelchainEditor.Select();
            command.WhereBuilder = (ComponentShortlabelchainEditor.ComponentID == aComponentID);
            var ret = command.ExecuteDataReader(dbIndex).Read();
            // A null read gives null, but First throws if the read yields no rows.
            return ret?.ToList()?.First();
        }



        /// <summary>
        /// 判断编辑标记是否已设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool HasEditorTag(DBIndex a, DataReaderItem b) => (int)b[ComponentShortlabelchainEditor.EditorTag] != 0;

        /// <summary>
        /// 判断编辑标记是否为空
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool IsEditorTagClear(DBIndex a, DataReaderItem b) => (int)b[ComponentShortlabelchainEditor.EditorTag] == 0;

        /// <summary>
        /// 计算本地状态值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string UpdateLocalStatus(ValidResult aResult, List<LocalStatusModel> aLocalStatus, string aValidColumn)
        {
            // A result replaces the entry for aValidColumn. For example, [{A,1},{B,2}] with column
            // A and ErrorCode 5 becomes [{B,2},{A,5}]. A null result only removes A, giving
            // [{B,2}].
            if (aResult != null)
            {
                if (aLocalStatus == null)
                {
                    // This new list is local, so the caller never sees it; a list passed in is
                    // changed in place.
                    aLocalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    aLocalStatus.RemoveAll(a => a.ColumnName == aValidColumn);
                }
                aLocalStatus.Add(new LocalStatusModel() { ColumnName = aValidColumn, ErrorCode = aResult.ErrorCode });
            }
            else if (aLocalStatus != null)
            {
                aLocalStatus.RemoveAll(a => a.ColumnName == aValidColumn);
            }
            // An empty status gives an empty string instead of a JSON empty array.
            if (aLocalStatus == null || aLocalStatus.Count == 0) return "";
            return MyJson.SerializeObject(aLocalStatus, "");
        }


        /// <summary>
        /// 生成参数信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Parameters BuildEditorParameters(Column aColumn, object aValue, int editorTag, string localStatus = null)
        {
            var parameters = new ParameterArray();
            // The column's own value goes in first, and the editor fields are added after it.
            BTag.GetParameter(aColumn, aValue, ref parameters, true);

            if (editorTag == 0)
            {
                // A tag of 0 is raised to 2, while any nonzero tag is left unchanged.
                parameters.Add(ComponentShortlabelchainEditor.EditorTag, (int?)2, false);
            }
            // LocalStatus is always written, so a null localStatus is sent as well.
            parameters.Add(ComponentShortlabelchainEditor.LocalStatus, localStatus, false);
            return parameters;
        }
    }
}
