/*
 * Runs batch operations on Android app detail component records kept in per-account databases:
 * restore, single add, copy to text, paste by copy or cut, delete, delete and re-add, and three
 * word-edit modes. Most batch methods resolve a DBIndex from the account id, split the id list
 * with ListSplitHelper by AppConfig.TaskCount, and hand each chunk to a method on a per-call state
 * object through Parallel.ForEach. That state object carries the progress, database index, columns
 * and counters that the chunk workers share, and those values are filled in before the parallel
 * run starts. Cancellation is checked before work begins, and in some methods again afterwards.
 * Exceptions are logged and a partial count, a partial result or a default value is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using HuiChuanData = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ComponentAndroidAppDetailValid = Prilarix.LanmeNia.Valid.ComponentAndroidAppDetailValid;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentAndroidAppDetail
    {
        private static Prilarix.Data.V3.SqlColumn[] DefaultColumns;

        /// <summary>
        /// Restores the given component ids in parallel chunks through a ComponentDeleter and
        /// returns the deleter's _SuccessCount. It returns 0 when cancelled before starting. After
        /// an exception it returns whatever count the deleter had reached.
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            ComponentDeleter deleter = new ComponentDeleter();
            deleter.aProgress = aProgress;
            deleter._SuccessCount = 0;
            try
            {
                if (deleter.aProgress != null && deleter.aProgress.IsCancel)
                {
                    return deleter._SuccessCount;
                }
                // The database index is stored on the shared deleter before any chunk is
                // dispatched.
                deleter._Index = DBKeyHelper.GetDBIndex(acc);
                // Parallel.ForEach blocks until every chunk has finished, so the count read on the
                // next line is the final one.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), deleter.DeleteComponents);
                return deleter._SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126524), ex);
                return deleter._SuccessCount;
            }
        }

        /// <summary>
        /// Inserts one new component row for accId, registers it in the component list and adds an
        /// Add tag. It returns true only when all three steps succeed. Any exception is logged and
        /// gives false.
        /// </summary>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The new component id is allocated before validation, so it is taken even if the
                // add stops later.
                long componentId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // The validation result does not reject the row. It is stored as LocalStatus and
                // passed to the tag insert.
                string localStatus = ComponentAndroidAppDetailValid.ValidColumns(aColumnDic, null);
                DBIndex index = DBKeyHelper.GetDBIndex(accId);
                int total = 0;
                int success = 0;
                ParameterArray parameterArray = ToParameterArray(aColumnDic);
                List<Parameter> parameters = new List<Parameter>();
                // The ParameterArray is copied into a list so the fixed fields below can be
                // appended to it.
                foreach (Parameter parameter in parameterArray.ToArray())
                {
                    parameters.Add(parameter);
                }
                // An empty column dictionary produces no parameters, and the method returns false
                // without writing.
                if (parameters == null || parameters.Count == 0)
                {
                    return false;
                }
                // When a channel id column is present and its value converts to a positive long,
                // the row gets one MaterialLibRelationVo with LibType 2, LibId set to the channel
                // and IndexInMaterial 1. For example, a value of "0" or a non-numeric value
                // converts to 0 and adds no relation.
                KeyValuePair<SqlColumn, object> channel = aColumnDic.Find(PredicateCache.Instance.IsChannelIdColumn);
                // The null-key check covers the case where no channel column was found in the
                // dictionary.
                if ((object)channel.Key != null && channel.Value != null)
                {
                    long channelId = MyConvert.ToLong(channel.Value, 0L);
                    if (channelId > 0L)
                    {
                        MaterialLibRelationVo relation = new MaterialLibRelationVo();
                        relation.LibType = 2;
                        relation.LibId = channelId;
                        relation.IndexInMaterial = 1;
                        MaterialLibRelationVo[] relations = new MaterialLibRelationVo[] { relation };
                        parameters.Add(HuiChuanData.ComponentAndroidAppDetailEditor.MaterialLibRelations == (Value)relations);
                    }
                }
                // These four fields are appended after the caller's columns: the allocated id,
                // editor tag 1, status 5 and the validation result.
                parameters.Add(HuiChuanData.ComponentAndroidAppDetailEditor.ComponentID == (Value)componentId);
                parameters.Add(HuiChuanData.ComponentAndroidAppDetailEditor.EditorTag == (Value)(short)1);
                parameters.Add(HuiChuanData.ComponentAndroidAppDetailEditor.Status == (Value)5);
                parameters.Add(HuiChuanData.ComponentAndroidAppDetailEditor.LocalStatus == localStatus);
                // Only a negative result counts as a failed insert. A result of zero affected rows
                // still continues.
                if (HuiChuanData.ComponentAndroidAppDetailEditor.Insert(parameters.ToArray()).ExecuteNonQuery(index) < 0)
                {
                    return false;
                }
                // Registers the new id in the component list under type code 105010. A negative
                // result ends the add with false.
                if (BComponentList.Insert(index, componentId, 105010) < 0)
                {
                    return false;
                }
                // total is always 1 here, so the method returns true only when InsertTag returns
                // more than zero. For example, a return of 1 gives success 1 == total 1, which is
                // true, while a return of 0 gives false.
                if (BTag.InsertTag(index, componentId, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentAndroidAppDetail, localStatus, null) > 0)
                {
                    Interlocked.Increment(ref success);
                }
                total++;
                return success == total;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126592), ex);
                return false;
            }
        }

        /// <summary>
        /// Converts each column and value pair through BTag.GetParameter, which appends into the
        /// same array passed by ref. The order follows the dictionary's enumeration.
        /// </summary>
        private static ParameterArray ToParameterArray(Dictionary<SqlColumn, object> columns)
        {
            ParameterArray parameters = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> pair in columns)
            {
                BTag.GetParameter(pair.Key.Column, pair.Value, ref parameters, false);
            }
            return parameters;
        }

        /// <summary>
        /// Builds copy text for the given ids. Each row starts on a new line and holds the account
        /// name followed by every mCopyColumn value as formatted by GetColumnText, with the 26018
        /// separator after each field. Cancellation and exceptions return the text built so far.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            AccountFilter filter = new AccountFilter();
            filter.AccountId = acc;
            StringBuilder builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return builder;
                }
                DBIndex index = DBKeyHelper.GetDBIndex(filter.AccountId);
                Command command = HuiChuanData.ComponentAndroidAppDetailEditor.Select(mCopyColumn.ToArray());
                // Restricts the select to rows whose ComponentID is in the supplied list.
                command.WhereBuilder = (WhereBuilder)(HuiChuanData.ComponentAndroidAppDetailEditor.ComponentID == list.ToArray());
                DataReader reader = command.ExecuteDataReader(index);
                // If no configured account matches, the name is null, and StringBuilder.Append
                // writes nothing for it.
                string accountName = AppConfig.AccountList.Find(filter.IsAccountMatch)?.AName;
                int count = 0;
                foreach (DataReaderItem row in reader.Read())
                {
                    // Rows are only counted when a progress object exists, and the progress is
                    // advanced in batches rather than once per row.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return builder;
                        }
                        Interlocked.Increment(ref count);
                        // Once count reaches LargeTaskCount, count is added to the progress value
                        // and reset. For example, with LargeTaskCount 100 and a progress value of
                        // 0, the 100th row sets the value to 100 and count goes back to 0.
                        if (count >= AppConfig.LargeTaskCount)
                        {
                            lock (CopyLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += count;
                                aProgress.SetValue(value);
                                count = 0;
                            }
                        }
                    }
                    // The line break comes before each row, so the output begins with an empty
                    // line.
                    builder.AppendLine();
                    builder.Append(accountName);
                    builder.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (SqlColumn column in mCopyColumn)
                    {
                        builder.Append(GetColumnText(column, row));
                        builder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return builder;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return builder;
            }
        }

        /// <summary>
        /// Picks a formatting rule by comparing the column name with four lookup messages. Any
        /// other column is returned as its plain ToString value.
        /// </summary>
        private static string GetColumnText(SqlColumn column, DataReaderItem row)
        {
            string name = column.Name;
            if (name == StringResources.StringLookup.GetMessage(3916))
            {
                // The cell is cast to string and parsed, and text that does not parse becomes 0. A
                // parsed -1 is shown as message 26010, and any other number is formatted with the
                // format string from message 25998.
                double value = MyConvert.ToDouble((string)row[column.Name], 0d);
                if (value == -1d)
                {
                    return StringResources.StringLookup.GetMessage(26010);
                }
                return value.ToString(StringResources.StringLookup.GetMessage(25998));
            }
            if (name == StringResources.StringLookup.GetMessage(25744))
            {
                // Pause state text comes from CommonTypeManager.GetPauseDesc.
                return CommonTypeManager.GetPauseDesc(row[column.Name]);
            }
            if (name == StringResources.StringLookup.GetMessage(25850))
            {
                // Three known values map to three messages. Any other value falls back to the same
                // text as the first known value.
                string text = row[column.Name].ToString();
                if (text == StringResources.StringLookup.GetMessage(125382))
                {
                    return StringResources.StringLookup.GetMessage(240);
                }
                if (text == StringResources.StringLookup.GetMessage(125388))
                {
                    return StringResources.StringLookup.GetMessage(248);
                }
                if (text == StringResources.StringLookup.GetMessage(125394))
                {
                    return StringResources.StringLookup.GetMessage(262);
                }
                return StringResources.StringLookup.GetMessage(240);
            }
            if (name == StringResources.StringLookup.GetMessage(114286))
            {
                string description;
                // The finance state description is returned through the out parameter.
                GetCommonType.GetFinanceStateDesc(row[column.Name], out description);
                return description;
            }
            return row[column.Name].ToString();
        }

        /// <summary>
        /// Routes to PasteCopy or PasteCut by editType. Any other edit type does nothing.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopy(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        PasteCut(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), ex);
            }
        }

        /// <summary>
        /// A single CopyTargetContext, holding the target index and select command, is built once
        /// and shared by every source account. Each source account gets its own ComponentCopier
        /// with its own source index. Accounts are processed one after another because each
        /// Parallel.ForEach blocks until its chunks finish.
        /// </summary>
        private static void PasteCopy(long targetAccount, Dictionary<long, List<long>> indexs, Progress progress)
        {
            CopyTargetContext target = new CopyTargetContext();
            target.aTargetAccount = targetAccount;
            target.aProgress = progress;
            try
            {
                target._TargetIndex = DBKeyHelper.GetDBIndex(target.aTargetAccount);
                target._SelectCommand = HuiChuanData.ComponentAndroidAppDetailEditor.Select(SelectColumns.ToArray());
                foreach (long sourceAccount in indexs.Keys)
                {
                    ComponentCopier copier = new ComponentCopier();
                    copier.TargetContext = target;
                    copier._SourceAccount = sourceAccount;
                    copier._SourceIndex = DBKeyHelper.GetDBIndex(copier._SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[copier._SourceAccount], AppConfig.TaskCount), copier.CopyComponents);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), ex);
            }
        }

        /// <summary>
        /// Follows the same shape as PasteCopy, but uses a ComponentSyncer per source account.
        /// </summary>
        private static void PasteCut(long targetAccount, Dictionary<long, List<long>> indexs, Progress progress)
        {
            PasteCutContext target = new PasteCutContext();
            target.aProgress = progress;
            target.aTargetAccount = targetAccount;
            try
            {
                target._TargetIndex = DBKeyHelper.GetDBIndex(target.aTargetAccount);
                target._SelectCommand = HuiChuanData.ComponentAndroidAppDetailEditor.Select(SelectColumns.ToArray());
                foreach (long sourceAccount in indexs.Keys)
                {
                    ComponentSyncer syncer = new ComponentSyncer();
                    syncer.TargetContext = target;
                    syncer._SourceAccount = sourceAccount;
                    // Cancellation is checked before each source account. Returning here leaves
                    // the accounts already processed as they are.
                    if (syncer.TargetContext.aProgress != null && syncer.TargetContext.aProgress.IsCancel)
                    {
                        return;
                    }
                    syncer._SourceIndex = DBKeyHelper.GetDBIndex(syncer._SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[syncer._SourceAccount], AppConfig.TaskCount), syncer.SyncComponents);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), ex);
            }
        }

        /// <summary>
        /// Deletes the ids in parallel chunks through BatchState.RunDelete and returns its _Count.
        /// An exception returns the count reached so far.
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            BatchState state = new BatchState();
            state.aProgress = aProgress;
            state.list = list;
            state._Count = 0;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return 0;
                }
                state._Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> chunks = ListSplitHelper<long>.SplitByCount(state.list, AppConfig.TaskCount);
                // The _Lock value is assigned on the shared state before the chunks are
                // dispatched.
                state._Lock = StringResources.StringLookup.GetMessage(125456);
                Parallel.ForEach(chunks, state.RunDelete);
                // A cancellation seen after the run returns 0, even if some chunks had already
                // finished.
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return 0;
                }
                return state._Count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                return state._Count;
            }
        }

        /// <summary>
        /// Re-adds the ids in parallel chunks through AddJob.RunAdd and returns its _SuccessCount.
        /// Cancellation before or after the run returns 0.
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            AddJob job = new AddJob();
            job.aProgress = aProgress;
            job.AccountId = acc;
            job._SuccessCount = 0;
            try
            {
                if (job.aProgress != null && job.aProgress.IsCancel)
                {
                    return 0;
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), job.RunAdd);
                if (job.aProgress != null && job.aProgress.IsCancel)
                {
                    return 0;
                }
                // SetUUID runs only after a run that completed without cancellation. The cancel
                // returns and the exception path both skip it.
                AddMaterialID.SetUUID(job.AccountId);
                return job._SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126652), ex);
                return job._SuccessCount;
            }
        }

        /// <summary>
        /// Applies the common-string word edit to the ids in parallel chunks, with at most four
        /// running at once.
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordCommonEditJob job = new WordCommonEditJob();
            job.aProgress = aProgress;
            job.AccountId = acc;
            try
            {
                // The as cast gives null for a different model type. The Columns access below then
                // throws, and the exception is caught and logged.
                job.wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (job.aProgress != null && job.aProgress.IsCancel)
                {
                    return;
                }
                job._Columns = MergeColumns(job.wordCommonEditModel.Columns);
                job._Index = DBKeyHelper.GetDBIndex(job.AccountId);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, job.RunWordCommonEdit);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>
        /// Builds update parameters for one row from the common-string edit model. It also rebuilds
        /// the row's local status JSON, with each changed column re-validated. It returns false
        /// when no column changed, and in that case no LocalStatus parameter is added.
        /// </summary>
        private static bool ApplyWordEditCommon(long accountId, string localStatus, DataReaderItem row, WordCommonEditModel model, ref ParameterArray parameters)
        {
            try
            {
                string localStatusJson = null;
                // The existing status list is deserialized so each changed column's entry can be
                // replaced by name.
                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool changed = false;
                for (int index = 0; index < model.Columns.Count; index++)
                {
                    Column column = model.Columns[index].Column;
                    string name = column.Name;
                    string lowerName = name.ToLower();
                    // The three column names matched here, compared in lower case, are edited
                    // through WordEditCommonHttp and receive its NewValue. All other columns
                    // receive model.CommonString itself.
                    if (lowerName == StringResources.StringLookup.GetMessage(3716) || lowerName == StringResources.StringLookup.GetMessage(6238) || lowerName == StringResources.StringLookup.GetMessage(6418))
                    {
                        // With IsSkipNull set, a column whose current value is null or empty is
                        // left untouched.
                        if (!(model.IsSkipNull && string.IsNullOrEmpty((string)row[name])))
                        {
                            WordEditResult result = WordEditHelper.WordEditCommonHttp((string)row[name], model.CommonString);
                            string newValue = result.NewValue;
                            if (result.Result)
                            {
                                parameters.Add(column, newValue, false);
                                statusList = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column, newValue, null), statusList, name);
                                changed = true;
                            }
                        }
                    }
                    else if (!(model.IsSkipNull && string.IsNullOrEmpty((string)row[name])) && WordEditHelper.WordEditCommon((string)row[name], model.CommonString).Result)
                    {
                        parameters.Add(column, model.CommonString, false);
                        statusList = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column, model.CommonString, null), statusList, name);
                        changed = true;
                    }
                }
                if (!changed)
                {
                    return false;
                }
                // The status list is serialized once, after all columns are processed, so a single
                // LocalStatus parameter reflects every change.
                localStatusJson = MyJson.SerializeObject(statusList, "");
                parameters.Add(HuiChuanData.ComponentAndroidAppDetailEditor.LocalStatus, localStatusJson, false);
                return true;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }

        /// <summary>
        /// Clears the chosen columns for the ids in parallel chunks through WordDeleteJob, with at
        /// most four running at once. A null or mismatched model throws, and the exception is
        /// caught and logged.
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteJob job = new WordDeleteJob();
            job.aProgress = aProgress;
            job.Ids = Ids;
            try
            {
                job.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (job.aProgress != null && job.aProgress.IsCancel)
                {
                    return;
                }
                job._Columns = MergeColumns(job.wordDeleteEditModel.Columns);
                job._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(job.Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, job.RunWordDelete);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// Sets every chosen column that currently holds text to an empty string and re-validates
        /// it with "". Columns that are already empty are skipped. For example, with two columns
        /// holding "abc" and "", one column parameter plus LocalStatus is added and the method
        /// returns true.
        /// </summary>
        private static bool ApplyWordEditDelete(string localStatus, DataReaderItem row, WordDeleteEditModel model, ref ParameterArray parameters)
        {
            try
            {
                string localStatusJson = null;
                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool changed = false;
                for (int index = 0; index < model.Columns.Count; index++)
                {
                    Column column = model.Columns[index].Column;
                    string name = column.Name;
                    if (!string.IsNullOrEmpty((string)row[name]))
                    {
                        parameters.Add(column, "", false);
                        statusList = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column, "", null), statusList, name);
                        changed = true;
                    }
                }
                if (!changed)
                {
                    return false;
                }
                localStatusJson = MyJson.SerializeObject(statusList, "");
                parameters.Add(HuiChuanData.ComponentAndroidAppDetailEditor.LocalStatus, localStatusJson, false);
                return true;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        /// <summary>
        /// Runs find-and-replace on the ids in parallel chunks, with at most four running at once.
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordEditReplaceContext context = new WordEditReplaceContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            context.Ids = Ids;
            try
            {
                context.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return;
                }
                context._Columns = MergeColumns(context.wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt before the parallel run and
                // stored on the shared context.
                context._Regex = WordEditHelper.GetWordEditRegex(context.wordReplaceEditModel.FindString, context.wordReplaceEditModel.ROpt);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(context.Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.RunWordReplace);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }
    }
}
