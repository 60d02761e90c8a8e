/*
 * Builds and runs the database commands used by batch edits of plans, keywords and ideas. The
 * Get*Command wrappers ask a Table for an insert, update or delete command, and most of them turn
 * a null table or a thrown exception into null, so their result can be added straight to a command
 * list. The Idea* builders append two or three commands per item to a shared list. ExCommand,
 * ExCommandWritten or the upload methods then send that whole list in one ExecuteNonQuery call.
 * Progress is a running total held in the Progress value, and ExCommand and ReportProgress add to
 * it under a lock chosen by the caller, so parallel workers sharing one Progress don't lose
 * counts.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// SQL Command常用方法
    /// </summary>
    public class BCommandHelper
    {
        #region  Base


        /// <summary>
        /// 获取插入语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command? GetInsertCommand(Prilarix.Data.V3.Table table, Func<Parameter[]>? GetParameter)
        {
            // Any exception from Table.Insert, or from the parameter callback, is logged and
            // turned into null, so one bad row doesn't stop the caller's batch build; the command
            // lists are typed to hold such null entries.
            try
            {

                if (table == null)
                {
                    return null;
                }
                else
                {
                    // The callback runs only here, after the table check, so it is never invoked
                    // for a null table; a null callback passes null parameters to Insert.
                    return table.Insert(GetParameter?.Invoke());
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("65e5cf35-f9ff-4dfe-87c8-e92321a0d513", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取插入语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command? GetInsertCommand(Prilarix.Data.V3.Table table, params Parameter[]? parameters)
        {
            try
            {

                if (table == null)
                {
                    return null;
                }
                else
                {
                    // Because of params, calling with no extra arguments gives an empty array,
                    // while an explicit null reaches Insert as null.
                    return table.Insert(parameters);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("65e5cf35-f9ff-4dfe-87c8-e92321a0d513", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取插入语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command? GetInsertCommand(Prilarix.Data.V3.Table table, Parameters? parameters)
        {
            try
            {
                if (table == null)
                {
                    return null;
                }
                else
                {
                    // The single Parameters set is wrapped in a one-element array so it goes
                    // through the same Insert as the array overload; a null set becomes an array
                    // holding one null rather than a null array.
                    return table.Insert(new Parameters?[1] { parameters });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("65e5cf35-f9ff-4dfe-87c8-e92321a0d513", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取插入语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command? GetInsertCommand(Prilarix.Data.V3.Table table, Parameters[]? parameters)
        {
            try
            {
                if (table == null)
                {
                    return null;
                }
                else
                {
                    // The array is passed through unchanged, so a null or empty array reaches
                    // Insert as it is.
                    return table.Insert(parameters);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("65e5cf35-f9ff-4dfe-87c8-e92321a0d513", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取更新的语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command? GetUpdataCommand(Prilarix.Data.V3.Table table, Func<Parameter[]>? GetParameter, WhereBuilder whereBuilder)
        {
            // This has the same null and exception handling as the insert wrappers, under its own
            // log key; the whereBuilder goes straight to Update, so it alone decides which rows
            // the command touches.
            try
            {

                if (table == null)
                {
                    return null;
                }
                else
                {
                    // The parameter callback is evaluated inside the try, so an exception thrown
                    // while building the values is also caught and yields null.
                    return table.Update(GetParameter?.Invoke(), whereBuilder);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("1e572f59-2317-4252-8b02-50cb97bc0b96", ex);
                return null;
            }
        }

        /// <summary>
        /// This overload takes a ready parameter array, as AddCommand uses it; whereBuilder may be
        /// null and is handed to Update unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command? GetUpdataCommand(Prilarix.Data.V3.Table table, Parameter[]? GetParameter, WhereBuilder? whereBuilder)
        {
            try
            {

                if (table == null)
                {
                    return null;
                }
                else
                {
                    return table.Update(GetParameter, whereBuilder);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("1e572f59-2317-4252-8b02-50cb97bc0b96", ex);
                return null;
            }
        }

        /// <summary>
        /// This overload takes one Parameters set instead of an array and is otherwise identical,
        /// including the shared log key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command? GetUpdataCommand(Prilarix.Data.V3.Table table, Parameters? GetParameter, WhereBuilder? whereBuilder)
        {
            try
            {

                if (table == null)
                {
                    return null;
                }
                else
                {
                    return table.Update(GetParameter, whereBuilder);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("1e572f59-2317-4252-8b02-50cb97bc0b96", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取删除的语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command GetDeleteComman(Prilarix.Data.V3.Table table, WhereBuilder whereBuilder)
        {
            // Unlike the insert and update wrappers, there is no null check or catch here, so a
            // null table or a failing Delete throws to the caller.
            return table.Delete(whereBuilder);
        }

        /// <summary>
        /// Queues one plan's editor update, as BPlan.AddAuto's negative-word edit calls it while it reads:
        /// the parameters go into a PlanEditor update under the given where. An empty parameter list
        /// queues nothing. The plan and local ids are the row's own, read beside it; the where
        /// already picks the row out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddCommand(List<Prilarix.Data.V3.Command?> commands, List<Parameter> parameters, long aPlanId, long aAddId, WhereBuilder whereBuilder)
        {
            if (parameters == null || parameters.Count == 0) return;
            // GetUpdataCommand returns null when it fails, and that null is still added, so the
            // list can carry null entries.
            commands.Add(GetUpdataCommand(Prilarix.Data.V3.HuiChuan.PlanEditor, parameters.ToArray(), whereBuilder));
        }
        #endregion

        /// <summary>
        /// The ids of every plan in the account's editor table, as BPlan.BatchPrice's batch edits split
        /// them into worker chunks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<long> GetAllPlan(Prilarix.Data.V3.DBIndex dBIndex)
        {
            var ids = new List<long>();
            // Only the PlanId column is selected, and the reader runs against the given database
            // index.
            var reader = Prilarix.Data.V3.HuiChuan.PlanEditor.Select(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId).ExecuteDataReader(dBIndex);
            // A null reader yields an empty list instead of throwing, so callers that split the
            // ids into chunks get no chunks.
            if (reader == null) return ids;
            foreach (var item in reader.Read())
            {
                // The cast expects the column to come back as a boxed long; any other boxed type
                // throws InvalidCastException here.
                ids.Add((long)item[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]);
            }
            return ids;
        }

        #region 执行方法

        /// <summary>
        /// 执行时, for the callers that give no lock of their own: they share this helper's one.
        /// </summary>
        /// <returns>返回更改的行数</returns>
        public static int ExCommand(Prilarix.Data.V3.DBIndex dBIndex, List<Prilarix.Data.V3.Command?> commands, Progress progress)
            => ExCommand(dBIndex, commands, progress, ExCommandLock);

        /// <summary>
        /// All callers of the three-argument ExCommand overload share this one lock object.
        /// </summary>
        private static readonly string ExCommandLock = nameof(BCommandHelper) + "." + nameof(ExCommand);

        /// <summary>
        /// 执行时
        /// </summary>
        /// <returns>返回更改的行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExCommand(Prilarix.Data.V3.DBIndex dBIndex, List<Prilarix.Data.V3.Command?> commands, Progress progress, string alock, int? count = null)
        {
            try
            {
                // A null or cancelled progress stops before anything runs and returns zero, the
                // same as an empty batch, so the result alone can't tell a skip from a batch with
                // nothing to do.
                if (progress == null || progress.IsCancel)
                {
                    return 0;
                }
                if (commands == null || commands.Count == 0)
                {
                    return 0;
                }
                // The whole batch goes to the database in one call outside the lock, so workers
                // with different batches can run at the same time; only the progress update is
                // serialized.
                int count0 = Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                lock (alock)
                {
                    // The progress value is read, added to and written back in three separate
                    // steps, which is why they sit under the lock: two workers doing this at once
                    // could both read the same old total. ToInt(0) treats an unreadable value as
                    // 0.
                    var samp = progress.Value.ToInt(0);
                    // When count is given it replaces the changed-row count in the progress. For
                    // example, 10 items with 3 commands each that change 30 rows can report a
                    // count of 10, while the method still returns 30.
                    samp = samp + (count ?? count0);
                    progress.SetValue(samp);
                }
                return count0;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("789b8c8e-07e6-4883-a7c8-1af7b6e2dabd", ex);
                // The value -1 marks a failure, which sets it apart from a skipped or empty batch,
                // both of which return 0.
                return -1;
            }
        }
        /// <summary>
        /// Runs a copy batch through ExCommand and tells whether its copies were written, as the
        /// cut/move paths ask before their sources are cleaned up: a non-empty batch only when
        /// ExCommand changed rows (it runs nothing with no progress or once cancelled, and gives
        /// -1 on a failure); an empty batch unless the progress is cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExCommandWritten(Prilarix.Data.V3.DBIndex dBIndex, List<Prilarix.Data.V3.Command?> commands, Progress progress, string alock, int? count = null)
        {
            // Worked cases: 5 commands that change 5 rows give true; 5 commands that give 0 or -1
            // give false; no commands with a null or active progress give true; no commands with a
            // cancelled progress give false.
            return commands.Count > 0 ? ExCommand(dBIndex, commands, progress, alock, count) > 0 : !(progress != null && progress.IsCancel);
        }
        /// <summary>
        /// 执行时
        /// </summary>
        /// <returns>返回更改的行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExCommandNoProgress(Prilarix.Data.V3.DBIndex dBIndex, List<Prilarix.Data.V3.Command?> commands)
        {
            // Unlike ExCommand, there is no try, no cancellation check and no progress update, so
            // a failing command throws to the caller and the row count is returned as it is.
            if (commands == null || commands.Count == 0)
            {
                return 0;
            }
            return Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
        }
        /// <summary>
        /// The batch flush that BKeyword.RestoreKeyword calls from its reader callback: once the two
        /// pending id lists together hold aMax ids, aFlush runs on them under one lock (it clears
        /// them); true when it ran, so the caller reports progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool BatchOperation(ref List<long> aUpdateIds, ref List<long> aDeleteIds, int aMax, Action<List<long>, List<long>> aFlush)
        {
            // The threshold is checked on the combined size before the lock is taken. For example,
            // with aMax 500, 300 updates plus 200 deletes make the flush run. The lists are passed
            // by ref, but this method never replaces them; only aFlush works on them.
            if (aUpdateIds.Count + aDeleteIds.Count < aMax)
            {
                return false;
            }
            // One static lock serializes every flush in the process, whichever caller's lists are
            // being flushed.
            lock (BatchOperationLock)
            {
                aFlush(aUpdateIds, aDeleteIds);
            }
            return true;
        }

        private static readonly string BatchOperationLock = nameof(BCommandHelper) + "." + nameof(BatchOperation);

        /// <summary>
        /// 更新进度
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReportProgress(Progress progress, int count, string alock)
        {
            // Reporting without a progress is skipped quietly rather than thrown.
            if (progress == null)
                return;
            // The read-add-write only excludes other updates made under the same lock object, so
            // ExCommand and this method guard one progress against each other only when given the
            // same alock.
            lock (alock)
            {
                var samp = progress.Value.ToInt(0);
                samp += count;
                progress.SetValue(samp);
            }
        }
        #endregion

        #region  构造SQL语句

        /// <summary>
        /// 创意批量转文案
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaDeleteAdd(List<Prilarix.Data.V3.Command?> Commands, long NewId, Prilarix.Data.V3.DataReaderItem item, Func<long, DataReaderItem, string?, Prilarix.Data.V3.Command> EditorCommand, Func<long, Prilarix.Data.V3.DataReaderItem, ETagType, string?, Prilarix.Data.V3.Command> TagCommand, string Title)
        {
            // Each successful call adds exactly three commands, in this order: the editor row, the
            // tag row with ETagType.Add and no local status, and the idea list entry with the
            // title. It returns 1 to count the item.
            try
            {
                Commands.Add(EditorCommand(NewId, item, null));
                Commands.Add(TagCommand(NewId, item, ETagType.Add, null));
                Commands.Add(BSEMIdeaList.InsertCommand(NewId, item, Title));
                return 1;
            }
            catch (Exception ex)
            {
                // Only the message is logged, without the stack. If a builder throws midway, the
                // commands already added stay in the list, so a failed item can leave one or two
                // of its three commands behind.
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 关于批量文案更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaWordEdit(List<Prilarix.Data.V3.Command?> Commands, long aId, Prilarix.Data.V3.DataReaderItem item, ParameterArray _Array, ETagType _TagType, string _NewLocalstatus, Func<long, ParameterArray, Prilarix.Data.V3.Command> EditorCommand, Func<long, Prilarix.Data.V3.DataReaderItem, ETagType, string?, Prilarix.Data.V3.Command>
             TagCommand, String Title)
        {
            try
            {
                // The editor update takes its values from the prepared ParameterArray, while the
                // tag command gets the caller's tag type and new local status.
                Commands.Add(EditorCommand(aId, _Array));
                Commands.Add(TagCommand(aId, item, _TagType, _NewLocalstatus));
                Commands.Add(BSEMIdeaList.InsertCommand(aId, item, Title));
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 关于地址批量更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaUrlEdit(List<Prilarix.Data.V3.Command?> Commands, long aId, Prilarix.Data.V3.DataReaderItem item, ParameterArray _Array, ETagType _TagType, string _NewLocalstatus, Func<long, ParameterArray, Prilarix.Data.V3.Command> EditorCommand, Func<long, Prilarix.Data.V3.DataReaderItem, ETagType, string?, Prilarix.Data.V3.Command> TagCommand)
        {
            try
            {
                // Only two commands are queued here, and no idea list entry is added for URL
                // edits.
                Commands.Add(EditorCommand(aId, _Array));
                Commands.Add(TagCommand(aId, item, _TagType, _NewLocalstatus));
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 关于段落更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaXLPara(List<Prilarix.Data.V3.Command?> Commands, Prilarix.Data.V3.Command EditorCommand, long aId, Prilarix.Data.V3.DataReaderItem item, ETagType aTagType, string _Localstatus, Func<long, Prilarix.Data.V3.DataReaderItem, ETagType, string?, Prilarix.Data.V3.Command> TagCommand)
        {
            try
            {
                // The editor command arrives already built, so only the tag command is made here.
                Commands.Add(EditorCommand);
                Commands.Add(TagCommand(aId, item, aTagType, _Localstatus));
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 关于创意更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaEdit(List<Prilarix.Data.V3.Command?> Commands, Prilarix.Data.V3.Command EditorCommand, long aId, Prilarix.Data.V3.DataReaderItem item, ETagType aTagType, string _Localstatus, Func<long, Prilarix.Data.V3.DataReaderItem, ETagType, string?, Prilarix.Data.V3.Command> TagCommand)
        {
            try
            {
                // This has the same two-step shape as IdeaXLPara: the ready editor command first,
                // then the tag command built from the item.
                Commands.Add(EditorCommand);
                Commands.Add(TagCommand(aId, item, aTagType, _Localstatus));
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 创意复制转文案
        /// </summary>
        /// <param name="Commands">唯一对象</param>
        /// <param name="aId">文案Id</param>
        /// <param name="newGroupId">新组Id</param>
        /// <param name="newPlanId">新计划Id</param>
        /// <param name="item">创意对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaPasteByParent(List<Prilarix.Data.V3.Command?> Commands, long aId, long newGroupId, long newPlanId, Prilarix.Data.V3.DataReaderItem item, Dictionary<SqlColumn, object>? aColumnDic, string _NewLocalstatus, Func<DataReaderItem, long, string?, Dictionary<SqlColumn, object>?, Prilarix.Data.V3.Command> EditorCommand, Func<long, long, long, ETagType, string?, Prilarix.Data.V3.Command> TagCommand, String Title, String DescText, int TemplateType)
        {
            try
            {
                // The editor builder gets the source item, the new id, the new local status and
                // the optional column overrides, while the tag and list commands are built from
                // the new group and plan ids rather than from the item.
                Commands.Add(EditorCommand(item, aId, _NewLocalstatus, aColumnDic));
                Commands.Add(TagCommand(aId, newGroupId, newPlanId, ETagType.Add, _NewLocalstatus));
                Commands.Add(BSEMIdeaList.InsertCommand(aId, newGroupId, newPlanId, Title, DescText, TemplateType));
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// This is a variant of IdeaDeleteAdd for a new parent. The tag and list commands use the
        /// given group and plan ids, the list entry gets an empty description, and the editor and
        /// tag commands get no local status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaDeleteAddByParent(List<Prilarix.Data.V3.Command?> Commands, long NewId, long NewGroupId, long aNewPlanId, Prilarix.Data.V3.DataReaderItem item, Func<long, DataReaderItem, string?, Prilarix.Data.V3.Command> EditorCommand, Func<long, long, long, ETagType, string?, Prilarix.Data.V3.Command> TagCommand, string Title, int TempType)
        {
            try
            {
                Commands.Add(EditorCommand(NewId, item, null));
                Commands.Add(TagCommand(NewId, NewGroupId, aNewPlanId, ETagType.Add, null));
                Commands.Add(BSEMIdeaList.InsertCommand(NewId, NewGroupId, aNewPlanId, Title, "", TempType));
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 增加模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaAddUpload(List<Prilarix.Data.V3.Command?> Commands, List<long> Ids, ELocalMateriayType MateriayType, Prilarix.Data.V3.DBIndex Index)
        {
            try
            {
                // The queued commands run first, then the IdeaList rows for the ids are deleted
                // and their tags removed, each as its own statement. A failure after the first
                // step leaves the written rows in place. The returned count comes only from the
                // queued commands.
                var count = Operation.ExecuteNonQuery(Index, Commands.ToArray());
                Prilarix.Data.V3.HuiChuan.IdeaList.Delete(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId == Ids.ToArray()).ExecuteNonQuery(Index);
                DelTags(Index, MateriayType, Ids);
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaUpdateUpload(List<Command?> Commands, List<long> Ids, ELocalMateriayType MateriayType, Prilarix.Data.V3.DBIndex Index)
        {
            try
            {
                // This works like IdeaAddUpload, but the IdeaList rows stay and only the tags are
                // cleared.
                var count = Operation.ExecuteNonQuery(Index, Commands.ToArray());
                DelTags(Index, MateriayType, Ids);
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool DelTags(DBIndex dbIndex, ELocalMateriayType aELocalMateriayType, List<long> AIds)
        {
            // Tags are matched by id and by the material type stored in DataTypes, so tags with
            // the same ids under another type are kept.
            WhereBuilder where = Prilarix.Data.V3.HuiChuan.Tag.Id == AIds.ToArray();
            where.And(Prilarix.Data.V3.HuiChuan.Tag.DataTypes == (int)aELocalMateriayType);
            // Success means the deleted count equals the number of ids. For example, 4 ids that
            // delete 3 tags log an error with the type's attached text and return false. Duplicate
            // ids in the list also make the counts differ.
            if (Prilarix.Data.V3.HuiChuan.Tag.Delete(where).ExecuteNonQuery(dbIndex) != AIds.Count)
            {
                AppLogger.Logger.Error(EnumExtensions.GetAttachBinderData(aELocalMateriayType) + "加入模板删除关联标签失败");
                return false;
            }
            return true;
        }


        /// <summary>
        /// 创意批量转文案
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IdeaAdd(List<Prilarix.Data.V3.Command?> Commands, long Id, long groupid, long planid, ETemplateType templateType, String title, String? newLocalStatus, Prilarix.Data.V3.Command EditorCommand, Func<long, long, long, ETagType, string?, Prilarix.Data.V3.Command> GetTagCommand)
        {
            try
            {

                // Unlike IdeaDeleteAdd, this uses BIdeaList rather than BSEMIdeaList for the list
                // entry and passes the template type as an int.
                Commands.Add(EditorCommand);
                var tagCommad = GetTagCommand(Id, groupid, planid, ETagType.Add, newLocalStatus);
                Commands.Add(tagCommad);
                var editRuntime = BIdeaList.InsertCommand(Id, groupid, planid, title, (int)templateType);
                Commands.Add(editRuntime);
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex.Message);
                return -1;
            }
        }

        #endregion


        /// <summary>
        /// Returns column == value with the value first converted by the To* extension converters,
        /// so any conversion failure or default comes from those converters and not from this
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter GetValue(Column column, Object value)
        {
            // The value is converted to the column's declared type before the equality parameter
            // is built. Types without a case, including UInt, fall through to a string.
            switch (column.Type)
            {

                case DataType.Short:
                    return column == value.ToShort();
                case DataType.UShort:
                    return column == value.ToShort();

                case DataType.Int:
                    return column == value.ToInt();
                case DataType.Long:
                    return column == value.ToLong();
                case DataType.ULong:
                    return column == value.ToLong();

                case DataType.Float:
                    return column == value.ToFloat();

                case DataType.Double:
                    return column == value.ToDouble();
                case DataType.DateTime:
                    return column == value.ToDateTime();
                // Date columns are converted to DateTime, the same as DateTime columns.
                case DataType.Date:
                    return column == value.ToDateTime();

                case DataType.Decimal:
                    return column == value.ToDecimal();
                default:
                    return column == MyConvert.ToString(value);
            }
        }

        /// <summary>
        /// Runs one paste from the source account into the target account (032 BSEMSeniorProductDetails.CopyCut:
        /// the paste body gets both accounts and the progress); a cancelled progress skips it, and
        /// aAfterPaste (when given) runs once the paste body has finished.
        /// </summary>
        public static void PasteModel(long aSourceAcc, long aTargetAcc, Action<long, long, Progress?> aPaste, Progress? aProgress, Action? aAfterPaste)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            aPaste(aSourceAcc, aTargetAcc, aProgress);
            // aAfterPaste runs whatever the paste body did, but not if the paste body throws,
            // because the exception leaves before this line.
            aAfterPaste?.Invoke();
        }

    }
    /// <summary>
    /// This class declares no members.
    /// </summary>
    public class BExecuteHelper
    {


    }
}
