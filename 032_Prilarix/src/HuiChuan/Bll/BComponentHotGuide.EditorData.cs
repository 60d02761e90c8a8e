/*
 * Applies bulk text and URL edits to hot-guide component editor rows, and reads, copies, inserts
 * and checks those rows in each account's database. The batch edits all work the same way. Each
 * one resolves the account's DBIndex and merges the requested columns with BaseColumns. It then
 * splits the ids into chunks with AppConfig.TaskCount and hands each chunk to ExecuteSql with a
 * per-row callback. Each Apply method reads the row's current values and queues changed values
 * into the shared ParameterArray. It rewrites the row's LocalStatus JSON only when at least one
 * column changed. Failures are logged and turned into false, 0 or null rather than rethrown.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper;
using static Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentHotGuide
    {
        #region 编辑
        #region 文本编辑

        #region 批量文本 替换
        /// <summary>
        /// 文本替换
        /// </summary>
        private static bool ApplyWordReplace(long accId, string LocalStatus, DataReaderItem aData, WordReplaceEditModel aModel, Regex aRegex, ref ParameterArray _ParameterArray)
        {
            // Deserializes the stored LocalStatus JSON and runs WordEditReplace with the shared
            // regex on each selected column. For each successful result it queues the new value
            // and replaces that column's status entry with the validation result of the new value.
            // Unlike the insert and URL edits, empty values are not skipped here. Returns true
            // only when at least one column changed. Any exception is logged and reported as
            // false, so the row is treated as unedited.
            try
            {
                string aValue = null;
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                bool IsEdit = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Column column = aModel.Columns[i].Column;
                    string aKey = column.Name;
                    WordEditResult aResult = WordEditHelper.WordEditReplace((string)aData[aKey], aModel.ReplaceString, aRegex);
                    if (aResult.Result)
                    {
                        _ParameterArray.Add(column, aResult.NewValue);
                        // GetLocalStatusModel returns the list to keep, keyed by the column name.
                        // Reassigning it means later columns in the loop build on this column's
                        // status change.
                        list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, aResult.NewValue), list, aKey);
                        IsEdit = true;
                    }
                }
                // With no change, LocalStatus is never added to the parameter array, so an
                // untouched row gets no queued parameters at all.
                if (!IsEdit)
                {
                    return IsEdit;
                }
                // Serialized once after the loop, so several changed columns produce a single
                // LocalStatus parameter holding all of their status entries.
                aValue = MyJson.SerializeObject(list);
                _ParameterArray.Add(HuiChuan.ComponentHotGuideEditor.LocalStatus, aValue);

                return IsEdit;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), exception);
                return false;
            }
        }

        /// <summary>
        /// 替换编辑添加
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            #region 参数
            // aEditMode arrives untyped and is cast with "as". Any other model type leaves aModel
            // null, so reading aModel.Columns throws. The catch below logs it and nothing is
            // edited.
            WordInsertEditModel aModel = null;
            DBIndex _Index;
            List<SqlColumn> _Columns;
            #endregion
            try
            {
                #region 检验

                aModel = aEditMode as WordInsertEditModel;
                // Cancellation is checked here only once, before any chunk starts. The same
                // progress object is then passed on to ExecuteSql.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The merged list fixes which columns are read for every row, so the callback can
                // index aData by each edited column's name.
                _Columns = MergeColumns(aModel.Columns);
                _Index = DBKeyHelper.GetDBIndex(acc);
                #endregion
                // Each chunk of ids is one unit of parallel work, with at most four chunks running
                // at once. An exception thrown inside a chunk surfaces as an AggregateException
                // from Parallel.ForEach and is logged by the outer catch.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, Id =>
                {
                    // The callback reads the row's stored LocalStatus text with ToString and
                    // passes it, the row and the shared model to ApplyWordInsert for that row's
                    // parameter array.
                    ExecuteSql(_Index, Id, _Columns, (DataReaderItem eItem, ref ParameterArray _ParameterArray) => ApplyWordInsert(acc, eItem[HuiChuan.ComponentHotGuideEditor.LocalStatus].ToString(), eItem, aModel, ref _ParameterArray), aProgress);
                });
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), exception);
            }
        }
        private static bool ApplyWordInsert(long accId, string LocalStatus, DataReaderItem aData, WordInsertEditModel aModel, ref ParameterArray _ParameterArray)
        {
            // Same flow as ApplyWordReplace, but each column's text is inserted with the model's
            // InsertString and Post setting. The column whose lower-cased name equals the
            // looked-up message goes through WordEditInsertHttp. Every other column goes through
            // WordEditInsert.
            try
            {
                string aValue = null;
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                bool IsEdit = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Column column = aModel.Columns[i].Column;
                    string aKey = column.Name;
                    // ToLower is culture-sensitive, and the looked-up text is compared as-is. The
                    // special branch is reached only if that text is itself lower case.
                    if (aKey.ToLower() == StringResources.StringLookup.GetMessage(3716))
                    {
                        // With IsSkipNull set, a null or empty value is left alone. No parameter
                        // is queued and its status entry is not touched.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aData[aKey]))
                        {
                            continue;
                        }
                        WordEditResult aResult = WordEditHelper.WordEditInsertHttp((string)aData[aKey], aModel.InsertString, aModel.Post);
                        if (aResult.Result)
                        {
                            _ParameterArray.Add(column, aResult.NewValue);
                            list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, aResult.NewValue), list, aKey);
                            IsEdit = true;
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aData[aKey]))
                        {
                            continue;
                        }
                        WordEditResult aResult = WordEditHelper.WordEditInsert((string)aData[aKey], aModel.InsertString, aModel.Post);
                        if (aResult.Result)
                        {
                            _ParameterArray.Add(column, aResult.NewValue);
                            list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, aResult.NewValue), list, aKey);
                            IsEdit = true;
                        }
                    }
                }
                if (!IsEdit)
                {
                    return IsEdit;
                }
                aValue = MyJson.SerializeObject(list);
                _ParameterArray.Add(HuiChuan.ComponentHotGuideEditor.LocalStatus, aValue);

                return IsEdit;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), exception);
                return false;
            }
        }

        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            #region 参数检验
            DBIndex _Index;
            List<SqlColumn> _Columns;
            #endregion
            // Same batch flow as WordEditInsert, except that the model is already typed, so no
            // cast can fail. A null aModel still throws when its Columns are read, and the
            // exception is logged.
            try
            {
                #region 检验
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                _Columns = MergeColumns(aModel.Columns);
                _Index = DBKeyHelper.GetDBIndex(acc);

                #endregion

                // The ids are split by AppConfig.TaskCount, and each resulting list is processed
                // by one parallel iteration of ExecuteSql.
                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> reality = new ConcurrentBag<long>();
                Parallel.ForEach(_Ids, new ParallelOptions { MaxDegreeOfParallelism = 4 }, Id =>
                {
                    ExecuteSql(_Index, Id, _Columns, (DataReaderItem eItem, ref ParameterArray _ParameterArray) => ApplyUrlEdit(acc, eItem[HuiChuan.ComponentHotGuideEditor.LocalStatus].ToString(), eItem, aModel, ref _ParameterArray), aProgress);
                });
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), exception);
            }
        }
        private static bool ApplyUrlEdit(long accId, string LocalStatus, DataReaderItem aData, URLEditModel aModel, ref ParameterArray _ParameterArray)
        {
            // For each model column, the column whose lower-cased name equals the looked-up
            // message is edited with URLEdit, and every other column with URLEditHttp. A value
            // counts as changed only when the helper succeeds and returns text that differs from
            // the stored value. LocalStatus is rewritten once after the loop if anything changed.
            // Exceptions are logged and the row is reported as unedited.
            try
            {
                bool IsEdit = false;
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatus);
                string aValue = null;
                foreach (SqlColumn sColumn in aModel.Columns)
                {
                    Column column = sColumn.Column;
                    string aKey = column.Name;
                    if (aKey.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aData[aKey]))
                        {
                            continue;
                        }
                        URLEditResult aResult = URLEditHelper.URLEdit((string)aData[aKey], aModel);

                        // Equals is an ordinal, case-sensitive comparison. A result that differs
                        // only in letter case still counts as an edit.
                        if (!aResult.Result || aResult.NewValue.Equals((string)aData[aKey]))
                        {
                            continue;
                        }
                        IsEdit = true;
                        _ParameterArray.Add(column, aResult.NewValue);
                        list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, aResult.NewValue), list, aKey);

                    }
                    else
                    {
                        // IsSkipNull applies in both branches, so empty URLs are never passed to
                        // either helper when it is set.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aData[aKey]))
                        {
                            continue;
                        }
                        URLEditResult aResult = URLEditHelper.URLEditHttp((string)aData[aKey], aModel);
                        if (!aResult.Result || aResult.NewValue.Equals((string)aData[aKey]))
                        {
                            continue;
                        }
                        IsEdit = true;
                        _ParameterArray.Add(column, aResult.NewValue);
                        list = ValidCommon.GetLocalStatusModel(ComponentHotGuideValid.ValidColumn(column, aResult.NewValue), list, aKey);
                    }
                }
                if (!IsEdit)
                {
                    return IsEdit;
                }
                aValue = MyJson.SerializeObject(list);
                _ParameterArray.Add(HuiChuan.ComponentHotGuideEditor.LocalStatus, aValue);
                return IsEdit;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), exception);
                return false;
            }
        }

        /// <summary>
        /// 获取参数值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="_ParameterArray"></param>
        /// <returns></returns>
        static string GetParameterValue(string value, ParameterArray _ParameterArray)
        {
            // Returns the effective LocalStatus text for a row: the value already queued in this
            // update, otherwise the value passed in. Either of two looked-up sentinel texts is
            // normalized to an empty string. If value is null and no LocalStatus parameter is
            // queued, the Equals call throws a NullReferenceException, which this method does not
            // catch.
            string one = value;
            // A LocalStatus value already queued in this update (the edits write it) takes
            // precedence over the stored value passed in.
            Parameter _Parameter = _ParameterArray.ToArray().Find(f => f.Column.Name == HuiChuan.ComponentHotGuideEditor.LocalStatus.Name);
            if (_Parameter != null)
            {
                // Only the first value of the queued parameter is used.
                one = _Parameter.Values[0].ToString();
            }
            // Both sentinel comparisons are exact and case-sensitive. Any other text is returned
            // unchanged.
            if (one.Equals(StringResources.StringLookup.GetMessage(125974)) || one.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                one = string.Empty;
            }
            return one;
        }

        /// <summary>
        /// 检验列的 重复性
        /// </summary>
        static List<Data.V3.SqlColumn> MergeColumns(List<Data.V3.SqlColumn> sqlColumns)
        {
            // Puts BaseColumns first, then appends each requested column whose name is not already
            // present. Matching is by Column.Name, so when a requested column shares a name with a
            // base column, the base instance is kept. Repeated requests for the same name collapse
            // to the first one. For example, base columns A and B with a request of C, B, C yield
            // A, B, C.
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(BaseColumns);
            foreach (var item in sqlColumns)
            {
                if (_Columns.Find(item1 => item1.Column.Name == item.Column.Name) == null)
                {
                    _Columns.Add(item);
                }
            }
            // The final Distinct uses SqlColumn's own equality. The name check has already removed
            // duplicates among the requested columns.
            return _Columns.ToList().Distinct().ToList();
        }

        /// <summary>
        /// 替换参数
        /// </summary>
        /// <param name="text"></param>
        /// <param name="_Column"></param>
        /// <param name="_ParameterArray"></param>
        /// <returns></returns>
        static string GetColumnParameterValue(string text, ParameterArray _ParameterArray, Column _Column)
        {
            // Returns the first value already queued for _Column in this update, if any. Otherwise
            // it returns the given text, so a caller sees the pending value instead of the stored
            // one.
            string result = text;
            Parameter _Parameter = _ParameterArray.ToArray().Find(f => f.Column.Name == _Column.Name);
            if (_Parameter != null)
            {
                result = _Parameter.Values[0].ToString();
            }
            return result;
        }


        #endregion

        #endregion
        #region 为之添加组件
        /// <summary>
        /// 组件添加
        /// </summary>
        /// <param name="_Index">数据库索引</param>
        /// <param name="_ParameterArray">参数</param>
        /// <param name="_AccountID">账户 ID </param>
        /// <param name="aRemark">备注</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertParameters(DBIndex _Index, ParameterArray _ParameterArray, long _AccountID, string aRemark)
        {
            // Takes a new id from AddMaterialID for the ComponentIdea material type. It then
            // builds the default editor values for that id and merges them with the caller's
            // parameters. The caller's values win: a default is added only when no parameter with
            // that column name exists.
            long aAddedId = AddMaterialID.GetAddID(_Index.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] aParameter = HotGuideData.HotGuideQueries.BuildEditorValuesById(_Index, _AccountID, aAddedId);
            List<Parameter> list = _ParameterArray.ToArray().ToList();
            foreach (Parameter item in aParameter)
            {
                if (list.Find(item1 => item1.Column.Name == item.Column.Name) == null)
                {
                    list.Add(item);
                }
            }
            // The row is inserted first, and only then are the Add tag and the component list
            // record written for the same id. The method has no try block, so a failure at any
            // step propagates to the caller and skips the later steps.
            HuiChuan.ComponentHotGuideEditor.Insert(list.ToArray()).ExecuteNonQuery(_Index);

            //添加 标记
            BTag.InsertTag(_Index, aAddedId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentHotGuide, aRemark, StringResources.StringLookup.GetMessage(25322));
            //插入组件操作记录 
            BComponentList.Insert(_Index, aAddedId, 105016);
        }

        #endregion
        #region 复制到剪切板
        /// <summary>
        /// 复制数据 到剪切板 
        /// </summary>
        /// <param name="aDic">复制的数组</param>
        /// <param name="sqlColumns">数值列</param>
        /// <param name="spltChar">列分划的字符</param>
        /// <param name="_Builder">剪切板内容</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Accounts are processed one after another, with one query per account over that
                // account's id list. Each row becomes one line: every column in sqlColumns is
                // formatted by FormatColumnValue and followed by spltChar, including after the
                // last column. For example, columns A and B with a comma give "a,b," and then a
                // newline.
                List<long> accList = aDic.Keys.ToList();
                int index = 0;
                for (int i = 0; i < accList.Count; i++)
                {
                    long aAccID = accList[i];
                    DBIndex _Index = DBKeyHelper.GetDBIndex(aAccID);
                    List<long> idList = aDic[aAccID];
                    // The editor table is inner-joined to ComponentList and Account, so only
                    // components that have a matching list row and account row produce lines.
                    Command _Command = HuiChuan.ComponentHotGuideEditor.Select(sqlColumns.ToArray());
                    _Command.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentHotGuideEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    _Command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    _Command.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == idList.ToArray());
                    DataReader _DataReader = _Command.ExecuteDataReader(_Index);
                    foreach (DataReaderItem aData in _DataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            // A cancel returns at once and leaves the rows already written in
                            // _Builder. An exception is logged and leaves partial content in the
                            // same way.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // index counts rows across all accounts and drives the progress value.
                            // It advances only when a progress object is supplied.
                            Interlocked.Increment(ref index);
                            aProgress.SetValue(index);
                        }
                        foreach (var _Column in sqlColumns)
                        {
                            _Builder.Append(FormatColumnValue(_Column, aData));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }

            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), exception);
            }

        }
        #endregion

        #region 获取组件
        /// <summary>
        /// 获取组件推广链接 或者落地页URL 用默认的域名 URL
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentHotGuide(long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 returns null without touching any database.
            if (accId == 0)
            {
                return null;
            }
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);

            Command hotGuide = HuiChuan.ComponentHotGuideEditor.Select(column);
            hotGuide.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == groupId);

            var aValue = hotGuide.ExecuteScalar(dbIndex);
            // A database NULL is mapped to a plain null, so callers test one value for "no data".
            if (aValue == DBNull.Value)
            {
                return null;
            }
            return aValue;
        }
        /// <summary>
        /// 查询所有数据
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="groupColumns">数据字段</param>
        /// <returns>DataReader</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            // No WHERE clause is set, so every editor row in the account's database is returned
            // with the requested columns.
            return HuiChuan.ComponentHotGuideEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            // Builds exactly the same query as Select(accId, columns): all rows, no filter.
            return HuiChuan.ComponentHotGuideEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        /// <summary>
        /// 查询组件 数据
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="groupId">组件 ID</param>
        /// <param name="columns">字段值</param>
        /// <returns>DataReader</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            // Returns the first row whose ComponentID equals groupId, or null when the reader is
            // null or has no rows.
            Command query = HuiChuan.ComponentHotGuideEditor.Select(columns);
            query.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == groupId);
            DataReader dr = query.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dr != null && dr.Count > 0)
            {
                return dr.Read().FirstOrDefault();
            }
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            // Reads the columns listed in ExportColumn, filtered to one component id.
            Command _Command = HuiChuan.ComponentHotGuideEditor.Select(ExportColumn.Values.ToArray());
            _Command.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == groupid);
            _Command.GetSqlText(_Index);
            DataReader _DataReader = _Command.ExecuteDataReader(_Index);
            // Returns the reader's row sequence directly, so rows are consumed by whoever
            // enumerates the result.
            return _DataReader.Read();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            // Returns the first row for the component id, or null when the reader is null or
            // yields nothing. Any further rows are ignored.
            Command _Command = HuiChuan.ComponentHotGuideEditor.Select(aColumn);
            _Command.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == groupid);
            DataReader _DataReader = _Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (_DataReader != null)
            {
                foreach (var aData in _DataReader.Read())
                {
                    return aData;
                }
            }
            return null;
        }

        #region 组件报告
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // No selected keys means no query, and the result is null rather than an empty reader.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }

            // Both dates are converted to DateTimeHelper's day integers. The range below includes
            // both the begin and the end day.
            int _BeginDate = DateTimeHelper.GetDay(beginDate);
            int _EndDate = DateTimeHelper.GetDay(endDate);

            // Each long id is converted into a Value so the list can be used in the id condition.
            List<Value> idArray = new List<Value>();
            foreach (long itemValue in searchKey.keys)
            {
                idArray.Add(itemValue);
            }
            Command _Command = HuiChuan.ComponentList.Select(columns);

            // The filter combines the id list with the day range. The query runs against the
            // database of searchKey.accId, so every key must belong to that one account.
            _Command.WhereBuilder = HuiChuan.ComponentList.ComponentId == idArray.ToArray() & HuiChuan.ComponentReport.Day >= _BeginDate & HuiChuan.ComponentReport.Day <= _EndDate;
            return _Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }
        #endregion 组件报告
        #endregion


        #region 组件修改

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Command BuildSelectCommand(List<long> IdList, params Column[] aColumn)
        {
            // ComponentID, LocalStatus and EditorTag are always appended after the caller's
            // columns. This happens even if the caller already asked for them, so they can appear
            // twice.
            List<SqlColumn> sqlColumns1 = new List<SqlColumn>();
            foreach (Column item in aColumn)
            {
                sqlColumns1.Add(item);
            }
            sqlColumns1.Add(HuiChuan.ComponentHotGuideEditor.ComponentID);
            sqlColumns1.Add(HuiChuan.ComponentHotGuideEditor.LocalStatus);
            sqlColumns1.Add(HuiChuan.ComponentHotGuideEditor.EditorTag);
            Command result = HuiChuan.ComponentHotGuideEditor.Select(sqlColumns1.ToArray());
            // A null or empty id list leaves the command without a WHERE clause, so it selects
            // every editor row.
            if (IdList != null && IdList.Count > 0)
            {
                result.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == IdList.ToArray());
            }
            return result;
        }
        #endregion

        #region 审核
        /// <summary>
        /// 组件审核 读取编辑
        /// </summary>
        /// <param name="_ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentHotGuideObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // Returns true only when every editor row for every listed id in every account has
                // EditorTag equal to 1. A null dictionary gives false, and an empty one gives
                // true.
                if (_ids == null)
                {
                    return false;
                }
                foreach (long aAccId in _ids.Keys)
                {
                    DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);
                    Command _Command = HuiChuan.ComponentHotGuideEditor.Select();
                    _Command.WhereBuilder = (HuiChuan.ComponentHotGuideEditor.ComponentID == _ids[aAccId].ToArray());
                    DataReader _DataReader = _Command.ExecuteDataReader(_Index);
                    // First() throws when an account's query returns no rows, and the cast throws
                    // when EditorTag is not an int. The catch turns either case into false, so an
                    // account with no matching rows fails the check.
                    _ = (int)_DataReader.Read().First()[HuiChuan.ComponentHotGuideEditor.EditorTag];
                    foreach (DataReaderItem item in _DataReader.Read())
                    {
                        if (1 != (int)item[HuiChuan.ComponentHotGuideEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129546), exception);
                return false;
            }
        }
        #endregion
        #region 组件修改
        /// <summary>
        /// 修改编辑
        /// </summary>
        /// <param name="accId">账户 ID</param>
        /// <param name="aId">组件 ID</param>
        /// <param name="aColumn">修改的字段</param>
        /// <param name="aValue">修改的值</param>
        /// <param name="aProgress">进度</param>
        /// <returns>修改成功数量</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            #region 参数
            DBIndex _Index;
            #endregion
            try
            {
                #region 检验
                // The value is validated once, before the work starts, because the same column and
                // value are written to every id. The single validation result is handed to each
                // ExecuteSql call.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _Valid = ComponentHotGuideValid.ValidColumn(aColumn, aValue);
                _Index = DBKeyHelper.GetDBIndex(accId);

                #endregion
                // The ids are split by AppConfig.TaskCount. Unlike the batch edits, no
                // MaxDegreeOfParallelism is set here, so the default scheduler decides how many
                // chunks run at once.
                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // Each chunk's success count is added with Interlocked.Add, because chunks finish
                // on different threads and share _SuccessCount.
                Parallel.ForEach(_Ids, item => Interlocked.Add(ref _SuccessCount, ExecuteSql(_Index, item, aColumn, aValue, _Valid, aProgress)));
                // A cancel seen after the parallel run discards the counted successes, and 0 is
                // returned.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception exception)
            {
                // Any exception, including one wrapped in an AggregateException from a chunk, is
                // logged and reported as zero successes.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), exception);
                return 0;
            }
        }

        #endregion
        #endregion
    }
}
