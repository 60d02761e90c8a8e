/*
 * Runs batch edits and queries against component form editor rows, using DBKeyHelper.GetDBIndex to
 * pick each account's database. The two batch editors split the id list into chunks and process up
 * to four chunks in parallel. For each chunk they read the undeleted rows, let an apply method
 * fill a ParameterArray with changed values and recalculated local status, and only when it
 * reports a change write the row through WEditorForm.Update and add a manual modify tag. The other
 * methods build select commands on ComponentFormEditor, mostly filtered by component id, to copy
 * rows to text, read single values or rows, check editor tags, or set one column across many rows.
 * The batch methods log their exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ComponentFormData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentForm
    {
        #region 文案
        /// <summary>
        /// 文案批量插入内容
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The edit model arrives as object and is cast with as; its Columns are needed to
                // build the select list before any row is read.
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                // Cancellation is checked once here, before any chunk is queried; the parallel
                // loop below does not check it again.
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                // The reads below take UID and LocalStatus from every row, so the merged select
                // list must yield both.
                var _Columns = MergeColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // The ids are split by ListSplitHelper using AppConfig.TaskCount, so each query
                // below covers one chunk rather than the whole list.
                var filelist = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // At most four chunks are queried and updated at the same time.
                var options = new ParallelOptions { MaxDegreeOfParallelism = 4 };
                Parallel.ForEach(filelist, options, (imgsIds) =>
                {
                    // Only rows that are not deleted and whose UID is in this chunk's id array are
                    // read.
                    var reader = ComponentFormEditor.Select(_Columns.ToArray())
                    .WhereAnd(ComponentFormEditor.IsDeleted == 0)
                    .WhereAnd(ComponentFormEditor.UID == imgsIds.ToArray())
                    .ExecuteDataReader(_Index);
                    if (reader != null )
                    {
                        foreach (var item in reader.Read())
                        {
                            var _MConentId = (long)item[ComponentFormEditor.UID];
                            var param = new ParameterArray();
                            // The apply step fills param by reference and returns true only when
                            // the row changed; unchanged rows get neither an update nor a tag.
                            if (ApplyWordEditInsert(_MConentId, item.Get<string>(ComponentFormEditor.LocalStatus), item, wordInsertEditModel, ref param))
                            {
                                WEditorForm.Update(_Index, _MConentId, param);
                                BTag.InsertTag(_Index, _MConentId, 0, 0, ETagType.Modify, ELocalMateriayType.ComponentForm, Prilarix.HuiChuan.Model.FBIDType.FromManual, 0);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // An exception thrown inside any chunk arrives here as an AggregateException after
                // the parallel loop ends, so other chunks may already have been written.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        #endregion

        #region URL修改
        /// <summary>
        /// 批量修改URL
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.URLEditModel aModel)
        {
            try
            {
                // As in the word edit, cancellation is honoured only before the work starts.
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                var _Columns = MergeColumns(aModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var filelist = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var options = new ParallelOptions { MaxDegreeOfParallelism = 4 };
                // Each chunk runs the same read, apply, update and tag sequence as the word edit,
                // with ApplyUrlEdit deciding the new values.
                Parallel.ForEach(filelist, options, (imgsIds) =>
                   {
                       var reader = ComponentFormEditor
                       .Select(_Columns.ToArray())
                       .WhereAnd(ComponentFormEditor.IsDeleted == 0)
                       .WhereAnd(ComponentFormEditor.UID == imgsIds.ToArray())
                       .ExecuteDataReader(_Index);
                       if (reader != null)
                       {
                           foreach (var item in reader.Read())
                           {
                               var _MConentId = (long)item[ComponentFormEditor.UID];
                               var param = new ParameterArray();
                               if (ApplyUrlEdit(_MConentId, item.Get<string>(ComponentFormEditor.LocalStatus), item, aModel, ref param))
                               {
                                   WEditorForm.Update(_Index, _MConentId, param);
                                   BTag.InsertTag(_Index, _MConentId, 0, 0, ETagType.Modify, ELocalMateriayType.ComponentForm, Prilarix.HuiChuan.Model.FBIDType.FromManual, 0);
                               }
                           }
                       }
                   });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }

        }

        /// <summary>
        /// Builds the update parameters for one row from a URL edit model and returns whether any
        /// column changed. A column whose lower-cased name equals a looked-up message string is
        /// edited with URLEditHelper.URLEdit; every other column goes through
        /// URLEditHelper.URLEditHttp. A column is skipped when IsSkipNull is set and its value is
        /// empty, when the helper reports failure, or when the new value equals the old one. Each
        /// changed value is validated and merged into the row's local status list, which is
        /// serialized into LocalStatus only if something changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyUrlEdit(long sqlParameter, string aLocalStatus, Prilarix.Data.V3.DataReaderItem e, Prilarix.ExControl.URLEditModel Model, ref Prilarix.Data.V3.ParameterArray param)
        {
            var bResult = true;
            try
            {
                var bEdit = false;
                // The stored local status JSON is deserialized once and then updated in place for
                // every column that changes.
                var _LocalStatus = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>(aLocalStatus);
                foreach (var sqlColumn in Model.Columns)
                {
                    var column = sqlColumn.Column;
                    var columnname = column.Name;
                    if (columnname.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        // With IsSkipNull set, null or empty cells are left as they are instead of
                        // being passed to the helper.
                        if (Model.IsSkipNull && string.IsNullOrEmpty((string)e[columnname]))
                        {
                            continue;
                        }
                        var newResult = URLEditHelper.URLEdit((string)e[columnname], Model);
                        if (newResult.Result == false)
                        {
                            continue;
                        }
                        if (newResult.NewValue.Equals((string)e[columnname]))
                        { continue; }
                        // bResult is true at this point, so this marks the row as edited.
                        bEdit |= bResult;
                        param.Add(column, newResult.NewValue);
                        // The validation result for the new value is merged into the status list
                        // under this column's name, keeping LocalStatus in step with the edited
                        // value.
                        _LocalStatus = ValidCommon.GetLocalStatusModel(Prilarix.HuiChuan.Valid.ComponentFormValid.ValidColumn(column, newResult.NewValue), _LocalStatus, columnname);
                        continue;
                    }
                    if (Model.IsSkipNull && string.IsNullOrEmpty((string)e[columnname]))
                    { continue; }
                    var result = URLEditHelper.URLEditHttp((string)e[columnname], Model);
                    if (result.Result == false)
                        continue;
                    if (result.NewValue.Equals((string)e[columnname]))
                    { continue; }
                    bEdit |= bResult;
                    param.Add(column, result.NewValue);
                    _LocalStatus = ValidCommon.GetLocalStatusModel(Prilarix.HuiChuan.Valid.ComponentFormValid.ValidColumn(column, result.NewValue), _LocalStatus, columnname);
                }
                // When nothing changed, false is returned and no LocalStatus parameter is added,
                // so the caller skips both the update and the tag.
                if (!bEdit) return bEdit;
                var jsonString = MyJson.SerializeObject(_LocalStatus);
                param.Add(ComponentFormEditor.LocalStatus, jsonString);
                return bEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                // Returning false after an error makes the caller ignore any parameters added
                // before the failure.
                return false;
            }
        }

        #endregion





        /// <summary>
        /// Returns the first value of the parameter whose column name matches aColumn, or aKey when
        /// param holds no such column; for example, with no matching parameter and aKey "x", the
        /// result is "x".
        /// </summary>
        static string GetColumnParameterValue(string aKey, ParameterArray aParam, Column aColumn)
        {
            var key = aKey;
            var param = aParam;
            // Columns are matched by Name rather than by reference.
            var para = param.ToArray().Find(x => x.Column.Name == aColumn.Name);
            if (para != null)
            {
                key = para.Values[0].ToString();
            }
            return key;
        }




        #region 粘贴从表格导出
        /// <summary>
        /// Appends one text line per editor row to _Builder, grouped by the account ids that key
        /// aDic, each of which maps to component ids. Every value is formatted by FormatCopiedValue
        /// and followed by spltChar, so each line ends with a separator: two columns with ';' give
        /// "a;b;" and then a newline.
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var list = aDic.Keys.ToList();
                var progressCount = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    var aid = list[i];
                    // Each account has its own database, so the query is built and run once per
                    // dictionary key.
                    var _Index = DBKeyHelper.GetDBIndex(aid);
                    var pList = aDic[aid];
                    var command = ComponentFormEditor.Select(sqlColumns.ToArray());
                    // The joins to ComponentList and Account let sqlColumns include columns from
                    // those tables as well as editor columns.
                    command.InnerJoin(ComponentList, new ColumnPair(ComponentFormEditor.ComponentID, ComponentList.ComponentId));
                    command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                    command.WhereBuilder = ComponentFormEditor.ComponentID == pList.ToArray();
                    var reader = command.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            // Returning on cancel leaves the lines appended so far in _Builder.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The counter runs across all accounts, so the progress value is the
                            // total number of rows copied so far.
                            System.Threading.Interlocked.Increment(ref progressCount);
                            aProgress.SetValue(progressCount);
                        }
                        foreach (var column in sqlColumns)
                        {
                            _Builder.Append(FormatCopiedValue(column, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), ex);
            }
        }

        #endregion


        /// <summary>
        /// Reads one column of the editor row for a component and returns null when accId is 0 or
        /// the stored value is DBNull.
        /// </summary>
        public static object GetComponentForm(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0) return null;
            var _Index = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentFormEditor.Select(column);
            command.WhereBuilder = ComponentFormEditor.ComponentID == groupId;
            var result = command.ExecuteScalar(_Index);
            if (result == DBNull.Value)
                return null;
            return result;
        }


        /// <summary>
        /// Runs the select without a where clause, so every editor row in the account's database is
        /// returned.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentFormEditor
                .Select(groupColumns);
            return command
                .ExecuteDataReader(_Index);
        }

        /// <summary>
        /// 获取落地页数据
        /// </summary>
        /// <param name="groupColumns"></param>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentFormEditor
                .Select(groupColumns);
            return command
                .ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Returns the first row for the given component id, or null when the reader is null or has
        /// no rows.
        /// </summary>
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentFormEditor
                .Select(columns);
            command.WhereBuilder = ComponentFormEditor.ComponentID == groupId;
            var result = command.ExecuteDataReader(_Index);
            if (result != null && result.Count > 0)
            {
                return result.Read().FirstOrDefault();
            }
            return null;
        }






        /// <summary>
        /// 获取根据单元列表详情
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {

            // Every export column is selected for one component id, and the rows come back as the
            // reader's enumeration.
            var columns = ExportColumn.Values.ToArray();
            var _Index = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentFormEditor.Select(columns);
            command.WhereBuilder = ComponentFormEditor.ComponentID == groupid;
            command.GetSqlText(_Index);
            var reader = command.ExecuteDataReader(_Index);
            return reader.Read();
        }


        /// <summary>
        /// Returns the first row for the component id, or null when the reader is null or empty.
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var _Index = DBKeyHelper.GetDBIndex(accId);
            var command = ComponentFormEditor.Select(aColumn);
            command.WhereBuilder = ComponentFormEditor.ComponentID == groupid;
            var reader = command.ExecuteDataReader(_Index);
            if (reader != null)
            {
                foreach (var item in reader.Read())
                {
                    return item;
                }
            }
            return null;
        }




        /// <summary>
        /// 获取单元报表数据
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // No search keys means no query, and null is returned instead of a reader.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            { return null; }
            // Both ends are reduced to whole days by DateTimeHelper.GetDay, and the filter below
            // includes both days.
            var sDate = DateTimeHelper.GetDay(beginDate);
            var eDate = DateTimeHelper.GetDay(endDate);
            // The long ids are collected as Value items so they can be compared as one array in
            // the where clause.
            List<Value> valists = new List<Value>();
            foreach (var id in searchKey.keys)
            {
                valists.Add(id);
            }
            var command_Components = ComponentList.Select(columns);
            command_Components.WhereBuilder = ComponentList.ComponentId == valists.ToArray() & ComponentReport.Day >= sDate & ComponentReport.Day <= eDate;
            // The database is chosen from searchKey.accId, so all keys must belong to that
            // account.
            return command_Components.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }


        /// <summary>
        /// Builds a select on the given columns plus ComponentID, LocalStatus and EditorTag; when
        /// aId is null or empty no where clause is set and the command covers every row.
        /// </summary>
        static Command BuildEditorCommand(List<long> aId, params Prilarix.Data.V3.Column[] aO)
        {
            List<SqlColumn> sqlCs = new List<SqlColumn>();
            Command command = null;
            foreach (var item in aO)
            {
                sqlCs.Add(item);
            }
            //增加构造列
            sqlCs.Add(ComponentFormEditor.ComponentID);
            sqlCs.Add(ComponentFormEditor.LocalStatus);
            sqlCs.Add(ComponentFormEditor.EditorTag);
            command = ComponentFormEditor.Select(sqlCs.ToArray());
            if (aId != null && aId.Count > 0)
            {
                command.WhereBuilder = ComponentFormEditor.ComponentID == aId.ToArray();
            }
            return command;
        }

        /// <summary>
        /// 判断落地页是否已审核完成
        /// </summary>
        /// <returns></returns>
        public static bool GetComponentFormObj(Dictionary<long, List<long>> _ids)
        {
            // Returns true only when every editor row of every listed component has EditorTag 1. A
            // null dictionary gives false, and an empty one gives true because the loop never
            // runs. Any exception is logged and gives false.
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (var item in _ids.Keys)
                {
                    var _DBIndex = DBKeyHelper.GetDBIndex(item);
                    var command = ComponentFormEditor
                        .Select()
                        .WhereAnd(ComponentFormEditor.ComponentID == _ids[item].ToArray());
                    var reader = command.ExecuteDataReader(_DBIndex);
                    // First throws when an account has no matching rows; the catch below then logs
                    // it and returns false.
                    var _EditorTag = (int)reader.Read().First()[ComponentFormEditor.EditorTag];
                    foreach (var model in reader.Read())
                    {
                        // Any tag other than 1 stops the check at once with false.
                        if (1 != (int)model[ComponentFormEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(132544), ex);
                return false;
            }
        }



        #region 修改列值
        /// <summary>
        /// 批量修改列值
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Sets one column to the same value on many rows and returns how many rows were
            // updated, or 0 on cancellation or error.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // The value is validated once, and that result is passed to every chunk's update.
                var _Valid = Prilarix.HuiChuan.Valid.ComponentFormValid.ValidColumn(aColumn, aValue); ;
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var filelist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // No MaxDegreeOfParallelism is set here, so the number of concurrent chunks is
                // left to the default scheduler.
                Parallel.ForEach(filelist, (imgsIds) =>
                {
                    var result = WEditorForm.UpdataValue(_Index, imgsIds, aColumn, aValue, _Valid);
                    // Chunks finish concurrently, so the shared count is added atomically.
                    Interlocked.Add(ref _SuccessCount, result);
                    // Manual modify tags are written here only when the model config's Enable flag
                    // is false, one for each row the chunk update reported.
                    if (BConfigs.GeModelConfigs().Enable == false)
                    {
                        for (int i = 0; i < result; i++)
                        {
                            BTag.InsertTag(_Index, imgsIds[i], 0, 0, ETagType.Modify, ELocalMateriayType.ComponentForm, FBIDType.GetInfo(25314), 0);
                        }
                    }
                });
                // A cancel seen after the loop returns 0 even though the chunk updates have
                // already run.
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }


        #endregion

        /// <summary>
        /// Any non-zero EditorTag counts as having a tag; only 0 gives false.
        /// </summary>
        static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[ComponentFormEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }

    }
}
