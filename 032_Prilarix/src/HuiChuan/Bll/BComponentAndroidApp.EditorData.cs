/*
 * Batch-edits and reads rows of the Android-app component editor table in the database chosen for
 * an account. WordEditInsert, UrlEdit and UpdataEditor split the ids into groups and run the
 * groups in parallel. Each group reads its rows in batches, computes new values through
 * WordEditHelper, URLEditHelper or the given value, and writes each changed row with EditorTag set
 * to 2. Rows whose EditorTag is 1 are skipped by the first two methods. A shared Progress is
 * checked for cancellation between steps and advanced once per updated row. The remaining methods
 * build ComponentID-filtered Select commands for single values, rows, exports, reports, an
 * EditorTag check and separator-joined text.
 */
using ComponentData2;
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
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentAndroidApp
    {

        #region 编辑       

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="accId"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void WordEditInsert(Progress aProgress, long accId, List<long> Ids, object aEditMode)
        {
            // Anything thrown inside is logged under the name WordEdit and not rethrown. This
            // includes failures inside the parallel workers, which Parallel.ForEach gathers into
            // one AggregateException. The caller gets no return value or exception to tell success
            // from failure.
            try
            {
                // The as cast gives null when aEditMode is of another type, and the first use of
                // model.Columns then throws into the catch below.
                WordInsertEditModel model = aEditMode as WordInsertEditModel;

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The de-duplicated list sets the select list and the batch size. The field loop
                // further down still walks model.Columns as given.
                List<SqlColumn> columns = DistinctColumns(model.Columns);

                // Every query and update in this call goes to the database picked for accId.
                DBIndex index = DBKeyHelper.GetDBIndex(accId);
                var ParallelOpt = new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4 // 建议根据数据库性能调整
                };

                // Ids are split by AppConfig.TaskCount into groups that run on at most four
                // threads at once. The workers share columns, model, index and aProgress, so none
                // of these may change while the loop runs.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), ParallelOpt, (data) =>
                {
                    //创意组件：360、UC、百度 每次最多100条编辑
                    int count = (int)(100.00 / columns.Count);

                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // The batch size is 100 divided by the number of selected columns, truncated.
                    // For example, 3 columns give 33 ids per query and 7 give 14. With more than
                    // 100 columns the quotient is 0, which is raised to 1.
                    IEnumerable<List<long>> ids = data.SplitByCount(count > 0 ? count : 1);

                    foreach (var ids2 in ids)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // LocalStatus and EditorTag are always selected along with the edited
                        // columns, because the EditorTag value decides below whether the row is
                        // touched.
                        Command command = HuiChuan.ComponentAndroidAppEditor.Select(columns.ToArray(), HuiChuan.ComponentAndroidAppEditor.LocalStatus, HuiChuan.ComponentAndroidAppEditor.EditorTag);
                        command.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID.In(ids2);

                        DataReader reader = command.ExecuteDataReader(index);

                        if (reader == null || reader.Count == 0)
                        {
                            return;
                        }

                        // Each row gets its own ParameterArray, so changes never leak from one
                        // component's update into another's.
                        foreach (DataReaderItem item in reader.Read())
                        {
                            ParameterArray array = new ParameterArray();

                            int result = 0;

                            // The cast assumes EditorTag is stored as a non-null int. Any other
                            // value throws and ends the whole call through the catch.
                            result = (int)item[HuiChuan.ComponentAndroidAppEditor.EditorTag];
                            if (result == 1)   //如果改为yunying 则跳出
                            {
                                continue;
                            }

                            // Every update this method issues writes this value into EditorTag.
                            int index2 = 2;

                            //作用：解决数据库中遗留的旧数据，这些数据虽然有替换类型，但是实际上没有替换该字段。
                            bool replaceFailed = false;

                            // Columns are routed by their lower-cased name: the title, the two URL
                            // columns, and every other column each take their own branch.
                            for (int i = 0; i < model.Columns.Count; i++)
                            {
                                Column column = model.Columns[i].Column;
                                string name = column.Name;

                                // The title goes through the HTTP variant of the insert helper,
                                // the same one the URL columns use. A non-string stored value
                                // yields a failed result and is left unchanged.
                                if (name.ToLower() == Title)
                                {
                                    // When IsSkipNull is set, empty fields keep their value. The
                                    // string cast throws if the stored value is not a string.
                                    if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                                    {

                                    }
                                    else
                                    {
                                        WordEditResult result2 = item[name] is string s1 ? WordEditHelper.WordEditInsertHttp(s1, model.InsertString, model.Post) : new WordEditResult(false);

                                        if (result2.Result)
                                        {
                                            array.Add(column, result2.NewValue);

                                            item.Reader.SetValue(column, result2.NewValue); //覆盖这个标题，主要决定看效果时
                                        }
                                    }
                                }
                                else if (name.ToLower() == Url || name.ToLower() == MobileUrl)
                                {
                                    // An empty URL is never edited, even when IsSkipNull is off,
                                    // because the second condition also requires a value.
                                    if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                                    {

                                    }
                                    else if (!string.IsNullOrEmpty((string)item[name]))
                                    {
                                        WordEditResult result2 = WordEditHelper.WordEditInsertHttp(item[name].ToString(), model.InsertString, model.Post);
                                        if (result2.Result)   //使用ReplaceString 完成URL的操作，因为URL现在不规则的URL太多 
                                        {
                                            array.Add(column, result2.NewValue);

                                            item.Reader.SetValue(column, result2.NewValue); //覆盖这个标题，主要决定看效果时
                                        }
                                        else
                                        {
                                            replaceFailed = true; //成功退回，看需求
                                        }
                                    }
                                }
                                else
                                {
                                    if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                                    {

                                    }
                                    else
                                    {
                                        // A failed URL insert earlier in model.Columns makes the
                                        // next ordinary column skip its insert once. The flag is
                                        // cleared here, so only that one column is left unchanged.
                                        if (replaceFailed)
                                        {
                                            replaceFailed = false;
                                            continue; //成功退回，看需求
                                        }

                                        // A non-string value is treated as an empty string here,
                                        // so inserting into a null description still produces
                                        // text.
                                        WordEditResult result2 = WordEditHelper.WordEditInsert((item[name] is string s1) ? s1 : "", model.InsertString, model.Post);
                                        if (result2.Result)
                                        {
                                            array.Add(column, result2.NewValue);

                                            item.Reader.SetValue(column, result2.NewValue); //覆盖这个标题，主要决定看效果时
                                        }
                                    }
                                }
                            }

                            // Every write adds at least one column, so an empty array means no
                            // field changed and the row is skipped without an update or progress
                            // tick; the EditorTag is added only after this check.
                            if (array.Count < 1)
                            {
                                continue;
                            }

                            // EditorTag is added only after the empty check, so the tag alone
                            // never causes an update.
                            array.Add(HuiChuan.ComponentAndroidAppEditor.EditorTag, index2);

                            // The update is limited to the row's own ComponentID. returnValue is
                            // the affected-row count reported by the database layer.
                            int returnValue = HuiChuan.ComponentAndroidAppEditor.Update(array).WhereBuilder(HuiChuan.ComponentAndroidAppEditor.ComponentID == (long)item[HuiChuan.ComponentAndroidAppEditor.ComponentID]).ExecuteNonQuery(index);

                            // Progress advances only for rows that were actually written. Skipped
                            // rows, such as those with tag 1 or no change, do not move it.
                            if (returnValue > 0)
                            {
                                if (aProgress != null && aProgress.IsCancel) return;
                                if (aProgress != null)
                                {
                                    aProgress.PlusXValue();
                                }
                            }
                        }
                    }                   
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentAndroidApp.WordEdit() :", ex);
            }
        }


        /// <summary>
        /// URL编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="accId"></param>
        /// <param name="Ids"></param>
        /// <param name="aModel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long accId, List<long> Ids, URLEditModel aModel)
        {
            // Failures anywhere, including inside the workers, are logged under UrlEdit and
            // swallowed.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // As in WordEditInsert, the de-duplicated list drives only the select list and the
                // batch size.
                List<SqlColumn> columns = DistinctColumns(aModel.Columns);

                DBIndex index = DBKeyHelper.GetDBIndex(accId);

                // The groups run on at most four threads. Each thread shares aModel, index and
                // aProgress.
                List<List<long>> idss = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                Parallel.ForEach(idss, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, data => 
                {
                    // The batch size follows the same rule as WordEditInsert: 100 over the column
                    // count, truncated, and at least 1. With 4 columns, each query reads 25 ids.
                    int count = (int)(100.00 / columns.Count);

                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    foreach (var ids2 in data.SplitByCount(count > 0 ? count : 1))
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        Command command = HuiChuan.ComponentAndroidAppEditor.Select(columns.ToArray(), HuiChuan.ComponentAndroidAppEditor.LocalStatus, HuiChuan.ComponentAndroidAppEditor.EditorTag);

                        command.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID.In(ids2);

                        DataReader reader = command.ExecuteDataReader(index);
                        if (reader == null || reader.Count == 0)
                        {
                            return;
                        }

                        foreach (DataReaderItem item in command.ExecuteDataReader(index).Read())
                        {
                            ParameterArray array = new ParameterArray();

                            int result = 0;

                            result = (int)item[HuiChuan.ComponentAndroidAppEditor.EditorTag];
                            if (result == 1)   //如果改为yunying 则跳出
                            {
                                continue;
                            }

                            int index2 = 2;

                            // Only the Url and MobileUrl columns are edited. Any other column in
                            // aModel.Columns matches neither branch and is ignored.
                            foreach (SqlColumn sqlColumn in aModel.Columns)
                            {
                                Column column = sqlColumn.Column;
                                string name = column.Name;

                                // The plain URL uses URLEdit, while the mobile URL below uses
                                // URLEditHttp.
                                if (name.ToLower() == Url)
                                {
                                    if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                                    {

                                    }
                                    else
                                    {
                                        URLEditResult result2 = URLEditHelper.URLEdit((string)item[name], aModel);
                                        // A change is written only when the helper succeeds and
                                        // the new value differs from the stored one. Rerunning the
                                        // same edit on already-edited rows therefore writes
                                        // nothing and adds no progress.
                                        if (result2.Result && !result2.NewValue.Equals(item[name]))
                                        {
                                            array.Add(column, result2.NewValue);
                                        }
                                    }

                                }
                                else if (name.ToLower() == MobileUrl)
                                {
                                    if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                                    {

                                    }
                                    else
                                    {
                                        URLEditResult result2 = URLEditHelper.URLEditHttp((string)item[name], aModel);

                                        if (result2.Result && !result2.NewValue.Equals(item[name]))
                                        {
                                            array.Add(column, result2.NewValue);
                                        }
                                    }
                                }
                            }

                            // With no changed URL the row is skipped before EditorTag is added, so
                            // its tag stays as it was.
                            if (array.Count < 1)
                            {
                                continue;
                            }

                            array.Add(HuiChuan.ComponentAndroidAppEditor.EditorTag, index2);

                            int returnValue = HuiChuan.ComponentAndroidAppEditor.Update(array).WhereBuilder(HuiChuan.ComponentAndroidAppEditor.ComponentID == (long)item[HuiChuan.ComponentAndroidAppEditor.ComponentID]).ExecuteNonQuery(index);
                            if (returnValue > 0)
                            {
                                if (aProgress != null && aProgress.IsCancel) return;
                                if (aProgress != null)
                                {
                                    aProgress.PlusXValue();
                                }
                            }
                        }
                    }                   
                });
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a partial run looks the same to the
                // caller as a full one.
                AppLogger.Logger.Error("BComponentAndroidApp.UrlEdit() :", ex);
            }
        }

        /// <summary>
        /// Adds changed URL values to the caller's array, merges a fresh validation result for each
        /// changed column into the LocalStatus JSON, and returns true only when at least one column
        /// changed.
        /// </summary>
        private static bool UrlEditColumns(long id, string localStatus, DataReaderItem item, URLEditModel model, ref ParameterArray array)
        {
            bool ret = true;

            try
            {
                bool result = false;
                // The stored LocalStatus JSON is parsed once, and each changed column's validation
                // result is merged into this list in turn.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string tempLocalStatus = null;

                foreach (SqlColumn sqlColumn in model.Columns)
                {
                    Column column = sqlColumn.Column;
                    string name = column.Name;

                    // The column named by Url goes through URLEdit. Every other column, not only
                    // the mobile URL, goes through URLEditHttp in the else branch.
                    if (name.ToLower() == Url)
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {

                        }
                        else
                        {
                            URLEditResult result2 = URLEditHelper.URLEdit((string)item[name], model);
                            if (!result2.Result || result2.NewValue.Equals(item[name]))
                            {
                                result = result;
                            }
                            else
                            {
                                // ret is always true, so any accepted change turns result on.
                                result |= ret;

                                array.Add(column, result2.NewValue);

                                // Each new value is validated by
                                // ComponentAndroidAppValid.ValidColumn, and the outcome replaces
                                // that column's entry in the status list.
                                list = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(column, result2.NewValue), list, name);
                            }
                        }

                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {

                        }
                        else
                        {
                            URLEditResult result2 = URLEditHelper.URLEditHttp((string)item[name], model);

                            if (!result2.Result || result2.NewValue.Equals(item[name]))
                            {
                                result = result;
                            }
                            else
                            {
                                result |= ret;

                                array.Add(column, result2.NewValue);

                                list = ValidCommon.GetLocalStatusModel(ComponentAndroidAppValid.ValidColumn(column, result2.NewValue), list, name);
                            }
                        }
                    }
                }

                // When nothing changed, LocalStatus is not added, so the array keeps only what the
                // caller passed in.
                if (!result)
                {
                    return result;
                }

                // The re-serialized status is added after all the column values, so one update can
                // write the values and their status together.
                tempLocalStatus = MyJson.SerializeObject(list);
                array.Add(HuiChuan.ComponentAndroidAppEditor.LocalStatus, tempLocalStatus);

                return result;
            }
            catch (Exception ex)
            {
                // On failure the array may already hold some new column values even though false
                // is returned.
                AppLogger.Logger.Error("BComponentAndroidApp.UpdateEditor() :", ex);
                return false;
            }
        }


        #endregion


        /// <summary>
        /// Returns the first value of the parameter whose column is named exactly "type", or
        /// defaultvalue when there is none. Either value becomes empty when it equals the
        /// XiaoGuanJia or YunYing field constant.
        /// </summary>
        private static string FindParameterValue(string defaultvalue, ParameterArray myParam)
        {
            string result = defaultvalue;
            Parameter para = myParam.ToArray().Find(x => x.Column.Name.Equals("type"));
            if (para != null)
            {
                result = para.Values[0].ToString();
            }
            // result must be non-null here, so defaultvalue must not be null when myParam has no
            // "type" parameter.
            if (result.Equals(FieldUtils.XiaoGuanJia) || result.Equals(FieldUtils.YunYing))
            {
                result = string.Empty;
            }
            return result;
        }


        /// <summary>
        /// 我们是直接修改列 并不入库 
        /// </summary>
        /// <param name="defaultvalue"></param>
        /// <param name="myParam"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        private static string FindColumnValue(string defaultvalue, ParameterArray myParam, Column aColumn)
        {
            string result = defaultvalue;
            // The match is by exact, case-sensitive column name. Only the first value of the
            // matching parameter is used, so it must have at least one value.
            Parameter para = myParam.ToArray().Find(x => x.Column.Name.Equals(aColumn.Name));
            if (para != null)
            {
                result = para.Values[0].ToString();
            }
            return result;
        }

        private static void InsertEditorRows(DBIndex index, ParameterArray myParam, long id, string editor)
        {
            // A new component id is allocated first, and the defaults are built from the existing
            // row id with that new id.
            long newId = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] defaults = ComponentQueries.BuildComponentValuesById(index, id, newId);
            List<Parameter> parameters = myParam.ToArray().ToList();

            // Values already in myParam take priority. Defaults only fill in columns that myParam
            // does not name.
            foreach (Parameter para in defaults)
            {
                if (parameters.Find(x => x.Column.Name == para.Column.Name) == null)
                {
                    parameters.Add(para);
                }
            }

            // The row is inserted before its tag and component-list entries, which both refer to
            // newId.
            HuiChuan.ComponentAndroidAppEditor.Insert(parameters.ToArray()).ExecuteNonQuery(index);
            BTag.InsertTag(index, newId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentAndroidApp, editor, string.Empty);
            BComponentList.Insert(index, newId, 105050);
        }

        #region Method

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Each dictionary key is an account id, and its list holds the component ids to
                // copy from that account's database.
                List<long> ids = aDic.Keys.ToList();
                int rowCount = 0;
                for (int i = 0; i < ids.Count; i++)
                {
                    long key = ids[i];
                    DBIndex index = DBKeyHelper.GetDBIndex(key);

                    List<long> ids2 = aDic[key];

                    // Only rows that have a ComponentList entry and a matching Account survive the
                    // two inner joins.
                    Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(sqlColumns.ToArray());
                    cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentAndroidAppEditor.ComponentID, HuiChuan.ComponentList.ComponentId)); //页面和组件对应
                    cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    // Comparing the column with an array filters on the ids in ids2.
                    cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == ids2.ToArray();

                    DataReader reader2 = cmd.ExecuteDataReader(index);
                    foreach (DataReaderItem item in reader2.Read())
                    {
                        // rowCount runs across all accounts, so the progress value is the total
                        // number of rows copied so far.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // On cancel, the rows already appended stay in _Builder.
                                return;
                            }
                            Interlocked.Increment(ref rowCount);
                            aProgress.SetValue(rowCount);
                        }

                        // Every value is followed by spltChar, including the last one, so each
                        // line ends with a separator before the newline. For example, two columns
                        // give "a,b," when spltChar is a comma.
                        foreach (var item2 in sqlColumns)
                        {
                            _Builder.Append(FormatColumnValue(item2, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // On error, _Builder keeps whatever text had been appended before the failure.
                AppLogger.Logger.Error("BComponentAndroidApp.PasteFromGrid() :", ex);
            }
        }
        #endregion

        public static object GetComponentAndroidApp(long accId, long groupId, SqlColumn column)
        {
            // An accId of 0 returns null without touching any database.
            if (accId == 0) return null;

            DBIndex index = DBKeyHelper.GetDBIndex(accId);
            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(column);
            cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == groupId;

            // The scalar is the selected column of the row whose ComponentID equals groupId. A
            // database NULL is mapped to a plain null.
            var reObj = cmd.ExecuteScalar(index);
            if (reObj == DBNull.Value)
            {
                return null;
            }

            return reObj;
        }


        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            //不使用Select()并不描述全部字段
            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(groupColumns);
            // There is no where clause, so this reads the given columns for every row of the table
            // in that account's database.
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            //不使用Select()定义并不描述全部字段
            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(groupColumns);
            // This builds the same command as Select(accId, columns) and returns its reader
            // unchanged.
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            //不使用Select()定义并不描述全部字段
            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(columns);
            cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == groupId;
            DataReader reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // Returns the first row for groupId, or null when the reader is null or empty.
            if (reader != null && reader.Count > 0)
            {
                return reader.Read().FirstOrDefault();
            }
            else return null;
        }

        /// <summary>
        /// 只给Excel使用获得数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupid"></param>
        /// <returns></returns>
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accId);

            // The export reads every column listed in ExportColumn.Values for the one component.
            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(ExportColumn.Values.ToArray());

            cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == groupid;
            cmd.GetSqlText(index);

            return cmd.ExecuteDataReader(index).Read();
        }

        /// <summary>
        /// 无法执行两次
        /// 这样简单的第一个
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupid"></param>
        /// <returns></returns>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(aColumn);
            cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == groupid;
            DataReader reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null)
            {
                // Returns the first row Read yields, or null when the reader is null or has no
                // rows.
                foreach (DataReaderItem item in reader.Read())
                {
                    return item;
                }
            }
            return null;
        }
        #region Report
        /// <summary>
        /// 创意组件：标题 ,描述1 ,描述2,显示URL,移动URL,URL
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="searchKey"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Without any keys no query is built and null is returned.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }

            // Both dates are turned into day numbers by DateTimeHelper.GetDay, and the range
            // includes both ends.
            int beginDay = DateTimeHelper.GetDay(beginDate);
            int endDay = DateTimeHelper.GetDay(endDate);


            List<Value> valuess = new List<Value>();

            // The ids are wrapped as Value items so the array comparison below can filter on all
            // of them.
            foreach (long key in searchKey.keys)
            {
                valuess.Add(key);
            }

            Command command = HuiChuan.ComponentList.Select(columns);
            // The component-id filter and both day bounds are joined with &, so a row must meet
            // all three.
            command.WhereBuilder = HuiChuan.ComponentList.ComponentId == valuess.ToArray() &
                 HuiChuan.ComponentReport.Day >= beginDay & HuiChuan.ComponentReport.Day <= endDay;

            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        #endregion

        #region 获得列信息

        #endregion 

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentAndroidAppObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null map returns false, while an empty map skips the loop and returns true.
                if (_ids == null)
                {
                    return false;
                }

                // For every account, every selected row must carry the YunYing EditorTag. The
                // first row that does not makes the method return false.
                foreach (long accId in _ids.Keys)
                {
                    DBIndex index = DBKeyHelper.GetDBIndex(accId);

                    Command cmd = HuiChuan.ComponentAndroidAppEditor.Select();
                    cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == _ids[accId].ToArray();

                    DataReader reader = cmd.ExecuteDataReader(index);

                    int result = 0;

                    // An account with no matching rows makes First() throw, which the catch turns
                    // into false.
                    result = (int)reader.Read().First()[HuiChuan.ComponentAndroidAppEditor.EditorTag];

                    foreach (DataReaderItem item in reader.Read())
                    {
                        if ((int)EditorTag.YunYing != (int)item[HuiChuan.ComponentAndroidAppEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentAndroidApp.GetIdeaEditor() :", ex);
                return false;
            }
        }
        #region Update
        /// <summary>
        /// 成功返回行号
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Returns the number of rows updated. It returns 0 when the call is cancelled or
            // fails, even if some rows were already written.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                // The validation runs once for aValue, and every updated row stores the same
                // result.
                string _Valid = ComponentAndroidAppValid.ValidColumn(aColumn, aValue);

                DBIndex index = DBKeyHelper.GetDBIndex(accId);


                // The groups run under Parallel.ForEach with default parallelism, since no
                // ParallelOptions are passed.
                List<List<long>> ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;

                Parallel.ForEach(ids, (data) =>
                {
                    // Each group is read in batches of 500 ids. For example, 1200 ids in one group
                    // give three queries of 500, 500 and 200.
                    List<List<long>> ids2 = data.SplitByCount(500);

                    foreach (var id in ids2)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // LocalStatus is read along with the target column, because the new status
                        // is built from the row's current one.
                        Command cmd = HuiChuan.ComponentAndroidAppEditor.Select(aColumn, HuiChuan.ComponentAndroidAppEditor.RealComponentId, HuiChuan.ComponentAndroidAppEditor.ComponentID, HuiChuan.ComponentAndroidAppEditor.LocalStatus);

                        cmd.WhereBuilder = HuiChuan.ComponentAndroidAppEditor.ComponentID == id.ToArray();

                        DataReader reader = cmd.ExecuteDataReader(index);

                        if (reader == null || reader.Count == 0)
                        {
                            return;
                        }

                        foreach (DataReaderItem item in reader.Read())
                        {
                            string val = LocalizationStringHelper.GetLocalString(aColumn.Name, aValue, false);

                            // Rows whose stored value already matches the localized value,
                            // compared with the MyXML.Trim option, are skipped. They are not
                            // counted.
                            if (MyXML.Compare(item[aColumn.Name] as string, val, MyXML.Trim))
                            {
                                continue;
                            }

                            // The localized string passed with true is the one recorded in
                            // LocalStatus.
                            string localString = LocalizationStringHelper.GetLocalString(aColumn.Name, aValue, true);

                            string editLocalStatus = ReportHelper.GetNewEditLocalStatus(item, ((Column)HuiChuan.ComponentAndroidAppEditor.LocalStatus).Name, aColumn.Name, localString, _Valid);

                            // One update sets the new value, an EditorTag of 2 and the rebuilt
                            // LocalStatus together for the row's ComponentID.
                            int returnValue = HuiChuan.ComponentAndroidAppEditor.Update(aColumn, aValue, HuiChuan.ComponentAndroidAppEditor.EditorTag, 2, HuiChuan.ComponentAndroidAppEditor.LocalStatus, editLocalStatus).WhereBuilder(HuiChuan.ComponentAndroidAppEditor.ComponentID == (long)item[HuiChuan.ComponentAndroidAppEditor.ComponentID]).ExecuteNonQuery(index);
                            if (returnValue > 0)
                            {
                                // The counter is shared by all workers, so it is increased
                                // atomically.
                                Interlocked.Add(ref _SuccessCount, returnValue);

                                if (aProgress != null && aProgress.IsCancel) return;
                                if (aProgress != null)
                                {
                                    aProgress.PlusXValue();
                                }
                            }
                        }
                    }                   
                });

                // A cancellation seen after the loop returns 0 even when rows were already
                // written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // The failure is logged under the name UpdateEditor, and 0 is returned.
                AppLogger.Logger.Error("BComponentAndroidApp.UpdateEditor() :", ex);
                return 0;
            }
        }

        #endregion
    }
}
