/*
 * Bulk row edits for senior title atlas ideas, run against the account's database. AddPara,
 * DeletePara and ResotreSEMSeniorTitleAtlas split the given idea IDs into chunks, read the
 * matching editor rows through BuildEditorQuery, and queue update commands that
 * BCommandHelper.ExCommand runs in batches. The Apply*Edit helpers turn a word or URL edit model
 * into column parameters for one row and refresh the row's LocalStatus JSON from each column's
 * validation result. GetParameterValue and GetColumnParameterValue read pending values back out of
 * those parameters. InsertWithTag and BuildInsertCommands create a new idea from a row, one
 * running at once and the other only queuing commands.
 */
namespace Prilarix.HuiChuan.Bll
{
    using Diagnostics;
    using Prilarix.Common;
    using EPlatform = Prilarix.Common.EPlatform;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.ExControl;
    using Prilarix.ExControl.Controls.ExWordEdit;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Valid;
    using QuaveNor;
    using SemTitleAtlas;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;

    /// <summary>
    /// Class BSEMSeniorTitleAtlas.
    /// </summary>
    public partial class BSEMSeniorTitleAtlas
    {
        #region HandleAdd

        /// <summary>
        /// 添加URL参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="urlParam"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam
          , Progress aProgress)
        {
            // Any exception in a chunk is logged and the method returns 0, even when earlier
            // chunks have already been written.
            try
            {
                // When the data link is not open for this account, no row is touched, but every
                // requested ID is reported as handled.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }

                // Chunks of AppConfig.TaskCount IDs keep each reader query bounded; with 250 IDs
                // and a TaskCount of 100 there are three reads of 100, 100 and 50.
                var lLists = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var lSuccessCount = 0;
                var lIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in lLists)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Cancelling between chunks returns the count so far; commands from
                        // earlier chunks have already been executed.
                        return lSuccessCount;
                    }
                    var lReader = BuildEditorQuery(item).ExecuteDataReader(lIndex);
                    var lCommands = new List<Command>();
                    foreach (var item2 in lReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // Rows already counted in this chunk but not yet flushed are not
                            // executed when the loop returns here.
                            return lSuccessCount;
                        }
                        // An empty Targeturl stays empty, because lurl keeps its empty value and
                        // is still written back by the update below.
                        var lurl = "";
                        if (item2[SEMSeniorTitleAtlasEditor.Targeturl].ToString().Length > 0)
                        {
                            // The extra parameter text is DefaultXLPara formatted with the account
                            // ID, and BTag.AddUrlParam places it according to urlParam.Position.
                            var lExpand = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            lurl = BTag.AddUrlParam(urlParam.Position, (string)item2[SEMSeniorTitleAtlasEditor.Targeturl], lExpand);
                        }
                        var lEditorTag = (int)item2[SEMSeniorTitleAtlasEditor.EditorTag];
                        // A row with no pending edit is marked as an update, so its change is
                        // tracked; rows already tagged keep their tag.
                        if (lEditorTag == ETagType.Non.GetHashCode())
                        {
                            lEditorTag = ETagType.Update.GetHashCode();
                        }
                        var lUpdateCommand = SEMSeniorTitleAtlasEditor.Update(
                             SEMSeniorTitleAtlasEditor.Targeturl == lurl
                             , SEMSeniorTitleAtlasEditor.EditorTag == lEditorTag
                             );
                        lUpdateCommand.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == (string)item2[SEMSeniorTitleAtlasEditor.IdeaId];
                        var lMid = (long)item2[SEMSeniorTitleAtlasEditor.IdeaId];
                        var lLocalStatus = (string)item2[SEMSeniorTitleAtlasEditor.LocalStatus];
                        // IdeaXLPara receives the update, the row, the tag and the local status,
                        // and adds the commands for this row to lCommands;
                        // SemTitleAtlasQueries.BuildInsertTag is passed in for it to build tag
                        // commands.
                        BCommandHelper.IdeaXLPara(lCommands, lUpdateCommand, lMid, item2, (ETagType)lEditorTag, lLocalStatus, SemTitleAtlasQueries.BuildInsertTag);
                        ++lSuccessCount;

