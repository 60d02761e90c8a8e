/*
 * Reads the rows a user has selected in an ExGridData by turning the grid's selection state into
 * per-database reads. ExecuteReadSelectedData first chooses between positive selection, which
 * gathers the selected keys, and inverse selection, which gathers the unselected keys to exclude.
 * It then walks the search indexes built from the grid's secondary condition. With a one-column
 * primary key it filters in the query with In or NotIn over values converted by
 * DefinitionDataTypeValue. With a composite key it reads each index unfiltered and matches joined
 * key strings in the reader callback.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 表格对象操作的业务逻辑辅助类
    /// </summary>
    public partial class ExGridDataHelper
    {
        /// <summary>
        /// Row limit passed to every ExecuteDataReader call in this method.
        /// </summary>
        private const int select_max_count = 5000;

        /// <summary>
        /// 读取数据的方法
        /// </summary>
        /// <param name="dataGrid">表格对象</param>
        /// <param name="readEvent">读取数据的方法</param>
        /// <param name="selectCommand">自定义的sql命令对象，默认为null，将调用表格数据源的GetNewCommand</param>
        /// <param name="isDesc">指定是否降序读取（时间升序），默认为true，表示降序读取</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExecuteReadSelectedData(ExGridData dataGrid, Func<DataReaderItem, bool> readEvent, Command selectCommand = null, bool isDesc = true)
        {
            // When IsSelectedAll is true this stays empty and isNormalSelected stays false, so
            // both branches below get an empty exclusion list.
            SearchKey[] selectedKeys = new SearchKey[0];
            bool isNormalSelected = false;
            // IsSelectedAll is nullable, so only false and null enter this block.
            if (dataGrid.IsSelectedAll != true)
            {
                // Example: TotalCount 120 with MaxDisplay 500 gives positive selection, while
                // TotalCount 500 with IsSelectedAll null falls to the inverse branch.
                if (dataGrid.TotalCount < dataGrid.MaxDisplay || dataGrid.IsSelectedAll == false)
                {
                    //1.IsSelectedAll == false：表示确定是符合筛选条件的数据。那么，使用正常选中定位方式，没有选中不处理即可，
                    //因为筛选条件不可能被网关上传数据，被筛走
                    //2.TotalCount < dataGrid.MaxDisplay：表示没有筛选条件，是最新的全部数据，并且是还能继续下滚，
                    //那么，网关不可能去上传筛选数据，只可能上传新数据
                    isNormalSelected = true;
                }
                if (isNormalSelected)
                {
                    // The keys carry their database index, which lets the loops below split them
                    // per database.
                    selectedKeys = dataGrid.GetSelectedDataFlow<SearchKey>().ToArray();
                    // With positive selection and nothing selected there is nothing to read, so no
                    // query is issued.
                    if (selectedKeys.Length == 0)
                        return;
                }
                else
                {
                    //1.IsSelectedAll未知，避免非筛选数据导致的循环搜索，应该限定筛选条件下进行未选反查定位，
                    //2.全部数据达到了最大显示条数，保险起见进入反选分支
                    selectedKeys = dataGrid.GetExceptSelectedDataFlow<SearchKey>().ToArray();
                }
            }
            // The secondary condition is passed through GetConditionFun, and each resulting item
            // pairs a database Index with its own Where.
            var searchIndex = dataGrid.GetSearchIndex?.Invoke(dataGrid.GetConditionFun(dataGrid.GetCondition(JwDataGridConditionType.Secondary)));
            // A single key column lets the database do the filtering, whereas composite keys are
            // matched in memory below.
            if (dataGrid.CurrentSearchCache.PrimaryKeys.Length == 1)
            {
                //多数服务一级主键只有一个，一级逐个去搜索
                foreach (var useIndex in searchIndex)
                {
                    //依次筛选逐个库读取
                    var keys = selectedKeys.FindAll(key => key.DBIndex?.ID == useIndex.Index?.ID && Equals(key.DBIndex?.Plat, useIndex.Index?.Plat));
                    // Only the first key of this database is checked for length, so all keys of
                    // one database are taken to have the same shape.
                    var keyFirst = keys.FirstOrDefault();
                    if (keyFirst != null)
                    {
                        // A key whose part count differs from the primary key columns cannot be
                        // mapped onto primaryKeyColumn.
                        if (dataGrid.CurrentSearchCache.PrimaryKeys.Length != keyFirst.Key.Length)
                            throw new Exception("搜索列与表的主键列不一致！");
                    }

                    //搜索序列号，可被附加搜索条件筛选
                    var primaryKeyColumn = dataGrid.CurrentSearchCache.PrimaryKeys
                        .FirstOrDefault();

                    // The key filter is added to a copy of useIndex.Where: several indexes may share
                    // one Where (the grid's), which must not gather the keys of every database.
                    var keyWhere = useIndex.Where == null ? new WhereBuilder() : useIndex.Where.Copy();
                    //将筛选数据库序列号加入筛选条件
                    keyWhere.And(new Parameter(primaryKeyColumn, isNormalSelected ? Operator.In : Operator.NotIn,
                        keys.Select(key => DefinitionDataTypeValue(primaryKeyColumn.Type, key.Key.FirstOrDefault()))
                        .FindAll(key => key != null)
                        .Select(key => new Value(key))
                        .ToArray()));

                    //正式筛选数据库
                    var cmd = selectCommand == null ? dataGrid.CurrentSearchCache.GetNewCommand() : selectCommand.Copy();
                    // The command takes the copied Where, so the key filter and any secondary
                    // condition both apply.
                    cmd.WhereBuilder = keyWhere;

                    // In this branch readEvent receives every returned row directly, and its
                    // result decides whether reading continues.
                    cmd.ExecuteDataReader(useIndex.Index, readEvent, select_max_count, isDesc);
                }
            }
            else
            {
                //复合主键的情况：准备一个字典，按库存储选中数据的主键值组合
                //用来拿来排除结果。由于是复合主键，所以用单次联合搜索
                var originalMaterials = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.HashSet<string>>();
                // Example: a key with Plat 2, ID 7 and parts [15, "A"] is stored under "2:7" as
                // the string "15_A".
                foreach (var key in selectedKeys)
                {
                    var db = $"{key.DBIndex.Plat}:{key.DBIndex.ID}";
                    if (!originalMaterials.TryGetValue(db, out var set))
                        originalMaterials[db] = set = new System.Collections.Generic.HashSet<string>();
                    set.Add(string.Join("_", key.Key));
                }
                //依次筛选逐个库读取
                foreach (var useIndex in searchIndex)
                {
                    //取出该库对应的主键值组合
                    if (!originalMaterials.TryGetValue($"{useIndex.Index.Plat}:{useIndex.Index.ID}", out var materials))
                        materials = new System.Collections.Generic.HashSet<string>();

                    //正式筛选数据库
                    var cmd = selectCommand == null ? dataGrid.CurrentSearchCache.GetNewCommand() : selectCommand.Copy();
                    // No key filter is added here, so the index returns all rows matching its
                    // Where and the callback decides which rows to keep.
                    cmd.WhereBuilder = useIndex.Where;
                    // This counts only the rows handed to readEvent, starting again from zero for
                    // each database.
                    var count = 0;
                    // Rows are skipped by returning true and reading is stopped by returning
                    // false, following the meaning of the callback's result.
                    cmd.ExecuteDataReader(useIndex.Index, readItem =>
                    {
                        //正选时已读取到全部选中数量，则停止
                        if (isNormalSelected && count == materials.Count)
                            return false;
                        //判断主键是否存在
                        var key = string.Join("_", dataGrid.CurrentSearchCache.PrimaryKeys.Select(pKey => readItem[pKey]));
                        // In positive mode a row is skipped when its key is absent from the set.
                        // In inverse mode it is skipped when its key is present.
                        if ((isNormalSelected && !materials.Contains(key)) || (!isNormalSelected && materials.Contains(key)))
                            return true;//不属于选中数据，或属于排除数据，跳过
                        count++;
                        // A null readEvent yields false, which stops the read at the first kept
                        // row.
                        return readEvent?.Invoke(readItem) ?? false;
                    }, select_max_count, isDesc);
                }
            }
        }

        /// <summary>
        /// 类型转换成为正确数据格式
        /// </summary>
        /// <param name="dataType">转换的类型</param>
        /// <param name="value">转换的值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object DefinitionDataTypeValue(DataType dataType, DataReaderValue value)
        {
            // Conversions rely on DataReaderValue's explicit casts. UINTEGER and ULONG use the
            // signed int and long casts, TIME and DATE both become DateTime, and UNKNOWN or any
            // unlisted type becomes string.
            switch (dataType)
            {
                case DataType.INTEGER:
                case DataType.UINTEGER:
                    return (int)value;
                case DataType.LONG:
                case DataType.ULONG:
                    return (long)value;
                case DataType.BOOL:
                    return (bool)value;
                case DataType.SHORT:
                    return (short)value;
                case DataType.DECIMAL:
                    return (decimal)value;
                case DataType.FLOAT:
                    return (float)value;
                case DataType.DOUBLE:
                    return (double)value;
                case DataType.BYTE:
                    return (byte)value;
                case DataType.TIME:
                case DataType.DATE:
                    return (DateTime)value;
                case DataType.UNKNOWN:
                case DataType.STRING:
                default:
                    return (string)value;
            }
        }
    }
}
