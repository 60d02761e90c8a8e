/*
 * Applies bulk edits to rows of one editor table and removes or adds URL tracking parameters on
 * those rows. The five Apply*Edit methods each take one row read as a DataReaderItem and a model
 * listing columns. They compute new column values, add them to the caller's ParameterArray and
 * re-validate each changed column. The merged LocalStatus JSON is added to that array only when at
 * least one column changed. The small helpers look up parameter values, merge column lists and
 * build or run idea inserts. AddPara and DeletePara read rows in ID chunks, rewrite targeturl,
 * queue update and tag commands, and flush them in batches while honouring Progress cancellation.
 */
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService
namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Common;
    using EPlatform = Prilarix.Common.EPlatform;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Huichuan;
    using Prilarix.ExControl;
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
    using System.Text.RegularExpressions;
    using System.Threading;

    public partial class BSEMSeniorNavigationSupreme
    {
        /// <summary>
        /// For each listed column, runs the common word edit on the row's current value and counts
        /// the column as changed when the helper reports Result. Creative, title and description go
        /// through the Http variant and write its NewValue. Any other column writes
        /// model.CommonString itself. Returns true only when some column changed. An exception is
        /// logged and reported as false, and entries already added to para stay there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordCommonEdit(long aAccID, string aLocalStatus, DataReaderItem item, WordCommonEditModel model, ref ParameterArray para)
        {
            // flag never changes, so each flag2 |= flag below just records that a column changed.
            bool flag = true;
            try
            {
                // The row's existing status list is loaded first so that each column's validation
                // result can be merged into it by column name.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag2 = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string name = column.Name;
                    // Lower-casing makes the three-name test case-insensitive, so a column named
                    // "Title" takes the Http path too.
                    string str2 = name.ToLower();
                    if ((str2 == "creative") || ((str2 == "title") || (str2 == "description")))
                    {
                        // With IsSkipNull set, a column whose current value is null or empty is
                        // left out of both para and the status list.
                        if (model.IsSkipNull && string.IsNullOrEmpty((string) item[name]))
                        {
                            continue;
                        }
                        ExControl.Controls.ExWordEdit.WordEditResult result2 = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommonHttp((string) item[name], model.CommonString);
                        string newValue = result2.NewValue;
                        if (result2.Result)
                        {
                            para.Add(column, newValue, false);
                            // Validation uses the account ID, and its result replaces or adds the
                            // entry for this column under its original-case name.
                            list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column, newValue, new long?(aAccID)), list, name);
                            flag2 |= flag;
                        }
                        continue;
                    }
                    if (model.IsSkipNull && string.IsNullOrEmpty((string) item[name]))
                    {
                        continue;
                    }
                    // For the other columns only the helper's Result is used, and the stored value
                    // is the unmodified CommonString.
                    if (ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon((string) item[name], model.CommonString).Result)
                    {
                        para.Add(column, model.CommonString, false);
                        list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column, model.CommonString, new long?(aAccID)), list, name);
                        flag2 |= flag;
                    }
                }
                // When nothing changed, no LocalStatus parameter is added, so the caller can tell
                // from the false result to skip the row.
                if (!flag2)
                {
                    return flag2;
                }
                // Reassigning the parameter is only local, and the caller receives the new status
                // solely through para.
                aLocalStatus = MyJson.SerializeObject(list, "");
                para.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus, aLocalStatus, false);
                return flag2;
            }
            catch (Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error("BSEMSeniorNavigationSupreme.BatchReplaceToEdit2(long,string,DataReaderItem,WordCommonEditModel,out ParameterArray)-1.01", exception);
                return false;
            }
        }

        /// <summary>
        /// Clears every listed column that currently holds a value by adding an empty string for
        /// it. Unlike the other edits there is no IsSkipNull switch, because empty columns are
        /// always skipped. Validation runs with no account ID. Returns true when at least one
        /// column was cleared, and false when nothing was cleared or an exception is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordDeleteEdit(string aLocalStatus, DataReaderItem aItem, WordDeleteEditModel aModel, ref ParameterArray para)
        {
            bool flag = true;
            try
            {
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag2 = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    string str = aModel.Columns[i].Column.Name;
                    str.ToLower();
                    // Example: with title "abc" and an empty description both listed, only title
                    // is cleared and counted, so the result is true.
                    if (string.IsNullOrEmpty((string) aItem[str]))
                    {
                        continue;
                    }
                    para.Add(aModel.Columns[i].Column, "", false);
                    list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(aModel.Columns[i].Column, "", null), list, str);
                    flag2 |= flag;
                }
                if (!flag2)
                {
                    return flag2;
                }
                aLocalStatus = MyJson.SerializeObject(list, "");
                para.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus, aLocalStatus, false);
                return flag2;
            }
            catch (Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error("BSEMSeniorNavigationSupreme.BatchReplaceToEdit2(string,DataReaderItem,WordDeleteEditModel,out ParameterArray)-1.01", exception);
                return false;
            }
        }

        /// <summary>
        /// Replaces regex matches in each listed column with model.ReplaceString. Creative, title
        /// and description use the Http variant, and the other columns use the plain one. No
        /// IsSkipNull test is made, so empty values also reach the helper, and only its Result
        /// decides whether the column counts as changed. Returns true when any column changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplaceEdit(long aAccID, string aLocalStatus, DataReaderItem item, WordReplaceEditModel model, Regex regex, ref ParameterArray para)
        {
            bool flag = true;
            try
            {
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag2 = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string name = column.Name;
                    string str2 = name.ToLower();
                    if ((str2 == "creative") || ((str2 == "title") || (str2 == "description")))
                    {
                        // The helper receives the caller's compiled regex, so one Regex instance
                        // serves every row of a batch.
                        ExControl.Controls.ExWordEdit.WordEditResult result2 = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplaceHttp((string) item[name], model.ReplaceString, regex);
                        if (!result2.Result)
                        {
                            continue;
                        }
                        para.Add(column, result2.NewValue, false);
                        list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column, result2.NewValue, new long?(aAccID)), list, name);
                        flag2 |= flag;
                        continue;
                    }
                    // Non-text columns store the helper's NewValue. This differs from the common
                    // edit, which stores the raw model string.
                    ExControl.Controls.ExWordEdit.WordEditResult result = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplace((string) item[name], model.ReplaceString, regex);
                    if (result.Result)
                    {
                        para.Add(column, result.NewValue, false);
                        list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column, result.NewValue, new long?(aAccID)), list, name);
                        flag2 |= flag;
                    }
                }
                if (!flag2)
                {
                    return flag2;
                }
                aLocalStatus = MyJson.SerializeObject(list, "");
                para.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus, aLocalStatus, false);
                return flag2;
            }
            catch (Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error("BSEMSeniorNavigationSupreme.BatchReplaceToEdit(long,string,DataReaderItem,WordReplaceEditModel,Regex,out ParameterArray)-1.01", exception);
                return false;
            }
        }

        /// <summary>
        /// Inserts model.InsertString into each listed column's value, passing model.Post through
        /// to the helper. Text columns use the Http variant. IsSkipNull skips empty values exactly
        /// as in the common edit. Returns true when any column changed. The change flag is set
        /// directly here rather than through a constant flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsertEdit(long aAccID, string aLocalStatus, DataReaderItem item, WordInsertEditModel model, ref ParameterArray para)
        {
            try
            {
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string name = column.Name;
                    string str2 = name.ToLower();
                    if ((str2 == "creative") || ((str2 == "title") || (str2 == "description")))
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string) item[name]))
                        {
                            continue;
                        }
                        ExControl.Controls.ExWordEdit.WordEditResult result2 = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsertHttp((string) item[name], model.InsertString, model.Post);
                        if (result2.Result)
                        {
                            para.Add(column, result2.NewValue, false);
                            list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column, result2.NewValue, new long?(aAccID)), list, name);
                            flag = true;
                        }
                        continue;
                    }
                    if (model.IsSkipNull && string.IsNullOrEmpty((string) item[name]))
                    {
                        continue;
                    }
                    ExControl.Controls.ExWordEdit.WordEditResult result = ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsert((string) item[name], model.InsertString, model.Post);
                    if (result.Result)
                    {
                        para.Add(column, result.NewValue, false);
                        list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column, result.NewValue, new long?(aAccID)), list, name);
                        flag = true;
                    }
                }
                if (!flag)
                {
                    return flag;
                }
                aLocalStatus = MyJson.SerializeObject(list, "");
                para.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus, aLocalStatus, false);
                return flag;
            }
            catch (Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error("BSEMSeniorNavigationSupreme.BatchReplaceToEdit2CMI(long,string,DataReaderItem,WordInsertEditModel,out ParameterArray)-1.01", exception);
                return false;
            }
        }

        /// <summary>
        /// Edits URL columns through URLEditHelper with the whole model. A column named targeturl,
        /// compared case-insensitively, uses URLEdit, and every other column uses URLEditHttp. A
        /// column counts as changed only when the helper succeeds and the new value differs from
        /// the current one. For example, a URL that already has the requested form adds no
        /// parameter and leaves the status untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long aAccID, string aLocalStatus, DataReaderItem item, URLEditModel model, ref ParameterArray para)
        {
            bool flag = true;
            try
            {
                bool flag2 = false;
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                string str = null;
                foreach (SqlColumn column in model.Columns)
                {
                    Column column2 = column.Column;
                    string name = column2.Name;
                    if (name.ToLower() == "targeturl")
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string) item[name]))
                        {
                            continue;
                        }
                        ExControl.Controls.ExWordEdit.URLEditResult result = ExControl.Controls.ExWordEdit.URLEditHelper.URLEdit((string) item[name], model);
                        // The equality check stops a successful but identical result from
                        // producing a redundant update and status entry.
                        if (!result.Result || result.NewValue.Equals((string) item[name]))
                        {
                            continue;
                        }
                        flag2 |= flag;
                        para.Add(column2, result.NewValue, false);
                        list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column2, result.NewValue, new long?(aAccID)), list, name);
                        continue;
                    }
                    if (model.IsSkipNull && string.IsNullOrEmpty((string) item[name]))
                    {
                        continue;
                    }
                    ExControl.Controls.ExWordEdit.URLEditResult result2 = ExControl.Controls.ExWordEdit.URLEditHelper.URLEditHttp((string) item[name], model);
                    if (result2.Result && !result2.NewValue.Equals((string) item[name]))
                    {
                        flag2 |= flag;
                        para.Add(column2, result2.NewValue, false);
                        list = ValidCommon.GetLocalStatusModel(SEMSeniorNavigationSupremeValid.ValidColumn(column2, result2.NewValue, new long?(aAccID)), list, name);
                    }
                }
                if (!flag2)
                {
                    return flag2;
                }
                // The status string is built in a local variable, so aLocalStatus itself is never
                // reassigned in this method.
                str = MyJson.SerializeObject(list, "");
                para.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus, str, false);
                return flag2;
            }
            catch (Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error("BSEMSeniorNavigationSupreme.BatchReplaceToEdit2CMI2(long,string,DataReaderItem,URLEditModel,out ParameterArray)-1.01", exception);
                return false;
            }
        }

        /// <summary>
        /// Returns the acc_material_id value from para when present, matched case-insensitively,
        /// and otherwise the passed value. Only the parameter's first value is read. Both "0" and
        /// "-1" become an empty string. For example, a para holding acc_material_id = -1 yields "".
        /// With no such parameter and aAccMaterialID "57", the result is "57".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValue(string aAccMaterialID, ParameterArray aPara)
        {
            string str = aAccMaterialID;
            Parameter parameter = aPara.ToArray().Find<Parameter>(o => o.Column.Name.ToLower().Equals("acc_material_id"));
            if (parameter != null)
            {
                str = parameter.Values[0].ToString();
            }
            if (str.Equals("0") || str.Equals("-1"))
            {
                str = string.Empty;
            }
            return str;
        }

        /// <summary>
        /// Starts from the class's static SqlColumns and appends each column from aColumns whose
        /// name, compared case-sensitively, is not already present. SqlColumns therefore keep their
        /// order and win on name clashes. Example: with SqlColumns [A, B] and aColumns [B, C], the
        /// result is [A, B, C]. Distinct then drops any remaining duplicates by SqlColumn equality.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeSqlColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            list.AddRange(SqlColumns);
            using (List<SqlColumn>.Enumerator enumerator = aColumns.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SqlColumn item = enumerator.Current;
                    if (list.Find(o => o.Column.Name == item.Column.Name) == null)
                    {
                        list.Add(item);
                    }
                }
            }
            return list.Distinct<SqlColumn>().ToList<SqlColumn>();
        }

        /// <summary>
        /// Like GetParameterValue but matches the given column by exact name and applies no mapping
        /// of "0" or "-1". The fallback is the passed aAccMaterialID string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnParameterValue(string aAccMaterialID, ParameterArray aPara, Column aColumn)
        {
            string str = aAccMaterialID;
            Parameter parameter = aPara.ToArray().Find<Parameter>(o => o.Column.Name == aColumn.Name);
            if (parameter != null)
            {
                str = parameter.Values[0].ToString();
            }
            return str;
        }

        /// <summary>
        /// Copies an existing idea as a new local record and executes the inserts immediately. A
        /// new ID is reserved for this DB index, and parameters are built from idea aIDeaID under
        /// that ID. They are merged under the caller's para, so any column the caller already set
        /// keeps the caller's value. The editor row is inserted first, then the add tag and the
        /// idea-list entry, all using the same addID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertIdea(DBIndex aDBIndex, ParameterArray aPara, long aIDeaID, string aAccountName, string aAccountCode, string aURL, long aPlanID, long aUnitID)
        {
            long addID = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.Idea);
            Parameter[] collection = HuiChuanSql.IdeaSqlQueries.BuildIdeaParametersById(aDBIndex, aIDeaID, addID);
            List<Parameter> list = aPara.ToArray().ToList<Parameter>();
            Parameter[] parameterArray2 = collection;
            for (int i = 0; i < parameterArray2.Length; i++)
            {
                Parameter item = parameterArray2[i];
                if (list.Find(o => o.Column.Name == item.Column.Name) == null)
                {
                    list.Add(item);
                }
            }
            Parameter[] parameterArray3 = list.ToArray();
            HuiChuan.SEMSeniorNavigationSupremeEditor.Insert(parameterArray3).ExecuteNonQuery(aDBIndex);
            BTag.InsertTag(aDBIndex, addID, aPlanID, aUnitID, ETagType.Add, ELocalMateriayType.SEMSeniorNavigationSupreme, aURL, "");
            BSEMIdeaList.Insert(aDBIndex, addID, aUnitID, aPlanID, aAccountName, aAccountCode, 10151);
        }

        /// <summary>
        /// Queued counterpart of InsertIdea. It builds the idea parameters from the already read
        /// row instead of reloading by ID and merges them under aPara in the same way. Three
        /// commands are appended to aCommand for the caller to run: the editor insert, the add tag
        /// and the idea-list insert. The new ID is reserved against aAccID here rather than against
        /// a DB index ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildInsertCommands(long aAccID, List<Command> aCommand, ParameterArray aPara, DataReaderItem aReader, string aAccountName, string aAccountCode, string aURL)
        {
            long addID = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);
            Parameter[] collection = HuiChuanSql.IdeaSqlQueries.BuildIdeaParameters(aReader, addID, null, null);
            List<Parameter> list = aPara.ToArray().ToList<Parameter>();
            Parameter[] parameterArray2 = collection;
            for (int i = 0; i < parameterArray2.Length; i++)
            {
                Parameter item = parameterArray2[i];
                if (list.Find(o => o.Column.Name == item.Column.Name) == null)
                {
                    list.Add(item);
                }
            }
            // Command order is kept as insert, tag, list so that a caller running them in order
            // creates the row before the entries that reference addID.
            aCommand.Add(HuiChuan.SEMSeniorNavigationSupremeEditor.Insert(list.ToArray<Parameter>()));
            aCommand.Add(HuiChuanSql.IdeaSqlQueries.InsertTag(addID, aReader, ETagType.Add, aURL));
            aCommand.Add(BSEMIdeaList.InsertCommand(addID, aReader, aAccountName));
        }

        /// <summary>
        /// Appends the configured tracking parameter to targeturl for each listed idea. When
        /// IsOpenDataLink is false, nothing is changed and every ID is reported as done. IDs are
        /// processed in chunks of AppConfig.TaskCount. Each chunk is read, and update and tag
        /// commands are queued through IdeaXLPara. The queue is flushed whenever it exceeds
        /// LargeTaskCount and again at the end of each chunk. On cancel, the count so far is
        /// returned and queued commands are not flushed. Any exception is logged and returns 0,
        /// even if earlier batches were already executed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                if (!Per.IsOpenDataLink(EPlatform.BelnoDex, aAccID))
                {
                    return aIDs.Count;
                }
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int aDoCount = 0;
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (List<long> list2 in list)
                {
                    if ((aProgress != null) && aProgress.IsCancel)
                    {
                        return aDoCount;
                    }
                    // One query per chunk keeps each read bounded by TaskCount IDs, so a list of
                    // 2,500 IDs with TaskCount 1000 runs three queries.
                    DataReader reader = BuildIdeaQuery(list2).ExecuteDataReader(dBIndex);
                    List<Command> aCommand = new List<Command>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        Command command;
                        long num;
                        string aLStatus;
                        if ((aProgress != null) && aProgress.IsCancel)
                        {
                            return aDoCount;
                        }
                        string url = "";
                        // A row with an empty targeturl keeps url as "", so the update writes an
                        // empty URL rather than a URL containing only the parameter.
                        if (item[HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text is DefaultXLPara formatted with the account ID
                            // and is inserted at the position chosen in urlParam.
                            string b = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            url = BTag.AddUrlParam(urlParam.Position, (string) item[HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl], b);
                        }
                        // An EditorTag of 0 is treated as 2 before it is stored and before it is
                        // cast to ETagType for IdeaXLPara.
                        int num2 = (int) item[HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag];
                        if (num2 == 0)
                        {
                            num2 = 2;
                        }
                        command = HuiChuan.SEMSeniorNavigationSupremeEditor.Update(new Parameter[] { HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl == url, HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag == ((Value) num2) });
                        // The update is restricted to this row's IdeaId. IdeaXLPara then decides,
                        // from the tag type and the status, which commands go into aCommand.
                        command.WhereBuilder = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == ((string) item[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId]);
                        num = (long) item[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId];
                        aLStatus = (string) item[HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(aCommand, command, num, item, (ETagType) num2, aLStatus, new Func<long, DataReaderItem, ETagType, string, Command>(HuiChuanSql.IdeaSqlQueries.InsertTag));
                        Interlocked.Increment(ref aDoCount);
                        // Flushing mid-chunk caps memory for large chunks. The last argument is
                        // half the queue size, so 1,202 queued commands pass 601.
                        if (aCommand.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, aCommand, aProgress, ExecuteTag, aCommand.Count / 2);
                            aCommand.Clear();
                        }
                    }
                    // The remainder of each chunk is flushed here, and the list is then reused by
                    // the next chunk.
                    BCommandHelper.ExCommand(dBIndex, aCommand, aProgress, ExecuteTag, aCommand.Count / 2);
                }
                return aDoCount;
            }
            catch (Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error("BSEMSeniorNavigationSupreme.AddPara(long,List<LocalID>,MUrlParam,Progress)-1.01", exception);
                return 0;
            }
        }

        /// <summary>
        /// Removes the tracking parameter from targeturl for each listed idea, with the same
        /// permission gate, chunking, batching and cancellation as AddPara. A row whose URL is
        /// unchanged by GetDelNewUrl is still counted as done but produces no command. Returns the
        /// number of rows handled, or 0 after a logged exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                if (!Per.IsOpenDataLink(EPlatform.BelnoDex, aAccID))
                {
                    return aIDs.Count;
                }
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int aDoCount = 0;
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (List<long> list2 in list)
                {
                    if ((aProgress != null) && aProgress.IsCancel)
                    {
                        return aDoCount;
                    }
                    DataReader reader = BuildIdeaQuery(list2).ExecuteDataReader(dBIndex);
                    List<Command> aCommand = new List<Command>();
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if ((aProgress != null) && aProgress.IsCancel)
                        {
                            return aDoCount;
                        }
                        string delNewUrl = DefaultValueConfig.GetDelNewUrl((string) item[HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl]);
                        // Skipping rows that are already clean avoids writing an identical URL and
                        // raising a new edit tag for them.
                        if (delNewUrl.Equals((string) item[HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref aDoCount);
                            continue;
                        }
                        // As in AddPara, an EditorTag of 0 becomes 2 before the update and the tag
                        // handling.
                        int num2 = (int) item[HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag];
                        if (num2 == 0)
                        {
                            num2 = 2;
                        }
                        Command command = HuiChuan.SEMSeniorNavigationSupremeEditor.Update(new Parameter[] { HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl == delNewUrl, HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag == ((Value) num2) });
                        command.WhereBuilder = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == ((string) item[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId]);
                        long num = (long) item[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId];
                        string aLStatus = (string) item[HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(aCommand, command, num, item, (ETagType) num2, aLStatus, new Func<long, DataReaderItem, ETagType, string, Command>(HuiChuanSql.IdeaSqlQueries.InsertTag));
                        Interlocked.Increment(ref aDoCount);
                        // Flushing uses the same LargeTaskCount threshold and half-count argument
                        // as in AddPara.
                        if (aCommand.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, aCommand, aProgress, ExecuteTag, aCommand.Count / 2);
                            aCommand.Clear();
                        }
                    }
                    // The commands left from this chunk are executed before the next chunk's query
                    // runs.
                    BCommandHelper.ExCommand(dBIndex, aCommand, aProgress, ExecuteTag, aCommand.Count / 2);
                }
                return aDoCount;
            }
            catch (Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error("BSEMSeniorNavigationSupreme.AddPara(long,List<LocalID>,MUrlParam,Progress)-1.01", exception);
                return 0;
            }
        }
    }
}
