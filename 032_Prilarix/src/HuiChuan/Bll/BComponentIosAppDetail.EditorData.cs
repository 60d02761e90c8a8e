/*
 * Reads and bulk-edits iOS app detail rows of components, each in the database that
 * DBKeyHelper.GetDBIndex picks for an account id. The bulk edits (word insert, URL edit,
 * single-column update) split the ids into batches, run the batches in parallel, and select each
 * batch's rows joined to ComponentList. Each row then gets its own parameter set and an update
 * keyed by DetailID. Progress objects are polled for cancellation and fed running counts, and
 * exceptions are logged and swallowed rather than rethrown. The remaining methods read a scalar,
 * the first row or whole result sets by component id, or copy rows into delimited text.
 */
using ComponentDataAccess;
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentIosAppDetail
    {
        #region 内部方法






        /// <summary>
        /// Returns the first value of the parameter whose column name matches aColumn, as a string;
        /// when no parameter matches, aValue comes back unchanged. A match is assumed to hold at
        /// least one value, since only Values[0] is read.
        /// </summary>
        private static string GetColumnParameterValue(string aValue, ParameterArray aParameter, Column aColumn)
        {
            string value = aValue;
            Parameter parameter = aParameter.ToArray().Find(a => a.Column.Name == aColumn.Name);
            if (parameter != null)
            {
                value = parameter.Values[0].ToString();
            }
            return value;
        }



        #endregion

        #region WordEdit

        /// <summary>
        /// aEditMode is cast with as, so an object of another type becomes null and the Columns
        /// access below throws, which the outer catch logs. Progress is driven by the static
        /// _SuccessCount, which this method only increments, so it continues from whatever value it
        /// held before the call.
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                // A cancel seen before any work starts ends the call without touching the
                // database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = DistinctColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Ids are cut into batches by AppConfig.TaskCount, and at most four batches run at
                // once, each with its own query and updates.
                List<List<long>> eids = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(eids, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, delegate (List<long> anames)
                 {
                     Command command = ComponentIosAppDetailEditor.Select(_Columns.ToArray());
                     command.InnerJoin(ComponentList, new ColumnPair(ComponentIosAppDetailEditor.ComponentID, ComponentList.ComponentId));
                     command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                     // Restricts the select to the component ids of this batch only.
                     command.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == anames.ToArray());
                     command.GetSqlText(_Index);
                     foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(_Index).Read())
                     {
                         // Here a row is counted as soon as it is read, before ApplyWordInsert
                         // decides whether it changes anything, so the progress value includes
                         // skipped rows.
                         if (aProgress != null)
                         {
                             if (aProgress.IsCancel)
                             {
                                 // This return leaves only the current batch's delegate; other
                                 // batches stop when they reach their own cancel check.
                                 return;
                             }
                             Interlocked.Increment(ref _SuccessCount);
                             aProgress.SetValue(_SuccessCount);
                         }
                         // These reads by name rely on DetailID and LocalStatus being present in
                         // the result of the select.
                         long aid = dataReaderItem.Long("DetailID");
                         string alocalstatus = dataReaderItem.String("LocalStatus");
                         ParameterArray _Parameter = new ParameterArray();
                         // ApplyWordInsert fills _Parameter through ref; a false result skips the
                         // row with no update.
                         if (!ApplyWordInsert(acc, alocalstatus, dataReaderItem, wordInsertEditModel, ref _Parameter))
                         {
                             continue;
                         }
                         // Each update is limited to the single detail row read, by its DetailID.
                         _Parameter.Update((Table)ComponentIosAppDetailEditor, ComponentIosAppDetailEditor.DetailID == aid).ExecuteNonQuery(_Index);
                     }
                 });
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("WordEditInsert", exc);
            }
        }

        #endregion

        #region URLEdit

        /// <summary>
        /// Works like WordEditInsert, but the row changes come from ApplyUrlEdit and the shared
        /// _SuccessCount grows only after a row's update has run.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = DistinctColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> eids = Prilarix.Common.ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(eids, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, delegate (List<long> anames)
                  { 
                      Command command = ComponentIosAppDetailEditor.Select(_Columns.ToArray());
                      command.InnerJoin(ComponentList, new ColumnPair(ComponentIosAppDetailEditor.ComponentID, ComponentList.ComponentId));
                      command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                      command.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == anames.ToArray());
                      command.GetSqlText(_Index);
                      foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(_Index).Read())
                      {
                          // Cancellation is checked before each row, so a cancel stops the batch
                          // before any further update is issued.
                          if (aProgress != null && aProgress.IsCancel)
                          {
                              return;
                          }
                          long aid = dataReaderItem.Long("DetailID");
                          string alocalstatus = dataReaderItem.String("LocalStatus");

                          ParameterArray _Parameter = new ParameterArray();
                          // Rows for which ApplyUrlEdit returns false are neither updated nor
                          // counted.
                          if (!ApplyUrlEdit(acc, alocalstatus, dataReaderItem, aModel, ref _Parameter))
                          {
                              continue;
                          }
                          _Parameter.Update((Table)ComponentIosAppDetailEditor, ComponentIosAppDetailEditor.DetailID == aid).ExecuteNonQuery(_Index);
                          // The count is raised after ExecuteNonQuery, whatever number of rows it
                          // reports as affected.
                          if (aProgress != null)
                          {
                              if (aProgress.IsCancel)
                              {
                                  return;
                              }
                              Interlocked.Increment(ref _SuccessCount);
                              aProgress.SetValue(_SuccessCount);
                          }
                      }
                  });
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("WordEditInsert", exc);
            }
        }

        #endregion

        /// <summary>
        /// Appends the requested columns of every detail row to _Builder, one line per row, running
        /// one query per account id in aDic. Each value is followed by spltChar, including the
        /// last, so columns A and B with a tab give "a\tb\t" and then a line break. Accounts are
        /// handled one after another, and _Count runs across all of them.
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                List<long> accountIds = aDic.Keys.ToList();
                int _Count = 0;
                for (int i = 0; i < accountIds.Count; i++)
                {
                    long accountId = accountIds[i];
                    DBIndex _Index = DBKeyHelper.GetDBIndex(accountId);
                    List<long> ids = aDic[accountId];

                    Command command = ComponentIosAppDetailEditor.Select(sqlColumns.ToArray());
                    command.InnerJoin(ComponentList, new ColumnPair(ComponentIosAppDetailEditor.ComponentID, ComponentList.ComponentId));
                    command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                    command.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == ids.ToArray());
                    foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(_Index).Read())
                    {
                        // A cancel returns from the whole method, leaving _Builder with the lines
                        // appended so far; an exception likewise keeps the partial text after it
                        // is logged.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            Interlocked.Increment(ref _Count);
                            aProgress.SetValue(_Count);
                        }
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            // FormatColumnValue turns each column of the row into the text that is
                            // appended.
                            _Builder.Append(FormatColumnValue(sqlColumn, dataReaderItem));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("PasteFromGrid", exc);
            }
        }

        /// <summary>
        /// 获取一个组下第一个iOSApp详情
        /// </summary>
        public static object GetComponentIosAppDetail(long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 returns null at once, before any database index is looked up.
            if (accId == 0)
            {
                return null;
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command _Command = ComponentIosAppDetailEditor.Select(new SqlColumn[1] { column });
            _Command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == groupId;
            // ExecuteScalar gives the chosen column for the group's rows, and a database null is
            // mapped to a plain null for callers.
            object obj = _Command.ExecuteScalar(_Index);
            if (obj == DBNull.Value)
            {
                return null;
            }
            return obj;
        }

        /// <summary>
        /// No where clause is set, so every row of the table is returned with the given columns.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            return ComponentIosAppDetailEditor.Select(groupColumns).ExecuteDataReader(_Index);
        }

        /// <summary>
        /// Builds the same unfiltered select as Select(accId, groupColumns).
        /// </summary>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            return ComponentIosAppDetailEditor.Select(groupColumns).ExecuteDataReader(_Index);
        }

        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command _Command = ComponentIosAppDetailEditor.Select(columns);
            _Command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == groupId;
            DataReader _DataReader = _Command.ExecuteDataReader(_Index);
            // Returns null when the reader is null or holds no rows; otherwise only the first row
            // of the group is handed back.
            if (_DataReader != null && _DataReader.Count > 0)
            {
                return _DataReader.Read().FirstOrDefault<DataReaderItem>();
            }
            return null;
        }

        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            // Selects every column listed in ExportColumn for the group, for export.
            Command _Command = ComponentIosAppDetailEditor.Select(ExportColumn.Values.ToArray<SqlColumn>());
            _Command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == groupid;
            _Command.GetSqlText(_Index);
            return _Command.ExecuteDataReader(_Index).Read();
        }

        /// <summary>
        /// 查找一条select语句，返回第一条记录
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command _Command = ComponentIosAppDetailEditor.Select(aColumn);
            _Command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == groupid;
            DataReader _DataReader = _Command.ExecuteDataReader(_Index);
            if (_DataReader != null)
            {
                // The loop returns on its first item, so only the first row is ever used, and null
                // comes back when there is none.
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    return dataReaderItem;
                }
            }
            return null;
        }

        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Without any search keys the method returns null instead of running a query.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates are turned into day numbers with DateTimeHelper.GetDay, and the range
            // keeps both bounds inclusive.
            int beginDay = DateTimeHelper.GetDay(beginDate);
            int endDay = DateTimeHelper.GetDay(endDate);
            List<Value> list = new List<Value>();
            foreach (long key in searchKey.keys)
            {
                // Each key is converted to a Value so that the list can serve as the id set in the
                // where clause.
                list.Add(key);
            }
            Command select = ComponentList.Select(columns);
            select.WhereBuilder = (ComponentList.ComponentId == list.ToArray() & ComponentReport.Day >= beginDay & ComponentReport.Day <= endDay);
            return select.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        /// <summary>
        /// Returns true only if every detail row of the given components, in every account, has
        /// EditorTag equal to 1; a null dictionary gives false, and an empty one gives true.
        /// </summary>
        public static bool GetComponentIosAppDetailObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (long accountId in _ids.Keys)
                {
                    DBIndex _Index = DBKeyHelper.GetDBIndex(accountId);
                    Command _Command = ComponentIosAppDetailEditor.Select();
                    _Command.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == _ids[accountId].ToArray());
                    DataReader _DataReader = _Command.ExecuteDataReader(_Index);
                    // First throws when an account's query returns no rows, and the catch then
                    // makes the result false; the same happens when EditorTag is not an int.
                    _ = (int)_DataReader.Read().First()[ComponentIosAppDetailEditor.EditorTag];
                    foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                    {
                        // The first row whose tag is not 1 ends the check with false, and later
                        // accounts are not queried.
                        if (1 != (int)dataReaderItem[ComponentIosAppDetailEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("GetComponentIosAppDetailObj", exc);
            }
            return false;
        }

        /// <summary>
        /// 修改一条组件详情
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation runs once for the column and value, and its result is shared by every
                // row that is updated.
                List<LocalStatusModel> _Valid = ComponentIosAppDetailValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> eids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // No MaxDegreeOfParallelism is given here, so the default scheduling decides how
                // many batches run at once.
                Parallel.ForEach<List<long>>(eids, delegate (List<long> anames)
                {
                    Command select = ComponentIosAppDetailEditor.Select(new SqlColumn[] { ComponentIosAppDetailEditor.ComponentID, ComponentIosAppDetailEditor.DetailID, ComponentIosAppDetailEditor.LocalStatus });
                    select.InnerJoin(ComponentList, new ColumnPair(ComponentIosAppDetailEditor.ComponentID, ComponentList.ComponentId));
                    select.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == anames.ToArray());
                    foreach (DataReaderItem dataReaderItem in select.ExecuteDataReader(_Index).Read())
                    {
                        long _GroupId = dataReaderItem.Long(ComponentIosAppDetailEditor.ComponentID);
                        long aSourceId = dataReaderItem.Long(ComponentIosAppDetailEditor.DetailID);
                        // SubUpdateFieldHelper.ProcessUpdateField runs for every row read, before
                        // that row's update is built.
                        SubUpdateFieldHelper.ProcessUpdateField(_Index, _GroupId, aColumn);
                        ParameterArray _Parameter = new ParameterArray();
                        // When validation reports a change, LocalStatus is replaced by the JSON of
                        // the validation result and is not merged with the value already stored.
                        if (_Valid.HasChange())
                        {
                            string _ChangeFields = MyJson.SerializeObject(_Valid);
                            _Parameter.Add(ComponentIosAppDetailEditor.LocalStatus, _ChangeFields);
                        }
                        _Parameter.Add(aColumn, aValue);
                        // Columns are matched by name, and editing PCAppID or CustomAppID also
                        // sets EditorTag to 1, the flag that GetComponentIosAppDetailObj checks.
                        if (aColumn.Name == ComponentIosAppDetailEditor.PCAppID.Name || aColumn.Name == ComponentIosAppDetailEditor.CustomAppID.Name)
                        {
                            _Parameter.Add(ComponentIosAppDetailEditor.EditorTag, 1);
                        }
                        // Interlocked.Add keeps the sum correct while batches update rows in
                        // parallel.
                        Interlocked.Add(ref _SuccessCount, _Parameter.Update((Table)ComponentIosAppDetailEditor, ComponentIosAppDetailEditor.DetailID == aSourceId).ExecuteNonQuery(_Index));
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            aProgress.SetValue(_SuccessCount);
                        }
                    }
                });
                // A cancel seen after the loops returns 0 even though some rows may already be
                // updated.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception exc)
            {
                AppLogger.Logger.Error("UpdataEditor", exc);
                return 0;
            }
        }
    }
}
