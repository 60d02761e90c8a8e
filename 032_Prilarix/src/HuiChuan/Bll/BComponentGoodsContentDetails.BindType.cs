/*
 * Writes binding settings to component goods-content-detail rows and reads them back.
 * UpdateBindType splits the given component IDs into chunks, updates each chunk in parallel on the
 * account's database, and adds up the affected row counts. IsBound checks a row's editor tag, and
 * GetSelectedItem returns one row by component ID. The public methods pick the database from the
 * account ID through DBKeyHelper.GetDBIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsContentDetails
    {
        public static SqlColumn[] SelectedColumn
        {
            // Reads and replaces the static ColumnArray, so a set affects every later caller in
            // the process.
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }

        /// <summary>
        /// 本地更新一批组件内商品解释信息绑定类型的数据
        /// </summary>
        public static Int32 UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                // Returns 0 without touching the database if the caller has already cancelled.
                if (aProgress != null && aProgress.IsCancel) return 0;
                var tIndex = DBKeyHelper.GetDBIndex(accId);

                // Each chunk of IDs becomes one UPDATE statement filtered with IN.
                var tList = aId.SplitByCount(AppConfig.TaskCount);
                int tSuccessCount = 0;

                Parallel.ForEach(tList, (aId2) =>
                {
                    // Built inside the loop so each parallel task has its own column list; every
                    // updated row gets EditorTag 2 plus the account ID appended by AppendAccId.
                    var tColumn = ComponentGoodsContentDetailsEditor.AppendAccId(EComponentEditor.GetColumn(EComponentEditor.EditorTag).ToParameter(2));

                    // Display level writes the display pair; any other level writes the action
                    // pair, both with bind type 2 and the same aBindIDs string.
                    if (aBindLevel == EComponentBindLevel.Display)
                    {
                        tColumn = tColumn.AppendColumn(EComponentEditor.GetColumn(EComponentEditor.DisplayBindType).ToParameter(2));
                        tColumn = tColumn.AppendColumn(EComponentEditor.GetColumn(EComponentEditor.DisplayBindIDs).ToParameter(aBindIDs));
                    }
                    else
                    {
                        tColumn = tColumn.AppendColumn(EComponentEditor.GetColumn(EComponentEditor.ActionBindType).ToParameter(2));
                        tColumn = tColumn.AppendColumn(EComponentEditor.GetColumn(EComponentEditor.ActionBindIDs).ToParameter(aBindIDs));
                    }

                    var tCommand = ComponentGoodsContentDetailsEditor.Update(tColumn);
                    // aId holds component IDs: rows are matched on ComponentID.
                    tCommand.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID.In(aId2);
                    var tUpdateResult = tCommand.ExecuteNonQuery(tIndex);

                    // Interlocked because chunks run concurrently; chunks updating 100 and 50 rows
                    // give 150.
                    Interlocked.Add(ref tSuccessCount, tUpdateResult);
                });

                // A cancel during the loop makes the method report 0, while updates already
                // executed remain in the database.
                if (aProgress != null && aProgress.IsCancel) return 0;
                return tSuccessCount;
            }
            catch (Exception ex)
            {
                // Any failure, including one raised inside a parallel chunk, is logged and
                // reported as 0 updated rows.
                AppLogger.Logger.Error(Messages._0110100, ex);
                return 0;
            }
        }

        /// <summary>
        /// 判断数据的编辑标记是否非零
        /// </summary>
        private static bool IsBound(DBIndex aIndex, DataReaderItem aItem)
        {
            // True for any nonzero EditorTag, such as the 2 written by UpdateBindType; the cast
            // expects the column to hold an int.
            if ((int)aItem[ComponentGoodsContentDetailsEditor.EditorTag] != 0)
                return true;
            return false;
        }

        /// <summary>
        /// 通过 ComponentId 获取具体信息
        /// </summary>
        public static DataReaderItem? GetSelectedItem(Int64 aAccId, Int64 aComponentID)
        {
            var tIndex = DBKeyHelper.GetDBIndex(aAccId);
            var tCommand = ComponentGoodsContentDetailsEditor.Select();
            tCommand.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == aComponentID;
            var tItems = tCommand.ExecuteDataReader(tIndex).Read();
            // Only the first matching row is returned; null when no row matches.
            if (tItems != null && tItems.Any())
                return tItems.ToList().First();
            return null;
        }
    }
}
