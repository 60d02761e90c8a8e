/*
 * Runs bulk operations on rows of the ComponentGoodsCardEditor table in a per-account marketing
 * database: restore, paste by copy or cut, delete, abandon, and three word-edit modes. Each public
 * method maps an account to a database index, splits its id list with ListSplitHelper by
 * AppConfig.TaskCount, and runs the parts through Parallel.ForEach. Each part opens its own
 * SqlClient. Most parts then handle one id at a time with commands they build once and rebind per
 * id, while the paste paths select a whole part at once and hand it to ExecuteUpdate. Class
 * members mRestoreColumn, SelectColumns, ProgressLock, _ParameterArray and _UpdateCommandText are
 * read or written from every part. A Progress object, when given, is polled for cancellation.
 * Exceptions are logged through AppLogger and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Diagnostics;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsCard
    {

        #region 无刷新编辑

        /// <summary>
        /// 批量还原
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Success counter shared by all parallel parts. It is raised with
            // Interlocked.Increment and is still returned when an exception ends the method.
            int _SuccessCount = 0;
            try
            {
                // A cancel set before any work returns 0 and opens no connection.
                if (aProgress?.IsCancel == true)
                {
                    return _SuccessCount;
                }

                // Every part opens its own connection on this one index, so all ids must belong to
                // acc.
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);//得到库名
                // Each part gets its own SqlClient and its own commands, so no command object is
                // used by two threads.
                var splits = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(splits, (aItem) =>
                {
                    using (var _Sql = SqlClient.CreateMarketing())
                    {
                        // If the database cannot be opened, the whole part is skipped without any
                        // log entry, and none of its ids are counted.
                        if (!_Sql.Open(_Index))
                        {
                            return;
                        }

                        // Reads the restore columns of one row by ComponentID. The command is
                        // reused for every id of the part, with the id parameter added again on
                        // each pass.
                        var _SelectCommand = new Command(_Sql);

                        _SelectCommand.CommandText = "SELECT " + String.Join(",", mRestoreColumn.Select(b => b.Column.FullName))
                            + " FROM " + ComponentGoodsCardEditor.TableName
                            + " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName + " = @" + ComponentGoodsCardEditor.ComponentID.Name + " ";

                        var _UpdateCommand = new Command(_Sql);
                        // Builds the SET list from mRestoreColumn. Every column is bound to a
                        // parameter named "<Name>_R", so the names cannot clash with the plain
                        // column parameters added after it.
                        _UpdateCommand.CommandText = "UPDATE " + ComponentGoodsCardEditor.TableName + " SET ";

                        // Each parameter is declared with ParameterType.AutoDetect and no value.
                        // The per-row value is bound inside the id loop, so its type follows
                        // whatever the reader returned.
                        for (int a = 0; a < mRestoreColumn.Count; a++)
                        {
                            var column = mRestoreColumn[a].Column.FullName;
                            string name = mRestoreColumn[a].Column.Name + "_R";

                            if (a > 0)
                            {
                                _UpdateCommand.CommandText += "PI9iVudeRiu,";
                            }
                            _UpdateCommand.CommandText += column + "=@" + name;
                            _UpdateCommand.Parameters.Add(name, ParameterType.AutoDetect);
                        }
                        // After the restore columns, EditorTag and IdeaStatus are always part of
                        // the SET list. The WHERE clause then matches the row by ComponentID.
                        _UpdateCommand.CommandText += "PI9iVudeRiu"
                        + "," + ComponentGoodsCardEditor.EditorTag.FullName + " = @" + ComponentGoodsCardEditor.EditorTag.Name
                        + "," + ComponentGoodsCardEditor.IdeaStatus.FullName + " = @" + ComponentGoodsCardEditor.IdeaStatus.Name;

                        _UpdateCommand.CommandText += " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName + " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                        var _TagCommand = new Command(_Sql);
                        // A separate statement writes StatusTag and LocalStatus. It runs after the
                        // main update and is keyed by _ID, which may be the renumbered id rather
                        // than the one the loop started with.
                        _TagCommand.CommandText = "UPDATE " + ComponentGoodsCardEditor.TableName + " SET "
                            + ComponentGoodsCardEditor.StatusTag.FullName + " = @" + ComponentGoodsCardEditor.StatusTag.Name
                            + "," + ComponentGoodsCardEditor.LocalStatus.FullName + " = @" + ComponentGoodsCardEditor.LocalStatus.Name
                            + " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName + " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                        var _HistoryCommand = new Command(_Sql);
                        // The history insert text comes from AppCommandHelper.InsertEditorHistory
                        // with the table, the id column and the Version column. It is built once
                        // and bound per id with the ComponentID parameter.
                        _HistoryCommand.CommandText = AppCommandHelper.InsertEditorHistory(
                            ComponentGoodsCardEditor.TableName, ComponentGoodsCardEditor.ComponentID.FullName,
                            nameof(ComponentGoodsCardEditor.ComponentID), -1,
                            ComponentGoodsCardEditor.ComponentID.FullName, ComponentGoodsCardEditor.Version.FullName);

                        int count = 0;
                        foreach (var kk in aItem)
                        {
                            // Cancellation is polled before each id. A break ends only this part;
                            // other parts stop at their own next id, and rows already restored
                            // stay restored.
                            if (aProgress?.IsCancel == true)
                            {
                                break;
                            }

                            _SelectCommand.Parameters.Add(nameof(ComponentGoodsCardEditor.ComponentID), kk);
                            var _Reader = _SelectCommand.ExecuteReader();

                            // An id with no matching row is skipped and not counted.
                            if (_Reader == null || _Reader.Count == 0)
                            {
                                continue;
                            }

                            // The reader values are only used after Read reports GotRow. An id
                            // with no row at this step is skipped as well.
                            if (!_SelectCommand.Records.Read() || _SelectCommand.Records.Status != EReadStatus.GotRow)
                            {
                                continue;
                            }

                            // _ID starts as the id being restored. It changes only when
                            // ComponentID is one of the restore columns.
                            long _ID = kk;
                            //这里有冲突的话自动生成一个新的id
                            for (int i = 0; i < mRestoreColumn.Count; i++)
                            {
                                // When ComponentID is itself a restore column, the row gets a
                                // fresh id from AddMaterialID.GetAddID instead of the stored
                                // value. _ID follows that fresh id. Example: kk = 500 and GetAddID
                                // returns 900; the update sets ComponentID to 900 WHERE
                                // ComponentID = 500, and the tag, history and tag-record steps
                                // below all use 900.
                                if (mRestoreColumn[i].Column.FullName == ComponentGoodsCardEditor.ComponentID.FullName)
                                {
                                    long nid = AddMaterialID.GetAddID(acc, ELocalMateriayType.ComponentIdea);
                                    _ID = nid;
                                    _UpdateCommand.Parameters.Add(mRestoreColumn[i].Column.Name + "_R", nid);
                                    continue;
                                }

                                // Apart from the ComponentID case above, the column at index 0
                                // gets no value copied from the row in this loop.
                                if (i == 0)
                                {
                                    continue;
                                }

                                // Every other restore column takes its value from the selected
                                // row, read by full column name, and binds it to its "<Name>_R"
                                // parameter.
                                var _Value = _Reader[mRestoreColumn[i].Column.FullName];
                                _UpdateCommand.Parameters.Add(mRestoreColumn[i].Column.Name + "_R", _Value);
                            }


                            //退回的数据，把它状态置为未提交
                            _UpdateCommand.Parameters.Add(ComponentGoodsCardEditor.EditorTag.Name, (short)EEditorWordState.已编辑);
                            // IdeaStatus is stored as the enum member's name text, not its number,
                            // while EditorTag is stored as a short.
                            _UpdateCommand.Parameters.Add(ComponentGoodsCardEditor.IdeaStatus.Name, EComponentGoodsCardLocalStatus.退回编辑.ToString());

                            // The WHERE clause is bound to kk, the id the row still carries when
                            // the update runs, even if SET gives it a new id.
                            _UpdateCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);
                            // Only a negative result skips the id. Zero affected rows still goes
                            // on to the tag step.
                            if (_UpdateCommand.ExecuteNonQuery() < 0)
                            {
                                continue;
                            }

                            //如果大于0表示只更新了不提交，所以记录最后一次编辑
                            var _LocalStatus = new List<LocalStatusModel>
                            {
                                Valid.ValidCommon.PublicLocalStatusModelReturnEdit()
                            };

                            // The tag is built from 0, so no earlier tag bits of the row are
                            // passed into SetLocalTag.
                            int _StatusTag = 0;

                            // LocalStatus is stored as JSON of a one-item list holding the model
                            // from PublicLocalStatusModelReturnEdit.
                            var _LocalStatusJson = MyJson.SerializeObject(_LocalStatus);

                            _StatusTag = BTag.SetLocalTag(_StatusTag, ETagType.Edit);

                            _TagCommand.Parameters.Add(ComponentGoodsCardEditor.StatusTag.Name, _StatusTag);
                            _TagCommand.Parameters.Add(ComponentGoodsCardEditor.LocalStatus.Name, _LocalStatusJson);
                            // Keyed by _ID because the main update may have moved the row to a new
                            // id.
                            _TagCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, _ID);
                            _TagCommand.ExecuteNonQuery();

                            //更新成功，更新批次记录表的状态和数量
                            // The component list row is not renumbered, so it keeps the original id.
                            if (BComponentList.Update(_Sql, kk, EGoodsCardLocalStatus.退回编辑) <= 0)
                            {
                                // A result of 0 or less skips the history, the tag record and the
                                // count for this id. The editor row and its tags have already been
                                // written and stay changed.
                                continue;
                            }

                            //插入历史
                            _HistoryCommand.Parameters.Add(nameof(ComponentGoodsCardEditor.ComponentID), _ID);
                            // History is written under the id the row now has.
                            _HistoryCommand.ExecuteNonQuery();

                            // Adds an edit tag record for _ID. Its source value comes from
                            // AddMaterialID.GetSourceAdd for the ComponentGoodsCard type.
                            BTag.InsertTag(_Sql, _ID, ETagType.Edit,
                                AddMaterialID.GetSourceAdd(_ID, ELocalMateriayType.ComponentGoodsCard));

                            // Interlocked because every part raises the same counter.
                            Interlocked.Increment(ref _SuccessCount);

                            //就算中间取消了，已做的更新也要累计
                            if (aProgress != null)
                            {
                                // The lock makes the read, add and write of aProgress.Value one
                                // step across parts. MyConvert.ToInt treats an unreadable value as
                                // 0. Example: Value 12 and a counter of 1 gives 13, and the
                                // counter drops back to 0.
                                lock (ProgressLock)
                                {
                                    int _Value = MyConvert.ToInt(aProgress.Value, 0);
                                    _Value += _SuccessCount;
                                    aProgress.SetValue(_Value);
                                    _SuccessCount = 0;
                                }
                            }
                        }

                        _SelectCommand.Close();
                        _UpdateCommand.Close();
                        _TagCommand.Close();
                        _HistoryCommand.Close();
                    }
                });

                // With a Progress object, successes have already been moved into its Value, so
                // this returns only what was not yet moved. Without one, it is the full success
                // count.
                return _SuccessCount;
            }
            catch (System.Exception ex)
            {
                // Exceptions thrown inside Parallel.ForEach arrive here wrapped in an
                // AggregateException. The catch logs it and returns the count reached so far.
                AppLogger.Logger.Error("批量还原出现异常！", ex);
                return _SuccessCount;
            }
        }



        /// <summary>
        /// 粘贴组件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs,
            Progress progress)
        {
            try
            {
                // Copy goes to PasteCopied and Cut to PasteCut. Any other CopyCutPasteType value
                // does nothing.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopied(aTargetAccount, indexs, progress);//按原来的方式粘贴复制的内容
                        break;
                    case CopyCutPasteType.Cut:
                        PasteCut(aTargetAccount, indexs, progress);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Both helpers catch their own exceptions as well, so this catch only sees
                // failures outside them.
                AppLogger.Logger.Error("粘贴出现异常！", e);
            }
        }

        /// <summary>
        /// 复制粘贴
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void PasteCopied(long aTargetAccount, Dictionary<long, List<long>> indexs,
            Progress aProgress)
        {
            try
            {
                // The target index is worked out once and passed to every part. The source index
                // is worked out separately for each source account.
                var _TargetIndex = Helper.DBKeyHelper.GetDBIndex(aTargetAccount);//得到库名

                // Source accounts are handled one after another. Parallel.ForEach blocks until all
                // parts of one account finish before the next account starts. No cancellation is
                // checked on this copy path.
                foreach (var _SourceAccount in indexs.Keys)
                {
                    var _SourceIndex = Helper.DBKeyHelper.GetDBIndex(_SourceAccount);
                    // Example: indexs = {7: [1, 2, 3]} reads ids 1 to 3 from account 7's database
                    // and hands them on for account aTargetAccount.
                    var splits = ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount);
                    Parallel.ForEach(splits, (aItem) =>
                    {
                        using (var _Sql = SqlClient.CreateMarketing())
                        {
                            // The select command is built for each batch and bound with that
                            // batch's id array.
                            var _SelectCommand = ComponentGoodsCardEditor.Select(SelectColumns.ToArray());//查询的字段值
                            //查询
                            _SelectCommand.Parameters.Add(nameof(ComponentGoodsCardEditor.ComponentID), aItem.ToArray());
                            // The connection is opened on the source database, because the select
                            // reads the rows being pasted. A failed open skips the part.
                            if (!_Sql.Open(_SourceIndex))
                            {
                                return;
                            }

                            var _Reader = _SelectCommand.ExecuteReader(_Sql);

                            // A part with no rows found returns before ExecuteUpdate.
                            if (_Reader == null || _Reader.Count == 0)
                            {
                                return;
                            }

                            //更新和插入
                            var v = new ComponentEditorUpdateStruct()
                            {
                                SqlClient = _Sql,
                                Source = _SourceAccount,
                                Progress = aProgress,
                                Reader = _Reader,
                                TargetAccount = aTargetAccount,
                                TargetIndex = _TargetIndex,
                                CopyType = CopyCutPasteType.Copy,
                            };

                            // The struct gives ExecuteUpdate the connection open on the source,
                            // the reader with the part's rows, both accounts, the target index,
                            // the progress and CopyType.Copy. This method itself writes nothing.
                            Thread.Sleep(10);

                            int _SuccessCount = ExecuteUpdate(v);

                        }
                    });
                }

            }
            catch(Exception e)
            {
                // Exceptions from the parallel parts reach this catch wrapped in an
                // AggregateException and are only logged.
                AppLogger.Logger.Error("组件复制粘贴出现异常！", e);
            }
        }

        /// <summary>
        /// 剪切粘贴
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void PasteCut(long aTargetAccount, Dictionary<long, List<long>> indexs,
            Progress aProgress)
        {
            try
            {
                // As in PasteCopied, the target index is shared by all source accounts.
                var _TargetIndex = Helper.DBKeyHelper.GetDBIndex(aTargetAccount);

                foreach (var _SourceAccount in indexs.Keys)
                {
                    // Cancellation is checked only before each source account. Parts of an account
                    // that has already started are not stopped by this method.
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    var _SourceIndex = Helper.DBKeyHelper.GetDBIndex(_SourceAccount);
                    var splits = ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount);
                    Parallel.ForEach(splits, (aItem) =>
                    {
                        using (var _Sql = SqlClient.CreateMarketing())
                        {
                            // Same column list and id-array binding as in PasteCopied.
                            var _SelectCommand = ComponentGoodsCardEditor.Select(SelectColumns.ToArray());
                            _SelectCommand.Parameters.Add(nameof(ComponentGoodsCardEditor.ComponentID), aItem.ToArray());
                            if (!_Sql.Open(_SourceIndex))
                            {
                                return;
                            }

                            var _Reader = _SelectCommand.ExecuteReader(_Sql);

                            if (_Reader == null || _Reader.Count == 0)
                            {
                                return;
                            }

                            Thread.Sleep(10);

                            // This call differs from PasteCopied only in passing
                            // CopyCutPasteType.Cut.
                            ExecuteUpdate(new ComponentEditorUpdateStruct()
                            {
                                SqlClient = _Sql,
                                Source = _SourceAccount,
                                Progress = aProgress,
                                Reader = _Reader,
                                TargetAccount = aTargetAccount,
                                TargetIndex = _TargetIndex,
                                CopyType = CopyCutPasteType.Cut,
                            });
                        }
                    });
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed, so the caller gets no sign of a failed cut paste.
                AppLogger.Logger.Error("粘贴组件出现异常！", e);
            }
        }

        #endregion

        /// <summary>
        /// 批量删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared counter of deleted ids, raised with Interlocked.Increment from every part.
            int _Count = 0;
            try
            {
                // A cancel set before the start returns 0 without touching the database.
                if (aProgress?.IsCancel == true)
                {
                    return 0;
                }
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                // The id list is split the same way as in Restore; each part runs with its own
                // connection.
                var splits = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                string _Lock = "删除批量";
                Parallel.ForEach(splits, (aItem) =>
                {
                    // The Status column holds names. This is the name stored for
                    // EEditorNetStatus.不提交, which decides which rows may be deleted.
                    string notSubmit = ComponentGoodsCardEditor.Status.GetName(EEditorNetStatus.不提交);

                    using (var _Sql = SqlClient.CreateMarketing())
                    {
                        if (!_Sql.Open(_Index))
                        {
                            return;
                        }

                        // Reads only the id and the Status of one row. It is rebound per id.
                        var _SelectCommand = new Command(_Sql);
                        _SelectCommand.CommandText = $"SELECT " +
                            $"{ComponentGoodsCardEditor.ComponentID.FullName} , {ComponentGoodsCardEditor.Status.FullName} " +
                            $"FROM {ComponentGoodsCardEditor.TableName} WHERE " +
                           $"{ComponentGoodsCardEditor.ComponentID.FullName} = @{ComponentGoodsCardEditor.ComponentID.Name} " ;

                        var _DeleteCommand = new Command(_Sql);
                        _DeleteCommand.CommandText = "DELETE FROM " + ComponentGoodsCardEditor.TableName +
                            " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName + " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                        // Removes the tag records kept for a component in ComponentTagTable,
                        // matched by ComponentTagID.
                        var _TagCommand = new Command(_Sql);
                        _TagCommand.CommandText = $"DELETE FROM " + SqlHuiChuan.ComponentTagTable +
                            $" WHERE " + SqlHuiChuan.ComponentTagID.FullName + " = @" + SqlHuiChuan.ComponentTagID.Name;

                        foreach (var kk in aItem)
                        {
                            // Polled before each id; the break ends only this part.
                            if (aProgress?.IsCancel == true)
                            {
                                break;
                            }
                            _SelectCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);
                            DataReader _Reader = _SelectCommand.ExecuteReader();
                            // An id with no row is skipped and not counted.
                            if (_Reader == null || _Reader.Count == 0)
                            {
                                continue;
                            }

                            // The Status value is read only after Read reports GotRow.
                            if (!_SelectCommand.Records.Read() || _SelectCommand.Records.Status != EReadStatus.GotRow)
                            {
                                continue;
                            }

                            //未提交状态的删除
                            if (_Reader[ComponentGoodsCardEditor.Status.Name] != notSubmit)
                            {
                                // Only rows whose Status equals the not-submitted name are
                                // deleted. Every other row is left alone and not counted.
                                continue;
                            }
                            _DeleteCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);
                            // Only a negative result skips. Zero deleted rows still goes on to
                            // BComponentList.Delete.
                            if (_DeleteCommand.ExecuteNonQuery() < 0)
                            {
                                continue;
                            }

                            //删除时间集关联数据
                            if (!BComponentList.Delete(_Sql, kk))
                            {
                                // A false result skips the tag cleanup and the count, although the
                                // editor row is already gone.
                                continue;
                            }


                            //删除记录表
                            _TagCommand.Parameters.Add(SqlHuiChuan.ComponentTagID.Name, kk);
                            // Tag records are removed last, after both the editor row and the list
                            // data.
                            _TagCommand.ExecuteNonQuery();

                            // The count is raised only when every required step above succeeded.
                            Interlocked.Increment(ref _Count);
                        }

                        _SelectCommand.Close();
                        _DeleteCommand.Close();
                        _TagCommand.Close();
                    }
                });
                // A cancel seen after the parallel pass returns 0, even though the rows deleted
                // before it stay deleted.
                if (aProgress?.IsCancel == true)
                {
                    return 0;
                }
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除出现异常！", ex);
                // On an exception, the ids counted so far are returned.
                return _Count;
            }
        }

        /// <summary>
        /// 批量放弃创意
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared success counter across parts, raised with Interlocked.Increment.
            int _SuccessCount = 0;
            try
            {
                // A cancel set before the start returns 0.
                if (aProgress?.IsCancel == true)
                {
                    return 0;
                }

                var splits = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(splits, (aItem) =>
                {
                    // An empty or null part returns before any connection is made.
                    if (aItem == null || aItem.Count == 0)
                    {
                        return;
                    }

                    // Same not-submitted Status name as in Delete. Here it marks rows that are
                    // excluded.
                    string notSubmit = ComponentGoodsCardEditor.Status.GetName(EEditorNetStatus.不提交);
                    // The database index is worked out inside each part from the same acc, so
                    // every part opens the same database.
                    var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                    using (var _Sql = SqlClient.CreateMarketing())
                    {
                        if (!_Sql.Open(_Index))
                        {
                            return;
                        }

                        var _SelectCommand = new Command(_Sql);
                        // Reads the id and Status of one row. The reader also feeds the tag
                        // calculation below.
                        _SelectCommand.CommandText = $"SELECT " +
                            $"{ComponentGoodsCardEditor.ComponentID.FullName} , {ComponentGoodsCardEditor.Status.FullName} " +
                            $"FROM {ComponentGoodsCardEditor.TableName} WHERE " +
                            $"{ComponentGoodsCardEditor.ComponentID.FullName} = @{ComponentGoodsCardEditor.ComponentID.Name} ";

                        var _UpdateCommand = new Command(_Sql);
                        // One statement sets LocalStatus, StatusTag, the auto-filter tag and the
                        // auto-filter tag time, keyed by ComponentID.
                        _UpdateCommand.CommandText = "UPDATE " + ComponentGoodsCardEditor.TableName +
                            " SET " + ComponentGoodsCardEditor.LocalStatus.FullName + " = @" + ComponentGoodsCardEditor.LocalStatus.Name + "," +
                            ComponentGoodsCardEditor.StatusTag.FullName + " = @" + ComponentGoodsCardEditor.StatusTag.Name + "," +
                            SqlHuiChuan.MaterialComponent_AutoFilterTag.FullName + "=@" + SqlHuiChuan.MaterialComponent_AutoFilterTag.Name + "," +
                            SqlHuiChuan.AutoFilterTagUpdateTime.FullName + "=@" + SqlHuiChuan.AutoFilterTagUpdateTime.Name +
                            " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName +
                            " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                        var _TagCommand = new Command(_Sql);
                        // The same tag-record delete as in Delete. Here it runs only after the row
                        // has been marked abandoned.
                        _TagCommand.CommandText = $"DELETE FROM " + SqlHuiChuan.ComponentTagTable +
                            $" WHERE " + SqlHuiChuan.ComponentTagID.FullName + " = @" + SqlHuiChuan.ComponentTagID.Name;

                        var _HistoryCommand = new Command(_Sql);
                        // This history insert names Version, EditorTag and LocalStatus, unlike the
                        // one in Restore.
                        _HistoryCommand.CommandText = AppCommandHelper.InsertEditorHistory(ComponentGoodsCardEditor.TableName, ComponentGoodsCardEditor.ComponentID.FullName, nameof(ComponentGoodsCardEditor.ComponentID), -1,
                            ComponentGoodsCardEditor.Version.FullName, ComponentGoodsCardEditor.EditorTag.FullName,
                           ComponentGoodsCardEditor.LocalStatus.FullName);

                        foreach (var kk in aItem)
                        {
                            // Polled before each id; the break ends only this part.
                            if (aProgress?.IsCancel == true)
                            {
                                break;
                            }

                            _SelectCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);
                            DataReader _Reader = _SelectCommand.ExecuteReader();
                            if (_Reader == null || _Reader.Count == 0)
                            {
                                continue;
                            }

                            // Status is read only after Read reports GotRow.
                            if (!_SelectCommand.Records.Read() || _SelectCommand.Records.Status != EReadStatus.GotRow)
                            {
                                continue;
                            }

                            //未提交的状态不可以放弃创意
                            if (_Reader[ComponentGoodsCardEditor.Status.Name] == notSubmit)
                            {
                                // The opposite rule from Delete: rows still in the not-submitted
                                // state are skipped here, so only rows with any other Status are
                                // abandoned.
                                continue;
                            }

                            // As in Restore, the local status is written as a list holding one
                            // entry.
                            var _LocalStatus = new LocalStatusModel();
                            // The state is the member name 放弃创意. Column and ColumnName are left
                            // empty because the change covers the whole row.
                            _LocalStatus.State = EComponentGoodsCardLocalStatus.放弃创意.ToString();
                            _LocalStatus.ModifyTime = DateTime.Now.ToString(DefaultFormat.DateTimeFormat1);
                            _LocalStatus.Column = "";
                            _LocalStatus.ColumnName = "";

                            // Serialised as a one-item list, the form LocalStatus holds here.
                            var _LocalStatusJson = MyJson.SerializeObject(new List<LocalStatusModel> { _LocalStatus });

                            _UpdateCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);
                            _UpdateCommand.Parameters.Add(ComponentGoodsCardEditor.LocalStatus.Name, _LocalStatusJson);
                            // StatusTag is derived from the selected row by
                            // BTag.SubmitAfterTagUpdateConcernAD, with 0 and ETagType.Custom as
                            // the other inputs.
                            _UpdateCommand.Parameters.Add(ComponentGoodsCardEditor.StatusTag.Name, BTag.SubmitAfterTagUpdateConcernAD(_Reader,0, ETagType.Custom));

                            //更新复合标签
                            _UpdateCommand.Parameters.Add(SqlHuiChuan.MaterialComponent_AutoFilterTag.Name,
                                BTag.GetAllAutoFilterTagAfterDelete(kk, _Sql, _Reader[ComponentGoodsCardEditor.Status.Name], (int)EGoodsCardLocalStatus.放弃创意)
                                );
                            // The auto-filter tag above is recomputed from the id, the connection,
                            // the row's Status and the 放弃创意 code. This column records when that
                            // happened, as local time in 24-hour "yyyy-MM-dd HH:mm:ss" text.
                            _UpdateCommand.Parameters.Add(SqlHuiChuan.AutoFilterTagUpdateTime.Name,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                );
                            // Only a negative result skips the id.
                            if (_UpdateCommand.ExecuteNonQuery() < 0)
                            {
                                continue;
                            }

                            // Boxed id for BComponentList.Update. The update leaves the row's id
                            // unchanged.
                            object _ID = kk;

                            //更新成功，更新批次记录表的状态和数量
                            if (BComponentList.Update(_Sql, _ID, EGoodsCardLocalStatus.放弃创意) < 0)
                            {
                                // Only a negative result skips here. A result of 0 still writes
                                // history, unlike Restore, where 0 also skips.
                                continue;
                            }

                            //插入历史
                            _HistoryCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);
                            // History is written after the row and the list data have been
                            // updated.
                            _HistoryCommand.ExecuteNonQuery();


                            //删除记录表
                            _TagCommand.Parameters.Add(SqlHuiChuan.ComponentTagID.Name, kk);
                            // Tag records are removed last, once the row is marked abandoned.
                            _TagCommand.ExecuteNonQuery();


                            // The count is raised only when every step that is checked above
                            // succeeded.
                            Interlocked.Increment(ref _SuccessCount);
                        }

                        _SelectCommand.Close();
                        _UpdateCommand.Close();
                        _TagCommand.Close();
                        _HistoryCommand.Close();
                    }
                });
                // A cancel after the pass returns 0 and also skips AddMaterialID.SetUUID, while
                // rows already abandoned stay abandoned.
                if (aProgress?.IsCancel == true)
                {
                    return 0;
                }
                // Called once for the account, after every part has finished.
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (System.Exception ex)
            {
                // On an exception SetUUID is not reached, and the count so far is returned.
                AppLogger.Logger.Error("删除再添加出现异常！", ex);
                return _SuccessCount;
            }
        }

        #region 批量编辑

        /// <summary>
        /// 普通批量编辑核心
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // If aEditMode is not a WordCommonEditModel, this is null, and the next use throws
                // a NullReferenceException that the catch below logs.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress?.IsCancel == true)
                {
                    return;
                }

                //要排除的
                var _Columns = DistinctColumns(wordCommonEditModel.Columns);
                // The selected columns come from DistinctColumns over the model's columns.
                // LocalStatus is always added to the select, because the helper needs it.
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                var splits = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // At most four parts run at once, whatever the number of splits.
                Parallel.ForEach(splits, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aItem =>
                {
                    using (var _Sql = SqlClient.CreateMarketing())
                    {
                        if (!_Sql.Open(_Index))
                        {
                            return;
                        }

                        var _SelectCommand = new Command(_Sql);
                        _SelectCommand.CommandText = "SELECT " + String.Join(",", _Columns.Select(b => b.FullName)) +
                            ", " + ComponentGoodsCardEditor.LocalStatus.FullName +
                            " FROM " + ComponentGoodsCardEditor.TableName +
                            " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName +
                            " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                        // Its text and parameters are rebuilt for each row, so one command object
                        // serves the whole part.
                        var _UpdateCommand = new Command(_Sql);

                        foreach (var kk in aItem)
                        {
                            if (aProgress?.IsCancel == true)
                            {
                                break;
                            }

                            // The id is rebound on the select before each read.
                            _SelectCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);
                            var _Reader = _SelectCommand.ExecuteReader();

                            if (_Reader == null || _Reader.Count == 0)
                            {
                                continue;
                            }
                            // Parameters from the previous row are cleared before anything for
                            // this row is bound.
                            _UpdateCommand.ClearParameterAll();

                            _UpdateCommand.CommandText = "UPDATE " + ComponentGoodsCardEditor.TableName + " SET ";

                            if (!_SelectCommand.Records.Read() || _SelectCommand.Records.Status != EReadStatus.GotRow)
                            {
                                continue;
                            }

                            // The helper overload gets the id, the LocalStatus text and the row.
                            // It fills _ParameterArray for this row, and false skips the row with
                            // no update.
                            if (!WordEditCommon(kk, (string)_Reader[ComponentGoodsCardEditor.LocalStatus.Name],
                                _Reader, wordCommonEditModel, ref _ParameterArray))
                            {
                                continue;
                            }

                            // The text is replaced by _UpdateCommandText plus the WHERE on
                            // ComponentID, so the SET prefix written before the row check is
                            // overwritten here.
                            _UpdateCommand.CommandText = _UpdateCommandText +
                                " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName +
                                " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                            // The helper's parameters replace the command's parameter set, and the
                            // id is added to it for the WHERE clause.
                            _UpdateCommand.Parameters = _ParameterArray;
                            _UpdateCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);

                            // The update result is neither counted nor reported; this method
                            // returns nothing.
                            if (_UpdateCommand.ExecuteNonQuery() < 0)
                            {
                                continue;
                            }
                        }

                        _SelectCommand.Close();
                        _UpdateCommand.Close();

                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions from the parts arrive wrapped in an AggregateException and are only
                // logged.
                AppLogger.Logger.Error($"批量编辑-普通模式出现异常！", ex);
            }
        }


        /// <summary>
        /// 批量编辑-删除关键字模式核心
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type gives null here and ends in the catch through a
                // NullReferenceException.
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress?.IsCancel == true)
                {
                    return;
                }

                //要排除的
                var _Columns = DistinctColumns(wordDeleteEditModel.Columns);
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                var splits = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                Parallel.ForEach(splits, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aItem =>
                {
                    using (var _Sql = SqlClient.CreateMarketing())
                    {
                        if (!_Sql.Open(_Index))
                        {
                            return;
                        }

                        var _DeleteSelectCommand = new Command(_Sql);

                        // Selects the distinct edit columns plus LocalStatus for one row, the same
                        // shape as in WordEditCommon.
                        _DeleteSelectCommand.CommandText = "SELECT " + String.Join(",", _Columns.Select(b => b.FullName)) +
                            ", " + ComponentGoodsCardEditor.LocalStatus.FullName +
                            " FROM " + ComponentGoodsCardEditor.TableName +
                            " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName +
                            " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                        var _DeleteUpdateCommand = new Command(_Sql);


                        foreach (var kk in aItem)
                        {
                            if (aProgress?.IsCancel == true)
                            {
                                break;
                            }

                            _DeleteSelectCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);

                            var _Reader = _DeleteSelectCommand.ExecuteReader();

                            if (_Reader == null || _Reader.Count == 0)
                            {
                                continue;
                            }

                            // Cleared and reset for every row, as in WordEditCommon.
                            _DeleteUpdateCommand.ClearParameterAll();
                            _DeleteUpdateCommand.CommandText = "UPDATE " + ComponentGoodsCardEditor.TableName + " SET ";

                            if (!_DeleteSelectCommand.Records.Read() || _DeleteSelectCommand.Records.Status != EReadStatus.GotRow)
                            {
                                continue;
                            }

                            // The LocalStatus value is cast to string before it goes to the delete
                            // helper.
                            string sLocalStatus = (string)_Reader[ComponentGoodsCardEditor.LocalStatus.Name];

                            // ApplyWordEditDelete builds this row's parameters into
                            // _ParameterArray. A false result leaves the row unchanged.
                            if (!ApplyWordEditDelete(sLocalStatus, _Reader, wordDeleteEditModel, ref _ParameterArray))
                            {
                                continue;
                            }

                            _DeleteUpdateCommand.Parameters = _ParameterArray;

                            // The final text is _UpdateCommandText plus the WHERE on ComponentID;
                            // the SET prefix set earlier is replaced.
                            _DeleteUpdateCommand.CommandText = _UpdateCommandText +
                                " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName +
                                " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                            _DeleteUpdateCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);

                            if (_DeleteUpdateCommand.ExecuteNonQuery() < 0)
                            {
                                continue;
                            }
                        }

                        _DeleteSelectCommand.Close();
                        _DeleteUpdateCommand.Close();

                    }
                });
            }
            catch (Exception ex)
            {
                // Logged only; the caller gets no result from this mode.
                AppLogger.Logger.Error($"批量编辑-删除关键字模式出现异常！", ex);
            }
        }


        /// <summary>
        /// 批量编辑-查词替换模式核心
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Same type rule as the other modes: a model of another type ends in the catch.
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress?.IsCancel == true)
                {
                    return;
                }

                //要排除的
                var _Columns = DistinctColumns(wordReplaceEditModel.Columns);
                var _Regex = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);

                var splits = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                Parallel.ForEach(splits, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aItem =>
                {
                    using (var _Sql = SqlClient.CreateMarketing())
                    {
                        if (!_Sql.Open(_Index))
                        {
                            return;
                        }

                        var _ReplaceSelectCommand = new Command(_Sql);

                        // Selects the distinct edit columns plus LocalStatus for one row.
                        _ReplaceSelectCommand.CommandText = "SELECT " + String.Join(",", _Columns.Select(b => b.FullName)) +
                            ", " + ComponentGoodsCardEditor.LocalStatus.FullName +
                            " FROM " + ComponentGoodsCardEditor.TableName +
                            " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName +
                            " = @" + ComponentGoodsCardEditor.ComponentID.Name;


                        var _ReplaceUpdateCommand = new Command(_Sql);

                        foreach (var kk in aItem)
                        {
                            if (aProgress?.IsCancel == true)
                            {
                                break;
                            }

                            _ReplaceSelectCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);

                            DataReader _Reader = _ReplaceSelectCommand.ExecuteReader();

                            if (_Reader == null || _Reader.Count == 0)
                            {
                                continue;
                            }

                            // Parameters and text are reset per row before the helper runs.
                            _ReplaceUpdateCommand.ClearParameterAll();
                            _ReplaceUpdateCommand.CommandText = "UPDATE " + ComponentGoodsCardEditor.TableName + " SET ";

                            if (!_ReplaceSelectCommand.Records.Read() || _ReplaceSelectCommand.Records.Status != EReadStatus.GotRow)
                            {
                                continue;
                            }


                            // LocalStatus is read as text and passed to the replace helper
                            // together with the id.
                            string sLocalStatus = _Reader[ComponentGoodsCardEditor.LocalStatus.Name];

                            // The replace overload fills _ParameterArray for this row. False means
                            // no update for this id.
                            if (!WordEditReplace(sLocalStatus, kk, _Reader, wordReplaceEditModel, ref _ParameterArray))
                            {
                                continue;
                            }

                            _ReplaceUpdateCommand.Parameters = _ParameterArray;

                            _ReplaceUpdateCommand.CommandText = _UpdateCommandText +
                                "PI9iVudeRiu" +
                                " WHERE " + ComponentGoodsCardEditor.ComponentID.FullName +
                                " = @" + ComponentGoodsCardEditor.ComponentID.Name;

                            // The id is bound last, after the helper's parameter set has been
                            // assigned.
                            _ReplaceUpdateCommand.Parameters.Add(ComponentGoodsCardEditor.ComponentID.Name, kk);

                            // Random.Next(1, 20) excludes its upper bound, so each update waits
                            // between 1 and 19 ms.
                            Thread.Sleep(new System.Random().Next(1, 20));

                            // A negative result only skips to the next id; nothing is counted.
                            if (_ReplaceUpdateCommand.ExecuteNonQuery() < 0)
                            {
                                continue;
                            }
                        }

                        _ReplaceSelectCommand.Close();
                        _ReplaceUpdateCommand.Close();
                    }
                });
            }
            catch (Exception ex)
            {
                // Logged only; this mode returns nothing to the caller.
                AppLogger.Logger.Error($"批量编辑-查词替换模式出现异常！", ex);
            }
        }
        #endregion
    }
}
