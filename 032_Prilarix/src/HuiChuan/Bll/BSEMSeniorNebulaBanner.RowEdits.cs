/*
 * Turns batch edit requests on senior nebula banner rows into staged column updates, and runs two
 * bulk jobs that add or remove a default parameter on each row's target URL. Each Apply method
 * reads one row and computes a new value per selected column. It adds changed values to the shared
 * escapedParam array and re-validates each changed column into a status list deserialized from the
 * row's LocalStatus JSON; only when at least one column changed is that list serialized back and
 * staged as the LocalStatus parameter. ResolveColumnParam and FindParamValue read back values
 * already staged in a ParameterArray, and the insert builders merge staged edits with freshly
 * built banner parameters to create a new idea with its tag and idea-list entries. AddPara and
 * DeletePara read editor rows chunk by chunk, queue update and tag commands, and flush them in
 * batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;

using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Helper;
using SemBannerData;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorNebulaBanner
    {
        #region EXV3

        #region 批量编辑

        /// <summary>
        /// Applies one common word edit to every selected column of a row. It works on a status
        /// list deserialized from aLocalStatus, so the caller's string is left as it was; the
        /// updated list is staged only when result ends true. It returns false both when no column
        /// changed and when any step throws, and in the second case the error is logged first.
        /// </summary>
        private static bool ApplyCommonWordEdit(long aSafe, string aLocalStatus, DataReaderItem item,
            WordCommonEditModel aWordCommonEditModel, ref ParameterArray escapedParam)
        {
            try
            {
                var result = false;
                string temp = null;
                var tempLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                for (int i = 0; i < aWordCommonEditModel.Columns.Count; i++)
                {
                    Column tempColumn = aWordCommonEditModel.Columns[i].Column;
                    string tempName = tempColumn.Name;
                    string name = tempName.ToLower();
                    // The four landing-page URL columns are matched on the lower-cased column name
                    // and go through the Http variant of the helper. Every other selected column
                    // uses the plain text variant.
                    if (name == "pc端落地页url" | name == "m端落地页url" | name == "角色10落地页不带参数" | name == "角色10落地页带参数")
                    {
                        // With IsSkipNull set, a column whose current cell is null or empty is
                        // left alone and does not affect result.
                        if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[tempName])) continue;
                        var tempWordEditResult = WordEditHelper.WordEditCommonHttp((string)item[tempName], aWordCommonEditModel.CommonString);
                        var value = tempWordEditResult.NewValue;
                        // A false Result means the helper made no edit, so that column is neither
                        // staged nor revalidated.
                        if (tempWordEditResult.Result)
                        {
                            escapedParam.Add(tempColumn, value, false);
                            // ValidColumn checks the new value for this column under aSafe.
                            // GetLocalStatusModel folds that outcome into the list under the
                            // column's name, and the returned list replaces tempLocalStatus so
                            // later columns build on it.
                            tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, value, aSafe), tempLocalStatus, tempName);
                            result |= true;
                        }
                    }
                    else
                    {
                        if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[tempName])) continue;
                        var tempWordEditResult = WordEditHelper.WordEditCommon((string)item[tempName], aWordCommonEditModel.CommonString);
                        var value = tempWordEditResult.NewValue;
                        if (tempWordEditResult.Result)
                        {
                            escapedParam.Add(tempColumn, aWordCommonEditModel.CommonString, false);
                            tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, aWordCommonEditModel.CommonString, aSafe), tempLocalStatus, tempName);
                            result |= true;
                        }
                    }
                }

                // No column changed. A false return on this path means escapedParam gained no
                // entries from this call, not even LocalStatus.
                if (!result) return result;

                temp = MyJson.SerializeObject(tempLocalStatus);

                // LocalStatus is staged after all column values and holds the merged status list,
                // including entries carried over from the row.
                escapedParam.Add(SEMSeniorNebulaBannerEditor.LocalStatus, temp, false);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("Bll:BSEMSeniorNebulaBanner:WordIncAppend", ex);
                return false;
            }
        }

        /// <summary>
        /// Clears each selected column of a row. There is no IsSkipNull check here: a column that
        /// is already null or empty is always skipped, and every other selected column is staged as
        /// an empty string.
        /// </summary>
        private static bool ApplyDeleteWordEdit(string aLocalStatus, DataReaderItem item,
            WordDeleteEditModel aWordDeleteEditModel, ref ParameterArray escapedParam)
        {
            try
            {
                var result = false;
                string temp = null;

                var tempLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                for (int i = 0; i < aWordDeleteEditModel.Columns.Count; i++)
                {
                    Column tempColumn = aWordDeleteEditModel.Columns[i].Column;
                    string tempName = tempColumn.Name;
                    string name = tempName.ToLower();
                    if (string.IsNullOrEmpty((string)item[tempName])) continue;
                    escapedParam.Add(tempColumn, "", false);
                    // The two-argument ValidColumn overload checks the emptied column, without the
                    // safe value the other edits pass.
                    tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, ""), tempLocalStatus, tempName);
                    result |= true;
                }
                // When every selected column was already empty, nothing is staged and false is
                // returned.
                if (!result) return result;
                temp = MyJson.SerializeObject(tempLocalStatus);
                escapedParam.Add(SEMSeniorNebulaBannerEditor.LocalStatus, temp, false);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("Bll:BSEMSeniorNebulaBanner:WordDelete", ex);
                return false;
            }
        }

        /// <summary>
        /// Runs a regex replace over each selected column, using aRegex as built by the caller and
        /// ReplaceString as the replacement text. There is no IsSkipNull option, so whether an
        /// empty cell changes is decided only by the helper's Result.
        /// </summary>
        private static bool ApplyReplaceWordEdit(long aSafe, string aLocalStatus, DataReaderItem item,
            WordReplaceEditModel aWordReplaceEditModel, Regex aRegex, ref ParameterArray escapedParam)
        {
            try
            {
                string temp = null;

                var tempLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                var result = false;

                for (int i = 0; i < aWordReplaceEditModel.Columns.Count; i++)
                {
                    Column tempColumn = aWordReplaceEditModel.Columns[i].Column;

                    string tempName = tempColumn.Name;
                    string name = tempName.ToLower();
                    // The landing-page URL columns use WordEditReplaceHttp, and all others use
                    // WordEditReplace.
                    if (name == "pc端落地页url" | name == "m端落地页url" | name == "角色10落地页不带参数" | name == "角色10落地页带参数")
                    {
                        var tempWordEditResult = WordEditHelper.WordEditReplaceHttp((string)item[tempName],
                        aWordReplaceEditModel.ReplaceString, aRegex);
                        // Columns where the helper reports no change are skipped before anything
                        // is staged for them.
                        if (!tempWordEditResult.Result)
                            continue;
                        escapedParam.Add(tempColumn, tempWordEditResult.NewValue, false);
                        tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, tempWordEditResult.NewValue, aSafe), tempLocalStatus, tempName);
                        result |= true;
                    }
                    else
                    {
                        var tempWordEditResult = WordEditHelper.WordEditReplace((string)item[tempName],
                            aWordReplaceEditModel.ReplaceString, aRegex);
                        if (!tempWordEditResult.Result)
                            continue;
                        escapedParam.Add(tempColumn, tempWordEditResult.NewValue, false);
                        tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, tempWordEditResult.NewValue, aSafe), tempLocalStatus, tempName);
                        result |= true;
                    }
                }

                if (!result) return result;
                temp = MyJson.SerializeObject(tempLocalStatus);
                escapedParam.Add(SEMSeniorNebulaBannerEditor.LocalStatus, temp, false);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("Bll:BSEMSeniorNebulaBanner:WordReplace", ex);
                return false;
            }
        }

        /// <summary>
        /// Inserts InsertString into each selected column and passes the model's Post setting to
        /// the helper unchanged. As in the common edit, IsSkipNull leaves empty cells alone.
        /// </summary>
        private static bool ApplyInsertWordEdit(long aSafe, string aLocalStatus, DataReaderItem item,
            WordInsertEditModel aWordInsertEditModel, ref ParameterArray escapedParam)
        {
            try
            {
                string temp = null;

                var tempLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                var result = false;

                for (int i = 0; i < aWordInsertEditModel.Columns.Count; i++)
                {
                    Column tempColumn = aWordInsertEditModel.Columns[i].Column;
                    string tempName = tempColumn.Name;
                    string name = tempName.ToLower();
                    if (name == "pc端落地页url" | name == "m端落地页url" | name == "角色10落地页不带参数" | name == "角色10落地页带参数")
                    {
                        if (aWordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[tempName])) continue;
                        var tempWordEditResult = WordEditHelper.WordEditInsertHttp((string)item[tempName],
                        aWordInsertEditModel.InsertString, aWordInsertEditModel.Post);
                        if (tempWordEditResult.Result)
                        {
                            escapedParam.Add(tempColumn, tempWordEditResult.NewValue, false);
                            tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, tempWordEditResult.NewValue, aSafe), tempLocalStatus, tempName);
                            // Plain assignment has the same effect as the |= used by the other
                            // edits, since result only ever moves from false to true.
                            result = true;
                        }
                    }
                    else
                    {
                        if (aWordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[tempName])) continue;
                        var tempWordEditResult = WordEditHelper.WordEditInsert((string)item[tempName],
                            aWordInsertEditModel.InsertString, aWordInsertEditModel.Post);
                        if (tempWordEditResult.Result)
                        {
                            escapedParam.Add(tempColumn, tempWordEditResult.NewValue, false);
                            tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, tempWordEditResult.NewValue, aSafe), tempLocalStatus, tempName);
                            result = true;
                        }
                    }
                }

                if (!result) return result;
                temp = MyJson.SerializeObject(tempLocalStatus);
                escapedParam.Add(SEMSeniorNebulaBannerEditor.LocalStatus, temp, false);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("Bll:BSEMSeniorNebulaBanner:WordInsert", ex);
                return false;
            }
        }

        /// <summary>
        /// Edits URL columns with URLEditHelper. The column named targeturl goes through URLEdit,
        /// and every other selected column goes through URLEditHttp. A column is staged only when
        /// the helper succeeds and its output differs from the current cell.
        /// </summary>
        private static bool ApplyUrlEdit(long aSafe, string aLocalStatus, DataReaderItem item,
            URLEditModel auRLEditModel, ref ParameterArray escapedParam)
        {
            try
            {
                var result = false;
                string temp = null;

                var tempLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                foreach (var aColumn in auRLEditModel.Columns)
                {
                    Column tempColumn = aColumn.Column;
                    string tempName = tempColumn.Name;
                    var name = tempName.ToLower();
                    if (name == "targeturl")
                    {
                        if (auRLEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[tempName])) continue;
                        var tempURLEditResult = URLEditHelper.URLEdit((string)item[tempName], auRLEditModel);
                        if (!tempURLEditResult.Result) continue;
                        // An edit that gives back the current value exactly counts as no change:
                        // nothing is staged and result is not set. If every column ends this way,
                        // the row stages nothing, not even LocalStatus.
                        if (tempURLEditResult.NewValue.Equals((string)item[tempName]))
                        {
                            continue;
                        }
                        result |= true;
                        escapedParam.Add(tempColumn, tempURLEditResult.NewValue, false);
                        tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, tempURLEditResult.NewValue, aSafe), tempLocalStatus, tempName);
                    }
                    else
                    {
                        if (auRLEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[tempName])) continue;
                        var tempURLEditResult = URLEditHelper.URLEditHttp((string)item[tempName], auRLEditModel);
                        if (!tempURLEditResult.Result) continue;
                        if (tempURLEditResult.NewValue.Equals((string)item[tempName]))
                        {
                            continue;
                        }
                        result |= true;
                        escapedParam.Add(tempColumn, tempURLEditResult.NewValue, false);
                        tempLocalStatus = ValidCommon.GetLocalStatusModel(SEMSeniorNebulaBannerValid.ValidColumn(tempColumn, tempURLEditResult.NewValue, aSafe), tempLocalStatus, tempName);
                    }
                }
                if (!result) return result;

                temp = MyJson.SerializeObject(tempLocalStatus);
                escapedParam.Add(SEMSeniorNebulaBannerEditor.LocalStatus, temp, false);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("Bll:HTSEMNativeBanner:URLEdit", ex);
                return false;
            }
        }
        #endregion

        #region 获取查找对象

        /// <summary>
        /// Returns the first value of the parameter already staged for aColumn in aOldValues, or
        /// aValue when no parameter for that column is present. A value staged earlier therefore
        /// takes precedence over aValue. Find stops at the first parameter whose Column matches by
        /// ==.
        /// </summary>
        private static string ResolveColumnParam(string aValue, ParameterArray aOldValues, Column aColumn)
        {
            var result = aValue;
            Parameter aParameter = aOldValues.ToArray().Find(x => x.Column == aColumn);
            if (aParameter != null)
            {
                result = aParameter.Values[0].ToString();
            }
            return result;
        }

        /// <summary>
        /// Does the same lookup as ResolveColumnParam, fixed to the LocalStatus column. Afterwards,
        /// a result equal to either of the two StringLookup messages checked below becomes an empty
        /// string, so neither message is ever returned.
        /// </summary>
        private static string FindParamValue(string aValue, ParameterArray aOldValues)
        {
            var result = aValue;
            Parameter aParameter = aOldValues.ToArray().Find(x => x.Column == SEMSeniorNebulaBannerEditor.LocalStatus);
            if (aParameter != null)
            {
                result = aParameter.Values[0].ToString();
            }
            if (result.Equals(StringResources.StringLookup.GetMessage(125974)) || result.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Builds a column list that starts with DefaultColumns in their order, then appends each
        /// column of aOldValues not already present. Example: defaults [A, B] with [B, C] give [A,
        /// B, C]. Distinct then drops any remaining repeats, such as ones already inside
        /// DefaultColumns.
        /// </summary>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aOldValues)
        {
            var result = new List<SqlColumn>();
            result.AddRange(DefaultColumns);
            foreach (var item in aOldValues)
            {
                if (result.Find(x => x == item) == null)
                {
                    result.Add(item);
                }
            }
            return result.Distinct().ToList();
        }

        #endregion 获取查找对象

        #region 凑参
        /// <summary>
        /// Creates a new idea row right away on aIndex. A new idea ID is taken from AddMaterialID,
        /// and default banner parameters are built for it. The insert, the tag row and the
        /// idea-list entry are then executed in that order, each as its own call.
        /// </summary>
        private static void InsertIdeaParams(DBIndex aIndex, ParameterArray escapedParam, long safe, string aIdeaTitle, string aPlan, string aLocalStatus,
            long aAdGroupID, long aCampaignID)
        {
            var IdeaID = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);
            var param = SemBannerRepository.BuildBannerParametersById(aIndex, safe, IdeaID);
            // The list starts from escapedParam, so every staged parameter is kept. A built
            // parameter is appended only when no parameter equal to it by == is already in the
            // list.
            var @params = escapedParam.ToArray().ToList();
            foreach (var item in param)
            {
                if (@params.Find(x => x == item) == null)
                {
                    @params.Add(item);
                }
            }
            SEMSeniorNebulaBannerEditor.Insert(@params.ToArray()).ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, IdeaID, aAdGroupID, aCampaignID, ETagType.Add, ELocalMateriayType.SEMSeniorNebulaBanner, aLocalStatus, StringResources.StringLookup.GetMessage(25322));
            BSEMIdeaList.Insert(aIndex, IdeaID, aCampaignID, aAdGroupID, aIdeaTitle, aPlan, 10117);
        }

        /// <summary>
        /// Queued counterpart of InsertIdeaParams. It builds the same merged list for a new idea
        /// from the row item and an ID drawn with safe, but appends the insert, tag and idea-list
        /// commands to aCommands instead of executing them. They are added in that order, so
        /// running aCommands in list order inserts the banner before its tag and list entries.
        /// </summary>
        private static void BuildInsertCommands(long safe, List<Command> aCommands, ParameterArray escapedParam,
            DataReaderItem item, string aPlan, string aIdeaTitle, string aLocalStatus)
        {
            var IdeaID = AddMaterialID.GetAddID(safe, ELocalMateriayType.Idea);
            var param = SemBannerRepository.BuildBannerParameters(item, IdeaID, null, null);
            var @params = escapedParam.ToArray().ToList();
            foreach (var item1 in param)
            {
                if (@params.Find(x => x == item1) == null)
                {
                    @params.Add(item1);
                }
            }

            aCommands.Add(SEMSeniorNebulaBannerEditor.Insert(@params.ToArray()));
            aCommands.Add(SemBannerRepository.InsertTagCommand(IdeaID, item, ETagType.Add, aLocalStatus));
            aCommands.Add(BSEMIdeaList.InsertCommand(IdeaID, item, aPlan));
        }
        #endregion

        #endregion EXV3

        #region 业务

        #region 多层落地页-Banner
        /// <summary>
        /// 添加（仅落地页URL）默认参数
        /// </summary>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When the data link is not open for this account, every ID is reported as
                // handled, and nothing is read or written.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }
                // IDs are handled chunk by chunk as split by AppConfig.TaskCount. Each chunk gets
                // one read and its own command list.
                var listSplit = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                // fail is the returned count and goes up once for every row read, not on errors.
                // The catch path returns 0 instead.
                var fail = 0;
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in listSplit)
                {
                    // On cancel, the count so far is returned. Queued commands for the current
                    // chunk that were not flushed are dropped.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return fail;
                    }
                    // SelectEditorIdeas loads the editor rows for this chunk's IDs only.
                    DataReader dataReader = SelectEditorIdeas(item).ExecuteDataReader(dBIndex);
                    List<Command> commands = new();
                    foreach (DataReaderItem item1 in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return fail;
                        }
                        // An empty target URL stays empty and is written back as empty. Only a
                        // non-empty URL gets the default parameter, built from DefaultXLPara with
                        // the account ID and placed according to urlParam.Position.
                        string aTargetURL = "";
                        if (item1[SEMSeniorNebulaBannerEditor.Targeturl].ToString().Length > 0)
                        {
                            string xlPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            aTargetURL = BTag.AddUrlParam(urlParam.Position, (string)item1[SEMSeniorNebulaBannerEditor.Targeturl], xlPara);
                        }
                        // EditorTag 0 becomes 2 and other values pass through; for example, 0 is
                        // written as 2 while 1 stays 1. The same value is stored and cast to
                        // ETagType for the tag command.
                        var tempLocalStatus = (int)item1[SEMSeniorNebulaBannerEditor.EditorTag];
                        if (tempLocalStatus == 0)
                        {
                            tempLocalStatus = 2;
                        }

                        // The update sets the new URL and the adjusted EditorTag, limited by the
                        // where clause to this row's IdeaId.
                        Command command = SEMSeniorNebulaBannerEditor.Update(SEMSeniorNebulaBannerEditor.Targeturl == aTargetURL, SEMSeniorNebulaBannerEditor.EditorTag == tempLocalStatus);
                        command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == (string)item1[SEMSeniorNebulaBannerEditor.IdeaId];
                        var ideaID = (long)item1[SEMSeniorNebulaBannerEditor.IdeaId];
                        var tempOldLocalStatus = (string)item1[SEMSeniorNebulaBannerEditor.LocalStatus];
                        // IdeaXLPara receives the update, the row, the tag type and the row's
                        // previous LocalStatus JSON, and adds commands to the queue, using
                        // InsertTagCommand to build the tag command.
                        BCommandHelper.IdeaXLPara(commands, command, ideaID, item1, (ETagType)tempLocalStatus, tempOldLocalStatus, SemBannerRepository.InsertTagCommand);
                        Interlocked.Increment(ref fail);
                        // Once the queue passes AppConfig.LargeTaskCount, it is flushed and
                        // cleared so a large chunk does not pile up commands. The last argument is
                        // half the queue size by integer division; for example, 501 queued
                        // commands pass 250.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, commands, aProgress, gujueUSDoa, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Commands left for the chunk are flushed here. The list is not cleared,
                    // because the next chunk starts a new one.
                    BCommandHelper.ExCommand(dBIndex, commands, aProgress, gujueUSDoa, commands.Count / 2);
                }
                return fail;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as 0, even when earlier chunks were already
                // flushed to the database.
                Diagnostics.AppLogger.Logger.Error("Bll:BSEMSeniorNebulaBanner:AddPara", ex);
                return 0;
            }
        }
        /// <summary>
        /// 删除（仅落地页URL）默认参数
        /// </summary>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // When the data link is closed, all requested IDs are reported as handled without
                // touching the database.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }
                // Uses the same chunking, reading, counting and flushing as AddPara; only the URL
                // change differs.
                var listSplit = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var fail = 0;
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in listSplit)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return fail;
                    }
                    DataReader dataReader = SelectEditorIdeas(item).ExecuteDataReader(dBIndex);
                    List<Command> commands = new();
                    foreach (DataReaderItem item1 in dataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return fail;
                        }
                        // GetDelNewUrl computes the URL with the default parameter taken out.
                        string aTargetURL = DefaultValueConfig.GetDelNewUrl((string)item1[SEMSeniorNebulaBannerEditor.Targeturl]);
                        // When removing the parameter gives back the same URL, there was nothing
                        // to remove. The row is counted and no update or tag command is queued for
                        // it.
                        if (aTargetURL.Equals((string)item1[SEMSeniorNebulaBannerEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref fail);
                            continue;
                        }
                        // Same EditorTag rule as AddPara: 0 is written as 2, and other values are
                        // kept.
                        var tempLocalStatus = (int)item1[SEMSeniorNebulaBannerEditor.EditorTag];
                        if (tempLocalStatus == 0)
                        {
                            tempLocalStatus = 2;
                        }

                        // The update writes the stripped URL and the adjusted tag for this IdeaId
                        // only.
                        Command command = SEMSeniorNebulaBannerEditor.Update(SEMSeniorNebulaBannerEditor.Targeturl == aTargetURL, SEMSeniorNebulaBannerEditor.EditorTag == tempLocalStatus);
                        command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == (string)item1[SEMSeniorNebulaBannerEditor.IdeaId];
                        var ideaID = (long)item1[SEMSeniorNebulaBannerEditor.IdeaId];
                        var tempOldLocalStatus = (string)item1[SEMSeniorNebulaBannerEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, command, ideaID, item1, (ETagType)tempLocalStatus, tempOldLocalStatus, SemBannerRepository.InsertTagCommand);
                        Interlocked.Increment(ref fail);
                        // Flushes at the same LargeTaskCount threshold as AddPara, passing half
                        // the queue size.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, commands, aProgress, gujueUSDoa, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Flushes whatever is left for this chunk before the next chunk is read.
                    BCommandHelper.ExCommand(dBIndex, commands, aProgress, gujueUSDoa, commands.Count / 2);
                }
                return fail;
            }
            catch (Exception ex)
            {
                // Errors are logged and 0 is returned, regardless of chunks already written.
                Diagnostics.AppLogger.Logger.Error("Bll:BSEMSeniorNebulaBanner:AddPara", ex);
                return 0;
            }
        }

        #endregion

        #endregion
    }

}
