/*
 * Applies bulk edits to ad idea rows in today's database index: word insert, word replace, word
 * delete, URL replace and a general word edit. Each public method passes a callback to ExCommand,
 * and that callback receives a list of ids which it matches against the editor's IdeaId column.
 * For each row, a helper such as IdeaWordInsert fills a ParameterArray and decides whether the row
 * changes. Each changed row becomes commands through BuildInsertCommands,
 * BCommandHelper.IdeaWordEdit or BCommandHelper.IdeaUrlEdit, and these run in chunks through
 * BCommandHelper.ExCommand. Plan ids of changed rows collect in a ConcurrentBag and are returned
 * deduplicated as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using System.Collections.Concurrent;
using System.Windows;
using QuaveNor.v3;
using Prilarix.ExControl;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data;
using Prilarix.Control;
using AdIdeaData;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorAndroid
    {
        #region  批量编辑。高级版/个性化版。

        #region Word添加
        /// <summary>
        /// 添加Word。返回计划Id。
        /// </summary>
        /// <param name="wordInsertEditModel"></param>
        /// <param name="adGroupIdList"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static List<string> WordInsertEdit(WordInsertEditModel wordInsertEditModel, List<long> adGroupIdList, Progress aProgress)
        {
            // The index is read once, so the reads and writes of every batch in this call target
            // the same index.
            DBIndex _Index = DBIndex.Today;
            // The account id is captured once and passed to the per-row helper and to
            // BuildInsertCommands.
            long acc = Account.RelateId;
            // Collects the plan id of each row that changed. The bag is also handed to ExCommand
            // along with the callback.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // ExCommand receives the callback, the bag, the progress object, the IdeaId column and
            // the group ids. The callback's list is used only as IdeaId values in the query below.
            ExCommand(list =>
            {
                // A null progress object means the run is never cancelled. A cancel seen here
                // skips the query for this batch.
                if (aProgress != null && aProgress.IsCancel) return;
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(IdeaColumns);
                columns.AddRange(EditorColumns);
                // Reads idea columns and editor columns together, restricted to rows whose IdeaId
                // is in this batch's list.
                DataReader reader = IdeaRepository.SelectReader(_Index, columns.ToArray(), HuiChuan.SEMSeniorAndroidEditor.IdeaId == list.ToArray());
                List<Command> commandList = new List<Command>();
                foreach (var item in reader.Read())
                {
                    // Cancellation is also polled per row. Returning here leaves the callback for
                    // this batch without reaching the final ExCommand call below.
                    if (aProgress != null && aProgress.IsCancel) return;
                    // A fresh ParameterArray per row keeps one row's changes from being written
                    // with another row.
                    ParameterArray parameter = new ParameterArray();
                    string localStatus = (string)item[HuiChuan.SEMSeniorAndroidEditor.LocalStatus];

                    // IdeaWordInsert fills the parameter array by reference. When it returns
                    // false, the row produces no commands and its plan id is not recorded.
                    if (!IdeaWordInsert(acc, localStatus, item, wordInsertEditModel, ref parameter)) continue;
                    long planId = (long)item[HuiChuan.IdeaList.PlanId];
                    long groupId = (long)item[HuiChuan.IdeaList.GroupId];
                    // The same plan id is added once per changed row, so duplicates are expected.
                    // They are removed only at the end of the method.
                    _ParentIds.Add(planId);
                    // Receives the row's current Title along with the parameter array that the
                    // helper has just filled.
                    string fieldName = GetColumnParameterValue((string)item[HuiChuan.SEMSeniorAndroidEditor.Title], parameter, HuiChuan.IdeaList.Title);
                    string oldValue = "";
                    string fieldValue = GetParameterValue(localStatus, parameter);
                    // With backup requested, the row goes to BuildInsertCommands, and the Upload
                    // tag remapping below is not applied.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        BuildInsertCommands(acc, commandList, parameter, item, fieldName, oldValue, fieldValue);

                    }
                    else
                    {
                        // The stored EditorTag integer is cast to ETagType. Any tag other than
                        // Upload is passed through unchanged.
                        ETagType tag = (ETagType)(int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag];
                        // Both the column value and the tag given to IdeaWordEdit switch to
                        // Update. As a result, an imported row is written and tagged as an
                        // ordinary update.
                        if ((int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Upload)//为了兼容制表导入数据
                        {
                            parameter.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag, (int)ETagType.Update);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[HuiChuan.SEMSeniorAndroidEditor.Title];
                        BCommandHelper.IdeaWordEdit(commandList, (long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId], item, parameter, tag, fieldValue, IdeaRepository.CreateIdeaUpdate, IdeaRepository.InsertTag, title);

                    }
                    // Commands are flushed once the list grows past AppConfig.LargeTaskCount
                    // rather than held for the whole batch. For example, with a limit of 300, the
                    // flush happens when the 301st command is queued.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        // The last argument is the command count divided by 3 with integer
                        // division. For example, 301 commands give 100.
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
                        // Clearing after the flush keeps the commands already executed from being
                        // sent again at the next threshold or in the final call.
                        commandList.Clear();
                    }


                }
                // Runs whatever is left after the last threshold flush. This remainder may be
                // empty when the last row triggered a flush or no row changed.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
            }, _ParentIds, aProgress, HuiChuan.SEMSeniorAndroidEditor.IdeaId, adGroupIdList);
            // Distinct collapses the repeated plan ids. For example, a bag holding 5, 5 and 7
            // yields "5" and "7", in an order the bag does not fix.
            var six = _ParentIds.Distinct().ToList();
            return six.Select(c => c.ToString()).ToList();
        }
        #endregion

        #region Word替换
        /// <summary>
        /// 替换Word。返回计划Id。
        /// </summary>
        /// <param name="wordReplaceEditModel"></param>
        /// <param name="adGroupIdList"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static List<string> WordReplaceEdit(WordReplaceEditModel wordReplaceEditModel, List<long> adGroupIdList, Progress aProgress)
        {
            DBIndex _Index = DBIndex.Today;
            long acc = Account.RelateId;
            // ReplaceText is used as a regular expression pattern, so regex metacharacters in it
            // keep their meaning. It is compiled once, and the same instance serves every row of
            // every batch.
            Regex _Regex = new Regex(wordReplaceEditModel.ReplaceText);
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // The steps below follow the same flow as WordInsertEdit. Only the per-row helper
            // differs.
            ExCommand(list =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(IdeaColumns);
                    columns.AddRange(EditorColumns);
                    DataReader reader = IdeaRepository.SelectReader(_Index, columns.ToArray(), HuiChuan.SEMSeniorAndroidEditor.IdeaId == list.ToArray());
                    List<Command> commandList = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        // A cancel here returns from the callback for this batch, so the final
                        // ExCommand call below is not reached.
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray parameter = new ParameterArray();
                        string localStatus = (string)item[HuiChuan.SEMSeniorAndroidEditor.LocalStatus];

                        // IdeaWordReplace gets the shared Regex along with the model. Rows for
                        // which it returns false are skipped without commands or a plan id.
                        if (!IdeaWordReplace(acc, localStatus, item, wordReplaceEditModel, _Regex, ref parameter)) continue;
                        long planId = (long)item[HuiChuan.IdeaList.PlanId];
                        long groupId = (long)item[HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        string fieldName = GetColumnParameterValue((string)item[HuiChuan.SEMSeniorAndroidEditor.Title], parameter, HuiChuan.IdeaList.Title);
                        string oldValue = "";
                        // Reads LocalStatus from the row again. This is the same value already
                        // held in localStatus.
                        string fieldValue = GetParameterValue((string)item[HuiChuan.SEMSeniorAndroidEditor.LocalStatus], parameter);
                        // The backup path bypasses the Upload-to-Update remapping in the else
                        // branch.
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BuildInsertCommands(acc, commandList, parameter, item, fieldName, oldValue, fieldValue);

                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag];
                            // An imported row's tag is rewritten to Update both in the parameters
                            // and in the tag passed to IdeaWordEdit.
                            if ((int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Upload)//为了兼容制表导入数据
                            {
                                parameter.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag, (int)ETagType.Update);
                                tag = ETagType.Update;
                            }
                            string title = (string)item[HuiChuan.SEMSeniorAndroidEditor.Title];
                            BCommandHelper.IdeaWordEdit(commandList, (long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId], item, parameter, tag, fieldValue, IdeaRepository.CreateIdeaUpdate, IdeaRepository.InsertTag, title);

                        }
                        // This threshold flush keeps commandList bounded by
                        // AppConfig.LargeTaskCount plus the commands of one row.
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
                            commandList.Clear();
                        }

                    }
                    // Sends the remaining commands of this batch, using the same divide-by-3
                    // argument as the threshold flush.
                    BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
                }, _ParentIds, aProgress, HuiChuan.SEMSeniorAndroidEditor.IdeaId, adGroupIdList);
            // Returns each changed row's plan id once, as a string.
            var six = _ParentIds.Distinct().ToList();
            return six.Select(c => c.ToString()).ToList();
        }
        #endregion

        #region Word删除
        /// <summary>
        /// 删除Word。返回计划Id。
        /// </summary>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="adGroupIdList"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static List<string> WordDeleteEdit(WordDeleteEditModel wordDeleteEditModel, List<long> adGroupIdList, Progress aProgress)
        {
            DBIndex _Index = DBIndex.Today;
            long acc = Account.RelateId;
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // Same flow as the other word edits, except that the per-row helper is IdeaWordDelete.
            ExCommand(list =>
            {
                if (aProgress != null && aProgress.IsCancel) return;
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(IdeaColumns);
                columns.AddRange(EditorColumns);
                DataReader reader = IdeaRepository.SelectReader(_Index, columns.ToArray(), HuiChuan.SEMSeniorAndroidEditor.IdeaId == list.ToArray());
                List<Command> commandList = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    ParameterArray parameter = new ParameterArray();
                    string localStatus = (string)item[HuiChuan.SEMSeniorAndroidEditor.LocalStatus];

                    // IdeaWordDelete, unlike the insert and replace helpers, takes no account id.
                    // The account is still used below for backup commands.
                    if (!IdeaWordDelete(localStatus, item, wordDeleteEditModel, ref parameter)) continue;
                    long planId = (long)item[HuiChuan.IdeaList.PlanId];
                    long groupId = (long)item[HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    string fieldName = GetColumnParameterValue((string)item[HuiChuan.SEMSeniorAndroidEditor.Title], parameter, HuiChuan.IdeaList.Title);
                    string oldValue = "";
                    string fieldValue = GetParameterValue(localStatus, parameter);
                    // As in the other word edits, backup mode builds insert commands instead of
                    // update commands, and the tag remapping is skipped.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        BuildInsertCommands(acc, commandList, parameter, item, fieldName, oldValue, fieldValue);

                    }
                    else
                    {
                        ETagType tag = (ETagType)(int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag];
                        // Rows tagged Upload are switched to Update before IdeaWordEdit builds
                        // their commands.
                        if ((int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Upload)//为了兼容制表导入数据
                        {
                            parameter.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag, (int)ETagType.Update);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[HuiChuan.SEMSeniorAndroidEditor.Title];
                        BCommandHelper.IdeaWordEdit(commandList, (long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId], item, parameter, tag, fieldValue, IdeaRepository.CreateIdeaUpdate, IdeaRepository.InsertTag, title);
                    }
                    // The list is flushed and cleared past AppConfig.LargeTaskCount, so one large
                    // batch is executed in several calls.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
                        commandList.Clear();
                    }

                }
                // Final flush for this batch. It is skipped if a cancel returned from the loop.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
            }, _ParentIds, aProgress, HuiChuan.SEMSeniorAndroidEditor.IdeaId, adGroupIdList);
            // Plan ids are deduplicated before conversion, so each parent appears once in the
            // result.
            var six = _ParentIds.Distinct().ToList();
            return six.Select(c => c.ToString()).ToList();
        }
        #endregion

        #region URL替换
        /// <summary>
        /// Url更新操作。返回计划Id。
        /// </summary>
        /// <param name="aModel"></param>
        /// <param name="adGroupIdList"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static List<string> UrlReplaceEdit(URLEditModel aModel, List<long> adGroupIdList, Progress aProgress)
        {
            DBIndex _Index = DBIndex.Today;
            long acc = Account.RelateId;
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // The column list is built once outside the callback and only read inside it, via
            // ToArray for each batch.
            List<SqlColumn> _Columns = new List<SqlColumn>();
            _Columns.AddRange(IdeaColumns);
            _Columns.AddRange(EditorColumns);
            ExCommand(list =>
            {
                if (aProgress != null && aProgress.IsCancel) return;
                DataReader reader = IdeaRepository.SelectReader(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorAndroidEditor.IdeaId == list.ToArray());
                List<Command> commandList = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    ParameterArray parameter = new ParameterArray();
                    string localStatus = (string)item[HuiChuan.SEMSeniorAndroidEditor.LocalStatus];

                    // IdeaUrlReplace decides per row whether the URL changes and fills the
                    // parameters. A false result skips the row entirely.
                    if (!IdeaUrlReplace(acc, localStatus, item, aModel, ref parameter)) continue;
                    long planId = (long)item[HuiChuan.IdeaList.PlanId];
                    long groupId = (long)item[HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    // The URL path computes no field name and has no backup branch. Every changed
                    // row goes straight to IdeaUrlEdit.
                    string fieldValue = GetParameterValue(localStatus, parameter);

                    ETagType tag = (ETagType)(int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag];
                    // Upload rows are remapped to Update here unconditionally, because there is no
                    // NeedBackup choice in this method.
                    if ((int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Upload)//为了兼容制表导入数据
                    {
                        parameter.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag, (int)ETagType.Update);
                        tag = ETagType.Update;
                    }
                    // Unlike IdeaWordEdit in the word methods, IdeaUrlEdit is called without the
                    // row's title.
                    BCommandHelper.IdeaUrlEdit(commandList, (long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId], item, parameter, tag, fieldValue, IdeaRepository.CreateIdeaUpdate, IdeaRepository.InsertTag);

                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        // This method divides by 2 rather than 3 with integer division. For
                        // example, 301 commands give 150.
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 2);
                        commandList.Clear();
                    }

                }
                // Sends the rest of the batch with the same divide-by-2 argument.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 2);
            }, _ParentIds, aProgress, HuiChuan.SEMSeniorAndroidEditor.IdeaId, adGroupIdList);
            // Each plan id that had at least one changed idea appears once in the returned list.
            var six = _ParentIds.Distinct().ToList();
            return six.Select(c => c.ToString()).ToList();
        }
        #endregion

        #endregion

        #region  批量编辑。高级版/个性化版。

        #region Word编辑。单条修改。
        /// <summary>
        /// 单条Word编辑。
        /// 返回，ParentDataIds。
        /// </summary>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="adGroupIdList"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static List<string> WordCommonEdit(WordCommonEditModel wordCommonEditModel, List<long> adGroupIdList, Progress aProgress)
        {
            DBIndex _Index = DBIndex.Today;
            long acc = Account.RelateId;
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // Same flow as the batch word edits. The model and IdeaCommonEdit decide what changes
            // for each row.
            ExCommand(list =>
            {
                if (aProgress != null && aProgress.IsCancel) return;
                // Concat yields the same idea-plus-editor column set that the other methods build
                // with AddRange. It is rebuilt on each batch.
                DataReader reader = IdeaRepository.SelectReader(_Index, IdeaColumns.Concat(EditorColumns).ToArray(), HuiChuan.SEMSeniorAndroidEditor.IdeaId == list.ToArray());
                List<Command> commandList = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    ParameterArray parameter = new ParameterArray();
                    string localStatus = (string)item[HuiChuan.SEMSeniorAndroidEditor.LocalStatus];

                    // IdeaCommonEdit fills the parameters. Rows for which it returns false add no
                    // commands and no plan id.
                    if (!IdeaCommonEdit(acc, localStatus, item, wordCommonEditModel, ref parameter)) continue;
                    long planId = (long)item[HuiChuan.IdeaList.PlanId];
                    long groupId = (long)item[HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planId);
                    string fieldName = GetColumnParameterValue((string)item[HuiChuan.SEMSeniorAndroidEditor.Title], parameter, HuiChuan.IdeaList.Title);
                    string oldValue = "";
                    string fieldValue = GetParameterValue(localStatus, parameter);
                    // NeedBackup on the common model picks between backup insert commands and
                    // direct idea updates, as in the other word edits.
                    if (wordCommonEditModel.NeedBackup)
                    {
                        BuildInsertCommands(acc, commandList, parameter, item, fieldName, oldValue, fieldValue);

                    }
                    else
                    {
                        ETagType tag = (ETagType)(int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag];
                        // The Upload tag is rewritten to Update only on the direct-update path.
                        if ((int)item[HuiChuan.SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Upload)//为了兼容制表导入数据
                        {
                            parameter.Add(HuiChuan.SEMSeniorAndroidEditor.EditorTag, (int)ETagType.Update);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[HuiChuan.SEMSeniorAndroidEditor.Title];
                        BCommandHelper.IdeaWordEdit(commandList, (long)item[HuiChuan.SEMSeniorAndroidEditor.IdeaId], item, parameter, tag, fieldValue, IdeaRepository.CreateIdeaUpdate, IdeaRepository.InsertTag, title);

                    }
                    // The threshold flush keeps command batches near AppConfig.LargeTaskCount in
                    // size.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
                        commandList.Clear();
                    }

                }
                // Last flush of this batch's remaining commands, with the count divided by 3.
                BCommandHelper.ExCommand(_Index, commandList, aProgress, BatchTag, commandList.Count / 3);
            }, _ParentIds, aProgress, HuiChuan.SEMSeniorAndroidEditor.IdeaId, adGroupIdList);
            // The same plan id can be added many times inside one group edit. Distinct leaves one
            // entry per plan.
            var six = _ParentIds.Distinct().ToList();
            return six.Select(c => c.ToString()).ToList();
        }
        #endregion

        #endregion
    }
}
