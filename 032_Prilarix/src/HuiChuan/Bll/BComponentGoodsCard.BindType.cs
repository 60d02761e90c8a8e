/*
 * Part of the goods-card component logic: it updates bind types in parallel batches and builds the
 * editor-tag and local-status values written back to editor rows. UpdateBindType resolves the
 * database index from the account id, splits the id list and sums the counts returned by
 * UpdateBindTypeCore for each batch. BuildLocalStatusJson and BuildEditorParameters prepare
 * per-column validation state and update parameters. GetSelectedItem reads the first editor row
 * for a component.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 商品卡片组件业务逻辑类
    /// </summary>
    public partial class BComponentGoodsCard
    {
        /// <summary>
        /// 查询列
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            // The column set is static, so a value assigned here changes the columns for every
            // caller of the class.
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }

        /// <summary>
        /// 更新绑定类型
        /// </summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                var index = DBKeyHelper.GetDBIndex(accId);

                // The ids are split using AppConfig.TaskCount, so each parallel iteration handles
                // one batch and not one id.
                var dataUser = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int success = 0;
                Parallel.ForEach(dataUser, item =>
                {
                    // Batches run concurrently, so the count is summed with Interlocked.Add rather
                    // than a plain increment.
                    Interlocked.Add(ref success, UpdateBindTypeCore(index, item, aBindLevel, aBindIDs));
                    if (aProgress != null)
                    {
                        // Progress advances by one per batch, not per id.
                        aProgress.SetValue(aProgress.Value + 1);
                    }
                });

                // If cancellation happened during the loop the result is 0, even though batches
                // that already finished have written their updates.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return success;
            }
            catch (Exception e)
            {
                // Errors are logged and turned into 0, so a zero result can mean cancelled,
                // failed, or nothing updated.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), e);
                return 0;
            }
        }

        /// <summary>
        /// 是否已有编辑标记
        /// </summary>
        private static bool HasEditorTag(DBIndex idx, DataReaderItem src)
        {
            // A nonzero editor tag counts as tagged; the column is read as an int.
            if ((int)src[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag] != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否没有编辑标记
        /// </summary>
        private static bool HasNoEditorTag(DBIndex idx, DataReaderItem src)
        {
            if ((int)src[Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag] == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 生成本地验证状态
        /// </summary>
        private static string BuildLocalStatusJson(ValidResult aResult, List<LocalStatusModel> aLocalStatus, string aValidColumn)
        {
            // With a result, any existing entry for the column is replaced by one holding the new
            // error code; with a null result, the entry is only removed. The list passed in is
            // changed in place.
            if (aResult != null)
            {
                if (aLocalStatus == null)
                {
                    aLocalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    aLocalStatus.RemoveAll((c) => { return c.ColumnName == aValidColumn; });
                }

                // Example: entries [{A,1},{B,2}], column A, error code 5 gives [{B,2},{A,5}].
                aLocalStatus.Add(new LocalStatusModel()
                {
                    ColumnName = aValidColumn,
                    ErrorCode = aResult.ErrorCode,
                });
            }
            else if (aLocalStatus != null)
            {
                aLocalStatus.RemoveAll((c) =>
                {
                    return c.ColumnName == aValidColumn;
                });
            }

            // When no entries remain, an empty string is stored instead of an empty JSON array.
            if (aLocalStatus == null || aLocalStatus.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(aLocalStatus);
        }

        /// <summary>
        /// 收集参数
        /// </summary>
        private static Parameters BuildEditorParameters(Column aColumn, object aValue, int aEditorTag, string aLocalStatus = null)
        {
            ParameterArray arrP = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref arrP, true);
            // Rows whose tag is still 0 are marked with tag 2 when edited; rows with another tag
            // keep it.
            if (aEditorTag == 0)
            {
                arrP.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.EditorTag, 2);
            }

            // LocalStatus is always added, even when it is null.
            arrP.Add(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.LocalStatus, aLocalStatus);

            return arrP;
        }

        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(aAccId);
            Command cmd = Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.Select();
            cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID == aComponentID;
            // The reader result may be null, so it is checked before materialising.
            IEnumerable<DataReaderItem> items = cmd.ExecuteDataReader(index).Read();
            if (items != null)
            {
                // An empty result falls through, so a missing component returns null.
                List<DataReaderItem> list = items.ToList();
                if (list.Count > 0)
                {
                    return list.First();
                }
            }

            return null;
        }
    }
}