                        // Once more than LargeTaskCount commands are queued they are executed and
                        // the list is cleared, which bounds memory on large chunks.
                        if (lCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(lIndex, lCommands, aProgress, CommandTag, lCommands.Count / 2);
                            lCommands.Clear();
                        }
                    }
                    // This final flush runs after every chunk, including when the list is empty or
                    // was just cleared.
                    BCommandHelper.ExCommand(lIndex, lCommands, aProgress, CommandTag, lCommands.Count / 2);
                }
                return lSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMIdea.AddPara.异常", ex);
                return 0;
            }
        }

        #endregion

        #region HandleDelete
        /// <summary>
        /// 批量处理删除URL参数
        /// </summary>
        /// <param name="aAccID">账户ID</param>
        /// <param name="aIDs">创意ID</param>
        /// <param name="aProgress">进度</param>
        /// <returns>返回成功处理数</returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            // As in AddPara, an exception logs and returns 0 regardless of the chunks already
            // written.
            try
            {
                // Without an open data link every requested ID counts as done and nothing changes.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }
                var lLists = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var lSuccessCount = 0;
                var lIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in lLists)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return lSuccessCount;
                    }
                    var lReader = BuildEditorQuery(item).ExecuteDataReader(lIndex);
                    var lCommands = new List<Command>();
                    foreach (var item2 in lReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return lSuccessCount;
                        }
                        // GetDelNewUrl yields the target URL with the parameter removed, and it is
                        // compared to the stored URL below.
                        var lurl = DefaultValueConfig.GetDelNewUrl((string)item2[SEMSeniorTitleAtlasEditor.Targeturl]);
                        // An unchanged URL means there is nothing to remove; the row counts as a
                        // success and no command is queued for it.
                        if (lurl.Equals((string)item2[SEMSeniorTitleAtlasEditor.Targeturl]))
                        {
                            ++lSuccessCount;
                            continue;
                        }
                        var lEditorTag = (int)item2[SEMSeniorTitleAtlasEditor.EditorTag];
                        // Rows without a pending edit become updates, so the changed URL is
                        // tracked; existing tags are left as they are.
                        if (lEditorTag == ETagType.Non.GetHashCode())
                        {
                            lEditorTag = ETagType.Update.GetHashCode();
                        }
                        var lUpdateCommand = SEMSeniorTitleAtlasEditor.Update(
                             SEMSeniorTitleAtlasEditor.Targeturl == lurl
                             , SEMSeniorTitleAtlasEditor.EditorTag == lEditorTag
                             );
                        lUpdateCommand.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == (string)item2[SEMSeniorTitleAtlasEditor.IdeaId];
                        var lMid = (long)item2[SEMSeniorTitleAtlasEditor.IdeaId];
                        var lLocalStatus = (string)item2[SEMSeniorTitleAtlasEditor.LocalStatus];
                        // Same command building as AddPara, with the stripped URL as the new
                        // Targeturl.
                        BCommandHelper.IdeaXLPara(lCommands, lUpdateCommand, lMid, item2, (ETagType)lEditorTag, lLocalStatus, SemTitleAtlasQueries.BuildInsertTag);
                        ++lSuccessCount;

                        // Batches over LargeTaskCount are flushed early and the list is cleared.
                        if (lCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(lIndex, lCommands, aProgress, CommandTag, lCommands.Count / 2);
                            lCommands.Clear();
                        }
                    }
                    // Runs any commands left for the chunk, including an empty list.
                    BCommandHelper.ExCommand(lIndex, lCommands, aProgress, CommandTag, lCommands.Count / 2);
                }
                return lSuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMIdea.DeletePara.异常", ex);
                return 0;
            }
        }

        #endregion
        /// <summary>
        /// WordInsert处理
        /// </summary>
        /// <param name="IdeaID"></param>
        /// <param name="LocalStatus"></param>
        /// <param name="row"></param>
        /// <param name="CommonEditString"></param>
        /// <param name="parameters"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyInsertEdit(long IdeaID, string LocalStatus, DataReaderItem row, WordInsertEditModel CommonEditString, ref ParameterArray parameters)
        {
            // Returns true only when at least one column changed; the parameters added for changed
            // columns stay in parameters even if a later step throws and false is returned.
            try
            {
                string NewLocalStatus = null;
                // LocalStatus is JSON holding a list of LocalStatusModel entries, which the loop
                // updates column by column and writes back below.
                List<Common.LocalStatusModel> LocalModel = MyJson.Deserialize<List<Common.LocalStatusModel>>(LocalStatus);
                bool IsUp = false;
                for (int i = 0; i < CommonEditString.Columns.Count; i++)
                {
                    SqlColumn item = CommonEditString.Columns[i];
                    var Column = item.Column;
                    var Name = Column.Name;
                    // The column whose lower-cased name equals Targeturl goes through the Http
                    // variant of the insert. Every other column uses the plain variant.
                    if (Name.ToLower() == SEMSeniorTitleAtlasEditor.Targeturl.Name.ToLower())
                    {
                        // With IsSkipNull set, an empty column is left untouched; otherwise the
                        // insert is tried even on an empty value.
                        if (!(CommonEditString.IsSkipNull && string.IsNullOrEmpty((string)row[Name])))
                        {
                            WordEditResult result = WordEditHelper.WordEditInsertHttp((string)row[Name], CommonEditString.InsertString, CommonEditString.Post);
                            if (result.Result)
                            {
                                // Only columns the helper reports as changed are added, each with
                                // the new value returned by the helper.
                                parameters.Add(Column, result.NewValue);
                                // The column is validated with its new value and this idea's ID,
                                // and GetLocalStatusModel folds that result into the model under
                                // the column name.
                                LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, result.NewValue, IdeaID), LocalModel, Name);
                                IsUp = true;
                            }
                        }
                    }
                    else
                    {
                        // Same skip rule as the Targeturl branch, with the plain insert helper.
                        if (!(CommonEditString.IsSkipNull && string.IsNullOrEmpty((string)row[Name])))
                        {
                            WordEditResult result = WordEditHelper.WordEditInsert((string)row[Name], CommonEditString.InsertString, CommonEditString.Post);
                            if (result.Result)
                            {
                                parameters.Add(Column, result.NewValue);
                                LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, result.NewValue, IdeaID), LocalModel, Name);
                                IsUp = true;
                            }
                        }
                    }
                }
                // LocalStatus is added to the parameters only when a column changed, so an edit
                // that matched nothing produces no update.
                if (IsUp)
                {
                    NewLocalStatus = MyJson.SerializeObject(LocalModel);
                    parameters.Add(SEMSeniorTitleAtlasEditor.LocalStatus, NewLocalStatus);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod().Name + "异常", ex);
                return false;
            }
        }

        /// <summary>
        /// WordDelete处理
        /// </summary>
        /// <param name="LocalStatus"></param>
        /// <param name="row"></param>
        /// <param name="CommonEditString"></param>
        /// <param name="parameters"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyDeleteEdit(string LocalStatus, DataReaderItem row, WordDeleteEditModel CommonEditString, ref ParameterArray parameters)
        {
            try
            {
                string NewLocalStatus = null;
                // The LocalStatus JSON is parsed into the list of per-column status entries.
                List<Common.LocalStatusModel> LocalModel = MyJson.Deserialize<List<Common.LocalStatusModel>>(LocalStatus);
                bool IsUp = false;
                for (int i = 0; i < CommonEditString.Columns.Count; i++)
                {
                    SqlColumn item = CommonEditString.Columns[i];
                    var Column = item.Column;
                    var Name = Column.Name;
                    // Columns that are already empty need no delete, so they add no parameter and
                    // leave the status untouched.
                    if (string.IsNullOrEmpty((string)row[Name]))
                    {
                        continue;
                    }
                    // Deleting clears the whole column to an empty string rather than removing
                    // part of its text.
                    parameters.Add(Column, string.Empty);
                    // Validation here receives null where the other edit helpers pass the idea ID.
                    LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, string.Empty, null), LocalModel, Name);
                    IsUp = true;
                }
                // Returns true only when at least one non-empty column was cleared, after adding
                // the re-serialized LocalStatus.
                if (IsUp)
                {
                    NewLocalStatus = MyJson.SerializeObject(LocalModel);
                    parameters.Add(SEMSeniorTitleAtlasEditor.LocalStatus, NewLocalStatus);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod().Name + "异常", ex);
                return false;
            }
        }

        /// <summary>
        /// WordReplace处理
        /// </summary>
        /// <param name="IdeaID"></param>
        /// <param name="LocalStatus"></param>
        /// <param name="row"></param>
        /// <param name="CommonEditString"></param>
        /// <param name="Regex"></param>
        /// <param name="parameters"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyReplaceEdit(long IdeaID, string LocalStatus, DataReaderItem row, WordReplaceEditModel CommonEditString, Regex Regex, ref ParameterArray parameters)
        {
            // Unlike the insert and common edits there is no IsSkipNull check, so every listed
            // column is passed to the replace helper.
            try
            {
                string NewLocalStatus = null;
                // The per-column status list is read from the LocalStatus JSON before any column
                // is examined.
                List<Common.LocalStatusModel> LocalModel = MyJson.Deserialize<List<Common.LocalStatusModel>>(LocalStatus);
                bool IsUp = false;
                for (int i = 0; i < CommonEditString.Columns.Count; i++)
                {
                    SqlColumn item = CommonEditString.Columns[i];
                    var Column = item.Column;
                    var Name = Column.Name;
                    // A column whose lower-cased name matches Targeturl uses the Http replace
                    // variant; all other columns use the plain one.
                    if (Name.ToLower() == SEMSeniorTitleAtlasEditor.Targeturl.Name.ToLower())
                    {
                        WordEditResult result = WordEditHelper.WordEditReplaceHttp((string)row[Name], CommonEditString.ReplaceString, Regex);
                        // A replace the helper does not report as done adds nothing for that
                        // column.
                        if (!result.Result)
                        {
                            continue;
                        }
                        parameters.Add(Column, result.NewValue);
                        // The validation result for the replaced value is merged into the status
                        // model under this column's name.
                        LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, result.NewValue, IdeaID), LocalModel, Name);
                        IsUp = true;
                    }
                    else
                    {
                        WordEditResult result = WordEditHelper.WordEditReplace((string)row[Name], CommonEditString.ReplaceString, Regex);
                        if (!result.Result)
                        {
                            continue;
                        }
                        parameters.Add(Column, result.NewValue);
                        LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, result.NewValue, IdeaID), LocalModel, Name);
                        IsUp = true;
                    }
                }
                // The refreshed status JSON is added once, after all columns, and only when
                // something was replaced.
                if (IsUp)
                {
                    NewLocalStatus = MyJson.SerializeObject(LocalModel);
                    parameters.Add(SEMSeniorTitleAtlasEditor.LocalStatus, NewLocalStatus);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod().Name + "异常", ex);
                return false;
            }
        }

        /// <summary>
        /// CommonEditString处理
        /// </summary>
        /// <param name="IdeaID"></param>
        /// <param name="LocalStatus"></param>
        /// <param name="row"></param>
        /// <param name="CommonEditString"></param>
        /// <param name="parameters"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyCommonEdit(long IdeaID, string LocalStatus, DataReaderItem row, WordCommonEditModel CommonEditString, ref ParameterArray parameters)
        {
            try
            {
                string NewLocalStatus = null;
                // The status list is parsed from LocalStatus once and updated for each changed
                // column.
                List<Common.LocalStatusModel> LocalModel = MyJson.Deserialize<List<Common.LocalStatusModel>>(LocalStatus);
                bool IsUp = false;
                for (int i = 0; i < CommonEditString.Columns.Count; i++)
                {
                    SqlColumn item = CommonEditString.Columns[i];
                    var Column = item.Column;
                    var Name = Column.Name;
                    if (Name.ToLower() == SEMSeniorTitleAtlasEditor.Targeturl.Name.ToLower())
                    {
                        // An empty Targeturl is skipped only when IsSkipNull is set.
                        if (!(CommonEditString.IsSkipNull && string.IsNullOrEmpty((string)row[Name])))
                        {
                            // For the Targeturl column, the helper's NewValue is what gets stored.
                            WordEditResult result = WordEditHelper.WordEditCommonHttp((string)row[Name], CommonEditString.CommonString);
                            var NewValue = result.NewValue;
                            if (result.Result)
                            {
                                parameters.Add(Column, NewValue);
                                LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, NewValue, IdeaID), LocalModel, Name);
                                IsUp = true;
                            }
                        }
                    }
                    else
                    {
                        // For other columns the same IsSkipNull rule applies, written as an early
                        // continue.
                        if (CommonEditString.IsSkipNull && string.IsNullOrEmpty((string)row[Name]))
                        {
                            continue;
                        }
                        WordEditResult result = WordEditHelper.WordEditCommon((string)row[Name], CommonEditString.CommonString);
                        {
                            // Columns the common-edit helper does not report as done are left out.
                            if (!result.Result)
                            {
                                continue;
                            }
                            parameters.Add(Column, CommonEditString.CommonString);
                            LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, CommonEditString.CommonString, IdeaID), LocalModel, Name);
                            IsUp = true;
                        }
                    }
                }
                // At least one changed column is needed before LocalStatus is serialized and added
                // and true is returned.
                if (IsUp)
                {
                    NewLocalStatus = MyJson.SerializeObject(LocalModel);
                    parameters.Add(SEMSeniorTitleAtlasEditor.LocalStatus, NewLocalStatus);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod().Name + "异常", ex);
                return false;
            }
        }

        /// <summary>
        /// URLEdit处理
        /// </summary>
        /// <param name="IdeaID"></param>
        /// <param name="LocalStatus"></param>
        /// <param name="row"></param>
        /// <param name="UrlEditModel"></param>
        /// <param name="parameters"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyUrlEdit(long IdeaID, string LocalStatus, DataReaderItem row, URLEditModel UrlEditModel, ref ParameterArray parameters)
        {
            try
            {
                // Unlike the word edits, this helper writes a column only when the edited URL
                // really differs from the stored one.
                bool IsUp = false;
                List<Common.LocalStatusModel> LocalModel = MyJson.Deserialize<List<Common.LocalStatusModel>>(LocalStatus);
                string NewLocalStatus = null;
                foreach (SqlColumn item in UrlEditModel.Columns)
                {
                    var Column = item.Column;
                    var Name = Column.Name;
                    // The column whose lower-cased name equals the looked-up message string goes
                    // through URLEdit; every other column goes through URLEditHttp.
                    if (Name.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        // With IsSkipNull set, an empty value is left alone.
                        if (!(UrlEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[Name])))
                        {
                            URLEditResult result = URLEditHelper.URLEdit((string)row[Name], UrlEditModel);
                            // A successful edit that returns the same text is treated as no
                            // change, so the row is not marked as updated.
                            if (result.Result && !result.NewValue.Equals((string)row[Name]))
                            {
                                IsUp = true;
                                parameters.Add(Column, result.NewValue);
                                LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, result.NewValue, IdeaID), LocalModel, Name);
                            }
                        }
                    }
                    else
                    {
                        // Same skip and no-change rules as the branch above, written as early
                        // continues.
                        if (UrlEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[Name]))
                        {
                            continue;
                        }
                        URLEditResult result = URLEditHelper.URLEditHttp((string)row[Name], UrlEditModel);
                        if (!result.Result || result.NewValue.Equals((string)row[Name]))
                        {
                            continue;
                        }
                        IsUp = true;
                        parameters.Add(Column, result.NewValue);
                        LocalModel = ValidCommon.GetLocalStatusModel(SEMSeniorTitleAtlasValid.ValidColumn(Column, result.NewValue, IdeaID), LocalModel, Name);
                    }
                }
                // The status JSON is written back only when some column really changed.
                if (IsUp)
                {
                    NewLocalStatus = MyJson.SerializeObject(LocalModel);
                    parameters.Add(SEMSeniorTitleAtlasEditor.LocalStatus, NewLocalStatus);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }
        }

        /// <summary>
        /// 去除detail，作为Reason基础
        /// </summary>
        /// <param name="aDetail">详情</param>
        /// <param name="aEortColumns">执行列</param>
        /// <returns>Reason</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetParameterValue(string aDetail, ParameterArray aEortColumns)
        {
            // The LocalStatus value just set by an Apply*Edit helper takes priority over aDetail
            // when it is present in the parameters.
            string lReason = aDetail;
            var lReasonPara = aEortColumns.ToArray().Find(para => para.Name == SEMSeniorTitleAtlasEditor.LocalStatus.Name);
            if (lReasonPara != null)
            {
                lReason = lReasonPara.Values[0].ToString();
            }
            // ADD and UPDATE_PRICE are status markers rather than reasons, so either one gives an
            // empty reason.
            if (lReason.Equals(StatusHelper.ADD) || lReason.Equals(StatusHelper.UPDATE_PRICE))
            {
                lReason = string.Empty;
            }
            return lReason;
        }

        /// <summary>
        /// 合并基础列与当前列
        /// </summary>
        /// <param name="aCurrentColumns"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<SqlColumn> MergeColumns(List<SqlColumn> aCurrentColumns)
        {
            // BaseColumns always come first, followed by the current columns in their given order;
            // a column already in the list is not added again.
            var lHandsupColumns = new List<SqlColumn>();
            lHandsupColumns.AddRange(BaseColumns);
            foreach (var item in aCurrentColumns)
            {
                if (lHandsupColumns.Find(column => column == item) == null)
                {
                    lHandsupColumns.Add(item);
                }
            }
            // Distinct also removes repeats within BaseColumns itself, keeping the first one.
            return lHandsupColumns.Distinct().ToList();
        }

        /// <summary>
        /// 获取ColumnVlaue
        /// </summary>
        /// <param name="aState"></param>
        /// <param name="aEortColumns"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetColumnParameterValue(string aState, ParameterArray aEortColumns, Column aColumn)
        {
            // Returns the pending new value of aColumn when the parameters set it, and otherwise
            // the passed-in state; only the first value of the parameter is used.
            string lState = aState;
            var lParameter = aEortColumns.ToArray().Find(para => para.Name == aColumn.Name);
            if (lParameter != null)
            {
                lState = lParameter.Values[0].ToString();
            }
            return lState;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="aDBIndex">DBIndex</param>
        /// <param name="aUpdateColumns">更新列</param>
        /// <param name="aExecGroupId">推广组ID</param>
        /// <param name="aState">状态</param>
        /// <param name="aDetail">详情</param>
        /// <param name="aReason">原因</param>
        /// <param name="aIdeaCampId">计划ID</param>
        /// <param name="aIdeaAdGroupId">推广组ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InsertWithTag(DBIndex aDBIndex, ParameterArray aUpdateColumns, long aExecGroupId, string aState, string aDetail, string aReason
            , long aIdeaCampId, long aIdeaAdGroupId)
        {
            // A fresh local ID is taken for the new idea before anything is written, and the same
            // ID keys the editor row, the tag and the list entry.
            var lMid = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.Idea);
            var lInsertParameters = SemTitleAtlasQueries.BuildParametersForIdea(aDBIndex, aExecGroupId, lMid);
            // The update columns come first, and an insert default is added only when no equal
            // parameter is already present, so edited values take precedence over defaults.
            var lParameters = aUpdateColumns.ToArray().ToList();
            foreach (var item in lInsertParameters)
            {
                if (lParameters.Find(para => para == item) == null)
                {
                    lParameters.Add(item);
                }
            }
            // The statements run at once and in order: editor row, then an Add tag with the
            // reason, then the idea list entry.
            SEMSeniorTitleAtlasEditor.Insert(lParameters.ToArray()).ExecuteNonQuery(aDBIndex);
            BTag.InsertTag(aDBIndex, lMid, aIdeaCampId, aIdeaAdGroupId, ETagType.Add, ELocalMateriayType.SEMSeniorTitleAtlas, aReason, StatusHelper.ADD);
            BSEMIdeaList.Insert(aDBIndex, lMid, aIdeaAdGroupId, aIdeaCampId, aState, aDetail, 10147);
        }

        /// <summary>
        /// InsertCommand
        /// </summary>
        /// <param name="aAccID">AccID</param>
        /// <param name="aCommands"></param>
        /// <param name="aUpdateColumns">更新列名</param>
        /// <param name="aRow">数据行</param>
        /// <param name="aDetail">详情</param>
        /// <param name="aState">状态</param>
        /// <param name="aReason">原因</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void BuildInsertCommands(long aAccID, List<Command> aCommands, ParameterArray aUpdateColumns, DataReaderItem aRow, string aDetail, string aState, string aReason)
        {
            // A fresh local ID is drawn from the account ID; the editor row, tag and list entry
            // queued below all share it.
            var lMid = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);
            var lInsertParameters = SemTitleAtlasQueries.BuildTitleParameters(aRow, lMid, null, null);
            // Edited column values come first; a default parameter built from the row is appended
            // only when no equal parameter is already in the list.
            var lParameters = aUpdateColumns.ToArray().ToList();
            foreach (var item in lInsertParameters)
            {
                if (lParameters.Find(para => para == item) == null)
                {
                    lParameters.Add(item);
                }
            }
            // Nothing runs here; the three commands are appended in this order for the caller to
            // execute later as one batch.
            aCommands.Add(SEMSeniorTitleAtlasEditor.Insert(lParameters.ToArray()));
            aCommands.Add(SemTitleAtlasQueries.BuildInsertTag(lMid, aRow, ETagType.Add, aReason));
            aCommands.Add(BSEMIdeaList.InsertCommand(lMid, aRow, aDetail));
        }

        #region Restore

        /// <summary>
        /// 批量恢复
        /// </summary>
        /// <param name="acc">账户ID</param>
        /// <param name="list">创意ID</param>
        /// <param name="aProgress">进度</param>
        /// <returns>返回成功处理数</returns>
        public static int ResotreSEMSeniorTitleAtlas(long acc, List<long> list, Progress aProgress = null)
        {
            // The count is shared across the parallel chunks and is changed only through
            // Interlocked, so no increment is lost.
            var _SuccessCount = 0;
            try
            {
                // A cancel before starting returns 0 without reading anything.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Chunks run in parallel, each with its own reader and command list, so only the
                // success count is shared between threads.
                Parallel.ForEach(Lists,
                        aIds =>
                        {
                            // Returning from the lambda ends only this chunk; other chunks keep
                            // running until they see the cancel themselves.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            var lReader = BuildEditorQuery(aIds).ExecuteDataReader(_Index);
                            var lCommands = new List<Command>();
                            foreach (var row in lReader.Read())
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    // Rows counted in this chunk since the last flush are not
                                    // executed when the chunk stops here.
                                    return;
                                }

                                var lParameters = ((int)row[SEMSeniorTitleAtlasEditor.UpdateStatus] == ESysEffectiveStatus.Del.GetHashCode()) ? new Parameter[] { SEMSeniorTitleAtlasEditor.UpdateStatus == ESysEffectiveStatus.Effective.GetHashCode() } : new Parameter[] { SEMSeniorTitleAtlasEditor.UpdateStatus == ESysEffectiveStatus.Effective.GetHashCode() };
                                var lCommand = SEMSeniorTitleAtlasEditor.Update(lParameters);
                                // Each row is restored by its long idea ID, with UpdateStatus set
                                // to the Effective value.
                                lCommand.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == (long)row[SEMSeniorTitleAtlasEditor.IdeaId];
                                lCommands.Add(lCommand);
                                System.Threading.Interlocked.Increment(ref _SuccessCount);

                                // Commands beyond LargeTaskCount are flushed early so one chunk's
                                // list stays bounded.
                                if (lCommands.Count > AppConfig.LargeTaskCount)
                                {
                                    BCommandHelper.ExCommand(_Index, lCommands, aProgress, CommandTag, lCommands.Count / 2);
                                    lCommands.Clear();
                                }
                            }
                            // Remaining commands of the chunk are executed; the list may be empty.
                            BCommandHelper.ExCommand(_Index, lCommands, aProgress, CommandTag, lCommands.Count / 2);
                        });
                // The count includes every row that was queued across all chunks.
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // On an exception the count reached so far is returned instead of 0, unlike
                // AddPara and DeletePara.
                AppLogger.Logger.Error("BSEMIdea.ResotreSEMSeniorTitleAtlas.异常", ex);
                return _SuccessCount;
            }
        }

        #endregion
    }
}
