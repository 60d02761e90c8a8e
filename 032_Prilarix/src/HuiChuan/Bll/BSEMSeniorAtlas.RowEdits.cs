/*
 * Applies front-end bulk edits to single senior atlas editor rows, and runs bulk target-URL
 * parameter changes, restore, paste and idea inserts over the editor table. The Apply*Edit methods
 * each take one row read from the database and its stored LocalStatus JSON. They append the new
 * column values to the caller's whereParameterArray, and they append a refreshed LocalStatus entry
 * only when at least one column changed. ResolveParameterValue and GetColumnParameterValue read
 * values back out of such an array, and the insert helpers merge it over default idea values.
 * AddPara and DeletePara split IDs into chunks of AppConfig.TaskCount, read each chunk's rows,
 * queue update and tag commands through BCommandHelper.IdeaXLPara, and flush them in batches.
 */
using Diagnostics;
using Prilarix.Control;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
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
using SemAtlasEditing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorAtlas
    {
        #region SEMSeniorAtlas 编辑 修改/删除/添加详细定位
        /// <summary>
        /// Overwrites each selected column with model.CommonString and returns true when at least
        /// one column was queued for update. The targeturl column goes through WordEditCommonHttp
        /// and stores the helper's NewValue. Every other column stores CommonString itself once
        /// WordEditCommon reports success. A value that is not a string makes the cast throw, and
        /// the catch block then returns false.
        /// </summary>
        private static bool ApplyCommonEdit(long aIdeaId, string aLocalStatus, DataReaderItem dataReaderItem, WordCommonEditModel model, ref ParameterArray whereParameterArray)
        {
            bool result = true;
            try
            {
                string local_Status = null;
                // The stored per-column validation states are parsed once and then updated column
                // by column, so the serialized list at the end reflects every column edited in
                // this call.
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isEdit = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnName = column.Name;
                    // The column name is compared in lower case, so "TargetUrl" and "targeturl"
                    // both take the HTTP-aware path.
                    if (columnName.ToLower() == "targeturl")
                    {
                        // With IsSkipNull set, columns that are empty in the current row are left
                        // empty instead of being filled with the common string.
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[columnName]))
                        {
                            continue;
                        }
                        var addResult = WordEditHelper.WordEditCommonHttp((string)dataReaderItem[columnName], model.CommonString);
                        var newValue = addResult.NewValue;
                        if (addResult.Result)
                        {
                            whereParameterArray.Add(column, newValue);
                            // The column's validation result for the new value replaces that
                            // column's entry in the status list, and the check uses this row's
                            // idea ID.
                            modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, newValue, aIdeaId), modelList, columnName);
                            // result is never changed from true, so this line simply marks the row
                            // as edited once any column is queued.
                            isEdit |= result;
                        }
                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[columnName]))
                        {
                            continue;
                        }
                        if (WordEditHelper.WordEditCommon((string)dataReaderItem[columnName], model.CommonString).Result)
                        {
                            // Unlike the targeturl branch, the raw CommonString is written here
                            // rather than the helper's NewValue.
                            whereParameterArray.Add(column, model.CommonString);
                            modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, model.CommonString, aIdeaId), modelList, columnName);
                            isEdit |= result;
                        }
                    }
                }
                // When nothing changed, no LocalStatus parameter is added and false is returned,
                // so the caller can skip the row. Any column parameters from earlier iterations
                // cannot exist in this case.
                if (!isEdit)
                {
                    return isEdit;
                }
                local_Status = MyJson.SerializeObject(modelList);
                // LocalStatus is appended after all column parameters, so it carries the
                // validation state of every edited column.
                whereParameterArray.Add(SEMSeniorAtlasEditor.LocalStatus, local_Status);
                return isEdit;
            }
            catch (Exception ex)
            {
                // Column parameters added before the exception stay in whereParameterArray, but
                // the false return tells the caller the row was not edited.
                AppLogger.Logger.Error("前端编辑普通编辑异常:", ex);
                return false;
            }
        }
        /// <summary>
        /// Clears each selected column to an empty string and revalidates it, returning true when
        /// at least one column was non-empty and so actually changed. There is no IsSkipNull check
        /// here, because already-empty columns are always skipped.
        /// </summary>
        private static bool ApplyDeleteEdit(string aLocalStatus, DataReaderItem dataReaderItem, WordDeleteEditModel model, ref ParameterArray whereParameterArray)
        {
            bool result = true;
            try
            {
                string local_Status = null;
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isEdit = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnName = column.Name;
                    if (string.IsNullOrEmpty((string)dataReaderItem[columnName]))
                    {
                        continue;
                    }
                    whereParameterArray.Add(column, "");
                    // Validation of a cleared column gets a null idea ID rather than the row's ID.
                    modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, "", null), modelList, columnName);
                    isEdit |= result;
                }
                if (!isEdit)
                {
                    return isEdit;
                }
                local_Status = MyJson.SerializeObject(modelList);
                whereParameterArray.Add(SEMSeniorAtlasEditor.LocalStatus, local_Status);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("前端编辑删除编辑异常:", ex);
                return false;
            }
        }
        /// <summary>
        /// Runs the regex replacement from regReplace on each selected column and queues only
        /// columns where the helper reports a change. Columns are never skipped for being empty, so
        /// the helper's Result alone decides. targeturl uses the HTTP-aware WordEditReplaceHttp,
        /// and other columns use WordEditReplace.
        /// </summary>
        private static bool ApplyReplaceEdit(long aIdeaId, string aLocalStatus, DataReaderItem dataReaderItem, WordReplaceEditModel model, Regex regReplace, ref ParameterArray whereParameterArray)
        {
            bool result = true;
            try
            {
                string local_Status = null;
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isEdit = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnName = column.Name;
                    if (columnName.ToLower() == "targeturl")
                    {
                        var editResult = WordEditHelper.WordEditReplaceHttp((string)dataReaderItem[columnName], model.ReplaceString, regReplace);
                        // A column where the pattern did not match, or the helper declined the
                        // edit, adds neither a parameter nor a status change.
                        if (!editResult.Result)
                        {
                            continue;
                        }
                        whereParameterArray.Add(column, editResult.NewValue);
                        modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, editResult.NewValue, aIdeaId), modelList, columnName);
                        isEdit |= result;
                    }
                    else
                    {
                        var editResult = WordEditHelper.WordEditReplace((string)dataReaderItem[columnName], model.ReplaceString, regReplace);
                        if (!editResult.Result)
                        {
                            continue;
                        }
                        whereParameterArray.Add(column, editResult.NewValue);
                        modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, editResult.NewValue, aIdeaId), modelList, columnName);
                        isEdit |= result;
                    }
                }
                if (!isEdit)
                {
                    return isEdit;
                }
                local_Status = MyJson.SerializeObject(modelList);
                whereParameterArray.Add(SEMSeniorAtlasEditor.LocalStatus, local_Status);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("前端编辑替换异常:", ex);
                return false;
            }
        }
        /// <summary>
        /// Inserts model.InsertString into each selected column at the place given by model.Post,
        /// and returns true when any column was queued. The flow is the same as ApplyReplaceEdit,
        /// with the IsSkipNull check in front of each helper call.
        /// </summary>
        private static bool ApplyInsertEdit(long aIdeaId, string aLocalStatus, DataReaderItem dataReaderItem, WordInsertEditModel model, ref ParameterArray whereParameterArray)
        {
            try
            {
                string local_Status = null;
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool isEdit = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    var column = model.Columns[i].Column;
                    var columnName = column.Name;
                    if (columnName.ToLower() == "targeturl")
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[columnName]))
                        {
                            continue;
                        }
                        var editResult = WordEditHelper.WordEditInsertHttp((string)dataReaderItem[columnName], model.InsertString, model.Post);
                        if (!editResult.Result)
                        {
                            continue;
                        }
                        whereParameterArray.Add(column, editResult.NewValue);
                        modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, editResult.NewValue, aIdeaId), modelList, columnName);
                        // isEdit is set directly here instead of through a result flag, with the
                        // same effect of marking the row edited.
                        isEdit = true;
                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[columnName]))
                        {
                            continue;
                        }
                        var editResult = WordEditHelper.WordEditInsert((string)dataReaderItem[columnName], model.InsertString, model.Post);
                        if (!editResult.Result)
                        {
                            continue;
                        }
                        whereParameterArray.Add(column, editResult.NewValue);
                        modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, editResult.NewValue, aIdeaId), modelList, columnName);
                        isEdit = true;
                    }
                }
                if (!isEdit)
                {
                    return isEdit;
                }
                local_Status = MyJson.SerializeObject(modelList);
                whereParameterArray.Add(SEMSeniorAtlasEditor.LocalStatus, local_Status);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("前端编辑插入异常:", ex);
                return false;
            }
        }
        /// <summary>
        /// Applies the URL edit rules in model to each selected column through URLEditHelper. A
        /// column is queued only when the helper succeeds and the new value differs from the
        /// current one. This keeps rows whose URLs already match the rules from being rewritten.
        /// </summary>
        private static bool ApplyUrlEdit(long aIdeaId, string aLocalStatus, DataReaderItem dataReaderItem, URLEditModel model, ref ParameterArray whereParameterArray)
        {
            bool result = true;
            try
            {
                bool isEdit = false;
                List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                string local_Status = null;
                foreach (var sColumn in model.Columns)
                {
                    var column = sColumn.Column;
                    var columnName = column.Name;
                    if (columnName.ToLower() == "targeturl")
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[columnName]))
                        {
                            continue;
                        }
                        var editResult = URLEditHelper.URLEdit((string)dataReaderItem[columnName], model);
                        // The ordinal string comparison against the original value means a
                        // case-only difference still counts as a change.
                        if (editResult.Result && !editResult.NewValue.Equals((string)dataReaderItem[columnName]))
                        {
                            isEdit |= result;
                            whereParameterArray.Add(column, editResult.NewValue);
                            modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, editResult.NewValue, aIdeaId), modelList, columnName);
                        }
                    }
                    else
                    {
                        if (model.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[columnName]))
                        {
                            continue;
                        }
                        var editResult = URLEditHelper.URLEditHttp((string)dataReaderItem[columnName], model);
                        if (editResult.Result && !editResult.NewValue.Equals((string)dataReaderItem[columnName]))
                        {
                            isEdit |= result;
                            whereParameterArray.Add(column, editResult.NewValue);
                            modelList = ValidCommon.GetLocalStatusModel(SEMSeniorAtlasValid.ValidColumn(column, editResult.NewValue, aIdeaId), modelList, columnName);
                        }
                    }
                }
                if (!isEdit)
                {
                    return isEdit;
                }
                local_Status = MyJson.SerializeObject(modelList);
                whereParameterArray.Add(SEMSeniorAtlasEditor.LocalStatus, local_Status);
                return isEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("前端编辑URL异常:", ex);
                return false;
            }
        }
        /// <summary>
        /// Returns the LocalStatus value queued in whereParameters, or aDefaultStatus when none is
        /// queued. A plain Success or Fail status becomes an empty string. For example, with no
        /// queued LocalStatus and aDefaultStatus equal to the text of EEditorStatus.Success, the
        /// result is "". A JSON status list is returned unchanged.
        /// </summary>
        private static string ResolveParameterValue(string aDefaultStatus, ParameterArray whereParameters)
        {
            var result = aDefaultStatus;
            // The lookup matches by column name rather than by column object, and takes the first
            // matching parameter's first value.
            var parameter = whereParameters.ToArray().Find(a => a.Column.Name == SEMSeniorAtlasEditor.LocalStatus.Name);
            if (parameter != null)
            {
                result = parameter.Values[0].ToString();
            }
            if (result.Equals(EEditorStatus.Success.ToString()) || result.Equals(EEditorStatus.Fail.ToString()))
            {
                result = string.Empty;
            }
            return result;
        }
        #endregion

        #region 创意 新增
        /// <summary>
        /// Returns BaseColumns followed by every filter column whose name is not already present.
        /// </summary>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aFilterColumns)
        {
            List<SqlColumn> result = new List<SqlColumn>();
            result.AddRange(BaseColumns);
            foreach (var item in aFilterColumns)
            {
                // Base columns take precedence. A filter column is added only if no column with
                // the same column name is already present.
                var indexItem = result.Find(new Predicate<SqlColumn>(a => a.Column.Name == item.Column.Name));
                if (indexItem == null)
                {
                    result.Add(item);
                }
            }
            //过滤所有重复
            return result.Distinct().ToList();
        }
        /// <summary>
        /// 得到插入的Value
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <param name="whereParameters"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private static string GetColumnParameterValue(string defaultValue, ParameterArray whereParameters, Column column)
        {
            string result = defaultValue;
            // Matches the parameter by Column equality and returns the first value of the first
            // match. When no parameter targets the column, defaultValue is returned unchanged.
            var parameter = whereParameters.ToArray().Find(a => a.Column == column);
            if (parameter != null)
            {
                result = parameter.Values[0].ToString();
            }
            return result;
        }
        /// <summary>
        /// 添加信息
        /// </summary>
        /// <param name="aIndex">数据库索引</param>
        /// <param name="whereParameterArray">插入的条件</param>
        /// <param name="aAccID">账号ID</param>
        /// <param name="aAccountName">账号名称</param>
        /// <param name="aPlanName">计划名称</param>
        /// <param name="aGroupName">单元名称</param>
        /// <param name="aPlanID">计划ID</param>
        /// <param name="aGroupID">单元ID</param>
        private static void InsertParaWithTag(DBIndex aIndex,
            ParameterArray whereParameterArray, long aAccID, string aAccountName, string aPlanName, string aGroupName, long aPlanID, long aGroupID)
        {
            // A new local idea ID is drawn for the database index. The default values loaded for
            // that ID are then used only for columns that whereParameterArray does not already
            // set, so caller values take precedence.
            var ideaID = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);
            var tempvalueParameterArray = SemAtlasEditorQueries.LoadEditorIdeaValues(aIndex, aAccID, ideaID);
            List<Parameter> list = whereParameterArray.ToArray().ToList();
            foreach (var item in tempvalueParameterArray)
            {
                var isFind = list.Find(new Predicate<Parameter>(a => a.Column == item.Column));
                if (isFind == null)
                {
                    list.Add(item);
                }
            }
            // The insert runs immediately against aIndex. The tag row and the idea list entry are
            // then written as separate operations, so a failure after the insert leaves the editor
            // row without them.
            SEMSeniorAtlasEditor.Insert(list.ToArray()).ExecuteNonQuery(aIndex);
            //添加日志
            BTag.InsertTag(aIndex, ideaID, aPlanID, aGroupID, ETagType.Add, ELocalMateriayType.SEMSeniorAtlas, aGroupName, "高级模板");
            BSEMIdeaList.Insert(aIndex, ideaID, aGroupID, aPlanID, aAccountName, aPlanName, 10146);
        }

        /// <summary>
        /// Builds the same three writes as InsertParaWithTag without running them: an editor
        /// insert, an Add tag and an idea list insert. The commands are appended in that order to
        /// aCommands for the caller to execute. The new ID is drawn from aAccID, and the default
        /// values come from the given row rather than a database lookup.
        /// </summary>
        private static void BuildInsertCommands(long aAccID, List<Command> aCommands,
            ParameterArray whereParameterArray, DataReaderItem dataReaderItem, string aAccountName, string aPlanName, string aGroupName)
        {
            var ideaID = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);
            var tempvalueParameterArray = SemAtlasEditorQueries.BuildEditorIdeaValues(dataReaderItem, ideaID, null, null);
            List<Parameter> list = whereParameterArray.ToArray().ToList();
            foreach (var item in tempvalueParameterArray)
            {
                // Caller-supplied parameters win, and row-derived values fill only the columns
                // they do not set.
                var isFind = list.Find(new Predicate<Parameter>(a => a.Column == item.Column));
                if (isFind == null)
                {
                    list.Add(item);
                }
            }
            aCommands.Add(SEMSeniorAtlasEditor.Insert(list.ToArray()));
            aCommands.Add(SemAtlasEditorQueries.InsertTagForIdea(ideaID, dataReaderItem, ETagType.Add, aGroupName));
            aCommands.Add(BSEMIdeaList.InsertCommand(ideaID, dataReaderItem, aAccountName));
        }
        #endregion
        /// <summary>
        /// 添加高级详细定位
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="urlParam"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When the data link is not open for this HuiChuan account, nothing is changed and
                // every ID is reported back as handled.
                if (!Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID))
                {
                    return aIDs.Count;
                }
                var splitList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int successCount = 0;
                var index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var ids in splitList)
                {
                    // Cancellation is checked before each chunk and before each row. A cancel
                    // returns immediately, so commands queued for the current chunk but not yet
                    // flushed are not executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return successCount;
                    }
                    var dataReader = SelectEditorRows(ids).ExecuteDataReader(index);
                    List<Command> commands = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }
                        string changeTargetURL = "";
                        // Only a non-empty target URL gets the account's tracking parameter added
                        // at urlParam.Position. An empty URL leaves changeTargetURL as "", and the
                        // update then writes an empty URL.
                        if (item[SEMSeniorAtlasEditor.Targeturl].ToString().Length > 0)
                        {
                            string xlPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            changeTargetURL = BTag.AddUrlParam(urlParam.Position, (string)item[SEMSeniorAtlasEditor.Targeturl], xlPara);
                        }
                        // An EditorTag of 0 is turned into 2 before it is stored and cast to
                        // ETagType for the tag command. Other tag values are kept as they are.
                        int editIndex = (int)item[SEMSeniorAtlasEditor.EditorTag];
                        if (editIndex == 0)
                        {
                            editIndex = 2;
                        }
                        var _UpdateCommand = SEMSeniorAtlasEditor.Update(new Parameter[] { SEMSeniorAtlasEditor.Targeturl == changeTargetURL, SEMSeniorAtlasEditor.EditorTag == (Value)editIndex });
                        _UpdateCommand.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == (string)item[SEMSeniorAtlasEditor.IdeaId];
                        var tempIdeaID = (long)item[SEMSeniorAtlasEditor.IdeaId];
                        var addTagString = (string)item[SEMSeniorAtlasEditor.LocalStatus];
                        // IdeaXLPara appends the update together with the tag commands built by
                        // SemAtlasEditorQueries.InsertTagForIdea, so the list grows by more than
                        // one command per row.
                        BCommandHelper.IdeaXLPara(commands, _UpdateCommand, tempIdeaID, item, (ETagType)editIndex, addTagString, SemAtlasEditorQueries.InsertTagForIdea);
                        // Commands are flushed once the list grows past AppConfig.LargeTaskCount,
                        // which bounds memory within a large chunk. Clearing afterwards keeps them
                        // from running twice.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(index, commands, aProgress, CommandTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Whatever is left in the chunk's list is executed before the next chunk is
                    // read.
                    BCommandHelper.ExCommand(index, commands, aProgress, CommandTag, commands.Count / 2);
                }
                // successCount is not increased anywhere in this method, so cancellation and
                // normal completion both return its starting value.
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddSEMSeniorAtlasPara:", ex);
                return 0;
            }
        }
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                if (!Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID))
                {
                    return aIDs.Count;
                }
                var splitList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int successCount = 0;
                var index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var ids in splitList)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return successCount;
                    }
                    var dataReader = SelectEditorRows(ids).ExecuteDataReader(index);
                    List<Command> commands = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }
                        string editedUrl = DefaultValueConfig.GetDelNewUrl((string)item[SEMSeniorAtlasEditor.Targeturl]);
                        // A URL that comes back unchanged had nothing to remove. It is counted as
                        // a success, and no update or tag command is queued.
                        if (editedUrl.Equals((string)item[SEMSeniorAtlasEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref successCount);
                        }
                        else
                        {
                            // As in AddPara, an EditorTag of 0 becomes 2, and that value also
                            // selects the ETagType of the tag written with the update.
                            int editIndex = (int)item[SEMSeniorAtlasEditor.EditorTag];
                            if (editIndex == 0)
                            {
                                editIndex = 2;
                            }
                            var _UpdateCommand = SEMSeniorAtlasEditor.Update(new Parameter[] { SEMSeniorAtlasEditor.Targeturl == editedUrl, SEMSeniorAtlasEditor.EditorTag == (Value)editIndex });
                            _UpdateCommand.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == (string)item[SEMSeniorAtlasEditor.IdeaId];
                            var tempIdeaID = (long)item[SEMSeniorAtlasEditor.IdeaId];
                            var addTagString = (string)item[SEMSeniorAtlasEditor.LocalStatus];
                            BCommandHelper.IdeaXLPara(commands, _UpdateCommand, tempIdeaID, item, (ETagType)editIndex, addTagString, SemAtlasEditorQueries.InsertTagForIdea);
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(index, commands, aProgress, CommandTag, commands.Count / 2);
                                commands.Clear();
                            }
                        }
                    }
                    BCommandHelper.ExCommand(index, commands, aProgress, CommandTag, commands.Count / 2);
                }
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddSEMSeniorAtlasPara:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 自动还原
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int ResotreSEMSeniorAtlas(long acc, List<long> list, Progress aProgress = null)
        {
            // Restores the ideas in list by splitting them into chunks of AppConfig.TaskCount and
            // restoring the chunks in parallel. All the chunks add to the same _SuccessCount
            // through DeleteTags.
            int _SuccessCount = 0;
            try
            {
                // Cancellation is checked only once here, before any chunk starts. Checks made
                // after that point happen inside the shared restore helper.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aItem =>
                {
                    DeleteTags(_Index, aItem, aProgress, ref _SuccessCount);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ResotreSEMSeniorAtlas:", ex);
                // On an exception, the count reached so far is returned rather than 0, unlike
                // AddPara and DeletePara.
                return _SuccessCount;
            }
        }
        /// <summary>
        /// 剪贴 SEM高级模板
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="editType"></param>
        /// <param name="sourceDic"></param>
        /// <param name="aProgress"></param>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
             // Copy replicates the source tags into the target plans, and Cut synchronizes the
             // editor tags. Any other CopyCutPasteType falls through and does nothing.
             switch (editType)
             {
                 case CopyCutPasteType.Copy:
                     ReplicatePlanTags(aTargetAcc, targetPlans, sourceDic, aProgress);
                     break;
                 case CopyCutPasteType.Cut:
                     SyncEditorTags(aTargetAcc, targetPlans, sourceDic, aProgress);
                     break;
             }
        }

        /// <summary>
        /// The restore of one chunk of ResotreSEMSeniorAtlas, as the other senior creatives restore:
        /// when none of the ideas has a tag row yet, their editor rows get EditorTag 3 and one Add tag
        /// each, and the chunk's count is added to aSuccessCount.
        /// </summary>
        private static void DeleteTags(DBIndex aIndex, List<long> aIds, Progress aProgress, ref int aSuccessCount)
        {
            SEMSeniorRestore.RestoreTags(aIndex, SEMSeniorAtlasEditor, ELocalMateriayType.SEMSeniorAtlas, aIds, aProgress, ref aSuccessCount);
        }
    }
}
