/*
 * Edits fields of stored idea rows and rewrites their target URLs in batches. The Apply*Edit
 * methods take one row read from the database, its JSON local-status list and an edit model. They
 * compute new values for the chosen columns and add them to a ParameterArray, re-validating each
 * changed column. They add a re-serialized LocalStatus only when at least one column changed.
 * FindParameterValue and GetColumnParameterValue read back values already in that array, so they
 * give edited results only after an Apply step has run. InsertParametersWithTag runs an insert of
 * the row, a tag and a list entry at once, while BuildInsertCommands only appends those inserts as
 * commands. AddPara and DeletePara add or strip a URL parameter on the Targeturl of the given
 * ideas, chunk by chunk, checking for cancellation and running commands in batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using SemGoldenzoneSync;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorGoldenzone
    {
        /// <summary>
        /// Applies a common-string edit to each chosen column of one row. Desctext, Title and
        /// Targeturl go through WordEditCommonHttp and store its NewValue; every other column goes
        /// through WordEditCommon. Each stored value is validated for aAccountID and merged into
        /// the row's status list under the column name. Returns true only if at least one column
        /// was added to array, and in that case the new LocalStatus is added as well; any exception
        /// is logged and yields false.
        /// </summary>
        private static bool ApplyCommonEdit(long aAccountID, string aLocalStatus, DataReaderItem aItem, WordCommonEditModel aEditModel, ref ParameterArray array)
        {
            // b is never reassigned, so each "updated |= b" below simply sets updated to true.
            bool b = true;
            try
            {
                string newLocalStatus = null;
                // The status list parsed here is revised column by column below and written back
                // only if some column changed.
                List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                bool updated = false;
                for (int i = 0; i < aEditModel.Columns.Count; i++)
                {
                    Column column = aEditModel.Columns[i].Column;
                    string key = column.Name;
                    // The lower-cased column name is compared with each editor name as it stands,
                    // so a match needs those names to be lower case; any other column falls to the
                    // plain branch.
                    if (key.ToLower() == SEMSeniorGoldenzoneEditor.Desctext.Name || key.ToLower() == SEMSeniorGoldenzoneEditor.Title.Name || key.ToLower() == SEMSeniorGoldenzoneEditor.Targeturl.Name)
                    {
                        // With IsSkipNull set, a null or empty stored value is left untouched;
                        // without it the empty value is still handed to the edit helper.
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            //空值跳过
                            continue;
                        }

                        var editResult = WordEditHelper.WordEditCommonHttp((string)aItem[key], aEditModel.CommonString);
                        var value = editResult.NewValue;
                        if (editResult.Result)
                        {
                            array.Add(column, value, false);
                            // ValidColumn checks the new value for this account and
                            // GetLocalStatusModel folds that result into the list under key, so
                            // the status follows the edited value rather than the old one.
                            localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, value, aAccountID), localStatusList, key);
                            updated |= b;
                        }
                    }
                    else
                    {
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            //空值跳过
                            continue;
                        }

                        if (WordEditHelper.WordEditCommon((string)aItem[key], aEditModel.CommonString).Result)
                        {
                            // Unlike the branch above, the value stored here is CommonString as
                            // given, not the helper's NewValue; the helper's Result only decides
                            // whether the column is edited.
                            array.Add(column, aEditModel.CommonString, false);
                            localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, aEditModel.CommonString, aAccountID), localStatusList, key);
                            updated |= b;
                        }
                    }
                }

                // On this path nothing has been added to array, so a false result with no
                // exception means the row needs no update.
                if (!updated)
                {
                    return updated;
                }

                // LocalStatus is added after all column values, so this one entry carries the
                // status of every edited column.
                newLocalStatus = MyJson.SerializeObject(localStatusList);
                array.Add(SEMSeniorGoldenzoneEditor.LocalStatus, newLocalStatus, false);

                return updated;
            }
            catch (Exception e)
            {
                // Columns added before the exception stay in array, since it is the caller's
                // variable passed by ref; only the false result reports the failure.
                AppLogger.Logger.Error("编辑错误", e);
                return false;
            }
        }

        /// <summary>
        /// 单行编辑的循环
        /// </summary>
        private static bool ApplyDeleteEdit(string aLocalStatus, DataReaderItem aItem, WordDeleteEditModel aEditModel, ref ParameterArray array)
        {
            bool b = true;
            try
            {
                string newLocalStatus = null;
                // Each chosen column that holds a value is set to an empty string and re-validated
                // with no account ID, replacing its status entry. IsSkipNull is not consulted
                // here: empty columns are always skipped because there is nothing to clear.
                // Returns true and adds LocalStatus only if at least one column was cleared.
                List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                bool updated = false;
                for (int i = 0; i < aEditModel.Columns.Count; i++)
                {
                    Column column = aEditModel.Columns[i].Column;
                    string key = column.Name;
                    string oldValue = (string)aItem[key];

                    //为空时，跳过
                    if (string.IsNullOrEmpty(oldValue))
                    {
                        continue;
                    }

                    array.Add(column, "", false);
                   
                    //为了兼容单行编辑的带删除错误可以修复的效果
                    localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, "", null), localStatusList, key);
                    updated |= b;
                }

                if (!updated)
                {
                    return updated;
                }

                // The status list is serialized once after the loop, covering every column cleared
                // above.
                newLocalStatus = MyJson.SerializeObject(localStatusList);
                array.Add(SEMSeniorGoldenzoneEditor.LocalStatus, newLocalStatus, false);

                return updated;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("GetDelete错误", e);
                return false;
            }
        }


        /// <summary>
        /// Replaces what regex matches in each chosen column with ReplaceString, the same regex
        /// object being used for every column. The three named columns use WordEditReplaceHttp and
        /// others WordEditReplace; both branches store the helper's NewValue and re-validate it.
        /// There is no IsSkipNull check, so empty values reach the helpers, whose Result decides
        /// whether anything changed.
        /// </summary>
        private static bool ApplyReplaceEdit(long aAccountID, string aLocalStatus, DataReaderItem aItem, WordReplaceEditModel aEditModel, Regex regex, ref ParameterArray array)
        {
            bool b = true;
            try
            {
                string newLocalStatus = null;
                List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                bool updated = false;
                for (int i = 0; i < aEditModel.Columns.Count; i++)
                {
                    Column column = aEditModel.Columns[i].Column;
                    string key = column.Name;
                    if (key.ToLower() == SEMSeniorGoldenzoneEditor.Desctext.Name || key.ToLower() == SEMSeniorGoldenzoneEditor.Title.Name || key.ToLower() == SEMSeniorGoldenzoneEditor.Targeturl.Name)
                    {
                        var editRresult = WordEditHelper.WordEditReplaceHttp((string)aItem[key], aEditModel.ReplaceString, regex);
                        // A false Result leaves this column out of array entirely, so its stored
                        // value and status entry stay as they were.
                        if (!editRresult.Result)
                        {
                            //不更新
                            continue;
                        }
                        array.Add(column, editRresult.NewValue, false);
                        localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, editRresult.NewValue, aAccountID), localStatusList, key);
                        updated |= b;
                    }
                    else
                    {
                        var editRresult = WordEditHelper.WordEditReplace((string)aItem[key], aEditModel.ReplaceString, regex);
                        if (!editRresult.Result)
                        {
                            //不更新
                            continue;
                        }
                        array.Add(column, editRresult.NewValue, false);
                        localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, editRresult.NewValue, aAccountID), localStatusList, key);
                        updated |= b;
                    }
                }

                if (!updated)
                {
                    return updated;
                }

                newLocalStatus = MyJson.SerializeObject(localStatusList);
                array.Add(SEMSeniorGoldenzoneEditor.LocalStatus, newLocalStatus, false);

                return updated;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("GetReplace错误", e);
                return false;
            }
        }

        /// <summary>
        /// Inserts InsertString into each chosen column, with aEditModel.Post handed to the helper
        /// unchanged, and stores the helper's NewValue. The three named columns use
        /// WordEditInsertHttp, the rest WordEditInsert. Here updated is set to true directly rather
        /// than through a flag variable. As in the other Apply methods, LocalStatus is added only
        /// when some column changed.
        /// </summary>
        private static bool ApplyInsertEdit(long aAccountID, string aLocalStatus, DataReaderItem aItem, WordInsertEditModel aEditModel, ref ParameterArray array)
        {
            try
            {
                string newLocalStatus = null;
                List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                bool updated = false;
                for (int i = 0; i < aEditModel.Columns.Count; i++)
                {
                    Column column = aEditModel.Columns[i].Column;
                    string key = column.Name;
                    if (key.ToLower() == SEMSeniorGoldenzoneEditor.Desctext.Name || key.ToLower() == SEMSeniorGoldenzoneEditor.Title.Name || key.ToLower() == SEMSeniorGoldenzoneEditor.Targeturl.Name)
                    {
                        // Null or empty values are skipped only when IsSkipNull is set.
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            //空值跳过
                            continue;
                        }

                        var editresult = WordEditHelper.WordEditInsertHttp((string)aItem[key], aEditModel.InsertString, aEditModel.Post);
                        if (editresult.Result)
                        {
                            array.Add(column, editresult.NewValue, false);

                            localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, editresult.NewValue, aAccountID), localStatusList, key);
                            updated = true;
                        }
                    }
                    else
                    {
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            //空值跳过
                            continue;
                        }

                        var editresult = WordEditHelper.WordEditInsert((string)aItem[key], aEditModel.InsertString, aEditModel.Post);
                        if (editresult.Result)
                        {
                            array.Add(column, editresult.NewValue, false);

                            localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, editresult.NewValue, aAccountID), localStatusList, key);
                            updated = true;
                        }
                    }
                }

                if (!updated)
                {
                    return updated;
                }

                newLocalStatus = MyJson.SerializeObject(localStatusList);
                array.Add(SEMSeniorGoldenzoneEditor.LocalStatus, newLocalStatus, false);

                return updated;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("GetReplace错误", e);
                return false;
            }
        }

        /// <summary>
        /// Edits URL columns with aEditModel. Targeturl, compared case-insensitively on both sides,
        /// goes through URLEdit, and every other chosen column through URLEditHttp. A column is
        /// added only when the helper succeeds and the new value differs from the stored one, so an
        /// edit that yields the same URL does not count as an update.
        /// </summary>
        private static bool ApplyUrlEdit(long aAccountID, string aLocalStatus, DataReaderItem aItem, URLEditModel aEditModel, ref ParameterArray array)
        {
            bool b = true;
            try
            {
                bool updated = false;
                List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                string newLocalStatus = null;
                foreach (SqlColumn sc in aEditModel.Columns)
                {
                    Column column = sc.Column;
                    string key = column.Name;

                    // The column name is lower-cased before it is compared with Targeturl's name.
                    if (key.ToLower() == SEMSeniorGoldenzoneEditor.Targeturl.Name.ToLower())
                    {
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            //空值跳过
                            continue;
                        }

                        var editresult = URLEditHelper.URLEdit((string)aItem[key], aEditModel);
                        // string.Equals is ordinal and case-sensitive: stored "a" with NewValue
                        // "a" is skipped even if Result is true, while a change only in letter
                        // case counts as an update.
                        if (!editresult.Result || editresult.NewValue.Equals((string)aItem[key]))
                        {
                            continue;
                        }
                        // updated is set before the Add here; either order gives the same result,
                        // since any exception below still returns false.
                        updated |= b;
                        array.Add(column, editresult.NewValue, false);

                        localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, editresult.NewValue, aAccountID), localStatusList, key);
                    }
                    else
                    {
                        // The IsSkipNull rule is the same in both branches.
                        if (aEditModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            //空值跳过
                            continue;
                        }

                        var editresult = URLEditHelper.URLEditHttp((string)aItem[key], aEditModel);
                        if (!editresult.Result || editresult.NewValue.Equals((string)aItem[key]))
                        {
                            continue;
                        }
                        updated |= b;
                        array.Add(column, editresult.NewValue, false);
                        localStatusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoldenzoneValid.ValidColumn(column, editresult.NewValue, aAccountID), localStatusList, key);
                    }
                }
                if (!updated)
                {
                    return updated;
                }

                newLocalStatus = MyJson.SerializeObject(localStatusList);
                //更新验证状态
                array.Add(SEMSeniorGoldenzoneEditor.LocalStatus, newLocalStatus, false);


                return updated;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("GetURL错误", e);
                return false;
            }
        }

        /// <summary>
        /// Returns the local status the row will have after this edit. A LocalStatus value already
        /// queued in aArray overrides aEffectStatus. Either of the two looked-up messages maps to an empty
        /// string.
        /// </summary>
        private static string FindParameterValue(string aEffectStatus, ParameterArray aArray)
        {
            // The LocalStatus entry is matched on the exact column name.
            var effectStatusPara = Extensions.Find(aArray.ToArray(), x => x.Column.Name.Equals(SEMSeniorGoldenzoneEditor.LocalStatus.Name));
            if (effectStatusPara != null)
            {
                // Only the first value of that entry is used, converted with ToString.
                aEffectStatus = effectStatusPara.Values[0].ToString();
            }

            // aEffectStatus must be non-null here unless array supplied a value, since Equals is
            // called on it.
            if (aEffectStatus.Equals(StringResources.StringLookup.GetMessage(125974)) || aEffectStatus.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                aEffectStatus = string.Empty;
            }
            return aEffectStatus;
        }

        /// <summary>
        /// 筛选存在数据库中为空的列是否重复
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static List<SqlColumn> MergeDistinctColumns(List<SqlColumn> source)
        {
            //先拿到必备的
            List<SqlColumn> result = new List<SqlColumn>();
            // BaseColumns always come first and are kept even when source does not list them.
            result.AddRange(BaseColumns);

            //接着把为空的加进去
            foreach (var item in source)
            {
                // Matching is by column name and result grows inside the loop, so repeats within
                // source are dropped too: BaseColumns [A, B] with source [B, C, C] gives [A, B,
                // C].
                if (result.Find(x => x.Column.Name == item.Column.Name) == null)
                {
                    result.Add(item);
                }
            }

            //最后剔重避免报错
            return result.Distinct().ToList();
        }


        /// <summary>
        /// Returns the value in aArray for aColumn, matched by exact name and taking the first
        /// value through ToString, or aStr when the column is not there. Example: aStr "x" with an
        /// array entry for the column holding "y" gives "y"; with no entry it gives "x".
        /// </summary>
        private static string GetColumnParameterValue(string aStr, ParameterArray aArray, Column aColumn)
        {
            var findStats = Extensions.Find(aArray.ToArray(), x => x.Column.Name.Equals(aColumn.Name));
            string tmp = aStr;
            if (findStats != null)
            {
                tmp = findStats.Values[0].ToString();
            }
            return tmp;
        }

        private static void InsertParametersWithTag(DBIndex aDBIndex, ParameterArray array, long aAccountID, string aTitle, string aLogUrl, string aTagTitle, long aIdeaID, long aAccountType)
        {
            // focusID is drawn from the database index ID and used as the key of the row, the tag
            // and the list entry, which ties the three inserts together.
            long focusID = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.Idea);

            var promotePars = GoldenzoneIdeaQueries.BuildIdeaParametersById(aDBIndex, aAccountID, focusID);
            var items = array.ToArray().ToList();
            foreach (var item in promotePars)
            {
                // Columns are matched by Column equality, not by name; values already in array
                // win, and the built parameters only fill columns that are missing.
                if (items.Find(x => x.Column == item.Column) == null)
                {
                    items.Add(item);
                }
            }


            //插入
            SEMSeniorGoldenzoneEditor.Insert(items.ToArray()).ExecuteNonQuery(aDBIndex);

            // The tag and list inserts run only after the row insert returns; with no try block
            // here, an exception from that insert propagates and neither of them runs.
            BTag.InsertTag(aDBIndex, focusID, aIdeaID, aAccountType, ETagType.Add
                , ELocalMateriayType.SEMSeniorGoldenZone, aTagTitle, "核心级推广专区创意同步后手动插入");
            BSEMIdeaList.Insert(aDBIndex, focusID, aAccountType, aIdeaID, aTitle, aLogUrl, 10014);
        }


        /// <summary>
        /// Same merge as InsertParametersWithTag, but the parameters come from the row read in item
        /// and the ID is drawn from aIdeaID. Nothing is executed: three commands are appended to
        /// commands in order (row insert, tag row, list entry) for the caller to run.
        /// </summary>
        private static void BuildInsertCommands(long aIdeaID, List<Command> commands, ParameterArray aArray, DataReaderItem item, string aTitle, string aLogUrl, string aTagName)
        {
            long focusID = AddMaterialID.GetAddID(aIdeaID, ELocalMateriayType.Idea);

            var promotePars = GoldenzoneIdeaQueries.BuildIdeaParameters(item, focusID, null, null);
            var items = aArray.ToArray().ToList();
            foreach (var par in promotePars)
            {
                if (items.Find(x => x.Column == par.Column) == null)
                {
                    items.Add(par);
                }
            }

            //插入
            commands.Add(SEMSeniorGoldenzoneEditor.Insert(items.ToArray()));

            commands.Add(GoldenzoneIdeaQueries.InsertTagRow(focusID, item, ETagType.Add, aTagName));
            commands.Add(BSEMIdeaList.InsertCommand(focusID, item, aTitle));
        }

        /// <summary>
        /// 添加物料标记
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <returns></returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When the data link is not open for this account, no row is touched and the count
                // of all given IDs is returned.
                if (!Per.IsOpenDataLink(EPlatform.S360, aAccID))
                {
                    return aIDs.Count;
                }

                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                // IDs are split into chunks of AppConfig.TaskCount, each read with one select
                // command.
                var lists = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                int error = 0;
                foreach (var list in lists)
                {
                    // Cancellation is checked before each chunk and each row; returning here keeps
                    // every batch already run.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return error;
                    }
                    var reader = BuildIdeaSelectCommand(list).ExecuteDataReader(dbIndex);

                    List<Command> commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return error;
                        }
                        // newUrl stays empty when the stored Targeturl is empty, so the update
                        // below writes an empty URL for that row.
                        var newUrl = "";
                        if (item[SEMSeniorGoldenzoneEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text is DefaultXLPara formatted with the account ID,
                            // placed at urlParam.Position.
                            var customPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            newUrl = BTag.AddUrlParam(urlParam.Position, (string)item[SEMSeniorGoldenzoneEditor.Targeturl], customPara);
                        }
                        // A New tag becomes Add and any other tag is kept: a row tagged New is
                        // saved as Add, and one tagged Add stays Add.
                        int tag = (int)item[SEMSeniorGoldenzoneEditor.EditorTag];
                        if (tag == (int)ETagType.New)
                        {
                            tag = (int)ETagType.Add;
                        }
                        var p = SEMSeniorGoldenzoneEditor.Update(SEMSeniorGoldenzoneEditor.Targeturl == newUrl,
                                                                            SEMSeniorGoldenzoneEditor.EditorTag == tag);
                        p.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == (string)item[SEMSeniorGoldenzoneEditor.IdeaId];

                        var ideaID = (long)item[SEMSeniorGoldenzoneEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorGoldenzoneEditor.LocalStatus];
                        // IdeaXLPara receives the update, the row data, the tag, the stored status
                        // and InsertTagRow, and appends its commands to commands.
                        BCommandHelper.IdeaXLPara(commands, p, ideaID, item, (ETagType)tag, localStatus, GoldenzoneIdeaQueries.InsertTagRow);

                        // Once commands holds more than LargeTaskCount entries they are run and
                        // cleared, which keeps each batch bounded within a chunk.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, CommandTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }

                    // Commands left over from this chunk are run before the next chunk is read.
                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, CommandTag, commands.Count / 2);
                }
                return error;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddPara", ex);
                // On an exception the error is logged and 0 is returned, and batches already run
                // stay applied.
                return 0;
            }
        }

        /// <summary>
        /// 清除物料标记
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <returns></returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // When the data link is not open for this account, no row is touched and the count
                // of all given IDs is returned.
                if (!Per.IsOpenDataLink(EPlatform.S360, aAccID))
                {
                    return aIDs.Count;
                }

                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                // IDs are read chunk by chunk exactly as in AddPara.
                var lists = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

                int error = 0;
                foreach (var list in lists)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return error;
                    }
                    var reader = BuildIdeaSelectCommand(list).ExecuteDataReader(dbIndex);

                    List<Command> commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return error;
                        }
                        // GetDelNewUrl gives the URL with the parameter removed; when it equals
                        // the stored URL the row is counted in error and gets no command. Example:
                        // a URL without the parameter comes back unchanged and adds 1.
                        var newUrl = DefaultValueConfig.GetDelNewUrl((string)item[SEMSeniorGoldenzoneEditor.Targeturl]);
                        if (newUrl.Equals((string)item[SEMSeniorGoldenzoneEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref error);
                            continue;
                        }
                        int tag = (int)item[SEMSeniorGoldenzoneEditor.EditorTag];
                        // New becomes Add here too, so a rewritten row never keeps the New tag.
                        if (tag == (int)ETagType.New)
                        {
                            tag = (int)ETagType.Add;
                        }
                        var p = SEMSeniorGoldenzoneEditor.Update(SEMSeniorGoldenzoneEditor.Targeturl == newUrl,
                                                                            SEMSeniorGoldenzoneEditor.EditorTag == tag);
                        p.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == (string)item[SEMSeniorGoldenzoneEditor.IdeaId];

                        var ideaID = (long)item[SEMSeniorGoldenzoneEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorGoldenzoneEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, p, ideaID, item, (ETagType)tag, localStatus, GoldenzoneIdeaQueries.InsertTagRow);

                        // Batches are run once they exceed LargeTaskCount, and the rest after each
                        // chunk.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, CommandTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }

                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, CommandTag, commands.Count / 2);
                }
                // The result is the number of rows whose URL had nothing to remove; a cancel
                // returns the count reached so far.
                return error;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddPara", ex);
                // On an exception 0 is returned and any count gathered so far is lost.
                return 0;
            }
        }
    }
}
