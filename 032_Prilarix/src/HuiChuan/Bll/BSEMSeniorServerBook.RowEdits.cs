/*
 * Carries out bulk edits on SEMSeniorServerBookEditor rows. AddPara and DeletePara read rows for
 * chunks of IDs and queue update commands that add a URL parameter to, or remove one from, each
 * row's Targeturl, running the queue through BCommandHelper.ExCommand. Each Apply*Edit helper
 * takes one row, its LocalStatus JSON and an edit model, adds the changed columns plus a
 * re-serialized LocalStatus to a ParameterArray, and returns whether any column changed.
 * BuildInsertCommands and InsertIdeaWithTag create a new idea from a source row: caller parameters
 * win over copied ones, and a tag and an idea-list entry go with the new row.
 */
using CommandFactories2;
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using log4net;
using StringResources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// SEM高级服务版单元
    /// </summary>
    public partial class BSEMSeniorServerBook
    {
        /// <summary>
        /// Returns BaseColumns followed by each column of a whose name is not yet in the list, so a
        /// name match keeps the BaseColumns entry and later duplicates within a are dropped.
        /// </summary>
        static List<SqlColumn> MergeDistinctColumns(List<SqlColumn> a)
        {
            var list = new List<SqlColumn>();
            list.AddRange(BaseColumns);
            foreach (var item in a)
            {
                // Matches by Column.Name, not by reference, so two distinct SqlColumn objects for
                // the same column still count as one.
                if (list.Find(i => i.Column.Name == item.Column.Name) == null)
                {
                    list.Add(item);
                }
            }

            // Distinct uses SqlColumn equality and only removes duplicates that the name check
            // could not, such as repeated entries inside BaseColumns.
            return list.Distinct().ToList();
        }
        /// <summary>
        /// 批量添加URL参数
        /// </summary>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam,
            Prilarix.Common.Progress aProgress)
        {
            // 没打通数据链接
            try
            {
                // Without an open BaiDu data link for the account, nothing is written but every ID
                // is reported as done.
                if (!Per.IsOpenDataLink(EPlatform.BaiDu, aAccID))
                {
                    return aIDs.Count;
                }

                // trueNum counts every row given the parameter.
                int trueNum = 0;
                // dbIndex is looked up once per account and used for both the reads and the
                // command execution below.
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                // IDs are processed in chunks of AppConfig.TaskCount, so each chunk is one read
                // followed by at least one ExCommand call.
                var newList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                foreach (var item in newList)
                {
                    // Cancellation is checked before each chunk and again before each row; the
                    // returned count covers only rows handled so far.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return trueNum;
                    }

                    var dataReader = SelectEditorRows(item).ExecuteDataReader(dbIndex);
                    List<Command> listCommand = new List<Command>();
                    foreach (DataReaderItem it in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return trueNum;
                        }

                        // A row with an empty Targeturl gets no parameter, and the update below
                        // writes the empty string back.
                        var URL = "";
                        if (it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl].ToString().Length > 0)
                        {

                            // The parameter text comes from DefaultXLPara with the account ID as
                            // its format argument, and only urlParam.Position is taken from the
                            // model.
                            var newParam = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            URL = BTag.AddUrlParam(urlParam.Position, (string)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl], newParam);
                        }

                        // An EditorTag of 0 is replaced by ETagType.Edit, so the row is marked as
                        // edited after the update; any nonzero tag is kept.
                        int EditorTagInt = (int)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.EditorTag];
                        if (EditorTagInt == 0)
                        {
                            EditorTagInt = (int)ETagType.Edit;
                        }

                        var command = Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Update(new Parameter[]{
                                        Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl == URL,
                                        Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.EditorTag == EditorTagInt
                        });
                        // The update targets the single row whose IdeaId equals this row's IdeaId.
                        command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.IdeaId == (string)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.IdeaId];

                        long ID = (long)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.IdeaId];
                        string LocalStatus = (string)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.LocalStatus];
                        // The update command, the row and the tag-insert factory are handed to
                        // IdeaXLPara, which works on listCommand; the factory is passed in rather
                        // than called here.
                        BCommandHelper.IdeaXLPara(listCommand, command, ID, it, (ETagType)EditorTagInt, LocalStatus,
                            SemBookCommands.CreateTagInsertForIdea);
                        // Counted for every row that reaches this point, whether or not Targeturl
                        // was empty.
                        Interlocked.Increment(ref trueNum);
                        // When the queue grows past AppConfig.LargeTaskCount it is executed and
                        // cleared within the chunk, which keeps each batch bounded; half the queue
                        // length is passed as the last argument.
                        if (listCommand.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, listCommand, aProgress, CommandTag,
                                listCommand.Count / 2);
                            listCommand.Clear();
                        }
                    }
                    // Runs what is left of this chunk's queue; the list may be empty here if the
                    // last flush happened on the final row.
                    BCommandHelper.ExCommand(dbIndex, listCommand, aProgress, CommandTag,
                        listCommand.Count / 2);
                }
                return trueNum;
            }
            catch (Exception ex)
            {
                // Any exception is logged and 0 is returned, even if earlier chunks were already
                // written.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
                return 0;
            }
        }
        /// <summary>
        /// 批量删除URL参数
        /// </summary>
        public static int DeletePara(long aAccID, List<long> aIDs, Prilarix.Common.Progress aProgress)
        {
            // 没打通数据链接
            try
            {
                // Same rule as AddPara: without a data link no row is touched and the full ID
                // count is returned.
                if (!Per.IsOpenDataLink(EPlatform.BaiDu, aAccID))
                {
                    return aIDs.Count;
                }

                int trueNum = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                var newList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                foreach (var item in newList)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return trueNum;
                    }

                    var dataReader = SelectEditorRows(item).ExecuteDataReader(dbIndex);
                    List<Command> listCommand = new List<Command>();
                    foreach (DataReaderItem it in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return trueNum;
                        }

                        // GetDelNewUrl gives the Targeturl with the parameter removed; comparing
                        // it with the stored value decides whether the row needs an update at all.
                        var URL = DefaultValueConfig.GetDelNewUrl((string)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl]);
                        if (URL.Equals((string)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl]))
                        {
                            // A row that needed no change counts as done, as does an updated row
                            // below. Interlocked is used even though the loop runs on one thread.
                            Interlocked.Increment(ref trueNum);
                        }
                        else
                        {
                            // From here on the steps match AddPara: the tag is normalised, the row
                            // is updated by IdeaId, and the command is queued through IdeaXLPara.
                            int EditorTagInt = (int)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.EditorTag];
                            if (EditorTagInt == 0)
                            {
                                EditorTagInt = (int)ETagType.Edit;
                            }

                            var command = Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Update(new Parameter[]{
                                        Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl == URL,
                                        Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.EditorTag == EditorTagInt
                            });
                            command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.IdeaId == (string)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.IdeaId];

                            long ID = (long)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.IdeaId];
                            string LocalStatus = (string)it[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.LocalStatus];
                            BCommandHelper.IdeaXLPara(listCommand, command, ID, it, (ETagType)EditorTagInt, LocalStatus,
                                SemBookCommands.CreateTagInsertForIdea);
                            Interlocked.Increment(ref trueNum);
                            // Same LargeTaskCount flush as in AddPara; rows left unchanged add
                            // nothing to the queue.
                            if (listCommand.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(dbIndex, listCommand, aProgress, CommandTag,
                                    listCommand.Count / 2);
                                listCommand.Clear();
                            }
                        }
                    }
                    // Final flush for the chunk, run even when every row in it was left unchanged
                    // and the queue is empty.
                    BCommandHelper.ExCommand(dbIndex, listCommand, aProgress, CommandTag,
                        listCommand.Count / 2);
                }
                return trueNum;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and 0 is returned, however many rows were already
                // updated.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), ex);
                return 0;
            }
        }
        /// <summary>
        /// 通用删除词
        /// </summary>
        static bool ApplyDeleteEdit(string item, DataReaderItem e, WordDeleteEditModel a, ref ParameterArray s)
        {
            // result is never changed, so each isEdit |= result below simply sets isEdit to true.
            var result = true;

            try
            {
                // item is the row's LocalStatus JSON; each cleared column updates that status
                // list, and the list is written back only if something changed.
                string Json = null;
                // 本地状态
                var status =
                MyJson.Deserialize<List<LocalStatusModel>>(item);
                var isEdit = false;
                for (int i = 0; i < a.Columns.Count; i++)
                {
                    Column it = a.Columns[i].Column;
                    string column = it.Name;
                    // Columns that are already null or empty are skipped, so they add neither a
                    // parameter nor a status entry.
                    if (string.IsNullOrEmpty((string)e[column]))
                    {
                        continue;
                    }

                    // Deleting means setting the column to the empty string, and the status entry
                    // is recomputed by validating that empty value.
                    s.Add(it, string.Empty);
                    status = ValidCommon.GetLocalStatusModel(
                        SEMSeniorServerBookValid.ValidColumn(it, string.Empty),
                        status, column);
                    isEdit |= result;
                }

                // If every selected column was already empty, false is returned, s is left as it
                // was and no LocalStatus is added.
                if (!isEdit)
                {
                    return isEdit;
                }

                // LocalStatus goes in after the column parameters, so s holds every changed column
                // plus the updated status JSON.
                Json = MyJson.SerializeObject(status);
                s.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.LocalStatus, Json);
                return isEdit;
            }
            catch (Exception ex)
            {
                // A failure is logged and reported as no edit, but parameters already added to s
                // stay there.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }
        /// <summary>
        /// 批量添加
        /// </summary>
        static void BuildInsertCommands(long a, List<Command> b, ParameterArray e, DataReaderItem i, string o, string p,
            string s)
        {
            // The new row gets a fresh local ID for an Idea, taken from AddMaterialID for the
            // value a.
            long ID = AddMaterialID.GetAddID(a, ELocalMateriayType.Idea);
            var para = SemBookCommands.BuildIdeaParameters(i, ID, null, null);
            // Parameters from e come first and copied row parameters are added only for names not
            // yet present, so edited values override those copied from row i.
            var para1 = e.ToArray().ToList();
            // 去重
            foreach (var item in para)
            {
                if (para1.Find(it => it.Column.Name == item.Column.Name) == null)
                {
                    para1.Add(item);
                }
            }

            Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.
                Insert(para1.ToArray());
            // Three commands are appended in order: the editor-row insert, a tag insert marked
            // ETagType.Add with s, and the idea-list insert with o.
            b.Add(command);
            b.Add(SemBookCommands.CreateTagInsertForIdea(ID, i, ETagType.Add, s));
            b.Add(BSEMIdeaList.InsertCommand(ID, i, o));
        }
        /// <summary>
        /// 通用批量修改
        /// </summary>
        static bool ApplyCommonEdit(long aAccID, string item, DataReaderItem e, WordCommonEditModel i, ref ParameterArray aPara)
        {
            // As in ApplyDeleteEdit, result stays true, so isEdit becomes true as soon as one
            // column is changed.
            var result = true;
            try
            {
                string Json = null;
                // 本地状态
                var status =
                MyJson.Deserialize<List<LocalStatusModel>>(item);
                bool isEdit = false;
                for (int j = 0; j < i.Columns.Count; j++)
                {
                    var it = i.Columns[j];
                    // Targeturl and the three named URL columns, matched without regard to case,
                    // go through the Http variant; every other column uses the plain text edit.
                    if (it.Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl.Name.ToLower())
                        || it.Column.Name.ToLower().Equals("mobiledestinationurl")
                        || it.Column.Name.ToLower().Equals("thirdpartyclicktrackingurl")
                        || it.Column.Name.ToLower().Equals("mobilelinkdeeplink"))
                    {
                        // With IsSkipNull set, empty columns are left alone; otherwise empty
                        // values are also passed to the edit helper.
                        if (i.IsSkipNull && string.IsNullOrEmpty((string)e[it.Column.Name]))
                        {
                            continue;
                        }
                        // For URL columns the value written is NewValue from the helper, not the
                        // raw CommonString.
                        var result1 = WordEditHelper.WordEditCommonHttp((string)e[it.Column.Name], i.CommonString);

                        var update = result1.NewValue;
                        if (result1.Result)
                        {
                            aPara.Add(it.Column, update);
                            status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, update, aAccID), status, it.Column.Name);
                            isEdit |= result;
                        }
                    }
                    else
                    {
                        if (i.IsSkipNull && string.IsNullOrEmpty((string)e[it.Column.Name]))
                        {
                            continue;
                        }
                        // For text columns the helper's Result only decides whether to write, and
                        // CommonString itself is stored; NewValue is ignored.
                        if (WordEditHelper.WordEditCommon((string)e[it.Column.Name], i.CommonString).Result)
                        {
                            aPara.Add(it.Column, i.CommonString);
                            status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, i.CommonString, aAccID), status, it.Column.Name);
                            isEdit |= result;
                        }
                    }
                }
                if (!isEdit)
                {
                    return isEdit;
                }

                Json = MyJson.SerializeObject(status);
                aPara.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.LocalStatus, Json);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }
        /// <summary>
        /// 通用批量替换
        /// </summary>
        static bool ApplyReplaceEdit(long aAccID, string item, DataReaderItem e, WordReplaceEditModel i, Regex o, ref ParameterArray p)
        {
            // result stays true throughout, so any successful replacement marks the row as edited.
            var result = true;
            try
            {
                string Json = null;
                // 本地状态
                var status =
                MyJson.Deserialize<List<LocalStatusModel>>(item);
                var isEdit = false;
                for (int j = 0; j < i.Columns.Count; j++)
                {
                    var it = i.Columns[j];
                    var column = it.Column.Name;
                    var txt = column.ToLower();
                    // The same four URL columns take the Http replace; in both branches NewValue
                    // from the helper is written.
                    if (txt.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl.Name.ToLower())
                        || txt.Equals("mobiledestinationurl")
                        || txt.Equals("thirdpartyclicktrackingurl")
                        || txt.Equals("mobilelinkdeeplink"))
                    {
                        // No IsSkipNull check happens here, so empty values also go to the regex
                        // replace, and Result decides whether the column is written.
                        var result1 = WordEditHelper.WordEditReplaceHttp((string)e[column], i.ReplaceString, o);

                        var update = result1.NewValue;
                        if (!result1.Result)
                        {
                            continue;
                        }
                        p.Add(it.Column, update);
                        status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, update, aAccID), status, column);
                        isEdit |= result;
                    }
                    else
                    {
                        // Text columns use WordEditReplace with the same regex o and
                        // ReplaceString.
                        var result1 = WordEditHelper.WordEditReplace((string)e[column], i.ReplaceString, o);

                        var update = result1.NewValue;
                        if (!result1.Result)
                        {
                            continue;
                        }
                        p.Add(it.Column, update);
                        status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, update, aAccID), status, column);
                        isEdit |= result;
                    }
                }
                // Only when at least one column was replaced are the status JSON and the
                // parameters kept as an edit.
                if (!isEdit)
                {
                    return isEdit;
                }

                Json = MyJson.SerializeObject(status);
                p.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.LocalStatus, Json);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                return false;
            }
        }
        /// <summary>
        /// 通用批量插入
        /// </summary>
        static bool ApplyInsertEdit(long aAccID, string item, DataReaderItem e, WordInsertEditModel i, ref ParameterArray o)
        {
            try
            {
                // Unlike the other helpers, isEdit is set to true directly when a column is
                // written.
                string Json = null;
                // 本地状态
                var status =
                MyJson.Deserialize<List<LocalStatusModel>>(item);
                var isEdit = false;
                for (int j = 0; j < i.Columns.Count; j++)
                {
                    var it = i.Columns[j];
                    var column = it.Column.Name;
                    var txt = column.ToLower();
                    if (txt.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl.Name.ToLower())
                        || txt.Equals("mobiledestinationurl")
                        || txt.Equals("thirdpartyclicktrackingurl")
                        || txt.Equals("mobilelinkdeeplink"))
                    {
                        // Empty URL columns are skipped only when IsSkipNull is set.
                        if (i.IsSkipNull && string.IsNullOrEmpty((string)e[column]))
                        {
                            continue;
                        }
                        // i.Post is passed through to the helper together with InsertString, and
                        // NewValue is written only when Result is true.
                        var result = WordEditHelper.WordEditInsertHttp((string)e[column], i.InsertString, i.Post);

                        var update = result.NewValue;
                        if (!result.Result)
                        {
                            continue;
                        }
                        o.Add(it.Column, update);
                        status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, update, aAccID), status, column);
                        isEdit = true;
                    }
                    else
                    {
                        if (i.IsSkipNull && string.IsNullOrEmpty((string)e[column]))
                        {
                            continue;
                        }
                        // Text columns take the same insert arguments through WordEditInsert.
                        var result = WordEditHelper.WordEditInsert((string)e[column], i.InsertString, i.Post);

                        var update = result.NewValue;
                        if (!result.Result)
                        {
                            continue;
                        }
                        o.Add(it.Column, update);
                        status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, update, aAccID), status, column);
                        isEdit = true;
                    }
                }
                // With no inserted column, o is left unchanged and false is returned.
                if (!isEdit)
                {
                    return isEdit;
                }

                Json = MyJson.SerializeObject(status);
                o.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.LocalStatus, Json);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }
        }
        /// <summary>
        /// 批量修改URL
        /// </summary>
        static bool ApplyUrlEdit(long aAccID, string item, DataReaderItem e, URLEditModel i, ref ParameterArray o)
        {
            var result = true;
            try
            {
                string Json = null;
                // 本地状态
                var status =
                MyJson.Deserialize<List<LocalStatusModel>>(item);
                var isEdit = false;
                // Only Targeturl uses URLEdit; every other column, including the other URL
                // columns, uses URLEditHttp.
                foreach (var it in i.Columns)
                {
                    var column = it.Column.Name;
                    var txt = column.ToLower();
                    if (txt.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl.Name.ToLower()))
                    {
                        if (i.IsSkipNull && string.IsNullOrEmpty((string)e[column]))
                        {
                            continue;
                        }

                        var result1 = URLEditHelper.URLEdit((string)e[column], i);

                        var update = result1.NewValue;
                        // A column is written only when the helper succeeds and the new value
                        // differs from the stored one, so a no-op edit does not mark the row as
                        // changed.
                        if (!result1.Result || update.Equals((string)e[column]))
                        {
                            continue;
                        }
                        isEdit = result;
                        o.Add(it.Column, update);
                        status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, update, aAccID), status, column);
                    }
                    else
                    {
                        if (i.IsSkipNull && string.IsNullOrEmpty((string)e[column]))
                        {
                            continue;
                        }
                        // Non-Targeturl columns get the same IsSkipNull and unchanged-value
                        // checks, but use the Http variant of the URL edit.
                        var result1 = URLEditHelper.URLEditHttp((string)e[column], i);

                        var update = result1.NewValue;
                        if (!result1.Result || update.Equals((string)e[column]))
                        {
                            continue;
                        }
                        isEdit = result;
                        o.Add(it.Column, update);
                        status = ValidCommon.GetLocalStatusModel(SEMSeniorServerBookValid.ValidColumn(it.Column, update, aAccID), status, column);
                    }
                }
                // If nothing actually changed, no LocalStatus is added and false is returned.
                if (!isEdit)
                {
                    return isEdit;
                }

                Json = MyJson.SerializeObject(status);
                o.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.LocalStatus, Json);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }
        }
        /// <summary>
        /// 获得对象值
        /// </summary>
        static string ReadParameterString(string path, ParameterArray item)
        {
            var str = path;
            // A SemLinkType parameter, when present, takes the place of path, and only its first
            // value is used.
            var Source = item.ToArray().Find(it => it.Column.Name
            ==
            "SemLinkType");
            if (Source != null)
            {
                str = Source.Values[0].ToString();
            }

            // The HaveURL and NotHaveURL keys map to an empty string, whether they came from path
            // or from the parameter; for example, path equal to HaveURL with no SemLinkType
            // parameter returns empty.
            if (str.Equals(ModelSemLinkTypeKey.HaveURL)
                ||
                str.Equals(ModelSemLinkTypeKey.NotHaveURL))
            {
                str = string.Empty;
            }

            return str;
        }
        /// <summary>
        /// 获得修改内容
        /// </summary>
        static string GetColumnValue(string prop, ParameterArray s, Column item)
        {
            string tmp = prop;
            // The first value of the parameter named like item is returned; without such a
            // parameter the fallback prop is returned unchanged.
            var para =
            s.ToArray().Find(it => it.Column.Name == item.Name);
            if (para != null)
            {
                tmp = para.Values[0].ToString();
            }
            return tmp;
        }
        /// <summary>
        /// 插入
        /// </summary>
        static void InsertIdeaWithTag(DBIndex prop, ParameterArray command, long ID, string UnitID, string IdeaTitle, string Url, long accid, long unitID)
        {
            // 整出一个ID出来
            long s_ID = AddMaterialID.GetAddID(prop.ID, ELocalMateriayType.Idea);
            // The new ID comes from prop.ID rather than from accid; the base parameters are built
            // by BuildIdeaParametersFromFirstRow from prop, ID and the new s_ID.
            Parameter[] para = SemBookCommands.BuildIdeaParametersFromFirstRow(prop, ID, s_ID);
            var para1 = command.ToArray().ToList();
            foreach (var item in para)
            {
                // As in BuildInsertCommands, parameters from command win over the generated ones
                // on a name match.
                if (para1.Find(it => it.Column.Name == item.Column.Name) == null)
                {
                    para1.Add(item);
                }
            }

            // Unlike BuildInsertCommands, the insert runs at once against prop instead of being
            // queued, followed by the tag insert and the idea-list insert.
            Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Insert(para1.ToArray()).ExecuteNonQuery(prop);
            BTag.InsertTag(prop, s_ID, accid, unitID, ETagType.Add, ELocalMateriayType.SEMSeniorServerBook, Url, "批量-新建创意");
            // The idea-list entry links the new s_ID to unitID, accid, UnitID and IdeaTitle.
            BSEMIdeaList.Insert(prop, s_ID, unitID, accid, UnitID, IdeaTitle, 10118);
        }
    }
}
