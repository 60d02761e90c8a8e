/*
 * Applies batch edits to creative rows of the SEMSeniorPTMixedEditor table: text insert and
 * replace, URL edits, adding or removing a default parameter on the target URL, restore and paste.
 * Each public entry point splits the IDs into chunks of AppConfig.TaskCount and reads each chunk's
 * rows with one query. The word and URL edits hand each row to a private helper that stages the
 * changed columns, plus a re-serialized LocalStatus, into a ParameterArray. The caller turns a
 * staged change into an update keyed on IdeaId and clears the array before the next row.
 * WordEditInsert and UrlEdit run up to four chunks at once, while AddPara and DeletePara run
 * chunks in order and queue commands for BCommandHelper.ExCommand.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Diagnostics;
using StringResources;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService


namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPTMixed
    {
        /// <summary>
        /// 文本替换
        /// </summary>         
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ReplaceText(long ID, string LocalStatusStr, DataReaderItem item, Prilarix.ExControl.WordReplaceEditModel WordEdit, Regex regexObj, ref Data.V3.ParameterArray pt2Parameters)
        {
            // isModify is never changed, so each isUpdate |= isModify below simply sets isUpdate
            // to true once any column was replaced.
            bool isModify = true;
            try
            {
                string wArr = null;
                // LocalStatus JSON is read once per row; each changed column's validation result
                // is merged into this list, which is written back only if something changed.
                List<LocalStatusModel> lsMList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatusStr);
                bool isUpdate = false;
                for (int k = 0; k < WordEdit.Columns.Count; k++)
                {
                    var col = WordEdit.Columns[k].Column;
                    var name = col.Name;
                    // The match ignores case: a column named offlinelink in any casing goes
                    // through the Http variant of the replace helper, and every other column uses
                    // the plain one.
                    if (name.ToLower() == "offlinelink")
                    {
                        WordEditResult replaceResult = WordEditHelper.WordEditReplaceHttp((string)item[name], WordEdit.ReplaceString, regexObj);
                        if (replaceResult.Result)
                        {
                            // The new value is only staged here; the caller builds the update from
                            // pt2Parameters.
                            pt2Parameters.Add(col, replaceResult.NewValue, false);
                            // ValidColumn checks the new value for this creative ID, and
                            // GetLocalStatusModel folds that result into the status list under the
                            // column's name, returning the list to keep.
                            lsMList = ValidCommon.GetLocalStatusModel(SEMSeniorPTMixedValid.ValidColumn(col, replaceResult.NewValue, ID), lsMList, name);
                            isUpdate |= isModify;
                        }
                    }
                    else
                    {
                        WordEditResult replaceResult = WordEditHelper.WordEditReplace((string)item[name], WordEdit.ReplaceString, regexObj);
                        if (replaceResult.Result)
                        {
                            pt2Parameters.Add(col, replaceResult.NewValue, false);
                            lsMList = ValidCommon.GetLocalStatusModel(SEMSeniorPTMixedValid.ValidColumn(col, replaceResult.NewValue, ID), lsMList, name);
                            isUpdate |= isModify;
                        }
                    }
                }

                // With no replacement nothing is staged and LocalStatus is left alone, so the
                // caller issues no update.
                if (!isUpdate)
                {
                    return isUpdate;
                }
                wArr = MyJson.SerializeObject(lsMList);
                // LocalStatus is staged after all content columns, from the list as updated by
                // every changed column.
                pt2Parameters.Add(Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus, wArr, false);


                return isUpdate;
            }
            catch (Exception e)
            {
                // Any failure, including a column value that is not a string, is logged and
                // reported as no change.
                AppLogger.Logger.Error("WordReplacePT2", e);
                return false;
            }
        }
        /// <summary>
        /// Inserts text into the chosen columns of every creative in Ids; each row for which
        /// ApplyWordInsert reports a change gets an update filtered on its IdeaId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // If aEditMode is not a WordInsertEditModel, the as-cast yields null and the next
                // member access throws, which the outer catch logs.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;

                MergeColumns(wordInsertEditModel.Columns);
                long accID =acc;
                // The account ID picks the database that every query and update in this method
                // runs against.
                DBIndex aIndex = Helper.DBKeyHelper.GetDBIndex(accID);
                List<List<long>> listID = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                ParallelOptions options = new ParallelOptions();
                // At most four chunks are read and updated concurrently.
                options.MaxDegreeOfParallelism = 4;


                // Each chunk builds its own command, reader and ParameterArray, so the only
                // collection the threads share is _ParentIds, which is a ConcurrentBag.
                Parallel.ForEach(listID, options, (xID) =>
                {
                    // Cancellation ends only this chunk's work; other running chunks stop at their
                    // next check.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    Command aDataReaderSelectBuilder = IdeaCommandFactory.SemEditorQueries.SelectEditorJoinedIdeas(wordInsertEditModel.Columns);
                    // A fresh WhereBuilder gives the Or calls something to append to; for a chunk
                    // holding IDs 5 and 9 the filter becomes IdeaId == 5 OR IdeaId == 9.
                    aDataReaderSelectBuilder.WhereBuilder = new WhereBuilder();
                    foreach (var item in xID)
                    {
                        aDataReaderSelectBuilder.WhereBuilder.Or(Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == item);
                    }
                    Data.V3.DataReader dr = aDataReaderSelectBuilder.ExecuteDataReader(aIndex);
                    ParameterArray pt2Parameters = new ParameterArray();
                    foreach (DataReaderItem item in dr.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        // LocalStatus is read as text and IdeaId is cast to long, so both columns
                        // must be present in the result row.
                        string LocalStatusStr = (item)[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus].ToString();
                        long id = (long)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId];
                        if (ApplyWordInsert(id, LocalStatusStr, item, wordInsertEditModel, ref pt2Parameters))
                        {
                            // Only the staged columns are written, and only to this row's IdeaId.
                            Command command = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Update(pt2Parameters.ToArray());
                            command.WhereBuilder = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == id;
                            command.ExecuteNonQuery(aIndex);
                            _ParentIds.Add(id);
                        }
                        // Cleared after every row, changed or not, so no staged value leaks into
                        // the next creative's update.
                        pt2Parameters.Clear();
                    }
                    dr.Close();
                });
            }
            catch (Exception e)
            {
                // Exceptions thrown inside Parallel.ForEach arrive here wrapped in an
                // AggregateException; they are logged, and chunks already written stay written.
                AppLogger.Logger.Error("WordInsertSEMSeniorPTMixed", e);
            }
        }

        /// <summary>
        /// 创意文本插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsert(long ID, string LocalStatusStr, DataReaderItem item, Prilarix.ExControl.WordInsertEditModel WordEdit, ref Data.V3.ParameterArray pt2Parameters)
        {
            try
            {
                string wArr = null;
                List<LocalStatusModel> lsMList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatusStr);
                bool isUpdate = false;
                for (int k = 0; k < WordEdit.Columns.Count; k++)
                {
                    var col = WordEdit.Columns[k].Column;
                    var name = col.Name;
                    if (name.ToLower() == "offlinelink")
                    {
                        // With IsSkipNull set, a null or empty value is left as it is instead of
                        // receiving the insert text.
                        if (WordEdit.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        // offlinelink, in any casing, goes through the Http insert helper;
                        // InsertString and Post are passed to both helpers unchanged.
                        WordEditResult addResult = WordEditHelper.WordEditInsertHttp((string)item[name], WordEdit.InsertString, WordEdit.Post);
                        if (addResult.Result)
                        {
                            pt2Parameters.Add(col, addResult.NewValue, false);
                            lsMList = ValidCommon.GetLocalStatusModel(SEMSeniorPTMixedValid.ValidColumn(col, addResult.NewValue, ID), lsMList, name);
                            // One successful insert in any column is enough for the row to be
                            // updated.
                            isUpdate = true;
                        }
                    }
                    else
                    {
                        if (WordEdit.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        WordEditResult addResult = WordEditHelper.WordEditInsert((string)item[name], WordEdit.InsertString, WordEdit.Post);
                        if (addResult.Result)
                        {
                            pt2Parameters.Add(col, addResult.NewValue, false);
                            lsMList = ValidCommon.GetLocalStatusModel(SEMSeniorPTMixedValid.ValidColumn(col, addResult.NewValue, ID), lsMList, name);
                            isUpdate = true;
                        }
                    }
                }

                // No insert in any column means nothing was staged, and the caller skips the
                // update.
                if (!isUpdate)
                {
                    return isUpdate;
                }
                wArr = MyJson.SerializeObject(lsMList);
                // The merged status list is staged last, so it reflects every column changed
                // above.
                pt2Parameters.Add(Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus, wArr, false);
                return isUpdate;
            }
            catch (Exception e)
            {
                // Errors are logged and count as no change; the caller still clears the staging
                // array afterwards.
                AppLogger.Logger.Error("WordInsertPT2", e);
                return false;
            }
        }
        /// <summary>
        /// UrlEdit--批量，创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                
                // Unlike WordEditInsert, the query here is built from PendingColumns merged with
                // the model's columns.
                List<SqlColumn> _Columns = MergeColumns(aModel.Columns);
              
                long accID = acc;
                DBIndex aIndex = Helper.DBKeyHelper.GetDBIndex(accID);
                List<List<long>> listID = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                ParallelOptions options = new ParallelOptions();
                options.MaxDegreeOfParallelism = 4;



                // Chunks run as in WordEditInsert: at most four at once, with one reader and one
                // ParameterArray per chunk.
                Parallel.ForEach(listID, options, (xID) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    Command aDataReaderSelectBuilder = IdeaCommandFactory.SemEditorQueries.SelectEditorJoinedIdeas(_Columns);
                    aDataReaderSelectBuilder.WhereBuilder = new WhereBuilder();
                    foreach (var item in xID)
                    {
                        aDataReaderSelectBuilder.WhereBuilder.Or(Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == item);
                    }
                    Data.V3.DataReader dr = aDataReaderSelectBuilder.ExecuteDataReader(aIndex);

                    ParameterArray pt2Parameters = new ParameterArray();
                    foreach (DataReaderItem item in dr.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        string LocalStatusStr = item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus].ToString();
                        long id = (long)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId];

                        if (ApplyUrlEdit(id, LocalStatusStr, item, aModel, ref pt2Parameters))
                        {
                            Command command = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Update(pt2Parameters.ToArray());
                            // The update is limited to the row's IdeaId, reached through a
                            // SEMSeniorTable cast of the same table.
                            command.WhereBuilder =((SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor).IdeaId== id;
                            command.ExecuteNonQuery(aIndex);
                            _ParentIds.Add(id);
                        }
                        // Clearing per row keeps one creative's staged URLs out of the next
                        // creative's update.
                        pt2Parameters.Clear();
                    }
                    dr.Close();
                });

            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("UrlEdit", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// URL编辑
        /// </summary>  
        private static bool ApplyUrlEdit(long ID, string LocalStatusStr, DataReaderItem item, Prilarix.ExControl.URLEditModel aModel, ref Data.V3.ParameterArray parameters)
        {
            // isModify stays true, so isUpdate |= isModify marks the row as changed whenever a
            // column is staged.
            bool isModify = true;
            try
            {
                bool isUpdate = false;
                List<LocalStatusModel> lsMList = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatusStr);
                string wArr = null;
                foreach (SqlColumn col in aModel.Columns)
                {
                    var Column = col.Column;
                    var name = Column.Name;
                    // offlinelink, in any casing, is edited with URLEdit, and every other column
                    // with URLEditHttp.
                    if (name.ToLower() == "offlinelink")
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        URLEditResult addResult = URLEditHelper.URLEdit((string)item[name], aModel);
                        // A result equal to the current value is not staged, so a URL edit that
                        // changes nothing causes no update; when Result is true, NewValue must be
                        // non-null or Equals throws and the row is logged as unchanged.
                        if (addResult.Result && !(addResult.NewValue.Equals((string)item[name])))
                        {
                            isUpdate |= isModify;
                            parameters.Add(Column, addResult.NewValue, false);
                            lsMList = ValidCommon.GetLocalStatusModel(SEMSeniorPTMixedValid.ValidColumn(Column, addResult.NewValue, ID), lsMList, name);
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        URLEditResult addResult = URLEditHelper.URLEditHttp((string)item[name], aModel);
                        if (addResult.Result && !(addResult.NewValue.Equals((string)item[name])))
                        {
                            isUpdate |= isModify;
                            parameters.Add(Column, addResult.NewValue, false);
                            lsMList = ValidCommon.GetLocalStatusModel(SEMSeniorPTMixedValid.ValidColumn(Column, addResult.NewValue, ID), lsMList, name);
                        }
                    }
                }
                // No column changed, so neither content nor LocalStatus is staged.
                if (!isUpdate)
                {
                    return isUpdate;
                }
                wArr = MyJson.SerializeObject(lsMList);
                // LocalStatus is staged only after at least one URL column was staged.
                parameters.Add(Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus, wArr, false);
                return isUpdate;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("UrlEdit", e);
                return false;
            }
        }

        /// <summary>
        /// 获取创意全部消息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadParameterValue(string Field, ParameterArray pt2Parameters)
        {
            string str = Field;
            // The lookup targets the LocalStatus column (its callers read the result as the new local
            // status); Field is returned only when that column has not been staged.
            Parameter par = pt2Parameters.ToArray().Find(s => s.Column.Name == Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus.Name);
            if (par != null)
            {
                // Only the first value of the staged parameter is used.
                str = par.Values[0].ToString();
            }
            // A value of exactly "-" or "--" is returned as an empty string, whether it came from
            // Field or from the staged parameter.
            if (str.Equals("-") || str.Equals("--"))
            {
                str = string.Empty;
            }
            return str;
        }

        /// <summary>
        /// 获取全部基元素
        /// </summary>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {
            // PendingColumns come first, so on a name clash the PendingColumns entry is kept and
            // the model's column is dropped.
            List<SqlColumn> result = new List<SqlColumn>();
            result.AddRange(PendingColumns);
            foreach (var item in aColumns)
            {
                // Columns match by Column.Name, so of two same-named columns in aColumns only the
                // first is added; PendingColumns A, B with aColumns B, C, C gives A, B, C.
                if (result.Find(delegate (SqlColumn column)
                {
                    return item.Column.Name.Equals(column.Column.Name);
                }) == null)
                {
                    result.Add(item);
                }
            }

            // Distinct then removes entries that compare equal under SqlColumn's equality, such as
            // one column listed twice in PendingColumns.
            return result.Distinct().ToList();
        }

        /// <summary>
        /// 获取Url中的字段
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnValue(string Field, ParameterArray pt2Parameters, Column aColumn)
        {
            string str = Field;
            // The first staged parameter whose column name matches aColumn wins and only its first
            // value is read; otherwise Field, the row's own value, is returned unchanged.
            Parameter par = pt2Parameters.ToArray().Find((s) => s.Column.Name == aColumn.Name);
            if (par != null)
            {
                str = par.Values[0].ToString();
            }

            return str;
        }

        /// <summary>
        /// 添加急救包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertEditorRows(DBIndex aIndex, ParameterArray aMeterParameters, long ID, string xSourceUrl, string xNewUrl, string Localstatus, long xAccID, long xCampaignID)
        {
            // The new ID, taken for the database index, keys the inserted editor row, its tag and
            // its idea-list entry.
            long AddID = Common.AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);
            // Default column values come from the existing editor row ID, rebuilt for AddID.
            Parameter[] parameters = IdeaCommandFactory.SemEditorQueries.BuildEditorValuesFromEditorRow(aIndex, ID, AddID);
            // Staged parameters take precedence: a default from the source editor row is added only
            // when no staged parameter has the same column name.
            var pts = aMeterParameters.ToArray().ToList();
            foreach (var item in parameters)
            {
                if (pts.Find(s => s.Column.Name == item.Column.Name) == null)
                {
                    pts.Add(item);
                }
            }

            // The three writes run immediately and in order: the editor row, then the Add tag
            // carrying Localstatus, then the idea-list entry given both URLs.
            var cmd = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Insert(pts.ToArray());
            cmd.ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, AddID, xAccID, xCampaignID, ETagType.Add, ELocalMateriayType.SEMSeniorPTMixed, Localstatus, StringResources.StringLookup.GetMessage(25322));
            BSEMIdeaList.Insert(aIndex, AddID, xCampaignID, xAccID, xSourceUrl, xNewUrl, 10010);
        }

        /// <summary>
        /// 添加急救包命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildInsertCommands(long ID, List<Command> CommandArr, ParameterArray aMeterParameters, DataReaderItem item, string xSourceUrl, string xNewUrl, string Localstatus)
        {
            // Assembled like InsertEditorRows, but the defaults come from the already-read row
            // item and the new ID is derived from ID; nothing is executed here.
            long AddID = Common.AddMaterialID.GetAddID(ID, ELocalMateriayType.Idea);
            Parameter[] parameters = IdeaCommandFactory.SemEditorQueries.BuildEditorValues(item, AddID, null, null);
            var pts = aMeterParameters.ToArray().ToList();


            // A default is added only when no staged parameter has the same column name, so staged
            // values override the row's.
            foreach (var para in parameters)
            {
                if (pts.Find(s => s.Column.Name == para.Column.Name) == null)
                {
                    pts.Add(para);
                }
            }
            // Three commands are appended in order: editor insert, Add tag, idea-list entry;
            // running them is left to whoever holds CommandArr.
            CommandArr.Add(Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Insert(pts.ToArray()));
            CommandArr.Add(IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea(AddID, item, ETagType.Add, Localstatus));
            CommandArr.Add(BSEMIdeaList.InsertCommand(AddID, item, xSourceUrl));
        }



        /// <summary>
        /// 批量添加系统参数,代码规范
        /// </summary>
        /// <param name="aAccID">账户ID</param>
        /// <param name="aIDs">创意ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // Without an open data link for this account nothing is changed, yet every ID is
                // reported as a success.
                if (!Per.IsOpenDataLink(EPlatform.XiaoluGC5, aAccID))
                {
                    return aIDs.Count;
                }

                // Chunks run one after another here, not in parallel.
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int successCount = 0;
                DBIndex aIndex = DBKeyHelper.GetDBIndex(aAccID);

                foreach (List<long> arr in list)
                {
                    // On cancel, commands already queued for the current chunk but not yet flushed
                    // are not executed, although the count includes those rows.
                    if (aProgress != null && aProgress.IsCancel)
                        return successCount;

                    var dataReader = BuildEditorQuery(arr).ExecuteDataReader(aIndex);
                    List<Command> CommandArr = new List<Command>();
                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return successCount;


                        //1.判断添加系统参数
                        string url = "";
                        // A creative with an empty Targeturl keeps url empty, so its update writes
                        // an empty Targeturl.
                        if (item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text is DefaultXLPara formatted with the account ID,
                            // placed into the URL according to urlParam.Position.
                            string defaultPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            url = BTag.AddUrlParam(urlParam.Position, (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Targeturl], defaultPara);
                        }

                        //2.添加创意标签
                        int tag = (int)(item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag]);
                        // An EditorTag of 0 is replaced by ETagType.Channel, both in the update
                        // and in the tag passed to IdeaXLPara.
                        if (tag == 0)
                            tag = (int)ETagType.Channel;
                        Command command = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Update(new Parameter[] { Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Targeturl == url,
                        Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag == tag});
                        command.WhereBuilder = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == (string)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId];
                        long OldID = (long)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId];
                        string LocalStatusStr = (string)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus];

                        //3.保存本地修改状态
                        BCommandHelper.IdeaXLPara(CommandArr, command, OldID, item, (ETagType)tag, LocalStatusStr, IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea);
                        // The row is counted as soon as its commands are queued, before any of
                        // them has run.
                        Interlocked.Increment(ref successCount);

                        // Once more than LargeTaskCount commands are queued, they are executed and
                        // the list is emptied.
                        if (CommandArr.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(aIndex, CommandArr, aProgress, SeparatorText, CommandArr.Count / 2);
                            CommandArr.Clear();
                        }
                    }
                    // Runs whatever this chunk left queued; the call is made even when the list is
                    // empty.
                    BCommandHelper.ExCommand(aIndex, CommandArr, aProgress, SeparatorText, CommandArr.Count / 2);

                }

                return successCount;
            }
            catch (Exception e)
            {
                // Any exception returns 0, even when earlier chunks were already executed.
                AppLogger.Logger.Error("DoAddAccountPlanPausePara", e);
                return 0;
            }
        }


        /// <summary>
        /// 批量删除系统参数,代码规范
        /// </summary>
        /// <param name="aAccID">账户ID</param>
        /// <param name="aIDs">创意ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePara(long aAccID, List<long> aIDs, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // As in AddPara, a closed data link changes nothing and reports every ID as done.
                if (!Per.IsOpenDataLink(EPlatform.XiaoluGC5, aAccID))
                {
                    return aIDs.Count;
                }

                List<List<long>> list = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int successCount = 0;
                DBIndex aIndex = DBKeyHelper.GetDBIndex(aAccID);

                foreach (List<long> arr in list)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return successCount;


                    var dataReader = BuildEditorQuery(arr).ExecuteDataReader(aIndex);
                    List<Command> CommandArr = new List<Command>();
                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return successCount;

                        //1.判断添加系统参数
                        string url = Common.DefaultValueConfig.GetDelNewUrl((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Targeturl]);
                        // A URL that comes back unchanged needs no write but still counts as a
                        // success.
                        if (url.Equals((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref successCount);
                            continue;
                        }


                        //2.删除创意标签
                        int tag = (int)(item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag]);
                        // An EditorTag of 0 is stored as ETagType.Channel, as in AddPara.
                        if (tag == 0)
                            tag = (int)ETagType.Channel;

                        Command command = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Update(new Parameter[] { Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.Targeturl == url,
                        Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag == tag});
                        command.WhereBuilder = Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId == (string)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId];
                        long OldID = (long)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.IdeaId];
                        string LocalStatusStr = (string)item[Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus];

                        //3.保存本地修改状态
                        BCommandHelper.IdeaXLPara(CommandArr, command, OldID, item, (ETagType)tag, LocalStatusStr, IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea);
                        Interlocked.Increment(ref successCount);

                        // Large chunks are flushed in parts once more than LargeTaskCount commands
                        // are queued.
                        if (CommandArr.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(aIndex, CommandArr, aProgress, SeparatorText, CommandArr.Count / 2);
                            CommandArr.Clear();
                        }
                    }


                    // Runs the chunk's remaining queued commands, including rows queued after the
                    // last partial flush.
                    BCommandHelper.ExCommand(aIndex, CommandArr, aProgress, SeparatorText, CommandArr.Count / 2);

                }

                return successCount;
            }
            catch (Exception e)
            {
                // Any exception returns 0, even when earlier chunks were already written.
                AppLogger.Logger.Error("DoDeleteAccountPlanPausePara", e);
                return 0;
            }
        }
        /// <summary>
        /// 还原,代码规范
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ResotreSEMSeniorPTMixed(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return _SuccessCount;

                DBIndex aIndex = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> listID = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // No ParallelOptions are given, so the degree of parallelism is left to the
                // default scheduler; the captured counter is passed by ref to every chunk.
                _ = Parallel.ForEach(listID, xID =>
                          {
                              ResotreSEMSeniorPTMixed(aIndex, xID, aProgress, ref _SuccessCount);
                          });

                return _SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("ResotreSEMSeniorPTMixed", e);
                // On failure the count gathered so far is returned.
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Restores one chunk of creatives for the method above, which runs the chunks in parallel
        /// on one shared counter: the work is RestoreContext's (.PasteWorkers), and its count is added to the
        /// counter.
        /// </summary>
        private static void ResotreSEMSeniorPTMixed(DBIndex aIndex, List<long> ids, Prilarix.Common.Progress aProgress, ref int aSuccessCount)
        {
            // A new context per chunk keeps its _SuccessCount local to that chunk until it is
            // added to the shared total.
            RestoreContext context = new RestoreContext { aProgress = aProgress, _Index = aIndex };
            context.ExecuteTagDeletion(ids);
            Interlocked.Add(ref aSuccessCount, context._SuccessCount);
        }

        /// <summary>
        /// 粘贴,代码规范
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Common.CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            // Copy and Cut are handled; any other CopyCutPasteType does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyIdeasByPlan(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    UpdateMixedIdeas(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }
    }
}
