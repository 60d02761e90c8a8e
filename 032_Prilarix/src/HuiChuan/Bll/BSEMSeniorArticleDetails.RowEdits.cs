/*
 * These helpers apply a common, replace, insert, clear or URL edit to one creative row read from
 * the database. Each changed column is added to a ParameterArray passed by ref, its new value is
 * validated, and the verdict is folded into the row's JSON status list, which is then serialized
 * back as a LocalStatus parameter. AddPara and DeletePara work in chunks: they read the rows,
 * build one update per row for the target URL and editor tag, hand it to
 * BCommandHelper.IdeaXLPara, and flush the growing command list through BCommandHelper.ExCommand.
 * The remaining helpers read values back out of a ParameterArray, merge column lists, and insert
 * new creative records, either at once or as queued commands, with default parameters filling any
 * columns the caller left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Diagnostics;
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
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 高级创意详情业务类
    /// </summary>
    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="aIdeaID"></param>
        /// <param name="aStatusText"></param>
        /// <param name="aDataIem"></param>
        /// <param name="aEdit"></param>
        /// <param name="aParameters"></param>
        /// <returns></returns>
        private static bool ApplyCommonEdit(long aIdeaID, string aStatusText, DataReaderItem aDataIem, WordCommonEditModel aEdit, ref ParameterArray aParameters)
        {
            // Return is never reassigned, so each "IsEdit |= Return" below simply sets IsEdit to
            // true once a column has been written.
            bool Return = true;

            try
            {
                string aLocalStatus = null;
                // The status JSON becomes a list that each validated column updates under its own
                // name; aStatus is reassigned on every write, so later columns build on the
                // results of earlier ones.
                List<LocalStatusModel> aStatus = MyJson.Deserialize<List<LocalStatusModel>>(aStatusText);
                bool IsEdit = false;

                for (int j = 0; j < aEdit.Columns.Count; j++)
                {
                    var aColumn = aEdit.Columns[j].Column;
                    var name = aColumn.Name;
                    // The match on creative1, creative2 and creative3 ignores case. These columns
                    // go through the Http variant and store the helper's NewValue, while every
                    // other column stores CommonString unchanged whenever the plain helper reports
                    // success.
                    if (name.ToLower() == "creative1"
                        || name.ToLower() == "creative2"
                        || name.ToLower() == "creative3")
                    {
                        // With IsSkipNull set, a column whose current value is null or empty is
                        // left out entirely: no parameter is added and no status is written for
                        // it.
                        if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataIem[name]))
                        {
                            continue;
                        }
                        WordEditResult aResult = WordEditHelper.WordEditCommonHttp((string)aDataIem[name], aEdit.CommonString);
                        string Value = aResult.NewValue;
                        // A false Result means the helper made no usable edit, so the column is
                        // neither written nor re-validated.
                        if (!aResult.Result)
                        {
                            continue;
                        }

                        aParameters.Add(aColumn, Value);
                        // ValidColumn checks the new value for this column and idea, and
                        // GetLocalStatusModel merges that verdict into the list under the column
                        // name.
                        aStatus = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn, Value, aIdeaID), aStatus, name);
                        IsEdit |= Return;
                    }
                    else
                    {
                        if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataIem[name]))
                        {
                            continue;
                        }

                        // Only the Result flag of WordEditCommon is used here. Its NewValue is
                        // ignored, and the raw CommonString is what gets stored below.
                        if (WordEditHelper.WordEditCommon((string)aDataIem[name], aEdit.CommonString).Result == false)
                        {
                            continue;
                        }

                        aParameters.Add(aColumn, aEdit.CommonString);
                        aStatus = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn, aEdit.CommonString, aIdeaID), aStatus, name);
                        IsEdit |= Return;
                    }
                }

                // With no column written, the deserialized status list is discarded and no
                // LocalStatus parameter is added. The false result lets the caller skip this row.
                if (!IsEdit)
                {
                    return IsEdit;
                }


                aLocalStatus = MyJson.SerializeObject(aStatus, "");


                // LocalStatus is added after all column parameters and only when something
                // changed. This is the entry that GetParameterValue later looks up by column name.
                aParameters.Add(SEMSeniorArticleDetailsEditor.LocalStatus, aLocalStatus);
                return IsEdit;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of a row value to string, is logged and
                // reported as false, the same as "no edit".
                AppLogger.Logger.Error("EditIdea", ex);
                return false;
            }
        }


        /// <summary>
        /// 清空本地状态
        /// </summary>
        /// <param name="aStatus"></param>
        /// <param name="aDataIem"></param>
        /// <param name="aWordDelete"></param>
        /// <param name="aParameters"></param>
        /// <returns></returns>
        private static bool DeleteIdeaEnum(string aStatus, DataReaderItem aDataIem, WordDeleteEditModel aWordDelete, ref ParameterArray aParameters)
        {
            // Return stays true, so the "IsEdit |= Return" in the loop marks the row as edited as
            // soon as one column is cleared.
            bool Return = true;

            try
            {
                string aLocalStatus = null;
                // aStatus is the status JSON for the row. The list it becomes is updated once for
                // each column that is cleared.
                List<LocalStatusModel> aStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);
                bool IsEdit = false;

                for (int j = 0; j < aWordDelete.Columns.Count; j++)
                {
                    var aColumn = aWordDelete.Columns[j].Column;
                    var name = aColumn.Name;
                    var templateKey = name.ToLower();
                    // Only columns that currently hold a value are cleared, and this check runs
                    // whatever IsSkipNull says. A row whose selected columns are all empty
                    // therefore returns false and gets no LocalStatus parameter.
                    if (string.IsNullOrEmpty((string)aDataIem[name]))
                    {
                        continue;
                    }
                    // Each cleared column is written as an empty string rather than null.
                    aParameters.Add(aColumn, "");  //为空
                    // The empty value is validated without an idea ID, which is the only
                    // ValidColumn call in this code that leaves that argument out.
                    aStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn, ""), aStatusList, name);
                    IsEdit |= Return;
                }

                // If nothing was cleared, the status list is dropped and the caller sees false.
                if (!IsEdit)
                {
                    return IsEdit;
                }
                aLocalStatus = MyJson.SerializeObject(aStatusList, "");

                // The new status JSON goes in only after at least one column has been cleared.
                aParameters.Add(SEMSeniorArticleDetailsEditor.LocalStatus, aLocalStatus);
                return IsEdit;
            }
            catch (Exception ex)
            {
                // Exceptions are logged under this method's name and the row counts as unedited.
                AppLogger.Logger.Error("DeleteIdeaEnum", ex);
                return false;
            }
        }


        /// <summary>
        /// 替换创意
        /// </summary>
        /// <param name="aIdeaID"></param>
        /// <param name="aStatus"></param>
        /// <param name="aDataIem"></param>
        /// <param name="aReplaceEdit"></param>
        /// <param name="aRegex"></param>
        /// <param name="aParameters"></param>
        /// <returns></returns>
        private static bool ApplyReplaceEdit(long aIdeaID, string aStatus, DataReaderItem aDataIem, WordReplaceEditModel aReplaceEdit, Regex aRegex, ref ParameterArray aParameters)
        {
            // Return is constant true, so in this method too the "IsEdit |= Return" lines just
            // flag that a column was written.
            bool Return = true;
            try
            {
                string aLocalStatus = null;
                // aStatus is the row's status JSON, parsed once and re-serialized at the end only
                // if some column changed.
                List<LocalStatusModel> aStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);
                bool IsEdit = false;

                for (int j = 0; j < aReplaceEdit.Columns.Count; j++)
                {
                    var aColumn = aReplaceEdit.Columns[j].Column;
                    var name = aColumn.Name;
                    var templateKey = name.ToLower();
                    // Creative columns, matched without regard to case, use WordEditReplaceHttp
                    // and every other column uses WordEditReplace. Both take the same
                    // ReplaceString and regex, and both store the helper's NewValue.
                    if (templateKey == "creative1"
                            || templateKey == "creative2"
                            || templateKey == "creative3")
                    {
                        // There is no IsSkipNull check in this method, so empty values are still
                        // passed to the helper, which decides through Result whether anything was
                        // replaced.
                        WordEditResult aResult = WordEditHelper.WordEditReplaceHttp((string)aDataIem[name], aReplaceEdit.ReplaceString, aRegex);
                        if (!aResult.Result)
                        {
                            continue;
                        }

                        aParameters.Add(aColumn, aResult.NewValue);
                        // The replaced value is validated with the idea ID, and the verdict is
                        // merged into the status list under the column name.
                        aStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn,aResult.NewValue, aIdeaID), aStatusList, name);
                        IsEdit |= Return;
                    }
                    else
                    {
                        WordEditResult aResult = WordEditHelper.WordEditReplace((string)aDataIem[name], aReplaceEdit.ReplaceString, aRegex);

                        if (!aResult.Result)
                        {
                            continue;
                        }
                        aParameters.Add(aColumn, aResult.NewValue);
                        aStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn,aResult.NewValue, aIdeaID), aStatusList, name);
                        IsEdit |= Return;
                    }
                }
                // With no replacement made, no parameters beyond those already in the array are
                // added and the method returns false.
                if (!IsEdit)
                {
                    return IsEdit;
                }

                aLocalStatus = MyJson.SerializeObject(aStatusList, "");


                // LocalStatus is appended last, after every replaced column.
                aParameters.Add(SEMSeniorArticleDetailsEditor.LocalStatus, aLocalStatus);

                return IsEdit;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as false.
                AppLogger.Logger.Error("ReplaceIdea", ex);
                return false;
            }
        }


        /// <summary>
        /// 插入文字到创意
        /// </summary>
        /// <param name="aIdeaID"></param>
        /// <param name="aStatus"></param>
        /// <param name="aDataIem"></param>
        /// <param name="aInsertEdit"></param>
        /// <param name="aParameters"></param>
        /// <returns></returns>
        private static bool ApplyInsertEdit(long aIdeaID, string aStatus, DataReaderItem aDataIem, WordInsertEditModel aInsertEdit, ref ParameterArray aParameters)
        {
            try
            {
                string aLocalStatus = null;
                // This method has no Return flag; IsEdit is set to true directly whenever a column
                // is written.
                List<LocalStatusModel> aStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);
                bool IsEdit = false;

                for (int j = 0; j < aInsertEdit.Columns.Count; j++)
                {
                    var aColumn = aInsertEdit.Columns[j].Column;
                    var name = aColumn.Name;
                    var templateKey = name.ToLower();
                    // Creative columns use WordEditInsertHttp and every other column uses
                    // WordEditInsert. InsertString and Post are passed to either helper unchanged.
                    if (templateKey == "creative1"
                            || templateKey == "creative2"
                            || templateKey == "creative3")
                    {
                        // With IsSkipNull set, text is not inserted into an empty or null column.
                        if (aInsertEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataIem[name]))
                        {
                            continue;
                        }
                        WordEditResult aResult = WordEditHelper.WordEditInsertHttp((string)aDataIem[name], aInsertEdit.InsertString, aInsertEdit.Post);
                        if (!aResult.Result)
                        {
                            continue;
                        }
                        // The helper's NewValue, which holds the full column text after the
                        // insert, replaces the column.
                        aParameters.Add(aColumn, aResult.NewValue);
                        aStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn,aResult.NewValue, aIdeaID), aStatusList, name);
                        IsEdit = true;
                    }
                    else
                    {
                        if (aInsertEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataIem[name]))
                        {
                            continue;
                        }
                        WordEditResult aResult = WordEditHelper.WordEditInsert((string)aDataIem[name], aInsertEdit.InsertString, aInsertEdit.Post);
                        if (!aResult.Result)
                        {
                            continue;
                        }
                        aParameters.Add(aColumn, aResult.NewValue);
                        aStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn,aResult.NewValue, aIdeaID), aStatusList, name);
                        IsEdit = true;
                    }
                }

                // With no insert applied, the row yields false and no LocalStatus parameter.
                if (!IsEdit)
                {
                    return IsEdit;
                }

                aLocalStatus = MyJson.SerializeObject(aStatusList, "");


                // The serialized status list is added only once at least one column has been
                // written.
                aParameters.Add(SEMSeniorArticleDetailsEditor.LocalStatus, aLocalStatus);

                return IsEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("InsertIdea", ex);
                return false;
            }
        }

        /// <summary>
        /// 修改创意链接
        /// </summary>
        /// <param name="aIdeaID"></param>
        /// <param name="aStatus"></param>
        /// <param name="aDataIem"></param>
        /// <param name="aURLEdit"></param>
        /// <param name="aParameters"></param>
        /// <returns></returns>
        private static bool ApplyUrlEdit(long aIdeaID, string aStatus, DataReaderItem aDataIem, URLEditModel aURLEdit, ref ParameterArray aParameters)
        {
           // Return is constant true, so the "IsEdit |= Return" statements below simply set
           // IsEdit.
           bool Return = true;
            try
            {
                bool IsEdit = false;
                // aStatus is the row's status JSON, updated for each URL column that changes.
                List<LocalStatusModel> aStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aStatus);
                string aLocalStatus = null;
                foreach (var column in aURLEdit.Columns)
                {
                    var aColumn = column.Column;
                    var name = aColumn.Name;


                    // The column matching Targeturl by name, ignoring case, uses URLEdit. Every
                    // other selected column uses URLEditHttp, and both are given the whole
                    // URLEditModel.
                    if (name.ToLower() == SEMSeniorArticleDetailsEditor.Targeturl.Name.ToLower())    
                    {
                        // With IsSkipNull set, an empty URL column is left alone.
                        if (aURLEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataIem[name]))
                        {
                            continue;
                        }
                        URLEditResult aResult = URLEditHelper.URLEdit((string)aDataIem[name], aURLEdit);
                        // A result equal to the current value counts as no change. Rewriting a URL
                        // to itself therefore neither adds a parameter nor marks the row edited.
                        if (!aResult.Result || aResult.NewValue.Equals((string)aDataIem[name]))
                        {
                            continue;
                        }
                        IsEdit |= Return;
                        aParameters.Add(aColumn, aResult.NewValue);
                        // The new URL is validated with the idea ID, and the verdict is merged
                        // into the status list under the column name.
                        aStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn, aResult.NewValue, aIdeaID), aStatusList, name);
                    }
                    else
                    {
                        if (aURLEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataIem[name]))
                        {
                            continue;
                        }
                        URLEditResult aResult = URLEditHelper.URLEditHttp((string)aDataIem[name], aURLEdit);

                        // The same rule as above applies: the column is skipped on failure or when
                        // the value is unchanged.
                        if (!aResult.Result || aResult.NewValue.Equals((string)aDataIem[name]))
                        {
                            continue;
                        }
                       IsEdit |= Return;
                            aParameters.Add(aColumn, aResult.NewValue);
                            aStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorArticleDetailsValid.ValidColumn(aColumn, aResult.NewValue, aIdeaID), aStatusList, name);
                    }
                }

                // If no URL changed, the method returns false and adds no LocalStatus parameter.
                if (!IsEdit)
                {
                    return IsEdit;
                }
                aLocalStatus = MyJson.SerializeObject(aStatusList, "");


                // Status JSON is added last, only for rows with at least one changed URL.
                aParameters.Add(SEMSeniorArticleDetailsEditor.LocalStatus, aLocalStatus);
                return IsEdit;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ReplaceIdea", ex);
                return false;
            }
        }

        #region 添加参数方法

        /// <summary>
        /// 批量添加参数。
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="urlParam"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress = null)
        {
            try
            {
                // Without data-link permission on the platform for this account, no row is read or
                // written and the full ID count is returned.
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }
                // The IDs are split with AppConfig.TaskCount, and each resulting sublist is read
                // with a single CommandSelectAll query.
                List<List<long>> allSplitIdList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int Return = 0;
                // The database index comes from the account ID, so every chunk reads and writes
                // the same database.
                DBIndex aDbIndex = DBKeyHelper.GetDBIndex(aAccID);

                foreach (var IDList in allSplitIdList)
                {
                    // Cancellation is checked before each chunk and again before each row.
                    // Returning here skips the flush at the end of the chunk, so commands already
                    // built for it are not executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return Return;
                    }

                    DataReader aRead = BSEMSeniorArticleDetails.CommandSelectAll(IDList).ExecuteDataReader(aDbIndex);

                    List<Command> aCommandList = new List<Command>();
                    foreach (var readerIem in aRead.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return Return;
                        }
                        // A row with an empty target URL gets an empty string written back instead
                        // of a URL with the parameter added.
                        string aUrl = "";
                        if (readerIem[SEMSeniorArticleDetailsEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text is DefaultXLPara formatted with the account ID,
                            // and AddUrlParam places it in the URL according to urlParam.Position.
                            string PararValue = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            aUrl = BTag.AddUrlParam(urlParam.Position,
                            (string)readerIem[SEMSeniorArticleDetailsEditor.Targeturl],
                            PararValue);
                        }

                        // An EditorTag of 0 is replaced by EidtDataLink. Any nonzero tag already
                        // on the row is kept and written back unchanged.
                        int EditorTag = (int)readerIem[SEMSeniorArticleDetailsEditor.EditorTag];
                        if (EditorTag == 0)
                        {
                            EditorTag = (int)ETagType.EidtDataLink;
                        }

                        Command command = SEMSeniorArticleDetailsEditor.Update(new Parameter[]
                       {
                            SEMSeniorArticleDetailsEditor.Targeturl==aUrl,
                           SEMSeniorArticleDetailsEditor.EditorTag==EditorTag,
                       });
                        // The update is restricted to this row's IdeaId, so each command touches
                        // one creative.
                        command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == (string)readerIem[SEMSeniorArticleDetailsEditor.IdeaId];

                        long id = (long)readerIem[SEMSeniorArticleDetailsEditor.IdeaId];

                        string localStatus = (string)readerIem[SEMSeniorArticleDetailsEditor.LocalStatus];


                        // IdeaXLPara receives the update, the row, its tag and its status string,
                        // along with the VpGeocoKt0 method group, and adds its commands to
                        // aCommandList.
                        BCommandHelper.IdeaXLPara(aCommandList,
                        command, id, readerIem, (ETagType)EditorTag, localStatus, SemArticleSync.SemArticleQueries.VpGeocoKt0);
                        // Once the list grows past LargeTaskCount it is executed and cleared, so a
                        // large chunk is written in several batches. The last argument is half the
                        // current list size.
                        if (aCommandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(aDbIndex, aCommandList, aProgress, Klee6fkNkM, aCommandList.Count / 2);
                            aCommandList.Clear();
                        }
                    }

                    // Whatever remains of the chunk is flushed here, even when the list is empty.
                    BCommandHelper.ExCommand(aDbIndex, aCommandList, aProgress, Klee6fkNkM, aCommandList.Count / 2);
                }

                return Return;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorArticleDetails.AddPara", ex);
                return 0;
            }
        }

        /// <summary>
        /// 批量删除参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress = null)
        {
            try
            {
                // Without data-link permission, the method returns the ID count and changes
                // nothing.
                if (!Per.IsOpenDataLink(EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }

                // The chunking and database selection match AddPara: chunks are sized by TaskCount
                // and all go to the account's database.
                List<List<long>> allSplitIdList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int Return = 0;
                DBIndex aDbIndex = DBKeyHelper.GetDBIndex(aAccID);

                foreach (var IDList in allSplitIdList)
                {
                    // A cancel returns the running count and drops any unflushed commands for the
                    // current chunk.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return Return;
                    }
                    DataReader aRead = BSEMSeniorArticleDetails.CommandSelectAll(IDList).ExecuteDataReader(aDbIndex);
                    List<Command> aCommandList = new List<Command>();
                    foreach (var readerIem in aRead.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return Return;
                        }
                        // GetDelNewUrl produces the target URL with the parameter removed.
                        string newUrl = DefaultValueConfig.GetDelNewUrl((string)readerIem[SEMSeniorArticleDetailsEditor.Targeturl]);

                        // An unchanged URL means there was nothing to remove. Such rows are
                        // counted and skipped, so the return value is the number of rows left
                        // untouched, for example 3 when 3 of 10 URLs carry no parameter.
                        if (newUrl.Equals((string)readerIem[SEMSeniorArticleDetailsEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref Return);
                            continue;
                        }

                        // As in AddPara, an untagged row, meaning a tag of 0, is tagged
                        // EidtDataLink, while an existing tag is kept.
                        int EditorTag = (int)readerIem[SEMSeniorArticleDetailsEditor.EditorTag];
                        if (EditorTag == 0)
                        {
                            EditorTag = (int)ETagType.EidtDataLink;
                        }

                        Command command = SEMSeniorArticleDetailsEditor.Update(new Parameter[]
                       {
                            SEMSeniorArticleDetailsEditor.Targeturl==newUrl,
                           SEMSeniorArticleDetailsEditor.EditorTag==EditorTag,
                       });
                        // The update applies only to the row with this IdeaId.
                        command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == (string)readerIem[SEMSeniorArticleDetailsEditor.IdeaId];

                        long id = (long)readerIem[SEMSeniorArticleDetailsEditor.IdeaId];

                        string localStatus = (string)readerIem[SEMSeniorArticleDetailsEditor.LocalStatus];


                        BCommandHelper.IdeaXLPara(aCommandList,
                        command, id, readerIem, (ETagType)EditorTag, localStatus, SemArticleSync.SemArticleQueries.VpGeocoKt0);
                        // Batches are flushed and cleared once they exceed LargeTaskCount, and the
                        // remainder is flushed after each chunk.
                        if (aCommandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(aDbIndex, aCommandList, aProgress, Klee6fkNkM, aCommandList.Count / 2);
                            aCommandList.Clear();
                        }

                    }
                    BCommandHelper.ExCommand(aDbIndex, aCommandList, aProgress, Klee6fkNkM, aCommandList.Count / 2);
                }

                return Return;
            }
            catch (Exception ex)
            {
                // On exception the method logs and returns 0 rather than the partial count.
                AppLogger.Logger.Error("BSEMSeniorArticleDetails.DeletePara", ex);
                return 0;
            }
        }
        #endregion

        #region 本地扩展创意增删查使用的方法

        /// <summary>
        /// 获取本地状态参数值。
        /// </summary>
        /// <param name="aDefValue">默认值。</param>
        /// <param name="aArray">参数集合。</param>
        /// <returns>参数值。</returns>
        private static string GetParameterValue(string aDefValue, ParameterArray aArray)
        {
            string Return = aDefValue;
            // The lookup matches the LocalStatus column by name and takes the first value of the
            // first match.
            var aColumnParameter = aArray.ToArray().Find(p => p.Column.Name == SEMSeniorArticleDetailsEditor.LocalStatus.Name);
            if (aColumnParameter != null)
            {
                Return = aColumnParameter.Values[0].ToString();
            }
            // NotStart and All.EMPTY both normalize to string.Empty. For example, with no
            // LocalStatus parameter and a default equal to the NotStart status text, the result is
            // empty.
            if (Return.Equals(EValidStatus.NotStart.LocalStatus()) || Return.Equals(All.EMPTY))
            {
                Return = string.Empty;
            }
            return Return;
        }


        /// <summary>
        /// 获取所有列
        /// </summary>
        /// <returns></returns>
        private static List<SqlColumn> GetAllColumn(List<SqlColumn> anOtherSqlColumn)
        {
            List<SqlColumn> Return = new List<SqlColumn>();
            // BaseColumns come first. Another column is added only if no column with the same name
            // is already present, so base columns win on duplicate names.
            Return.AddRange(BaseColumns);
            foreach (var item in anOtherSqlColumn)
            {
                if (Return.Find(index => index.Column.Name == item.Column.Name) == null)
                {
                    Return.Add(item);
                }
            }

            // Distinct then removes any repeated SqlColumn entries by equality, which also covers
            // duplicates inside BaseColumns.
            return Return.Distinct().ToList();
        }


        /// <summary>
        /// 获取参数值。
        /// </summary>
        /// <param name="aDefValue">默认值。</param>
        /// <param name="aArray">参数集合。</param>
        /// <param name="aColumn">查找的列。</param>
        /// <returns>参数值。</returns>
        private static string GetColumnValue(string aDefValue, ParameterArray aArray, Column aColumn)
        {
            string Return = aDefValue;
            // Parameters are matched by column name and the first value of the first match is
            // returned as text. Unlike GetParameterValue, this method does no status
            // normalization.
            var aColumnParameter = aArray.ToArray().Find(p => p.Column.Name == aColumn.Name);
            if (aColumnParameter != null)
            {
                Return = aColumnParameter.Values[0].ToString();
            }
            return Return;
        }


        /// <summary>
        /// 插入（增加）创意
        /// </summary>
        /// <param name="aDbIndex"></param>
        /// <param name="aParameters"></param>
        /// <param name="aID"></param>
        /// <param name="aInformation"></param>
        /// <param name="aTypeName"></param>
        /// <param name="aCraeteType"></param>
        /// <param name="aKeywordID"></param>
        /// <param name="aGroupId"></param>
        private static void InsertIdeaRecord(
        DBIndex aDbIndex,
        ParameterArray aParameters,
        long aID,
        string aInformation,
        string aTypeName,
        string aCraeteType,
        long aKeywordID,
        long aGroupId)
        {
            // A new material ID of type Idea is allocated for the database identified by
            // aDbIndex.ID, and that ID keys the inserted row, its tag and its list entry.
            long otherID = AddMaterialID.GetAddID(aDbIndex.ID, ELocalMateriayType.Idea);
            // The default parameters are built from the existing article aID together with the new
            // ID.
            Parameter[] aNewParameters = SemArticleSync.SemArticleQueries.BuildArticleParametersById(aDbIndex, aID, otherID);
            List<Parameter> aParameterList = aParameters.ToArray().ToList();
            foreach (var item in aNewParameters)
            {
                // Caller parameters take precedence, and defaults only fill columns that are still
                // missing. Columns are compared by Column equality here, not by name.
                if (aParameterList.Find(index => index.Column == item.Column) == null)
                {
                    aParameterList.Add(item);
                }
            }

            // The insert runs at once, and the tag and material-list writes follow as separate
            // statements with no shared batch.
            SEMSeniorArticleDetailsEditor.Insert(aParameterList.ToArray()).ExecuteNonQuery(aDbIndex);


            // The tag records an Add on the new ID, carrying the keyword and group IDs and
            // aCraeteType.
            BTag.InsertTag(aDbIndex, otherID, aKeywordID, aGroupId, ETagType.Add, ELocalMateriayType.SEMSeniorArticleDetails, aCraeteType, "推啊精选创意增加");
            BSEMIdeaList.Insert(aDbIndex, otherID, aGroupId, aKeywordID, aInformation, aTypeName, 10130);//增加素材列表
        }


        /// <summary>
        /// This method performs the same merge as InsertIdeaRecord but queues the insert,
        /// change-record and material-list commands in aCommands for the caller to execute. Here
        /// the new ID is allocated from aID, and the defaults come from the row aDataIem.
        /// </summary>
        private static void BuildInsertCommands(
                    long aID,
            List<Command> aCommands,
            ParameterArray aParameters,
            DataReaderItem aDataIem,
            string aInformation,
            string aTypeName,
            string aCraeteType)
        {
            long otherID = AddMaterialID.GetAddID(aID, ELocalMateriayType.Idea);
            DBIndex aDbIndex = DBKeyHelper.GetDBIndex(aID);
            // The default parameters are derived from the source row and the new ID, with the last
            // two arguments passed as null.
            Parameter[] aNewParameters = SemArticleSync.SemArticleQueries.o63erkasY1(aDataIem, otherID, null, null);//新增默认必要参数
            List<Parameter> aParameterList = aParameters.ToArray().ToList();
            foreach (var item in aNewParameters)
            {
                // As in InsertIdeaRecord, the caller's parameters win, and default parameters only
                // fill columns that are not already present.
                if (aParameterList.Find(index => index.Column == item.Column) == null)
                {
                    aParameterList.Add(item);
                }
            }

            // The commands are queued as the insert, then the change record, then the
            // material-list entry, and the caller receives them in that order.
            aCommands.Add(SEMSeniorArticleDetailsEditor.Insert(aParameterList.ToArray()));

            //写入变动表
            aCommands.Add(SemArticleSync.SemArticleQueries.VpGeocoKt0(otherID, aDataIem, ETagType.Add, aCraeteType));

            //写入素材表

            aCommands.Add(BSEMIdeaList.InsertCommand(otherID, aDataIem, aInformation));

        }




        #endregion
    }
}
