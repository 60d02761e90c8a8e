/*
 * Batch-edits creative rows in the goods-hologram editor table and reads those rows back for
 * copying, reporting and validity checks. The public batch methods (word insert, URL rewrite,
 * single-column update) split the ids into batches, run several batches in parallel and read each
 * batch with one query. Each row whose EditorTag is 1 goes to a private Apply method, which fills
 * a ParameterArray with the changed columns plus a re-serialized LocalStatus list. A row is
 * updated by ComponentID, with UpdataTime stamped, only when its Apply method returns true.
 * Progress uses a counter shared across batches, and cancellation is checked for each row.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using GoodsHologramEditorData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    /// <summary>
    /// 17 创意表
    /// </summary>
    public partial class BComponentGoodsHologram
    {
        // 批量WORD文本替换
        #region WordEditor
        private static bool ApplyWordReplace(long acc, string o_jsonLocalStatus, DataReaderItem item,
            WordReplaceEditModel wordModel, Regex AdRegex, ref ParameterArray _paras)
        {
            // Returns true only when at least one listed column was changed. In that case _paras
            // holds each new column value plus the re-serialized LocalStatus list; otherwise
            // LocalStatus is not added and the caller skips the row.
            var re = true;
            try
            {
                string _json = null;

                // The status list is parsed once and passed through every column, so each column's
                // validation result is merged into the same list before it is written back once.
                var _list = MyJson.Deserialize<List<LocalStatusModel>>(o_jsonLocalStatus);
                
                var bCheck = false;

                for (var i = 0; i < wordModel.Columns.Count; i++)
                {
                    var col = wordModel.Columns[i];
                    var column = col.Column;

                    var n_local_c = column.Name;
                    
                    n_local_c.ToLower();

                    #region new
                    // The value is read from the row by column name, so the column must be among
                    // those the row was selected with, and the stored value must be text or null
                    // for the string cast.
                    var c_val = (string) item[n_local_c];
                    var wordEditResult_c = WordEditHelper.WordEditReplace(c_val, wordModel.ReplaceString, AdRegex);
                    #endregion

                    // A failed replacement leaves both the parameters and the status list
                    // untouched for this column.
                    if (!wordEditResult_c.Result)
                    {
                        continue;
                    }
                    
                    _paras.Add(column, wordEditResult_c.NewValue);

                    // The new value is validated and the outcome is recorded under this column's
                    // name, so LocalStatus describes the value being written rather than the old
                    // one.
                    _list = ValidCommon.GetLocalStatusModel(ComponentGoodsHologramValid.ValidColumn(column, wordEditResult_c.NewValue), _list, n_local_c);

                    // re stays true throughout, so bCheck becomes true once any column has been
                    // replaced.
                    bCheck = bCheck || re;
                }

                if (!bCheck)
                {
                    return bCheck;
                }

                _json = MyJson.SerializeObject(_list, "");

                _paras.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, _json);
                
                return bCheck;
            }
            catch (Exception ex)
            {
                // On any exception the method returns false, so the caller discards whatever
                // parameters were added before the failure.
                AppLogger.Logger.Error("WordEditorTxtReplace-\r\n", ex);
                return false;
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Inserts text into the chosen columns of every editable row among Ids. If aEditMode
            // is not a WordInsertEditModel, the cast yields null, the first member access throws,
            // and the outer catch only logs it.
            try
            {
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                //处理数据

                var _Columns = MergeColumns(wordInsertEditModel.Columns);


                var _Index = DBKeyHelper.GetDBIndex(acc);

                // Ids are split into batches by AppConfig.TaskCount. Each batch becomes one query
                // with a list filter on ComponentID, and at most four batches run at once.
                var idss = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(idss, new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4
                }, (list) =>
                {
                    try
                    {
                        // The merged column list must include EditorTag, LocalStatus and
                        // ComponentID, because the loop below reads all three from each row.
                        var dataReader = HuiChuan.ComponentGoodsHologramEditor.SelectANDWhere(_Columns.ToArray(),
                            HuiChuan.ComponentGoodsHologramEditor.ComponentID == list.ToArray()).ExecuteDataReader(_Index);

                        if (dataReader == null) return;

                        foreach (var item in dataReader.Read())
                        {
                            if (aProgress != null)
                            {
                                // A cancel returns from this batch only; other running batches
                                // stop when they next check the flag.
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                                // The counter is a static field shared by all parallel batches,
                                // hence Interlocked. It counts every row read, including rows
                                // skipped below, so progress tracks rows scanned rather than rows
                                // changed.
                                Interlocked.Increment(ref _SuccessCount);
                                aProgress.SetValue(_SuccessCount);
                            }

                            if (item == null || item.Count <= 0)
                            {
                                continue;
                            }

                            var editTag = (int) item[HuiChuan.ComponentGoodsHologramEditor.EditorTag];

                            // Only rows whose EditorTag is 1 are edited; any other value leaves
                            // the row as it is.
                            if (editTag != 1)
                            {
                                continue;
                            }

                            var o_LocalStatus = (string) item[HuiChuan.ComponentGoodsHologramEditor.LocalStatus];

                            if (string.IsNullOrEmpty(o_LocalStatus))
                            {
                                // A null or empty status is replaced with an empty JSON array, so
                                // the Apply method always parses a list.
                                o_LocalStatus = "[]";
                            }

                            // A fresh parameter set for each row keeps one row's changes out of
                            // the next row's update.
                            var paras = new ParameterArray();

                            if (!ApplyWordInsert(acc, o_LocalStatus, item, wordInsertEditModel, ref paras))
                            {
                                continue;
                            }

                            if (paras != null && paras.Count > 0)
                            {
                                // The timestamp is added only after the edit succeeded, so rows
                                // without changes keep their old UpdataTime.
                                paras.Add(HuiChuan.ComponentGoodsHologramEditor.UpdataTime, DateTime.Now);

                                var cid = (long)item[HuiChuan.ComponentGoodsHologramEditor.ComponentID];

                                // Each row is updated on its own by its ComponentID. An exception
                                // from this update goes to the batch catch and ends the rest of
                                // that batch.
                                HuiChuan.ComponentGoodsHologramEditor.Update(paras, HuiChuan.ComponentGoodsHologramEditor.ComponentID == cid).
                            ExecuteNonQuery(_Index);
                            }
                            
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged once per batch; the other batches keep running.
                        AppLogger.Logger.Error("单集合替换", ex);
                    }
                }
                );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }

        /// <summary>
        /// 插入类型字符空处理
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="o_jsonLocalStatus"></param>
        /// <param name="item"></param>
        /// <param name="wordModel"></param>
        /// <param name="_paras"></param>
        /// <returns></returns>
        private static bool ApplyWordInsert(long acc, string o_jsonLocalStatus, DataReaderItem item,
            WordInsertEditModel wordModel, ref ParameterArray _paras)
        {
            // Returns true when at least one column received inserted text. Example: three
            // selected columns, IsSkipNull set, the second cell empty and the other two succeed;
            // _paras then gets two column values plus the LocalStatus JSON.
            try
            {
                string _json = null;

                var _list = MyJson.Deserialize<List<LocalStatusModel>>(o_jsonLocalStatus);

                var bCheck = false;

                for (var i = 0; i < wordModel.Columns.Count; i++)
                {
                    var col = wordModel.Columns[i];
                    var column = col.Column;

                    var n_local_c = column.Name;

                    // Column names are compared in lower case, so the material URL column is
                    // recognised in any casing. It uses the HTTP-aware insert helper, while every
                    // other column uses the plain one.
                    if (n_local_c.ToLower() == "materialurls")
                    {

                        #region
                        // With IsSkipNull set, null or empty cells are left alone instead of
                        // receiving the inserted text.
                        if (wordModel.IsSkipNull && string.IsNullOrEmpty((string) item[n_local_c]))
                        {
                            continue;
                        }
                        
                        var wordEditResult_c =
                            WordEditHelper.WordEditInsertHttp((string) item[n_local_c], wordModel.InsertString,
                                wordModel.Post);

                        if (!wordEditResult_c.Result)
                        {
                            continue;
                        }
                        #endregion

                        _paras.Add(column, wordEditResult_c.NewValue);

                        _list = ValidCommon.GetLocalStatusModel(
                            ComponentGoodsHologramValid.ValidColumn(column, wordEditResult_c.NewValue), _list, n_local_c);

                        // Setting bCheck here means LocalStatus is written even if only this
                        // column changed.
                        bCheck = true;

                        // continue skips the general-column path below, so the material URL column
                        // is not edited twice.
                        continue;
                    }

                    if (wordModel.IsSkipNull && string.IsNullOrEmpty((string) item[n_local_c]))
                    {
                        continue;
                    }
                    
                    var wordEditResult_c_v =
                        WordEditHelper.WordEditInsert((string) item[n_local_c], wordModel.InsertString, wordModel.Post);

                    if (!wordEditResult_c_v.Result)
                    {
                        continue;
                    }
                    
                    _paras.Add(column, wordEditResult_c_v.NewValue);

                    _list = ValidCommon.GetLocalStatusModel(
                        ComponentGoodsHologramValid.ValidColumn(column, wordEditResult_c_v.NewValue),
                        _list, n_local_c);

                    bCheck = true;

                }

                if (!bCheck)
                {
                    return bCheck;
                }

                _json = MyJson.SerializeObject(_list, "");

                _paras.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, _json);

                return bCheck;
            }
            catch (Exception ex)
            {
                // On an exception false is returned, and the caller drops the partly filled
                // parameters.
                AppLogger.Logger.Error("WordEditorInsert-\r\n", ex);
                return false;
            }
        }
        #endregion

        #region Url

        /// <summary>
        /// url改写
        /// </summary>
        /// <param name="Ids"></param>
        /// <param name="aModel"></param>
        /// <param name="acc"></param>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // Rewrites URLs in the chosen columns of every editable row among Ids, using the same
            // batch, parallel and per-row update scheme as the word insert. Cancellation is
            // checked before starting, at the start of each batch and before each row.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var _Columns = MergeColumns(aModel.Columns);
                
                
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var ids = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                var noKeys = new ConcurrentBag<long>();
                
                Parallel.ForEach(ids, new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4
                }, ( one ) =>
                {

                    try
                    {
                        // Checking here lets batches that have not started yet exit without
                        // querying once the user cancels.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        var dataReader = HuiChuan.ComponentGoodsHologramEditor.SelectANDWhere(_Columns.ToArray(),
                            HuiChuan.ComponentGoodsHologramEditor.ComponentID == one.ToArray() ).ExecuteDataReader(_Index);

                        if (dataReader == null) return;

                        foreach (var item in dataReader.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }

                                // This is the same static counter used by the other batch methods,
                                // so every batch and method that increments it shares its value.
                                Interlocked.Increment(ref _SuccessCount);

                                aProgress.SetValue(_SuccessCount);
                            }

                            if (item == null || item.Count <= 0)
                            {
                                continue;
                            }

                            var editTag = (int) item[HuiChuan.ComponentGoodsHologramEditor.EditorTag];

                            if (editTag != 1)
                            {
                                continue;
                            }
                            
                            var o_LocalStatus = (string) item[HuiChuan.ComponentGoodsHologramEditor.LocalStatus];

                            if (string.IsNullOrEmpty(o_LocalStatus))
                            {
                                o_LocalStatus = "[]";
                            }
                            
                            var paras = new ParameterArray();

                            // A false result means nothing changed or an error occurred; either
                            // way no update runs for this row.
                            if (!ApplyUrlEdit(acc, o_LocalStatus, item, aModel, ref paras))
                            {
                                continue;
                            }

                            if (paras != null && paras.Count > 0)
                            {
                                paras.Add(HuiChuan.ComponentGoodsHologramEditor.UpdataTime, DateTime.Now);

                                var cid = (long)item[HuiChuan.ComponentGoodsHologramEditor.ComponentID];

                                HuiChuan.ComponentGoodsHologramEditor.Update(paras, HuiChuan.ComponentGoodsHologramEditor.ComponentID == cid).
                            ExecuteNonQuery(_Index);
                            }
                         
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("url改写", ex);
                    }

                    return;
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("url改写", ex);
            }
        }

        /// <summary>
        ///  改写单元
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="o_jsonLocalStatus"></param>
        /// <param name="item"></param>
        /// <param name="model"></param>
        /// <param name="_paras"></param>
        /// <returns></returns>
        private static bool ApplyUrlEdit(long acc, string o_jsonLocalStatus, DataReaderItem item, URLEditModel model,
            ref ParameterArray _paras)
        {
            // Returns true when any column got a URL that differs from its current value. Columns
            // whose rewritten value equals the stored one are not written, so running the same
            // rewrite twice produces no second update.
            try
            {
                var aRetu = false;

                var _list = MyJson.Deserialize<List<LocalStatusModel>>(o_jsonLocalStatus);

                string _json = null;

                foreach (var col in model.Columns)
                {
                    var column = col.Column;

                    var n_local_c = column.Name;


                    // The material URL column goes through URLEdit, and every other column goes
                    // through URLEditHttp.
                    if (n_local_c.ToLower() == "materialurls")
                    {
                        #region b

                        if (model.IsSkipNull && string.IsNullOrEmpty((string) item[n_local_c]))
                        {
                            continue;
                        }
                        
                        var _UrlEditResult =
                            URLEditHelper.URLEdit((string) item[n_local_c], model);

                        // A result counts only when it succeeded and its text differs from the
                        // stored text. For example, a URL the rule leaves unchanged compares equal
                        // here and the column is skipped.
                        if (!_UrlEditResult.Result || _UrlEditResult.NewValue.Equals((string) item[n_local_c]))
                        {
                            continue;
                        }
                        #endregion

                        // aRetu becomes true as soon as one column has changed.
                        aRetu = aRetu || true;

                        _paras.Add(column, _UrlEditResult.NewValue);

                        _list = ValidCommon.GetLocalStatusModel(
                            ComponentGoodsHologramValid.ValidColumn(column, _UrlEditResult.NewValue), _list, n_local_c);

                        // continue keeps the material URL column out of the general-column branch
                        // below.
                        continue;
                    }

                    if (model.IsSkipNull && string.IsNullOrEmpty((string) item[n_local_c]))
                    {
                        continue;
                    }

                    var _UrlEditResult_k =
                        URLEditHelper.URLEditHttp((string) item[n_local_c], model);

                    if (!_UrlEditResult_k.Result || _UrlEditResult_k.NewValue.Equals((string) item[n_local_c]))
                    {
                        continue;
                    }
                    
                    aRetu = aRetu || true;

                    _paras.Add(column, _UrlEditResult_k.NewValue);

                    _list = ValidCommon.GetLocalStatusModel(
                        ComponentGoodsHologramValid.ValidColumn(column, _UrlEditResult_k.NewValue), _list, n_local_c);

                }

                // If nothing changed, the status list is not serialized and the caller does not
                // update the row.
                if (!aRetu)
                {
                    return aRetu;
                }

                _json = MyJson.SerializeObject(_list, "");

                _paras.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, _json);

                return aRetu;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("修改单元异常：错误代码CJ-UrlEditor-", ex);
                return false;
            }
        }

        #endregion

        #region 创意复制

        /// <summary>
        /// Returns the Title value from _para, matched by name without regard to case, or formatStr
        /// when there is no Title parameter. If the chosen text equals the description of
        /// CopyModeType.Replace or CopyModeType.Ignore, an empty string is returned instead; for
        /// example, a Title parameter whose first value is the Ignore description yields an empty
        /// string.
        /// </summary>
        private static string GetParameterValue(string formatStr, ParameterArray _para)
        {
            var oldValue = formatStr;

            var para = _para.ToArray().Find(t => t.Name.ToLower() == HuiChuan.ComponentGoodsHologramEditor.Title.Name.ToLower()) ;

            if (para != null)
            {
                // Only the first value of the parameter is used.
                oldValue = para.Values[0].ToString();
            }
            if (oldValue.Equals(CopyModeType.Replace.GetDescription()) || oldValue.Equals(CopyModeType.Ignore.GetDescription()))
                oldValue = string.Empty;

            return oldValue;
        }

        /// <summary>
        /// Builds the select list from CachedColumns, then appends each requested column whose
        /// column name is not already present. A requested column therefore never duplicates a
        /// cached one, and the cached columns stay in front in their order.
        /// </summary>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> columns)
        {
            var result = new List<SqlColumn>();

            result.AddRange(CachedColumns);

            foreach (var item in columns)
            {
                if (result.Find(t => t.Column.Name == item.Column.Name) == null)
                {
                    result.Add(item);
                }
            }

            // Distinct also drops repeated entries within the list, as SqlColumn equality defines
            // them.
            return result.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the parameter whose name matches aColumn's name exactly
        /// (case-sensitive), or formatStr when _para has no such parameter.
        /// </summary>
        private static string GetColumnParameterValue(string formatStr, ParameterArray _para, Column aColumn)
        {
            var oldValue = formatStr;

            var para = _para.ToArray().Find(t => t.Name == aColumn.Name);

            if (para != null)
            {
                oldValue = para.Values[0].ToString();
            }

            return oldValue;
        }

        /// <summary>
        /// Creates a new creative row copied from an existing one. A new id is allocated for the
        /// account's database, the stored editor parameters of id are loaded for that new id, and
        /// the caller's parameters are combined with them before the insert.
        /// </summary>
        private static void InsertComponentParameters(DBIndex _Index, ParameterArray _Para, long id, string originalCreativeJsonStatus)
        {
           var newId = AddMaterialID.GetAddID(_Index.ID,
                    ELocalMateriayType.ComponentIdea);

            var para = ComponentEditorQueries.LoadEditorParameters(_Index, id, newId);

            // The caller's parameters come first, and a loaded parameter is appended only when no
            // entry compares equal to it with ==, so on a match the caller's entry is kept.
            var parameters = _Para.ToArray().ToList();

            foreach (var temp in para)
            {
                if (parameters.Find(t => t == temp) == null)
                {
                    parameters.Add(temp);
                }
            }

            // The row is inserted before the tag and the component-list entry are written, and all
            // three steps use the same newId.
            HuiChuan.ComponentGoodsHologramEditor.Insert(parameters.ToArray()).ExecuteNonQuery(_Index);

            // The original creative's JSON status is stored with the Add tag for the new id.
            BTag.InsertTag(_Index, newId, 0L, 0L, ETagType.Add,
                ELocalMateriayType.ComponentGoodsHologram,
                originalCreativeJsonStatus, BTag.TagDescription.ByComponent);

            BComponentList.Insert(_Index, newId, 105012);
        }

        /// <summary>
        /// 复制创意-PASTE
        /// </summary>
        public static void PasteFromGrid(Progress aProgress,Dictionary<long, List<long>> aDic,
            List<SqlColumn> sqlColumns,char spltChar,
            ref StringBuilder _Builder)
        {
            // Writes the selected columns of every creative in aDic, grouped by account, into
            // _Builder as delimited text. Each row ends with a separator and a line break; for
            // example, columns Title and Url with ',' give "t,u," followed by a newline. A cancel
            // or exception stops the writing and leaves the rows already appended in the builder.
            try
            {
                var accIds = aDic.Keys.ToList();

                // The counter is local and runs across all accounts, so progress is the number of
                // rows written so far in this call.
                var SuccessCount = 0;

                for (var i = 0; i < accIds.Count; i++)
                {
                    var accId = accIds[i];

                    var _Index = DBKeyHelper.GetDBIndex(accId);

                    var groupIdList = aDic[accId];

                    var command = HuiChuan.ComponentGoodsHologramEditor.Select(sqlColumns.ToArray());
                    // The inner joins keep only editor rows that have a matching component-list
                    // entry whose account exists.
                    command.InnerJoin(HuiChuan.ComponentList,
                        new ColumnPair(HuiChuan.ComponentGoodsHologramEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    command.InnerJoin(HuiChuan.Account,
                        new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    // One query is run per account, filtered on all of that account's component
                    // ids.
                    command.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == groupIdList.ToArray();

                    foreach (var item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            Interlocked.Increment(ref SuccessCount);

                            aProgress.SetValue(SuccessCount);
                        }

                        foreach (var sqlColumn in sqlColumns)
                        {
                            // GetColumnText formats each cell, and the separator is appended after
                            // every column, including the last.
                            _Builder.Append(GetColumnText(sqlColumn, item));
                            _Builder.Append(spltChar);
                        }

                        _Builder.AppendLine();
                    }

                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制创意NotSummary", ex);
            }
        }
        
        #endregion

        /// <summary>
        /// Returns one column value for a component, or null when accId is 0 or the stored value is
        /// DBNull.
        /// </summary>
        public static object GetComponentGoodsHologram(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
                return null;
            var _Index = DBKeyHelper.GetDBIndex(accId);

            var command = HuiChuan.ComponentGoodsHologramEditor.Select(column);
            command.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == groupId;

            var drC = command.ExecuteScalar(_Index);
            if (drC == DBNull.Value)
                return null;
            return drC;
        }

        /// <summary>
        /// Returns the given columns of every row in the account's editor table, with no filter.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);

            return HuiChuan.ComponentGoodsHologramEditor
                .Select(groupColumns)
                .ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Runs the same query as the column-only Select: all rows, the requested columns, no
        /// filter.
        /// </summary>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);

            return HuiChuan.ComponentGoodsHologramEditor
                .Select(groupColumns)
                .ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Returns the first row for groupId, or null when the reader is null or has no rows.
        /// </summary>
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            var command = HuiChuan.ComponentGoodsHologramEditor.Select(columns);
            command.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == groupId;

            var _DataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            if (_DataReader != null && _DataReader.Count > 0)
                return _DataReader.Read().FirstOrDefault();
            return null;
        }

        /// <summary>
        /// Returns the ExportColumn columns of the rows for groupid as a sequence read from the
        /// reader.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);

            var cmd = HuiChuan.ComponentGoodsHologramEditor.Select(ExportColumn.Values.ToArray());
            cmd.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == groupid;

            cmd.GetSqlText(_Index);

            return cmd.ExecuteDataReader(_Index).Read();
        }

        /// <summary>
        /// Returns the first row for groupid, or null when the reader is null or yields nothing;
        /// the loop returns on its first item.
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId,
            long groupid, params SqlColumn[] aColumn)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);

            var command = HuiChuan.ComponentGoodsHologramEditor.Select(aColumn);
            command.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == groupid;

            var data = command.ExecuteDataReader(_Index);

            if (data != null)
            {
                foreach (var item in data.Read())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the requested columns for the listed component ids within the day range, or null
        /// when no keys are given. Both dates are converted with DateTimeHelper.GetDay, and the
        /// range includes both end days.
        /// </summary>
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate,
            SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }

            var beginDay = DateTimeHelper.GetDay(beginDate);
            var endDay = DateTimeHelper.GetDay(endDate);

            // The ids are copied into Value items so they can form the list filter on ComponentId.
            var whereID = new List<Value>();
            foreach (var temp in searchKey.keys)
            {
                whereID.Add(temp);
            }

            var command = HuiChuan.ComponentList.Select(columns);
            command.WhereBuilder = HuiChuan.ComponentList.ComponentId == whereID.ToArray() &
                                   HuiChuan.ComponentReport.Day >= beginDay &
                                   HuiChuan.ComponentReport.Day <= endDay;

            // The database index comes from searchKey.accId, so every key is looked up in that one
            // account's database.
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        #region 检查群组创意设置有效性

        /// <summary>
        /// Builds a select of the given columns plus ComponentID, LocalStatus and EditorTag. With
        /// null or empty ids no filter is set, so the command selects the whole table.
        /// </summary>
        private static Command BuildSelectCommand(List<long> ids, params Column[] aColumn)
        {
            var columnList = new List<SqlColumn>();

            foreach (var a in aColumn)
            {
                columnList.Add(a);
            }

            columnList.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentID);
            columnList.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus);
            columnList.Add(HuiChuan.ComponentGoodsHologramEditor.EditorTag);

            var cmd = HuiChuan.ComponentGoodsHologramEditor.Select(columnList.ToArray());

            if (ids != null && ids.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == ids.ToArray();
            }

            return cmd;
        }

        /// <summary>
        /// Returns true only when every row for every listed account has EditorTag 1. A null
        /// dictionary returns false and an empty dictionary returns true. Any exception is logged
        /// and gives false, including the one First throws when an account's query returns no rows.
        /// </summary>
        public static bool GetComponentGoodsHologramObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (var accId in _ids.Keys)
                {
                    var _Index = DBKeyHelper.GetDBIndex(accId);

                    var command = HuiChuan.ComponentGoodsHologramEditor.Select();
                    command.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == _ids[accId].ToArray();

                    var _DataReaderC = command.ExecuteDataReader(_Index);

                    var tErrorCount = (int) _DataReaderC.Read().First()[HuiChuan.ComponentGoodsHologramEditor.EditorTag];

                    foreach (var item in _DataReaderC.Read())
                    {
                        var i = (int) item[HuiChuan.ComponentGoodsHologramEditor.EditorTag];

                        // The first row with any other tag ends the whole check at once.
                        if (1 != i)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("CheckIsEffectiveGroup", ex);
                return false;
            }
        }

        #endregion

        #region 修改编辑库

        /// <summary>
        /// 修改编辑表
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {

            // Sets one column to one value for every id in aId and returns the summed count of
            // updated rows, or 0 when the run is cancelled before it starts or is found cancelled
            // after it ends. The value is validated once up front, and the validated MyValue,
            // converted to text, is written to every row.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                var _Valid = ComponentGoodsHologramValid.ValidColumn(aColumn, aValue);
                
                var _Index = DBKeyHelper.GetDBIndex(accId);
                

                // These batches run with the default degree of parallelism, while the other batch
                // methods cap it at four.
                var ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                // The counter is local, so it starts at zero on each call, and batches add to it
                // with Interlocked.
                var _SuccessCount = 0;

                Parallel.ForEach(ids, (list) =>
                {
                    try
                    {
                        foreach (var id in list)
                        {

                            var paras = new ParameterArray();

                            var n_local_c = aColumn.Name;

                            object n_local = null;

                            n_local = _Valid.MyValue.ToString();

                            paras.Add(aColumn, n_local);
                            
                            string _json = null;

                            var command = HuiChuan.ComponentGoodsHologramEditor.Select(HuiChuan.ComponentGoodsHologramEditor.LocalStatus);
                            command.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == id;

                            // If the reader is null, Read is not called and the foreach below
                            // throws; the batch catch logs this, and the rest of that batch is
                            // skipped.
                            var dataReaderItem = command.ExecuteDataReader(_Index)?.Read();

                            foreach (var cg in dataReaderItem)
                            {
                                var o_LocalStatus = (string) cg[HuiChuan.ComponentGoodsHologramEditor.LocalStatus];

                                if (string.IsNullOrEmpty(o_LocalStatus))
                                {
                                    o_LocalStatus = "[]";
                                }

                                var Li_LocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(o_LocalStatus).ToList();

                                // The single validation result is merged into each row's own
                                // status list under this column's name.
                                Li_LocalStatusModel = ValidCommon.GetLocalStatusModel(_Valid, Li_LocalStatusModel, n_local_c);

                                _json = MyJson.SerializeObject(Li_LocalStatusModel, "");

                            }

                            // When no row matches id, _json stays null, and null is passed as the
                            // LocalStatus value.
                            paras.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, _json);

                            paras.Add(HuiChuan.ComponentGoodsHologramEditor.UpdataTime, DateTime.Now);

                            // The row count from ExecuteNonQuery is added to the total, so ids
                            // without a row contribute 0.
                            var num = HuiChuan.ComponentGoodsHologramEditor.Update(paras, HuiChuan.ComponentGoodsHologramEditor.ComponentID == id).ExecuteNonQuery(_Index);

                            Interlocked.Add(ref _SuccessCount, num);

                            // Progress shows the running total of updated rows.
                            aProgress?.SetValue(_SuccessCount);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("修改创意", ex);
                    }
                });

                // A cancel noticed after all batches have finished still returns 0, even though
                // the updates have already run.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("修改创意", ex);
                return 0;
            }
        }

        #endregion
    }
}
