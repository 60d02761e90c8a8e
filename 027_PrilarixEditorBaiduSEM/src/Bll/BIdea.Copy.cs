/*
 * Copies and pastes Baidu SEM ideas between accounts and groups, and adds helpers for idea local
 * status, update parameters, join lists and counts. Each copy or paste method turns an account id
 * into a DBIndex with DBKeyHelper.GetTableIndex and builds a select command for ideas. It then
 * streams the rows through ExecuteDataReader into a callback that adds one generated Command per
 * row, and only after reading runs the collected batch with BTag.ExequteCommand. Cancellation is
 * checked on the shared Progress object before work starts. DoCopy, DoCopyPaste and DoPaste log
 * failures instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// For each source account key in aObjIdList, selects the listed idea ids from that
        /// account's index. Every returned row becomes an idea-add command from
        /// _CopyCommandUtils.IdeaAdd. The batch for one key runs on the source index before the
        /// next key is read. Cancellation is checked again between keys, so a cancel stops before
        /// the next account but not in the middle of a batch. Example: aObjIdList {5: [11, 12]}
        /// reads ideas 11 and 12 from account 5's index and queues one command per row read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DoCopy(Progress e, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> aObjIdList)
        {
            try
            {
                if (e != null && e.IsCancel)
                {
                    return;
                }
                DBKeyHelper.GetTableIndex(0, aTargetAcc);
                // IdeaAdd receives mAllColumn followed by BsVjIWnuYw, while the select below
                // requests only mAllColumn.
                var columns = new List<SqlColumn>();
                columns.AddRange(BIdea.mAllColumn);
                columns.AddRange(BIdea.BsVjIWnuYw);
                var command = BIdeaEditor.GetJoinSelectCommand(BIdea.mAllColumn);
                // The enumerator is disposed in the finally block below, so an early return on
                // cancel still releases it.
                var enumerator = aObjIdList.Keys.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        if (e != null && e.IsCancel)
                        {
                            return;
                        }
                        var _SourceIndex = DBKeyHelper.GetTableIndex(0, enumerator.Current);
                        // The same command object is reused for every key, and its filter is
                        // overwritten with the current key's id list each time.
                        command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == aObjIdList[enumerator.Current].ToArray());
                        // A fresh list for each key keeps each account's batch separate from the
                        // others.
                        var commands = new List<Command>();
                        var i = 0;
                        Func<DataReaderItem, bool>
                            action = data =>
                            {
                                var accoutId = data.GetLong(Prilarix.Data.V3.Sem.IdeaEditor.AccountId);
                                // The index for the new idea comes from the row's own AccountId
                                // column, not from aTargetAcc.
                                DBIndex targetIndex = DBKeyHelper.GetTableIndex(0, accoutId);
                                CmdCopy cmdCopy = _CopyCommandUtils.IdeaAdd(targetIndex, columns, data, out _);
                                commands.Add(cmdCopy.Command);
                                return false;
                            };
                        // The callback only collects commands while rows are read; nothing is
                        // written until ExequteCommand runs afterwards.
                        command.ExecuteDataReader(_SourceIndex, action, 10000, true);
                        BTag.ExequteCommand(commands, _SourceIndex, 0);
                        BTag.Report(e, hI5jUX6qfX, ref i, 0);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining keys and is only logged, so callers never see
                // it.
                Logger.Log.Error("Copy idea failed", ex);
            }
        }

        /// <summary>
        /// Reads the group id, plan id, idea id and tag of each idea in group idGroupId on
        /// aTargetAcc's index. For each row with a non-zero tag, it queues a mode-1 paste command
        /// that passes the idea id as both id arguments of MakeCmdPaste. Rows with tag 0 return
        /// true from the callback and add nothing. This method has no try/catch and no cancellation
        /// check, so exceptions reach the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void pasteIdea_FromIdSource(long aTargetAcc, long idGroupId, Progress e)
        {
            DBIndex _Index = DBKeyHelper.GetTableIndex(0, aTargetAcc);
            var command = GetJoinCommand(new List<SqlColumn>
            {
                Prilarix.Data.V3.Sem.IdeaList.GroupId, 
                Prilarix.Data.V3.Sem.IdeaList.PlanId, 
                Prilarix.Data.V3.Sem.IdeaEditor.IdeaId, 
                Prilarix.Data.V3.Sem.IdeaEditor.Tag
            });
            command.WhereBuilder = (Prilarix.Data.V3.Sem.IdeaList.GroupId == idGroupId);
            var commands = new List<Command>();
            var i = 0;
            Func<DataReaderItem, bool> action = data =>
            {
                if (data[Prilarix.Data.V3.Sem.IdeaEditor.Tag].AsInt() == 0)
                {
                    return true;
                }
                var idTag = data.GetInt(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId);
                CmdPaste makeCmdPaste = _CopyPasterUtils.MakeCmdPaste(_Index, idTag, idTag, 1);
                commands.Add(makeCmdPaste.Command);
                return false;
            };

            command.ExecuteDataReader(_Index, action, 10000, true);
            BTag.ExequteCommand(commands, _Index, 0);
            BTag.Report(e, XNije7uAyV, ref i, 0);
        }

        /// <summary>
        /// Pastes the ideas of aSourceGroupId from the source account into newGroupId and newPlanId
        /// on the target account. The select joins IdeaList to IdeaEditor on IdeaId and filters by
        /// the source group. Each row read adds one mode-2 MakeCmdPaste command built for the
        /// target index. Example: a source group with three joined idea rows yields three commands,
        /// which run together on the target index after reading ends.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DoCopyPaste(Progress e, long aSourceAcc, long aSourceGroupId, long aTargetAcc,
            long newPlanId, long newGroupId)
        {
            try
            {
                if (e != null && e.IsCancel)
                {
                    return;
                }
                // Reads go to the source account's index and writes to the target account's index,
                // which can be different.
                DBIndex sourceIndex = DBKeyHelper.GetTableIndex(0, aSourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
                var command =
                    ((Table)Prilarix.Data.V3.Sem.IdeaList).Select(mAllColumn.ToArray());
                command.InnerJoin((Table)Prilarix.Data.V3.Sem.IdeaEditor,
                    new ColumnPair[]
                    {
                        new ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.IdeaEditor.IdeaId)
                    });
                command.WhereBuilder = (Prilarix.Data.V3.Sem.IdeaList.GroupId == aSourceGroupId);
                var commands = new List<Command>();
                Func<DataReaderItem, bool> action = data =>
                {
                    CmdPaste pasteCommand = _CopyPasterUtils.MakeCmdPaste(_TargetIndex, newGroupId, newPlanId, 2);
                    commands.Add(pasteCommand.Command);
                    return true;
                };
                command.ExecuteDataReader(sourceIndex, action, 10000, true);
                BTag.ExequteCommand(commands, _TargetIndex, 0);
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Paste idea failed", ex);
            }
        }

        /// <summary>
        /// Works like DoCopyPaste, but for each row read it first calls pasteIdea_FromIdSource and
        /// then queues a mode-2 paste for the target index. After reading, two batches run in a
        /// fixed order: _sourcecommands on the source index, then _targetcommands on the target
        /// index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DoPaste(Progress e, long aSourceAcc, long aSourcePlanId, long aSourceGroupId, long aTargetAcc,
            long newPlanId, long newGroupId)
        {
            try
            {
                if (e != null && e.IsCancel)
                {
                    return;
                }
                DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(0, aSourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
                var command =
                    ((Table)Prilarix.Data.V3.Sem.IdeaList).Select(mAllColumn.ToArray());
                command.InnerJoin((Table)Prilarix.Data.V3.Sem.IdeaEditor,
                    new ColumnPair[]
                    {
                        new ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.IdeaEditor.IdeaId)
                    });
                command.WhereBuilder = (Prilarix.Data.V3.Sem.IdeaList.GroupId == aSourceGroupId);
                var _sourcecommands = new List<Command>();
                var _targetcommands = new List<Command>();
                Func<DataReaderItem, bool> action = (data) =>
                {
                    // This nested call reads and writes at once for each source row, before the
                    // outer batches run; an exception from it ends the whole paste in the catch
                    // below.
                    BIdea.pasteIdea_FromIdSource(aSourceGroupId, newGroupId, e);
                    CmdPaste makeCmdPaste = _CopyPasterUtils.MakeCmdPaste(_TargetIndex, newGroupId, newPlanId, 2);
                    _targetcommands.Add(makeCmdPaste.Command);
                    return true;
                };
                command.ExecuteDataReader(_SourceIndex, action, 10000, true);
                BTag.ExequteCommand(_sourcecommands, _SourceIndex, 0);
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 0);
            }
            catch (Exception ex)
            {
                Logger.Log.Error("Paste idea failed", ex);
            }
        }

        /// <summary>
        /// Returns true when the row's Tag is non-zero and false when it is 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool NoNeedMove(DBIndex _Index, DataReaderItem data)
        {
            bool result;
            if (data[Prilarix.Data.V3.Sem.IdeaEditor.Tag].AsInt() != 0){
                result = true;
            }
            else{
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the local-status list for one column. Entries whose ColumnName equals
        /// aSorceColumn are removed. When aRet is non-null, a new entry with its ErrorCode is
        /// added, and a null list is created first. Example: the list [{A,1},{B,2}] with column A
        /// and a null aRet returns JSON for [{B,2}]. The passed list is changed in place, and a
        /// null or empty result gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildLocalStatus(ValidResult aRet, List<LocalStatusModel> aOldList, string aSorceColumn)
        {
            if (aRet != null)
            {
                if (aOldList != null)
                {
                    aOldList.RemoveAll(n => n.ColumnName == aSorceColumn);
                }
                else
                {
                    aOldList = new List<LocalStatusModel>();
                }
                aOldList.Add(new LocalStatusModel()
                {
                    ColumnName = aSorceColumn,
                    ErrorCode = aRet.ErrorCode
                });
            }
            else if (aOldList != null)
            {
                aOldList.RemoveAll(n => n.ColumnName == aSorceColumn);
            }
            string result;
            if (aOldList == null || aOldList.Count == 0)
            {
                result = "";
            }
            else
            {
                result = MyJson.SerializeObject(aOldList, "");
            }
            return result;
        }

        /// <summary>
        /// Adds the column value through AddColumnValue, then Tag, then Status only when aStatus
        /// has a value, then LocalStatus even when it is null. Tag is narrowed to short before
        /// being stored as int?. Example: an aTag of 70000 becomes 4464.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Parameters BuildParameters(Column aColumn, object aData, int aTag,
            string aLocalStatus = null, Nullable<int> aStatus = null)
        {
            var parameterArray = new ParameterArray();
            AddColumnValue(aColumn, aData, parameterArray);
            parameterArray.Add(Prilarix.Data.V3.Sem.IdeaEditor.Tag, (int?)(short)aTag, false);
            if (aStatus != null)
            {
                parameterArray.Add(Prilarix.Data.V3.Sem.IdeaEditor.Status, aStatus, false);
            }

            parameterArray.Add(Prilarix.Data.V3.Sem.IdeaEditor.LocalStatus, aLocalStatus, false);
            return parameterArray;
        }

        /// <summary>
        /// Describes inner joins from IdeaList through IdeaEditor, GroupList, PlanList,
        /// GroupEditor, PlanEditor and Account. It also adds left joins to IdeaReportConvertStatis,
        /// so ideas with no statistics rows are still returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.JoinTable[] GetIdeaJoins(DBIndex dBIndex)
        {
            JoinTable[] array = new JoinTable[]
            {
                new JoinTable(Prilarix.Data.V3.Sem.IdeaList, TableJoin.InnerJoin, Prilarix.Data.V3.Sem.IdeaEditor),
                new JoinTable(Prilarix.Data.V3.Sem.IdeaList, TableJoin.InnerJoin, Prilarix.Data.V3.Sem.GroupList),
                new JoinTable(Prilarix.Data.V3.Sem.GroupList, TableJoin.InnerJoin, Prilarix.Data.V3.Sem.PlanList),
                new JoinTable(Prilarix.Data.V3.Sem.GroupList, TableJoin.InnerJoin, Prilarix.Data.V3.Sem.GroupEditor),
                new JoinTable(Prilarix.Data.V3.Sem.PlanList, TableJoin.InnerJoin, Prilarix.Data.V3.Sem.PlanEditor),
                new JoinTable(Prilarix.Data.V3.Sem.PlanList, TableJoin.InnerJoin, Prilarix.Data.V3.Sem.Account),
                new JoinTable(Prilarix.Data.V3.Sem.IdeaList, TableJoin.LeftJoin, Prilarix.Data.V3.Sem.IdeaReportConvertStatis),
                new JoinTable(Prilarix.Data.V3.Sem.IdeaList, TableJoin.LeftJoin, Prilarix.Data.V3.Sem.IdeaReportConvertStatis)
            };

            return array;
        }

        /// <summary>
        /// Counts ideas whose GroupId equals materialId and whose Tag is non-zero, using
        /// BIdeaEditor's join select over the given columns. The platform value is passed as the
        /// first GetTableIndex argument, where the other methods here pass 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SelectByIdeaId(long accId, long materialId, SqlColumn[] IdeaColumn,
            EPlatform aPlat = EPlatform.Baidu)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Prilarix.Data.V3.Sem.IdeaList.GroupId == materialId);
            whereBuilder.And(Prilarix.Data.V3.Sem.IdeaEditor.Tag != 0);
            DBIndex tableIndex = DBKeyHelper.GetTableIndex((int)aPlat, accId);
            Command joinSelectCommand =
                BIdeaEditor.GetJoinSelectCommand(new List<SqlColumn>(IdeaColumn));
            joinSelectCommand.WhereBuilder = whereBuilder;
            return joinSelectCommand.ExecuteCount(tableIndex);
        }
    }
}
