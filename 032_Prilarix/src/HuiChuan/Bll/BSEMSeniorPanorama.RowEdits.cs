/*
 * Applies bulk edits and URL-parameter changes to rows of the senior panorama editor table, and
 * stages or runs the SQL commands that store them. Each Apply*Edit method takes one row reader and
 * an edit model, adds every changed column to a ParameterArray passed by ref, and re-validates
 * that column so the row's LocalStatus JSON list can be rebuilt and added as one more parameter.
 * The insert helpers copy a source row's fields under a newly allocated ID, letting values the
 * caller already set win. AddPara, DeletePara and ResotreSEMSeniorPanorama read rows in chunks,
 * queue update, tag and note commands, and submit them in batches while honouring cancellation.
 * Paste passes copy or cut requests to the plan-level routines.
 */
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Control;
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
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 高级全景升级
    /// </summary>
    public partial class BSEMSeniorPanorama
    {

        #region 修改

        /// <summary>
        /// 保存创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyCommonEdit(long aAccID, string aStatus, Data.V3.DataReaderItem aReader, WordCommonEditModel aModel, ref ParameterArray aParameter)
        {
            // Never reassigned, so each `isNeedUpdate |= result` below simply sets the flag to
            // true once a column is changed.
            bool result = true;
            try
            {
                string resultStatus = null;

                // aStatus holds the row's current LocalStatus JSON; each changed column updates
                // its own entry in this list, and the list is written back only if something
                // changed.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);

                bool isNeedUpdate = false;
                // Every column selected in the edit model is processed on its own; a column that
                // is skipped or left unchanged adds nothing to aParameter and leaves its status
                // entry as it was.
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Data.V3.Column col = aModel.Columns[i].Column;

                    var columnName = col.Name;
                    // The column name is lowercased first, so "TargetUrl", "targeturl" and
                    // "TARGETURL" all take the URL-aware branch and go through the Http variant of
                    // the helper.
                    if (columnName.ToLower() == "targeturl")
                    {
                        // With IsSkipNull set, a row whose target URL is null or empty keeps it
                        // empty instead of being given the common string.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[columnName]))
                        {
                            isNeedUpdate = isNeedUpdate;//跳过空目标Url
                        }
                        else
                        {
                            // The Http helper works out the new URL from the current value and the
                            // common string; only its NewValue is stored, and only when it reports
                            // Result as true.
                            var wordEditResult
                                = WordEditHelper.WordEditCommonHttp((string)aReader[columnName], aModel.CommonString);
                            var newValue = wordEditResult.NewValue;
                            if (wordEditResult.Result)
                            {
                                // The new value is written as a parameter first and then validated
                                // for this account; GetLocalStatusModel merges that validation
                                // result into the status list under this column's name.
                                aParameter.Add(col, newValue);
                                //本地状态
                                list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, newValue, aAccID), list, columnName);
                                isNeedUpdate |= result;
                            }
                        }
                    }
                    else
                    {
                        // Non-URL columns follow the same skip rule: with IsSkipNull set, empty
                        // cells stay empty.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[columnName]))
                        {
                            isNeedUpdate = isNeedUpdate;
                        }
                        else
                        {
                            // Here the helper only decides whether a change is needed; the value
                            // stored is aModel.CommonString itself, not the helper's NewValue.
                            if (WordEditHelper.WordEditCommon((string)aReader[columnName], aModel.CommonString).Result)
                            {
                                aParameter.Add(col, aModel.CommonString);
                                list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, aModel.CommonString, aAccID), list, columnName);
                                isNeedUpdate |= result;
                            }
                        }
                    }
                }
                // If no column changed, the method returns false and adds no LocalStatus
                // parameter, so the caller can skip this row completely.
                if (!isNeedUpdate)
                {
                    return isNeedUpdate;
                }
                // The status list is serialized only after all columns are handled, so a single
                // LocalStatus parameter carries every column's validation result.
                resultStatus = MyJson.SerializeObject(list, "");

                aParameter.Add(SEMSeniorPanoramaEditor.LocalStatus, resultStatus);

                return isNeedUpdate;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed JSON parse or a cast of a non-string cell, is
                // logged and reported as "no update", so a bad row never stops the batch.
                AppLogger.Logger.Error("BSEMSeniorPanorama.WordCommon", ex);
                return false;
            }
        }

        /// <summary>
        /// 保存创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyDeleteEdit(string aStatus, Data.V3.DataReaderItem aReader, WordDeleteEditModel aModel, ref ParameterArray aParameter)
        {
            // Never reassigned; `isNeedUpdate |= result` just marks that at least one column was
            // cleared.
            bool result = true;
            try
            {
                string resultStatus = null;

                // Same status round trip as the other edit methods: parse, update per cleared
                // column, re-serialize only on change.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);

                bool isNeedUpdate = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Data.V3.Column col = aModel.Columns[i].Column;
                    var columnName = col.Name;

                    // There is no IsSkipNull option here: cells that are already null or empty are
                    // always left alone, and only non-empty cells are cleared.
                    if (string.IsNullOrEmpty((string)aReader[columnName]))
                    {
                        isNeedUpdate = isNeedUpdate;
                    }
                    else
                    {
                        // Deleting sets the column to an empty string; ValidColumn is then called
                        // with a null account ID because an empty value is checked without account
                        // data.
                        aParameter.Add(col, "");
                        list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, "", null), list, columnName);

                        isNeedUpdate |= result;
                    }

                }
                // When every selected column was already empty, false is returned and no
                // LocalStatus parameter is added.
                if (!isNeedUpdate)
                {
                    return isNeedUpdate;
                }
                resultStatus = MyJson.SerializeObject(list, "");
                aParameter.Add(SEMSeniorPanoramaEditor.LocalStatus, resultStatus);
                return isNeedUpdate;

            }
            catch (Exception ex)
            {
                // Failures are logged and treated as "no update" for this row.
                AppLogger.Logger.Error("BSEMSeniorPanorama.SaveToParameter", ex);
                return false;
            }

        }
        /// <summary>
        /// 保存替换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyReplaceEdit(long aAccID, string aStatus, Data.V3.DataReaderItem aReader, WordReplaceEditModel aModel, Regex aRegex, ref ParameterArray aParameter)
        {
            // Never reassigned; any successful replacement sets isNeedUpdate to true.
            bool result = true;
            try
            {
                string resultStatus = null;

                // Current LocalStatus entries, updated per replaced column and written back once
                // at the end.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);

                bool isNeedUpdate = false;
                // Replace has no skip-empty option; whether an empty cell changes depends only on
                // the helper's Result for the given regex.
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Data.V3.Column col = aModel.Columns[i].Column;
                    var columnName = col.Name;
                    if (columnName.ToLower() == "targeturl")
                    {
                        // The same compiled aRegex is reused for every column and every row the
                        // caller passes it to, so each call avoids building the pattern again.
                        var wordEditResult = WordEditHelper.WordEditReplaceHttp((string)aReader[columnName], aModel.ReplaceString, aRegex);
                        if (!wordEditResult.Result)
                        {
                            isNeedUpdate = isNeedUpdate;
                        }
                        else
                        {
                            // Only the replaced text is stored, and its status entry is
                            // revalidated against the account.
                            aParameter.Add(col, wordEditResult.NewValue);

                            //本地状态
                            list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, wordEditResult.NewValue, aAccID), list, columnName);

                            isNeedUpdate |= result;
                        }
                    }
                    else
                    {
                        // Non-URL columns use the plain replace helper instead of the URL-aware
                        // one.
                        var wordEditResult = WordEditHelper.WordEditReplace((string)aReader[columnName], aModel.ReplaceString, aRegex);

                        if (!wordEditResult.Result)
                        {
                            isNeedUpdate = isNeedUpdate;
                        }
                        else
                        {
                            aParameter.Add(col, wordEditResult.NewValue);

                            list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, wordEditResult.NewValue, aAccID), list, columnName);

                            isNeedUpdate |= result;
                        }
                    }

                }
                // If no column matched the regex, nothing is staged and false is returned.
                if (!isNeedUpdate)
                {
                    return isNeedUpdate;
                }
                resultStatus = MyJson.SerializeObject(list, "");
                aParameter.Add(SEMSeniorPanoramaEditor.LocalStatus, resultStatus);
                return isNeedUpdate;

            }
            catch (Exception ex)
            {
                // Errors are logged under the replace operation name and the row counts as
                // unchanged.
                AppLogger.Logger.Error("BSEMSeniorPanorama.WordReplace", ex);
                return false;
            }
        }
        /// <summary>
        /// 保存插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyInsertEdit(long aAccID, string aStatus, Data.V3.DataReaderItem aReader, WordInsertEditModel aModel, ref ParameterArray aParameter)
        {
            // Unlike the other edit methods, this one sets isNeedUpdate to true directly instead
            // of OR-ing a local flag.
            try
            {
                string resultStatus = null;

                // Parsed status list; entries are replaced for each column the insert changes.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);

                bool isNeedUpdate = false;
                for (int i = 0; i < aModel.Columns.Count; i++)
                {
                    Data.V3.Column col = aModel.Columns[i].Column;
                    var columnName = col.Name;
                    if (columnName.ToLower() == "targeturl")
                    {
                        // With IsSkipNull set, an empty target URL gets nothing inserted into it.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[columnName]))
                        {
                            isNeedUpdate = isNeedUpdate;
                        }
                        else
                        {
                            // aModel.Post is passed unchanged to the insert helper together with
                            // the text to insert; the helper returns the combined value.
                            var wordEditResult = WordEditHelper.WordEditInsertHttp((string)aReader[columnName], aModel.InsertString, aModel.Post);
                            if (wordEditResult.Result)
                            {
                                aParameter.Add(col, wordEditResult.NewValue);

                                //本地状态
                                list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, wordEditResult.NewValue, aAccID), list, columnName);

                                // Marks the row dirty so the LocalStatus parameter is added after
                                // the loop.
                                isNeedUpdate = true;
                            }
                        }

                    }
                    else
                    {
                        // Non-URL columns use the same skip-empty rule with the plain insert
                        // helper.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[columnName]))
                        {
                            isNeedUpdate = isNeedUpdate;
                        }
                        else
                        {
                            var wordEditResult = WordEditHelper.WordEditInsert((string)aReader[columnName], aModel.InsertString, aModel.Post);
                            if (wordEditResult.Result)
                            {
                                aParameter.Add(col, wordEditResult.NewValue);
                                list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, wordEditResult.NewValue, aAccID), list, columnName);
                                isNeedUpdate = true;
                            }
                        }
                    }
                }
                // No insertion applied means false and no status parameter.
                if (!isNeedUpdate)
                {
                    return isNeedUpdate;
                }
                resultStatus = MyJson.SerializeObject(list, "");
                aParameter.Add(SEMSeniorPanoramaEditor.LocalStatus, resultStatus);
                return isNeedUpdate;
            }
            catch (Exception ex)
            {
                // Failures are logged and treated as "no update".
                AppLogger.Logger.Error("BSEMSeniorPanorama.WordInsert", ex);
                return false;
            }
        }
        /// <summary>
        /// 链接URL
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long aAccID, string aStatus, Data.V3.DataReaderItem aReader, URLEditModel aModel, ref ParameterArray aParameter)
        {
            // Never reassigned; `isNeedUpdate |= result` records that a URL was actually changed.
            bool result = true;
            try
            {
                bool isNeedUpdate = false;

                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);

                // Iterates the model's columns with foreach; each column is handled on its own in
                // the same way as in the other edit methods.
                foreach (var item1 in aModel.Columns)
                {
                    Data.V3.Column col = item1.Column;
                    var columnName = col.Name;
                    if (columnName.ToLower() == "targeturl")
                    {
                        // With IsSkipNull set, an empty URL cell is not edited.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[columnName]))
                        {
                            isNeedUpdate = isNeedUpdate;
                        }
                        else
                        {
                            // The whole URLEditModel goes to the helper, which builds the new
                            // value from its settings and the current cell.
                            var wordEditResult = URLEditHelper.URLEdit((string)aReader[columnName], aModel);
                            // A column counts as changed only if the helper succeeds and its
                            // result differs from the stored text; for example, if "a.html?x=1"
                            // stays "a.html?x=1", no parameter or status change is staged.
                            if (!wordEditResult.Result || wordEditResult.NewValue.Equals((string)aReader[columnName]))
                            {
                                isNeedUpdate = isNeedUpdate;
                            }
                            else
                            {
                                isNeedUpdate |= result;
                                // The flag is set before the parameter is added, but both happen
                                // in the same branch, so the order does not matter within a
                                // successful step.
                                aParameter.Add(col, wordEditResult.NewValue);

                                //本地状态
                                list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, wordEditResult.NewValue, aAccID), list, columnName);
                            }
                        }
                    }
                    else
                    {
                        // Non-target-URL columns follow the same skip-empty rule.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aReader[columnName]))
                        {
                            isNeedUpdate = isNeedUpdate;
                        }
                        else
                        {
                            // These columns go through the Http variant of the URL helper, the
                            // other way round from the target URL branch above.
                            var wordEditResult = URLEditHelper.URLEditHttp((string)aReader[columnName], aModel);


                            // Same test: skip on failure or when the text is unchanged.
                            if (!wordEditResult.Result || wordEditResult.NewValue.Equals((string)aReader[columnName]))
                            {
                                isNeedUpdate = isNeedUpdate;
                            }
                            else
                            {
                                isNeedUpdate |= result;
                                aParameter.Add(col, wordEditResult.NewValue);

                                //本地状态
                                list = ValidCommon.GetLocalStatusModel(SEMSeniorPanoramaValid.ValidColumn(col, wordEditResult.NewValue, aAccID), list, columnName);
                            }
                        }
                    }
                }
                // With no real URL changes the row needs no update and no LocalStatus parameter.
                if (!isNeedUpdate)
                {
                    return isNeedUpdate;
                }
                // One serialized status list covers all URL columns changed in this row.
                string resultStatus = MyJson.SerializeObject(list, "");

                aParameter.Add(SEMSeniorPanoramaEditor.LocalStatus, resultStatus);

                return isNeedUpdate;

            }
            catch (Exception ex)
            {
                // Errors are logged and the row is reported as unchanged.
                AppLogger.Logger.Error("BSEMSeniorPanorama.SaveToParameter", ex);
                return false;
            }
        }


        /// <summary>
        /// Returns the LocalStatus value staged in aParameter if there is one, otherwise aStatus;
        /// an empty JSON list comes back as string.Empty.
        /// </summary>
        private static string GetParameterValue(string aStatus, ParameterArray aParameter)
        {

            string result = aStatus;
            // Matches the parameter by the LocalStatus column's name, so a status staged by any
            // Apply*Edit method is found.
            var item = aParameter.ToArray().Find(a => a.Name.Equals(Data.V3.HuiChuan.SEMSeniorPanoramaEditor.LocalStatus.Name));

            if (item != null)
            {
                // Only the first value of the matched parameter is read.
                result = item.Values[0].ToString();
            }
            // Both "[]" and "[{}]" mean "no status entries" and are normalized to an empty string;
            // for example, a staged "[{}]" returns "".
            if (result.Equals("[]") || result.Equals("[{}]"))
            {
                result = string.Empty;
            }
            return result;
        }




        #endregion

        #region 日志记录前

        /// <summary>
        /// Builds the column list used before logging: BaseColumns come first, then each requested
        /// column whose name is not already there.
        /// </summary>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {

            List<SqlColumn> resultlist = new List<SqlColumn>();
            // Base columns are added first, so when a base column and a requested column share a
            // name, the base column is the one kept.
            resultlist.AddRange(BaseColumns);

            foreach (var item in aColumns)
            {
                // Matching is by column name only; for example, base [IdeaId, Title] plus
                // requested [Title, Desc] gives [IdeaId, Title, Desc], with the base Title kept.
                var addItem = resultlist.Find(
                    a => a.Column.Name.Equals(
                        item.Column.Name));

                if (addItem == null)
                {
                    resultlist.Add(item);
                }

            };



            // Distinct uses SqlColumn's own equality, which can still drop entries that the name
            // check allowed, such as duplicates already inside BaseColumns.
            return resultlist.Distinct().ToList();
        }


        #endregion



        #region  复制

        /// <summary>
        /// 获取目标Url值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValueForColumn(string aStatus, ParameterArray aParameter, Column aColumn)
        {

            // Falls back to aStatus when no staged parameter matches the column name; unlike
            // GetParameterValue, empty JSON lists are not normalized.
            string result = aStatus;
            var item = aParameter.ToArray().Find(a => a.Name.Equals(aColumn.Name));

            if (item != null)
            {
                // Returns the first value of the matched parameter as text.
                result = item.Values[0].ToString();
            }
            return result;
        }

        #endregion


        /// <summary>
        /// Inserts a copy of row aSourceID under a newly allocated ID and runs the insert at once,
        /// then adds the add-tag and the idea-list note for the new ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertPanoramaWithTag(DBIndex aIndex, ParameterArray aParameter, long aSourceID, string aEntityType, string aEditor, string aTitle, long aPlanId, long aIdeaID)
        {
            // ID 
            long ID = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);

            //新增关键词,字段值复制
            Data.V3.Parameter[] keyword = CommandHost.PanoramaEditorQueries.BuildParametersById(aIndex, aSourceID, ID);
            // Caller parameters are copied into a list so the source row's values can fill in
            // whatever the caller did not set.
            var parameter = aParameter.ToArray().ToList();

            // A copied field is added only if no parameter with that name exists yet, so every
            // value the caller staged overrides the copied one.
            foreach (var item in keyword)
            {
                if (parameter.Find(a => a.Name == item.Name) == null)
                {
                    parameter.Add(item);
                }
            }

            // The insert runs before the tag and note, so the new ID exists in the table by the
            // time they refer to it.
            SEMSeniorPanoramaEditor
                .Insert(parameter.ToArray())
                .ExecuteNonQuery(aIndex);
            //加标记
            BTag.InsertTag(aIndex, ID, aPlanId, aIdeaID, ETagType.Add,
                ELocalMateriayType.SEMSeniorPanorama, aTitle, StringResources.StringLookup.GetMessage(25322));

            //备注记录特色添加

            BSEMIdeaList.Insert(aIndex, ID, aIdeaID, aPlanId, aEntityType, aEditor, 10134);
        }

        /// <summary>
        /// Same merge as InsertPanoramaWithTag, but works from a row already read and only appends
        /// commands to list, so the caller decides when they run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildInsertCommands(long aAccID, List<Command> list, ParameterArray aParameter, DataReaderItem aObject, string aEditor, string aUrlParameter, string aTitle)
        {
            // ID 
            long ID = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);

            //新增关键词,字段值复制
            Data.V3.Parameter[] keyword = CommandHost.PanoramaEditorQueries.BuildEditorParameters(aObject, ID, null, null);
            // Caller parameters first; fields built from aObject are added only where the caller
            // left a name unset.
            var parameter = aParameter.ToArray().ToList();

            foreach (var item in keyword)
            {
                if (parameter.Find(a => a.Name == item.Name) == null)
                {
                    // Fills a field the caller did not stage with the value copied from aObject.
                    parameter.Add(item);
                }
            }

            //创建插入
            list.Add(SEMSeniorPanoramaEditor.Insert(parameter.ToArray()));
            //加标记
            list.Add(CommandHost.PanoramaEditorQueries.InsertTag(ID, aObject, ETagType.Add, aTitle));

            //备注记录添加
            list.Add(BSEMIdeaList.InsertCommand(ID, aObject, aEditor));
        }

        /// <summary>
        /// Appends the account's URL parameter to each listed row's target URL and queues the
        /// update, tag and note commands, returning how many rows were handled.
        /// </summary>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                //未开通本地数据链接
                if (!Per.IsOpenDataLink(EPlatform.Xiaolu, aAccID))
                {
                    // When the local data link is not open, nothing is written and every ID is
                    // reported as successful.
                    return aIDs.Count;
                }


                // IDs are split into chunks of AppConfig.TaskCount; for example, 250 IDs with a
                // TaskCount of 100 give chunks of 100, 100 and 50, each read with its own query.
                List<List<long>> ideaIDsList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                int successCount = 0;
                DBIndex index = DBKeyHelper.GetDBIndex(aAccID);

                foreach (var list in ideaIDsList)
                {
                    // Cancellation is checked before each chunk and each row, and returns the
                    // count reached so far; commands already flushed stay applied.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return successCount;
                    }

                    DataReader reader = BuildPanoramaQuery(list).ExecuteDataReader(index);

                    List<Command> commands = new List<Command>();

                    foreach (DataReaderItem r in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }

                        var newUrl = "";

                        // Rows with an empty target URL keep newUrl as "", and the update below
                        // writes that value.
                        if (r[SEMSeniorPanoramaEditor.Targeturl.Name].ToString().Length > 0)
                        {
                            // The default parameter text is formatted with the account ID and
                            // inserted at the position chosen in urlParam.
                            string x1 = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);

                            newUrl = BTag.AddUrlParam(urlParam.Position, (string)r[SEMSeniorPanoramaEditor.Targeturl.Name], x1);
                        }


                        var editTag = (int)r[SEMSeniorPanoramaEditor.EditorTag.Name];

                        // An EditorTag of 0 is turned into 2 before it is written and before it is
                        // cast to ETagType for the tag command.
                        if (editTag == 0)
                        {
                            editTag = 2;
                        }

                        var command = (
                            SEMSeniorPanoramaEditor.Update(SEMSeniorPanoramaEditor.Targeturl == newUrl,
                            SEMSeniorPanoramaEditor.EditorTag == editTag)
                            );

                        // The update is restricted to this row's IdeaId so only this row is
                        // changed.
                        command.WhereBuilder = (SEMSeniorPanoramaEditor.IdeaId == (string)r[SEMSeniorPanoramaEditor.IdeaId.Name]);

                        long ideaID = (long)r[SEMSeniorPanoramaEditor.IdeaId.Name];
                        string status = (string)r[SEMSeniorPanoramaEditor.LocalStatus.Name];
                        // IdeaXLPara receives the update, the row and its status and adds the
                        // row's commands to the shared list, using InsertTag to build the tag
                        // command.
                        BCommandHelper.IdeaXLPara(commands, command, ideaID, r, (ETagType)editTag, status, CommandHost.PanoramaEditorQueries.InsertTag);
                        // Interlocked is used, although rows here are processed one after another
                        // on a single thread.
                        Interlocked.Increment(ref successCount);
                        //提交
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(index, commands, aProgress, ExecuteTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Flushes whatever is left from this chunk; this call runs even when the list
                    // is empty.
                    BCommandHelper.ExCommand(index, commands, aProgress, ExecuteTag, commands.Count / 2);
                }
                return successCount;
            }
            #region 异常
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorPanorama.AddPara", ex);
                // On any exception 0 is returned, even if earlier batches were already committed.
                return 0;
            }
            #endregion
        }


        /// <summary>
        /// 删除标记
        /// </summary>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            // Removes the added URL parameter from each listed row's target URL with the same
            // chunk, cancel and flush flow as AddPara.
            try
            {
                //未开通本地数据链接
                if (!Per.IsOpenDataLink(EPlatform.Xiaolu, aAccID))
                {
                    // With no local data link, every ID is reported as done without any change.
                    return aIDs.Count;
                }


                List<List<long>> ideaIDsList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                int successCount = 0;
                DBIndex index = DBKeyHelper.GetDBIndex(aAccID);

                foreach (var list in ideaIDsList)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return successCount;
                    }

                    DataReader reader = BuildPanoramaQuery(list).ExecuteDataReader(index);

                    List<Command> commands = new List<Command>();

                    foreach (DataReaderItem r in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }

                        // GetDelNewUrl returns the URL without the added parameter; here the
                        // reader is indexed by the column object, not by its name.
                        var newUrl = DefaultValueConfig.GetDelNewUrl((string)r[SEMSeniorPanoramaEditor.Targeturl]);
                        // A URL that GetDelNewUrl leaves unchanged counts as a success but queues
                        // no command.
                        if (newUrl.Equals((string)r[SEMSeniorPanoramaEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref successCount);
                        }
                        else
                        {
                            var editTag = (int)r[SEMSeniorPanoramaEditor.EditorTag.Name];
                            // Same rule as in AddPara: EditorTag 0 is stored and tagged as 2.
                            if (editTag == 0)
                            {
                                editTag = 2;
                            }

                            var command = (
                                SEMSeniorPanoramaEditor.Update(
                                SEMSeniorPanoramaEditor.Targeturl == newUrl,
                                SEMSeniorPanoramaEditor.EditorTag == editTag)
                                );

                            command.WhereBuilder = (SEMSeniorPanoramaEditor.IdeaId == (string)r[SEMSeniorPanoramaEditor.IdeaId.Name]);

                            long ideaID = (long)r[SEMSeniorPanoramaEditor.IdeaId.Name];
                            string status = (string)r[SEMSeniorPanoramaEditor.LocalStatus.Name];
                            // Queues the update plus the tag and note commands for this row.
                            BCommandHelper.IdeaXLPara(commands, command, ideaID, r, (ETagType)editTag, status, CommandHost.PanoramaEditorQueries.InsertTag);
                            Interlocked.Increment(ref successCount);
                            //提交
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(index, commands, aProgress, ExecuteTag, commands.Count / 2);
                                commands.Clear();
                            }
                        }
                    }
                    // Flushes the rest of this chunk before the next one is read.
                    BCommandHelper.ExCommand(index, commands, aProgress, ExecuteTag, commands.Count / 2);
                }
                return successCount;
            }
            #region 异常
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorPanorama.AddPara", ex);
                // Errors are logged and the call returns 0.
                return 0;
            }
            #endregion
        }

        #region 还原

        /// <summary>
        /// 还原全部（回滚）
        /// </summary>
        public static int ResotreSEMSeniorPanorama(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by all parallel chunks below and only changed through Interlocked.Increment.
            int _SuccessCount = 0;
            try
            {
                // If cancellation was already requested, 0 is returned before any database access.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                //获取需要回滚的数据
                var ideaIDsList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // Chunks run concurrently; each has its own reader and command list, so only
                // _SuccessCount and _Index are shared between threads.
                Parallel.ForEach(ideaIDsList, ideaIDs =>
                {
                    // GetRecoverReader returns the stored rows to roll back for this chunk of IDs.
                    DataReader _Reader = BSEMSeniorPanorama.GetRecoverReader(ideaIDs).ExecuteDataReader(_Index);

                    List<Command> _Commands = new List<Command>();

                    foreach (DataReaderItem _Current in _Reader.Read())
                    {
                        // This return leaves only the current chunk's lambda; other chunks end on
                        // their own when they reach their next cancel check.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        //增加
                        int _EditTag = (int)_Current[SEMSenior.EditorTag.Name];
                        if (_EditTag == 0)
                        {
                            _EditTag = 2;
                        }
                        // Each row queues three commands in order: the recover statement, a
                        // Delete-type tag, and an idea-list note under the row's EditorName.
                        _Commands.Add(BSEMSeniorPanorama.Recover(_Current));

                        //还原日志
                        _Commands.Add(CommandHost.PanoramaEditorQueries.InsertTag((long)_Current[SEMSenior.IdeaId], _Current, ETagType.Delete, ExecuteTag));

                        //备注记录,修改状态
                        _Commands.Add(BSEMIdeaList.InsertCommand((long)_Current[SEMSenior.IdeaId], _Current, (string)_Current[SEMSenior.EditorName]));
                        //提交
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExecuteTag, _Commands.Count / 2);
                            _Commands.Clear();
                        }
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExecuteTag, _Commands.Count / 2);
                });

                // Any exception thrown inside the parallel loop reaches the catch below wrapped in
                // an AggregateException.
                return _SuccessCount;

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("还原全部（回滚） BSEMSeniorPanorama.ResotreSEMSeniorPanorama", ex);
            }
            // After an error, the number of rows counted before the failure is returned.
            return _SuccessCount;
        }

        #endregion

        #region 复制粘贴

        /// <summary>
        /// 粘贴
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, HuiChuan.Common.CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Copy goes to CopyPlanIdeas and Cut to SyncPlanIdeas; any other CopyCutPasteType
            // value does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlanIdeas(aTargetAcc, targetPlans,
                        //模版的信息集合
                        sourceDic,
                        aProgress);
                    break;

                case CopyCutPasteType.Cut:
                    SyncPlanIdeas(aTargetAcc, targetPlans,
                        //模版的信息集合
                        sourceDic,
                        aProgress);
                    break;
            }
        }

        #endregion
    }
}
