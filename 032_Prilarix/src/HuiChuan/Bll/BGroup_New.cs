/*
 * Copies, moves, deletes and bulk-edits group rows through GroupEditor, each row belonging to an
 * account whose database is found with DBKeyHelper.GetDBIndex. Paste sends Copy or Cut to a pair
 * of routines that take source accounts from the indexs map one at a time. Each splits that
 * account's group ids with ListSplitHelper, runs the pieces through Parallel.ForEach, reads the
 * source rows, queues commands in BCommandHelper's shared lists and runs them with
 * BCommandHelper.ExCommand. The delete and word-edit methods act only on rows whose Status passes
 * a check, and most end by calling BGroupEditor.UpdateTagRepeat. Exceptions are caught and logged,
 * not rethrown.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;

#endregion

namespace Prilarix.HuiChuan.Bll
{
    public partial class BGroup
    {
        #region 粘贴

        /// <summary>
        /// Chooses the copy or cut path by editType; any CopyCutPasteType value other than Copy or
        /// Cut does nothing. This overload uses the routines that take no Progress, so they neither
        /// check for cancellation nor report progress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyGroups(aTargetAccount, indexs);
                        break;
                    case CopyCutPasteType.Cut:
                        CutGroups(aTargetAccount, indexs);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under the paste message and not rethrown, and Paste
                // returns nothing, so a caller cannot tell a failed paste from a finished one.
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Log_Paste, ex);
            }
        }

        /// <summary>
        /// Makes the same choice as the overload above but calls the progress-aware routines, which
        /// look at aProgress.IsCancel between source accounts and pass aProgress on to ExCommand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, Progress aProgress, CopyCutPasteType editType, Dictionary<long, List<long>> indexs)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyWithProgress(aTargetAccount, indexs, aProgress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutWithProgress(aTargetAccount, indexs, aProgress);
                        break;
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Log_Paste, ex);
            }
        }

        /// <summary>
        /// indexs maps each source account id to the group ids chosen in it. Every chosen group is
        /// inserted again under aTargetAccount with Deleted 0, Status IsDefault, IsCheck false and
        /// ExValue 5. Repeat and the ten protect flags are copied from the source row, and the
        /// source rows are left in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static void CopyWithProgress(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            var _TargetAccount = aTargetAccount;
            try
            {
                // The target index is looked up once because every insert goes to the same
                // account's database; each source account gets its own index inside the loop.
                var _TargetIndex = DBKeyHelper.GetDBIndex(_TargetAccount);

                foreach (var item in indexs.Keys)
                {
                    var _SourceAccount = item;
                    // This method checks for cancellation only here, between source accounts.
                    // Returning here also skips the tag refresh and SetUUID that follow the loop.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);

                    // The account's id list is split by AppConfig.TaskCount, and each piece runs
                    // its own select and its own ExCommand on a Parallel.ForEach iteration.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), GroupIds =>
                    {
                        var _SelectCommand = GroupEditor.Select(mAllSource.ToArray());
                        // The where clause needs both the source AccountId and GroupId to be in
                        // this piece, so ids that are not rows of the source account in its
                        // database are not read.
                        _SelectCommand.WhereBuilder = new WhereBuilder().Where(GroupEditor.AccountId, "=", _SourceAccount).And(GroupEditor.GroupId, "in", GroupIds);
                        // The reader callback builds one insert for each matching row and returns
                        // true after each one.
                        _SelectCommand.ExecuteDataReader(_SourceIndex, (rd) =>//查询待复制的数据
                        {
                            // GroupId is not among the inserted columns; the old CopyGroups path
                            // writes Keyword.NULL for it instead.
                            var _Command = GroupEditor.Insert(
                                new SqlColumn(GroupEditor.AccountId, _TargetAccount),
                                new SqlColumn(GroupEditor.Repeat, (long?)rd[GroupEditor.Repeat]),
                                new SqlColumn(GroupEditor.Deleted, 0),
                                new SqlColumn(GroupEditor.Status, GroupStatus.IsDefault),
                                new SqlColumn(GroupEditor.IsCheck, false),
                                new SqlColumn(GroupEditor.ExValue, 5),
                                new SqlColumn(GroupEditor.ProtectFlag0, (int)rd[GroupEditor.ProtectFlag0]),
                                new SqlColumn(GroupEditor.ProtectFlag1, (int)rd[GroupEditor.ProtectFlag1]),
                                new SqlColumn(GroupEditor.ProtectFlag2, (int)rd[GroupEditor.ProtectFlag2]),
                                new SqlColumn(GroupEditor.ProtectFlag3, (int)rd[GroupEditor.ProtectFlag3]),
                                new SqlColumn(GroupEditor.ProtectFlag4, (int)rd[GroupEditor.ProtectFlag4]),
                                new SqlColumn(GroupEditor.ProtectFlag5, (int)rd[GroupEditor.ProtectFlag5]),
                                new SqlColumn(GroupEditor.ProtectFlag6, (int)rd[GroupEditor.ProtectFlag6]),
                                new SqlColumn(GroupEditor.ProtectFlag7, (int)rd[GroupEditor.ProtectFlag7]),
                                new SqlColumn(GroupEditor.ProtectFlag8, (int)rd[GroupEditor.ProtectFlag8]),
                                new SqlColumn(GroupEditor.ProtectFlag9, (int)rd[GroupEditor.ProtectFlag9])
                                );
                            // AdTypeCode is added only when the source value is not DBNull,
                            // because casting DBNull to int would throw InvalidCastException and
                            // end the read.
                            if (rd[GroupEditor.AdTypeCode] != Convert.DBNull)
                            {
                                _Command.InsertColumns.Add(GroupEditor.AdTypeCode, (int)rd[GroupEditor.AdTypeCode]);
                            }
                            // Inserts collect in BCommandHelper.InsertCommands and run only after
                            // the reader has finished this piece.
                            BCommandHelper.InsertCommands.Add(_Command);
                            return true;
                        });
                        int initCapacity = BCommandHelper.InsertCommands.Count;
                        // The batch runs against the target database, not the source one, and is
                        // given aProgress so that progress is reported while it runs.
                        BCommandHelper.ExCommand(_TargetIndex, BCommandHelper.InsertCommands, aProgress, EmptyText, initCapacity);
                    });
                }
                // After every source account is handled, repeat tags in the target database are
                // recomputed once, and then AddMaterialID.SetUUID runs for the target account.
                // Neither runs if cancellation or an exception ends the loop early.
                BGroupEditor.UpdateTagRepeat(_TargetIndex);
                AddMaterialID.SetUUID(aTargetAccount);

            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Log_Paste_Copy, ex);
            }
        }

        /// <summary>
        /// Moves groups instead of copying them. For each chosen row it queues an update for the
        /// target database that sets AccountId to the target, resets Status, IsCheck and ExValue
        /// and recomputes Repeat from the group name for the target account. It pairs that update
        /// with a delete of the same GroupId under the source AccountId in the source database.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static void CutWithProgress(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            var _TargetAccount = aTargetAccount;
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(_TargetAccount);

                foreach (var item in indexs.Keys)
                {
                    var _SourceAccount = item;
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), GroupIds =>
                    {
                        // Rows are read with the mAllSource column list, the same select the copy
                        // routine uses.
                        var _SelectCommand = GroupEditor.Select(mAllSource.ToArray());
                        _SelectCommand.WhereBuilder = new WhereBuilder().Where(GroupEditor.AccountId, "=", _SourceAccount).And(GroupEditor.GroupId, "in", GroupIds);
                        _SelectCommand.ExecuteDataReader(_SourceIndex, (rd) =>//查询剪切的group信息
                        {
                            // The update's where clause holds only GroupId; the source account
                            // filter is on the delete queued below.
                            var _Command = GroupEditor.Update(
                                new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rd[GroupEditor.GroupId]),
                                new SqlColumn(GroupEditor.AccountId, _TargetAccount),
                                new SqlColumn(GroupEditor.Status, GroupStatus.IsDefault),
                                new SqlColumn(GroupEditor.IsCheck, false),
                                new SqlColumn(GroupEditor.Repeat, GroupEditor.GroupName.Valid(new InsertBuilder(GroupEditor.GroupName, _TargetAccount))),
                                new SqlColumn(GroupEditor.ExValue, 5));
                            BCommandHelper.UpdateCommands.Add(_Command);

                            // Matching on both GroupId and the source AccountId limits the delete
                            // to the row that belongs to the source account.
                            var _DCommand = GroupEditor.Delete(new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rd[GroupEditor.GroupId]).And(GroupEditor.AccountId, "=", _SourceAccount));
                            BCommandHelper.DeleteCommands.Add(_DCommand);
                            return true;
                        });


                        // Each row read queues one update and one delete, so the update count is
                        // also passed with the delete batch that follows.
                        int initCapacity = BCommandHelper.UpdateCommands.Count;
                        // The updates run against the target database before rows are removed from
                        // the source database, so the source keeps no copy of a cut group once its
                        // delete has run.
                        BCommandHelper.ExCommand(_TargetIndex, BCommandHelper.UpdateCommands, aProgress, EmptyText, initCapacity);
                        BCommandHelper.ExCommand(_SourceIndex, BCommandHelper.DeleteCommands, aProgress, EmptyText, initCapacity);
                    });
                    // Repeat tags in each source database are refreshed once that account's groups
                    // are removed; the target database is refreshed only once, after the loop.
                    BGroupEditor.UpdateTagRepeat(_SourceIndex);
                }
                BGroupEditor.UpdateTagRepeat(_TargetIndex);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Log_Paste_Cut, ex);
            }
        }
        #endregion

        #region 粘贴 旧


        #region MyRegion
        /// <summary>
        /// 复制到另一个账户
        /// </summary>
        /// <param name="aTargetAccount">用户</param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static void CopyGroups(long aTargetAccount, Dictionary<long, List<long>> indexs)
        {
            // Older copy path. It follows the same flow as CopyWithProgress, but it checks for no
            // cancellation, passes null progress to ExCommand, writes GroupId as Keyword.NULL,
            // does not carry AdTypeCode and does not call SetUUID.
            var _TargetAccount = aTargetAccount;

            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(_TargetAccount);

                // The stopwatch covers every source account's reads and inserts but not the tag
                // refresh after the loop.
                System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                timer.Start();

                foreach (var item in indexs.Keys)
                {
                    var _SourceAccount = item;
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), GroupIds =>
                        {
                            //内存缓存复制ID集合，用Parallel.ForEach分线程处理
                            var _SelectCommand = GroupEditor.Select(mAllSource.ToArray());
                            _SelectCommand.WhereBuilder = new WhereBuilder().Where(GroupEditor.AccountId, "=", _SourceAccount).And(GroupEditor.GroupId, "in", GroupIds);
                            _SelectCommand.ExecuteDataReader(_SourceIndex, (rd) =>//查询待复制的数据
                            {
                                // Unlike the progress version, the column list names GroupId
                                // explicitly with Keyword.NULL, and no optional AdTypeCode column
                                // is added.
                                var _Command = GroupEditor.Insert(
                                         new SqlColumn(GroupEditor.GroupId, Keyword.NULL),
                                         new SqlColumn(GroupEditor.AccountId, _TargetAccount),
                                         new SqlColumn(GroupEditor.Repeat, (long?)rd[GroupEditor.Repeat]),
                                         new SqlColumn(GroupEditor.Deleted, 0),
                                         new SqlColumn(GroupEditor.Status, GroupStatus.IsDefault),
                                         new SqlColumn(GroupEditor.IsCheck, false),
                                         new SqlColumn(GroupEditor.ExValue, 5),
                                         new SqlColumn(GroupEditor.ProtectFlag0, (int)rd[GroupEditor.ProtectFlag0]),
                                         new SqlColumn(GroupEditor.ProtectFlag1, (int)rd[GroupEditor.ProtectFlag1]),
                                         new SqlColumn(GroupEditor.ProtectFlag2, (int)rd[GroupEditor.ProtectFlag2]),
                                         new SqlColumn(GroupEditor.ProtectFlag3, (int)rd[GroupEditor.ProtectFlag3]),
                                         new SqlColumn(GroupEditor.ProtectFlag4, (int)rd[GroupEditor.ProtectFlag4]),
                                         new SqlColumn(GroupEditor.ProtectFlag5, (int)rd[GroupEditor.ProtectFlag5]),
                                         new SqlColumn(GroupEditor.ProtectFlag6, (int)rd[GroupEditor.ProtectFlag6]),
                                         new SqlColumn(GroupEditor.ProtectFlag7, (int)rd[GroupEditor.ProtectFlag7]),
                                         new SqlColumn(GroupEditor.ProtectFlag8, (int)rd[GroupEditor.ProtectFlag8]),
                                         new SqlColumn(GroupEditor.ProtectFlag9, (int)rd[GroupEditor.ProtectFlag9])
                                         );

                                BCommandHelper.InsertCommands.Add(_Command);
                                return true;
                            });

                            int initCapacity = BCommandHelper.InsertCommands.Count;
                            // Passing null instead of a Progress means this batch reports nothing
                            // and cannot be cancelled from here.
                            BCommandHelper.ExCommand(_TargetIndex, BCommandHelper.InsertCommands, null, EmptyText, initCapacity);

                        });
                }
                timer.Stop();
                System.Console.WriteLine($"共{indexs.Values.Count}条数据，粘贴复制耗费时间：{timer.ElapsedMilliseconds}毫秒");
                // Repeat tags in the target database are refreshed once all source accounts are
                // copied; an exception earlier in the loop skips this step.
                BGroupEditor.UpdateTagRepeat(_TargetIndex);

            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Log_Paste_Copy, ex);
            }


        }

        /// <summary>
        /// 剪切板剪切到另一个账户
        /// </summary>
        /// <param name="aTargetAccount">用户</param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static void CutGroups(long aTargetAccount, Dictionary<long, List<long>> indexs)
        {
            // Older cut path. It queues the same update and delete commands as CutWithProgress but
            // makes no cancellation checks and gives null progress to ExCommand.
            var _TargetAccount = aTargetAccount;

            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(_TargetAccount);

                foreach (var item in indexs.Keys)
                {
                    var _SourceAccount = item;
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), GroupIds =>
                    {
                        var _SelectCommand = GroupEditor.Select(mAllSource.ToArray());
                        _SelectCommand.WhereBuilder = new WhereBuilder().Where(GroupEditor.AccountId, "=", _SourceAccount).And(GroupEditor.GroupId, "in", GroupIds);
                        _SelectCommand.ExecuteDataReader(_SourceIndex, (rd) =>//查询剪切的group信息
                        {
                            var _Command = GroupEditor.Update(
                                    new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rd[GroupEditor.GroupId]),
                                    new SqlColumn(GroupEditor.AccountId, _TargetAccount),
                                    new SqlColumn(GroupEditor.Status, GroupStatus.IsDefault),
                                    new SqlColumn(GroupEditor.IsCheck, false),
                                    new SqlColumn(GroupEditor.Repeat, GroupEditor.GroupName.Valid(new InsertBuilder(GroupEditor.GroupName, _TargetAccount))),
                                    new SqlColumn(GroupEditor.ExValue, 5));
                            BCommandHelper.UpdateCommands.Add(_Command);

                            var _DCommand = GroupEditor.Delete(new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rd[GroupEditor.GroupId]).And(GroupEditor.AccountId, "=", _SourceAccount));
                            BCommandHelper.DeleteCommands.Add(_DCommand);
                            return true;
                        });


                        int initCapacity = BCommandHelper.UpdateCommands.Count;

                        // In each piece the updates run against the target database before the
                        // deletes run against the source database, the same order used in
                        // CutWithProgress.
                        BCommandHelper.ExCommand(_TargetIndex, BCommandHelper.UpdateCommands, null, EmptyText, initCapacity);
                        BCommandHelper.ExCommand(_SourceIndex, BCommandHelper.DeleteCommands, null, EmptyText, initCapacity);
                    });
                    // The source account's tags are refreshed after its pieces finish; the target
                    // database is refreshed once, after the loop.
                    BGroupEditor.UpdateTagRepeat(_SourceIndex);
                }
                BGroupEditor.UpdateTagRepeat(_TargetIndex);

            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Log_Paste_Cut, ex);
            }
        }
        #endregion

        #endregion

        #region 删除

        /// <summary>
        /// 批量删除rpt物理组合
        /// </summary>
        /// <param name="acc">用户id</param>
        /// <param name="list">待删除list</param>
        /// <param name="aProgress">进度条更新方法委托</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteGroup(long acc, List<long> list, Progress aProgress = null)
        {
            // Deletes by GroupId alone, with no status check and no account term in the where
            // clause; acc only chooses the database. Each piece's result is added to the returned
            // total.
            int _Count = 0;
            try
            {
                // A cancelled progress returns 0 before anything is deleted.
                if (aProgress != null && aProgress.IsCancel) return 0;
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var _SplitList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // The lock protects _Count because Parallel.ForEach runs the pieces on several
                // threads at once and += is not atomic.
                var _Lock = "_lock";
                Parallel.ForEach(_SplitList, item =>
                {
                    // Each piece runs its own delete with ExecuteNonQuery, and the number that
                    // call returns is added to _Count.
                    var _EList = GroupEditor.Delete(new WhereBuilder().Where(GroupEditor.GroupId, "in", item)).ExecuteNonQuery(_Index, 2000, false);
                    lock (_Lock)
                    {
                        _Count += _EList;
                    }
                });

                // A cancellation seen after the deletes returns 0, even though rows may already be
                // gone, and skips the tag refresh.
                if (aProgress != null && aProgress.IsCancel) return 0;
                BGroupEditor.UpdateTagRepeat(_Index);
                return _Count;
            }
            catch (Exception ex)
            {
                // On an exception, whatever count was gathered before the failure is returned.
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_RCE, ex);
                return _Count;
            }
        }

        /// <summary>
        /// 删除rpt物理组（最新）
        /// </summary>
        /// <param name="acc">用户id</param>
        /// <param name="list">待删除list</param>
        /// <param name="aProgress">进度条更新方法委托</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteGroup(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            // Sorts the chosen groups by Status and ExValue. Rows in Synced, IsDefault or Failure
            // status with ExValue 0 are deleted outright, those in these statuses with any other
            // ExValue go to BGroupEditor.UpdateToDelete, and rows in other statuses are left
            // alone. The returned count adds the results of both calls.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Columns = new List<SqlColumn>();
                var _Commands = new List<Command>();
                // The column array given to Select is empty; the reader below reads Status,
                // ExValue and GroupId from each row.
                var _GetIds = GroupEditor.Select(_Columns.ToArray());
                // GetSelectKeyHelper.GetExWhere builds the row filter for account acc from the
                // selection model.
                _GetIds.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, GroupEditor.GroupId, list);
                var _Needtodelete = new List<long>();
                var _UpdateIds = new List<long>();
                var _TagParameter = new List<Parameters>();
                _GetIds.ExecuteDataReader(_Index, rdids =>//查询成功或失败却未关联的才可作为真正删除的部分，
                {
                    var _GroupStatus = (int)rdids[GroupEditor.Status];
                    var _RelationCount = (int)rdids[GroupEditor.ExValue];
                    // For example, a Synced row with ExValue 0 goes to _Needtodelete, a Failure
                    // row with ExValue 3 goes to _UpdateIds, and a row in any other status goes to
                    // neither list.
                    if ((GroupStatus.Synced == _GroupStatus || GroupStatus.IsDefault == _GroupStatus || GroupStatus.Failure == _GroupStatus))
                    {
                        if (_RelationCount == 0) { _Needtodelete.Add((long)rdids[GroupEditor.GroupId]); } else { _UpdateIds.Add((long)rdids[GroupEditor.GroupId]); }
                    }
                    return true;
                }, 10000, true);

                var _LockCount = "_Count";
                if (_Needtodelete != null && _Needtodelete.Count > 0)
                {
                    // Groups removed outright are also removed from BGroupList, and their tags are
                    // dropped with BGroupEditor.DeleteGroupTags, all in the same database index.
                    var _DelCount = BGroupEditor.Delete(_Index, _Needtodelete);

                    lock (_LockCount)
                    {
                        _Count += _DelCount;
                    }
                    BGroupList.Delete(_Index, _Needtodelete);

                    BGroupEditor.DeleteGroupTags(_Index, _Needtodelete);

                }
                if (_UpdateIds != null && _UpdateIds.Count > 0)
                {
                    // Groups with a nonzero ExValue are not deleted here;
                    // BGroupEditor.UpdateToDelete is called for them, and its returned count is
                    // added to the total.
                    var _UpdateCount = BGroupEditor.UpdateToDelete(_Index, _UpdateIds);

                    lock (_LockCount)
                    {
                        _Count += _UpdateCount;
                    }

                    // A returned count lower than the number of ids is only logged. The method
                    // goes on and returns the smaller count.
                    if (_UpdateIds != null && _UpdateCount < _UpdateIds.Count)
                    {
                        Diagnostics.AppLogger.Logger.Error($"有子任务正在进行中，计划组状态已修改为待修改，暂不删除，待子任务结束后处理");
                    }
                    BTag.InsertTag(_Index, _TagParameter);
                }
                // A cancellation seen after the work returns 0 even when rows were deleted or
                // updated, and it skips the tag refresh.
                if (aProgress != null && aProgress.IsCancel) return 0;
                BGroupEditor.UpdateTagRepeat(_Index);
                return _Count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_RCE, ex);
                return _Count;
            }
        }

        /// <summary>
        /// 删除后重新添加rpt物理组
        /// </summary>
        /// <param name="acc">用户id</param>
        /// <param name="list">被复制的选中计划组</param>
        /// <param name="aProgress">进度条更新方法委托</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddGroup(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            // For each chosen row in Synced, IsDefault or Failure status, queues a delete of its
            // GroupId. A row with ExValue 0 also gets an update queued just before its delete,
            // which recomputes Repeat, resets Status, IsCheck and ExValue and sets the ten protect
            // flags to 0.
            int _Count = 0;

            try
            {
                // Returns 0 early when the progress is cancelled, or when acc is not a key of the
                // selection's dictionary and the selection is not an except-selection.
                if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)) return 0;


                var _Index = DBKeyHelper.GetDBIndex(acc);

                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(mAllSource);
                var _GetIds = GroupEditor.Select(_Columns.ToArray());
                _GetIds.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, GroupEditor.GroupId, list);
                var _Command = new List<Command>();
                int i = 0;
                _GetIds.ExecuteDataReader(_Index, rdids =>
                {
                    var _GroupStatus = (int)rdids[GroupEditor.Status];
                    var _RelationCount = (int)rdids[GroupEditor.ExValue];
                    if ((GroupStatus.Synced == _GroupStatus || GroupStatus.IsDefault == _GroupStatus || GroupStatus.Failure == _GroupStatus))
                    {
                        // For a row with ExValue 0 the update goes into _Command ahead of the
                        // delete for the same GroupId, so the batch modifies that row and then
                        // removes it.
                        if (_RelationCount == 0)
                        {
                            var NewCommand = GroupEditor.Update(
                                    new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rdids[GroupEditor.GroupId]),
                                    new SqlColumn(GroupEditor.Repeat, GroupEditor.GroupName.Valid(new InsertBuilder(GroupEditor.GroupName, acc))),
                                    new SqlColumn(GroupEditor.Status, GroupStatus.IsDefault),
                                    new SqlColumn(GroupEditor.IsCheck, false),
                                    new SqlColumn(GroupEditor.ExValue, 5)
                               );

                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag0, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag1, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag2, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag3, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag4, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag5, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag6, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag7, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag8, 0);
                            NewCommand.UpdateColumns.Add(GroupEditor.ProtectFlag9, 0);
                            _Command.Add(NewCommand);

                        }


                        var _DeleteCommand = GroupEditor.Delete(
                                new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rdids[GroupEditor.GroupId])
                            );
                        _Command.Add(_DeleteCommand);
                        // i grows by 2 for every row that passes the status check; for example, 3
                        // such rows give 6. That number is passed to ExCommand.
                        i = i + 2;
                    }
                    return true;
                }, 10000, true);

                // Every queued update and delete runs in one ExCommand call against acc's
                // database, in the order queued.
                BCommandHelper.ExCommand(_Index, _Command, aProgress, EmptyText, i);
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _Count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_RDRCE, ex);
                return _Count;
            }
        }

        #endregion

        #region 批量编辑

        /// <summary>
        /// 批量编辑rpt物理组共用方法
        /// </summary>
        /// <param name="acc">用户id</param>
        /// <param name="Ids">待编辑groupIds</param>
        /// <param name="aEdiMode">编辑模式</param>
        /// <param name="aProgress">进度条更新方法委托</param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel Ids, object aEdiMode)
        {
            try
            {
                // The edit model is cast with as, so a model of another type becomes null; the
                // first use of Columns then throws, and the catch below logs it.
                var Wordcommon = (aEdiMode as WordCommonEditModel);//条件 

                if (aProgress != null && aProgress.IsCancel) return;

                List<SqlColumn> _Columns = MergeColumns(Wordcommon.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Commands = new List<Command>();
                var _GetIds = GroupEditor.Select(_Columns.ToArray());
                _GetIds.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, GroupEditor.GroupId, Ids);

                int proGressCount = 0;

                _GetIds.ExecuteDataReader(_Index, rdids =>
                {
                    var _GroupStatus = (int)rdids[GroupEditor.Status];
                    // Only rows in IsDefault status get a command; rows in any other status are
                    // skipped.
                    if (GroupStatus.IsDefault == _GroupStatus)
                    {
                        var parameter = new ParameterArray();
                        // The bool returned by ApplyWordCommonEdit is not used here; an update is
                        // queued for each IsDefault row, with whatever columns parameter holds.
                        ApplyWordCommonEdit(rdids[GroupEditor.LocalStatus].ToString(), rdids, Wordcommon, ref parameter);
                        var command = GroupEditor.Update(
                                    new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rdids[GroupEditor.GroupId]),
                                    parameter);
                        _Commands.Add(command);
                    }
                    return true;
                }, 10000, true);

                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandLabel, proGressCount);
                // Repeat tags are refreshed only when the edited columns include one named
                // "grouname", in any letter case, because only that column changes Repeat.
                if (Wordcommon.Columns.Find(col => { return col.Name.ToLower() == "grouname"; }) != null)
                {
                    BGroupEditor.UpdateTagRepeat(_Index);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_WordEditCommon, ex);
            }
        }

        /// <summary>
        /// 批量编辑rpt物理组修改组名
        /// </summary>
        /// <param name="a">修改操作的Jason字符串</param>
        /// <param name="rd">DataReader</param>
        /// <param name="Wordcommon">WordCommonEditModel</param>
        /// <param name="parameter">ParameterArray传参</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordCommonEdit(string a, DataReaderItem rd, WordCommonEditModel Wordcommon, ref ParameterArray parameter)
        {
            // Parses a, the row's LocalStatus JSON, into LocalStatusModel entries and applies the
            // name edit. Only when a change was applied does it serialize the list again and add
            // it to parameter as LocalStatus.
            try
            {
                var _StatusDetail = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(a);
                bool flag = false;
                for (int i = 0; i < Wordcommon.Columns.Count; i++)
                {
                    if (Wordcommon.Columns[i].Name.ToLower() == "grouname")
                    {
                        // When IsSkipNull is set, rows whose GroupName is null or empty are left
                        // unchanged.
                        if (Wordcommon.IsSkipNull && string.IsNullOrEmpty((string)rd[GroupEditor.GroupName]))//是否跳过该行
                        {
                            continue;
                        }

                        // When the Result of WordEditHelper.WordEditCommon for the current name
                        // and CommonString is true, the name is set to CommonString and Repeat is
                        // recomputed from the new name with BTag.ComputeRepeatTag.
                        if (WordEditHelper.WordEditCommon((string)rd[GroupEditor.GroupName], Wordcommon.CommonString).Result)
                        {
                            parameter.Add(GroupEditor.GroupName, Wordcommon.CommonString, false);
                            parameter.Add(GroupEditor.Repeat, HuiChuan.Bll.BTag.ComputeRepeatTag(Wordcommon.CommonString), false);
                            // GroupValid checks the new name, and ValidCommon.GetLocalStatusModel
                            // adds that result to _StatusDetail under the GroupName column name.
                            _StatusDetail = ValidCommon.GetLocalStatusModel(HuiChuan.Valid.GroupValid.ValidColumn(GroupEditor.GroupName, Wordcommon.CommonString), _StatusDetail, GroupEditor.GroupName.Name);
                            flag = true;
                        }
                    }
                }
                // Returning here leaves LocalStatus out of parameter, so the row's status JSON is
                // not written again.
                if (!flag)
                {
                    return flag;
                }

                a = Prilarix.Common.MyJson.SerializeObject(_StatusDetail, "");
                parameter.Add(GroupEditor.LocalStatus, a, false);
                return flag;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false; columns added to parameter before
                // the throw stay in it.
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_WordEditCommon_SubMethod, ex);
                return false;
            }
        }

        /// <summary>
        /// 批量删除rpt物理组
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                // Follows the same flow as WordEditCommon, but ApplyWordDeleteEdit clears the
                // group name instead of writing new text.
                var Wordcommon = (aEditMode as WordDeleteEditModel);
                if (aProgress != null && aProgress.IsCancel) return;

                List<SqlColumn> _Columns = MergeColumns(Wordcommon.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Commands = new List<Command>();
                var _GetIds = GroupEditor.Select(_Columns.ToArray());
                _GetIds.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, GroupEditor.GroupId, Ids);

                int progressCount = 0;

                _GetIds.ExecuteDataReader(_Index, rdids =>
                {
                    var _GroupStatus = (int)rdids[GroupEditor.Status];
                    if (GroupStatus.IsDefault == _GroupStatus)
                    {
                        var parameter = new ParameterArray();
                        // The result of ApplyWordDeleteEdit is not checked; an update is queued
                        // for each IsDefault row, with whatever columns parameter holds.
                        ApplyWordDeleteEdit(rdids[GroupEditor.LocalStatus].ToString(), rdids, Wordcommon, ref parameter);
                        var command = GroupEditor.Update(
                                new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rdids[GroupEditor.GroupId]),
                                parameter);
                        _Commands.Add(command);

                    }
                    return true;
                }, 10000, true);
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandLabel, progressCount);
                // Tags are refreshed only when one of the edited columns is named "grouname", in
                // any letter case.
                if (Wordcommon.Columns.Find(col => { return col.Name.ToLower() == "grouname"; }) != null)
                {
                    BGroupEditor.UpdateTagRepeat(_Index);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_WordEditDelete, ex);
                return;
            }
        }

        /// <summary>
        /// 批量删除rpt物理组_删除组名
        /// </summary>
        /// <param name="a">修改操作的Jason字符串</param>
        /// <param name="rd">DataReader</param>
        /// <param name="Wordcommon">WordDeleteEditModel</param>
        /// <param name="parameter">ParameterArray传参</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyWordDeleteEdit(string a, DataReaderItem rd, WordDeleteEditModel Wordcommon, ref ParameterArray parameter)
        {
            // Changes only rows whose GroupName is not empty. The name is set to the empty string,
            // Repeat is recomputed from the empty string, and the empty name is validated and
            // added to the status details before LocalStatus is written back.
            try
            {
                var _StatusDetail = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(a);
                bool flag = false;
                for (int i = 0; i < Wordcommon.Columns.Count; i++)
                {
                    if (Wordcommon.Columns[i].Name.ToLower() == "grouname")
                    {
                        // An empty name is left alone, so flag stays false and no LocalStatus
                        // update is added for that row.
                        if (!string.IsNullOrEmpty((string)rd[GroupEditor.GroupName]))
                        {
                            parameter.Add(GroupEditor.GroupName, "", false);
                            parameter.Add(GroupEditor.Repeat, HuiChuan.Bll.BTag.ComputeRepeatTag(""), false);
                            _StatusDetail = ValidCommon.GetLocalStatusModel(HuiChuan.Valid.GroupValid.ValidColumn(GroupEditor.GroupName, ""), _StatusDetail, GroupEditor.GroupName.Name);
                            flag = true;
                        }
                    }
                }
                if (!flag)
                {
                    return flag;
                }

                a = Prilarix.Common.MyJson.SerializeObject(_StatusDetail, "");
                parameter.Add(GroupEditor.LocalStatus, a, false);
                return flag;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_WordEditCommon_SubMethod, ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑rpt物理组（替换）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)

        {
            try
            {
                // The model is cast with as, so a model of another type becomes null, and using
                // its Columns throws into the catch below.
                var Wordcommon = (aEditMode as WordReplaceEditModel);
                if (aProgress != null && aProgress.IsCancel) return;

                List<SqlColumn> _Columns = MergeColumns(Wordcommon.Columns);
                // The search regex is built once from FindString and ROpt, before the read, and
                // shared by every row.
                var _Regex = WordEditHelper.GetWordEditRegex(Wordcommon.FindString, Wordcommon.ROpt);

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Commands = new List<Command>();
                var _GetIds = GroupEditor.Select(_Columns.ToArray());
                _GetIds.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, GroupEditor.GroupId, Ids);
                int progressCount = 0;

                _GetIds.ExecuteDataReader(_Index, rdids =>
                {
                    var _GroupStatus = (int)rdids[GroupEditor.Status];
                    // As in the other edits, only rows in IsDefault status get an update command.
                    if (GroupStatus.IsDefault == _GroupStatus)
                    {
                        // worWordEditReplace gets the current name and the shared regex and gives
                        // back the update columns through its out parameter.
                        worWordEditReplace(rdids[GroupEditor.GroupName].ToString(), rdids, Wordcommon, _Regex, out ParameterArray parameter);
                        var command = GroupEditor.Update(
                                new WhereBuilder().Where(GroupEditor.GroupId, "=", (long)rdids[GroupEditor.GroupId]),
                                parameter);
                        _Commands.Add(command);

                    }
                    return true;
                }, 10000, true);

                BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandLabel, progressCount);
                // Tags are refreshed only when one of the edited columns is named "grouname", in
                // any letter case.
                if (Wordcommon.Columns.Find(col => { return col.Name.ToLower() == "grouname"; }) != null)
                {
                    BGroupEditor.UpdateTagRepeat(_Index);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the replace message, and the method returns with no
                // result.
                Diagnostics.AppLogger.Logger.Error(Msg.Error.Common_WordEditReplace , ex);
                return;
            }

        }
    }
}
#endregion
