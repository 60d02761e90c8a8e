using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ComponentGoodsWindowData;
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
using Parameter = Prilarix.Data.V3.Parameter;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentGoodsWindow
    {
        #region 文本替换

        //-->文本批量替换
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyWordReplace(long accId, string aLocalStatusOld, DataReaderItem itemreader, WordReplaceEditModel aModel, Regex aRegexOld, ref ParameterArray _Para)
        {

            try
            {
                var _ReuslValue = false; string _Result = null;
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusOld);

                //遍历修改列
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    var iColumn = aModel.Columns[i].Column;
                    string iColumnName = iColumn.Name;

                    var iWordEditResult = WordEditHelper.WordEditReplace((string)itemreader[iColumnName], aModel.ReplaceString, aRegexOld);

                    if (!iWordEditResult.Result)
                    {
                        // OR-ing false leaves the flag as is; the row counts as changed when at
                        // least one column was replaced.
                        _ReuslValue |= false; continue;
                    }

                    _Para.Add(iColumn, iWordEditResult.NewValue);

                    // Each changed column is validated on its new value and its status merged into
                    // the row's status list under the column name.
                    var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iWordEditResult.NewValue);
                    _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);

                    _ReuslValue |= true;
                }

                // When no column changed, LocalStatus is not added to _Para, so the stored status
                // JSON stays untouched.
                if (!_ReuslValue)
                {
                    return _ReuslValue;
                }

                _Result = MyJson.SerializeObject(_LocalStatus);
                _Para.Add(ComponentGoodsWindowEditor.LocalStatus, _Result);

                return _ReuslValue;
            }
            catch (Exception e)
            {
                // Any exception, including a bad cast of a column value to string, is logged and
                // reported as no change, so the caller still writes EditorTag for that row.
                AppLogger.Logger.Error("_WordEdit", e);
                return false;
            }
        }

        #endregion

        #region 文本插入       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The cut-select columns are merged in so ComponentID, LocalStatus and EditorTag,
                // which the loop reads by name, are present in the reader.
                var _Columns = DistinctColumns(wordInsertEditModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Ids are cut into lists sized by AppConfig.TaskCount so each SELECT uses a
                // bounded IN list.
                var TaskArray = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ParallelOptions ops = new ParallelOptions();
                // At most four chunks hit the same DBIndex at once; each chunk builds its own
                // Command and ParameterArray, so no query state is shared between threads.
                ops.MaxDegreeOfParallelism = 4;

                Parallel.ForEach(TaskArray, ops, (subList) =>
                {
                    Command command = ComponentGoodsWindowEditor.Select(_Columns.ToArray());
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == subList.ToArray());

                    var dataReader = command.ExecuteDataReader(_Index);

                    ParameterArray editArray = new ParameterArray();

                    //修改子列表
                    List<long> _Ids = new List<long>();

                    long lastItemId = 0;

                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // Cancelling returns only from this chunk's lambda; other chunks keep
                            // running until they check the flag, and rows already updated in this
                            // chunk stay updated but get no tag.
                            return;
                        }

                        //修改编辑器
                        if (lastItemId == 0)
                        {
                            // The first row seeds lastItemId with its own ComponentID, so the
                            // first UPDATE targets that row.
                            lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        }

                        var locaStatus = item[ComponentGoodsWindowEditor.LocalStatus] as string;

                        // ApplyWordInsert appends into editArray through ref, and editArray is
                        // replaced with a fresh ParameterArray after every row so values never
                        // leak into the next UPDATE.
                        if (ApplyWordInsert(acc, locaStatus, item, wordInsertEditModel, ref editArray))
                        {
                            _Ids.Add(lastItemId);
                        }

                        // EditorTag stays 1 when it was already 1; any other value becomes 5,
                        // marking the row as edited even when ApplyWordInsert added no column
                        // values.
                        var result = ((int)item["EditorTag"]) == 1 ? 1 : 5;
                        editArray.Add("EditorTag", result);

                        //更新
                        Command updateCommand = ComponentGoodsWindowEditor.Update(editArray.ToArray());
                        updateCommand.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == lastItemId);
                        updateCommand.ExecuteNonQuery(_Index);

                        // lastItemId is advanced only after the UPDATE, so from the second row on
                        // each row's edits are written under the previous row's ComponentID and
                        // its tag id comes from the previous row too; reordering these steps
                        // changes which rows receive which values.
                        lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        editArray = new ParameterArray();
                    }
                    if (_Ids.Count > 0)
                    {
                        // Tags are written once per chunk after its loop, and only when at least
                        // one row reported a change.
                        BTag.InsertTag(_Index, _Ids, 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsWindow, "文本插入修改");
                    }
                });
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("WordEditInsert", e);
            }
        }

        //-->文本批量插入
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyWordInsert(long accId, string aLocalStatusOld, DataReaderItem itemreader, WordInsertEditModel aModel, ref ParameterArray _Para)
        {
            try
            {
                string _Result = null;
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusOld);

                var _ReuslValue = false;

                for (int i = 0; i < aModel.Columns.Count; i++)
                {

                    var iColumn = aModel.Columns[i].Column;

                    string iColumnName = iColumn.Name;

                    // GoodsUrl is matched by lowercasing the column name against GoodsUrl.Name, so
                    // this branch is taken only if that Name is itself lowercase.
                    if (iColumnName.ToLower() == ComponentGoodsWindowEditor.GoodsUrl.Name)
                    {
                        // With IsSkipNull, null or empty cells are left alone rather than
                        // receiving the inserted text.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }
                        // Link columns go through the HTTP-aware insert; all other columns use
                        // plain text insertion.
                        var iResult = WordEditHelper.WordEditInsertHttp((string)itemreader[iColumnName], aModel.InsertString, aModel.Post);

                        if (iResult.Result)
                        {
                            _Para.Add(iColumn, iResult.NewValue);

                            var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                            _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);

                            _ReuslValue |= true;
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        var iResult = WordEditHelper.WordEditInsert((string)itemreader[iColumnName], aModel.InsertString, aModel.Post);

                        if (iResult.Result)
                        {
                            _Para.Add(iColumn, iResult.NewValue);

                            var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                            _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);
                            _ReuslValue |= true;
                        }
                    }
                }

                if (!_ReuslValue)
                {
                    return _ReuslValue;
                }

                _Result = MyJson.SerializeObject(_LocalStatus);
                _Para.Add(ComponentGoodsWindowEditor.LocalStatus, _Result);
                return _ReuslValue;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("_WordInsert", e);
                return false;
            }
        }
        #endregion

        #region URL替换
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var _Columns = DistinctColumns(aModel.Columns);

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<List<long>> TaskArray = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                ParallelOptions ops = new ParallelOptions();
                ops.MaxDegreeOfParallelism = 4;

                Parallel.ForEach(TaskArray, ops, (subList) =>
                {
                    Command command = ComponentGoodsWindowEditor.Select(_Columns.ToArray());
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == subList.ToArray());

                    var dataReader = command.ExecuteDataReader(_Index);

                    ParameterArray _Para = new ParameterArray();

                    //修改子列表
                    List<long> _Ids = new List<long>();

                    long lastItemId = 0;
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        //修改编辑器
                        if (lastItemId == 0)
                        {
                            // Same seeding as in WordEditInsert: the first row's own id is used
                            // for its update, and each later row's edits go to the id read before
                            // it.
                            lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        }

                        var locaStatus = item[ComponentGoodsWindowEditor.LocalStatus] as string;

                        if (ApplyUrlEdit(acc, locaStatus, item, aModel, ref _Para))
                        {
                            _Ids.Add(lastItemId);
                        }

                        // EditorTag 1 is kept, anything else becomes 5, and it is written for
                        // every row whether or not a URL changed.
                        var result = ((int)item["EditorTag"]) == 1 ? 1 : 5;
                        _Para.Add("EditorTag", result);

                        //更新
                        Command updateCommand = ComponentGoodsWindowEditor.Update(_Para.ToArray());
                        updateCommand.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == lastItemId);

                        updateCommand.ExecuteNonQuery(_Index);

                        // Advancing after the UPDATE keeps the one-row lag of lastItemId; _Para is
                        // then reset for the next row.
                        lastItemId = (long)item[ComponentGoodsWindowEditor.ComponentID];
                        _Para = new ParameterArray();
                    }
                    if (_Ids.Count > 0)
                    {
                        BTag.InsertTag(_Index, _Ids, 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsWindow, "URL修改");
                    }
                });
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("UrlEdit", e);
            }

        }

        //-->链接
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static bool ApplyUrlEdit(long accId, string aLocalStatusOld, DataReaderItem itemreader, URLEditModel aModel, ref ParameterArray _Para)
        {
            try
            {
                var _ReuslValue = false; string _Result = null;
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatusOld);

                foreach (var i in aModel.Columns)
                {
                    var iColumn = i.Column;
                    string iColumnName = iColumn.Name;

                    // GoodsUrl takes URLEdit, every other column takes URLEditHttp; the split
                    // mirrors ApplyWordInsert with the helpers chosen the other way round.
                    if (iColumnName.ToLower() == ComponentGoodsWindowEditor.GoodsUrl.Name)
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        var iResult = URLEditHelper.URLEdit((string)itemreader[iColumnName], aModel);

                        // A result equal to the current value is not counted as a change, so no
                        // parameter or status is written for it.
                        if (!iResult.Result || iResult.NewValue.Equals((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        _ReuslValue |= true;

                        _Para.Add(iColumn, iResult.NewValue);

                        var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        var iResult = URLEditHelper.URLEditHttp((string)itemreader[iColumnName], aModel);

                        if (!iResult.Result || iResult.NewValue.Equals((string)itemreader[iColumnName]))
                        {
                            _ReuslValue |= false; continue;
                        }

                        _ReuslValue |= true;

                        _Para.Add(iColumn, iResult.NewValue);

                        var validLocalStatus = ComponentGoodsWindowValid.ValidColumn(iColumn, iResult.NewValue);
                        _LocalStatus = ValidCommon.GetLocalStatusModel(validLocalStatus, _LocalStatus, iColumnName);
                    }
                }

                if (!_ReuslValue)
                {
                    return _ReuslValue;
                }
                _Result = MyJson.SerializeObject(_LocalStatus);
                _Para.Add(ComponentGoodsWindowEditor.LocalStatus, _Result);
                return _ReuslValue;

            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("_URLEdit", e);
                return false;
            }
        }

        #endregion



        #region 工具类

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string GetParameterValue(string newValue, ParameterArray _Paras)
        {
            string result = newValue;
            // Only a LocalStatus parameter already in _Paras replaces newValue; its first value is
            // taken.
            var find = _Paras.ToArray().Find(e => e.Column == ComponentGoodsWindowEditor.LocalStatus);
            if (find != null)
            {
                result = find.Values[0].ToString();
            }
            // A value that is only a line break, "\r\n" or "\n", is stored as an empty string.
            if (result.Equals("\r\n") || result.Equals("\n"))
            {
                result = string.Empty;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string GetColumnParameterValue(string aDefault, ParameterArray aProvalue, Column aColumn)
        {
            string result = aDefault;
            // Returns the first value queued for aColumn, or aDefault when that column has no
            // parameter.
            var find = SDK.Extensions.Find(aProvalue.ToArray(), e => e.Column == aColumn);
            if (find != null)
            {
                result = find.Values[0].ToString();
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void InsertEditorParameters(DBIndex aIndex, ParameterArray aParas, long aComponentId, string aTagName)
        {
            // A new id is allocated for the copy; the existing row's values are loaded under that
            // id.
            long newId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);

            Parameter[] componentValues = ComponentGoodsQueries.LoadComponentValues(aIndex, aComponentId, newId);

            List<Parameter> paras = aParas.ToArray().ToList();

            foreach (var para in componentValues)
            {
                // Values already present in aParas win; loaded values fill only columns not
                // supplied, matched by column name.
                if (paras.Find(e => e.Column.Name == para.Column.Name) == null)
                {
                    paras.Add(para);
                }
            }

            ComponentGoodsWindowEditor.Insert(paras.ToArray()).ExecuteNonQuery(aIndex);

            BTag.InsertTag(aIndex, newId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentGoodsWindow, aTagName, StringResources.StringLookup.GetMessage(25322));

            // The new row is also registered in the component list so it appears alongside
            // existing components.
            BComponentList.Insert(aIndex, newId, 105008);
        }

        #endregion



        #region 导出
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static List<SqlColumn> DistinctColumns(List<SqlColumn> aNewValue)
        {
            List<SqlColumn> _Columns = new List<SqlColumn>();

            // CutSelectColumns come first, then each requested column whose name differs ignoring
            // case, so a requested column never duplicates a base column.
            _Columns.AddRange(CutSelectColumns);

            foreach (var item in aNewValue)
            {
                if (_Columns.Find(e => e.Name.ToLower() == item.Name.ToLower()) == null)
                {
                    _Columns.Add(item);
                }
            }

            return _Columns.Distinct().ToList();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                var _Account = aDic.Keys.ToList();
                int Index = 0;
                for (int i = 0; i < _Account.Count; i++)
                {
                    var _AccoutId = _Account[i];

                    DBIndex _Index = DBKeyHelper.GetDBIndex(_AccoutId);

                    var _Ids = aDic[_AccoutId];

                    Command cmd = ComponentGoodsWindowEditor.Select(sqlColumns.ToArray());

                    // The joins to ComponentList and Account let sqlColumns include columns from
                    // those tables; rows without matches on both are left out of the copy.
                    cmd.InnerJoin(ComponentList, new ColumnPair(ComponentGoodsWindowEditor.ComponentID, ComponentList.ComponentId));

                    cmd.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));

                    cmd.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == _Ids.ToArray());

                    foreach (var item1 in cmd.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }

                            // Index counts rows across all accounts and drives the progress bar;
                            // it is touched only on this thread.
                            Interlocked.Increment(ref Index);

                            aProgress.SetValue(Index);
                        }
                        foreach (var bb in sqlColumns)
                        {
                            // Each value is followed by spltChar, so every line ends with a
                            // trailing separator before the line break.
                            _Builder.Append(FormatColumnValue(bb, item1));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("Goods_PasteFromGrid错误,ClipboardDt列名不正确", e);
            }
        }
        #endregion

        #region 自由Goods
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetComponentGoodsWindow(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex Index = DBKeyHelper.GetDBIndex(accId);

            Command command = Plan.Select(column);
            command.WhereBuilder = (WhereBuilder)(ComponentList.ComponentId == groupId);

            object obj = command.ExecuteScalar(Index);

            // A DBNull scalar is returned as null so callers test one empty value; accId 0 also
            // yields null without a query.
            if (obj == DBNull.Value)
            {
                return null;
            }

            return obj;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            return ComponentGoodsWindowEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            return ComponentGoodsWindowEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            Command command = ComponentGoodsWindowEditor.Select(columns);
            command.WhereBuilder = (WhereBuilder)(ComponentList.ComponentId == groupId);

            DataReader Re = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            // Null is returned when the reader is missing or has no rows; otherwise only the first
            // row is used.
            if (Re != null && Re.Count > 0)
            {
                return Re.Read().FirstOrDefault();
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId,long groupid)
        {
            DBIndex Index = DBKeyHelper.GetDBIndex(accId);

            var command = ComponentGoodsWindowEditor.Select(ExportColumn.Values.ToArray());
            command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == groupid);

            command.GetSqlText(Index);

            return command.ExecuteDataReader(Index).Read();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var cmd = ComponentGoodsWindowEditor.Select(aColumn);
            cmd.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == groupid);

            DataReader Re = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            if (Re != null)
            {
                // Returns the first row read, or null when the reader is null or empty.
                foreach (var item in Re.Read())
                {
                    return item;
                }
            }
            return null;
        }
        #endregion

        #region 图表

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // A null or empty key list returns null instead of running a query.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }

            // Dates are reduced to day numbers so Day is compared by inclusive range on both ends.
            int SatrtDate = beginDate.GetDay();
            int EndDate = endDate.GetDay();

            List<Value> tempValue = new List<Value>();
            foreach (var item in searchKey.keys)
            {
                tempValue.Add(item);
            }

            Command _Cmd = ComponentList.Select(columns);
            _Cmd.WhereBuilder = ComponentList.ComponentId == tempValue.ToArray() & ComponentReport.Day >= SatrtDate & ComponentReport.Day <= EndDate;

            return _Cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }
        #endregion





        #region 计划组导出

        #endregion


        #region 验证

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool GetComponentGoodsWindowObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null dictionary counts as not all tagged 1.
                if (_ids == null)
                {
                    return false;
                }

                foreach (var item in _ids.Keys)
                {
                    DBIndex dbIndex = DBKeyHelper.GetDBIndex(item);
                    Command command = ComponentGoodsWindowEditor.Select();
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == _ids[item].ToArray());
                    DataReader dataReader = command.ExecuteDataReader(dbIndex);
                    // First throws on an account with no matching rows; the catch then returns
                    // false.
                    var model = dataReader.Read().First();
                    int _EditorTag = (int)model[ComponentGoodsWindowEditor.EditorTag];
                    // Returns true only when every selected row in every account has EditorTag 1.
                    foreach (var item1 in dataReader.Read())
                    {
                        if (1 != (int)item1[ComponentGoodsWindowEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("GetComponentGoodsWindowJsonObj", e);
                return false;
            }
        }
        #endregion

        #region 编辑器列修改
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // Validation runs once on the single value and the result is stored with it on
                // every targeted row.
                string Valid = ComponentGoodsWindowValid.ValidColumn(aColumn, aValue);

                DBIndex Index = DBKeyHelper.GetDBIndex(accId);

                var TaskArray = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(TaskArray, (en)=>
                {
                    Command command = ComponentGoodsWindowEditor.Update(new Parameter(aColumn, aValue, Valid));
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == en.ToArray());
                    int result = command.ExecuteNonQuery(Index);
                    // Affected-row counts from each chunk are summed with Interlocked because the
                    // chunks run in parallel.
                    Interlocked.Add(ref _SuccessCount, result);
                });

                // A cancel seen after the chunks finish still returns 0 even though the rows were
                // already updated.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("UpdataEditor", e);
                return 0;
            }
        }
        #endregion
    }
}
