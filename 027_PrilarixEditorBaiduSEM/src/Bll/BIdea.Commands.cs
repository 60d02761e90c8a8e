/*
 * Builds and runs database command lists for idea rows kept in the editor, list and tag tables,
 * covering inserts with optional backups, deletes, tag resets, copies into another plan, bulk text
 * edits and recalculation of display flags. Most methods stream rows through a GetAsnyc call with
 * a per-row callback that first asks BTag.Report about progress, where a false answer ends the
 * read. The callback then picks a path from the row's Tag value (an ETagType), queues Command
 * objects in a list shared by the whole read, and runs them with BTag.ExequteCommand. Deletes
 * split the id list into segments and run each segment on its own task, waiting for all of them
 * before returning.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.Account;
namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        #region 添加
        /// <summary>
        /// 写备份记录
        /// </summary>
        /// <param name="olditem">当前记录，为null时表为新增</param>
        /// <param name="accountid"></param>
        /// <param name="groupid"></param>
        /// <param name="planid"></param>
        /// <param name="tag"></param>
        /// <param name="idea"></param>
        /// <param name="backupdata"></param>
        public static void InsertBackup(DataReaderItem olditem, long accountid, long groupid, long planid, ETagType tag, Models.BaseIdea idea, string backupdata = "")
        {
            // Starts from an empty BaseIdea, so a null olditem (a new record) is backed up with
            // blank old fields next to the new idea.
            Models.BaseIdea oldidea = new Models.BaseIdea();
            if (olditem != null)
            {
                oldidea.Title = MyConvert.ToString(olditem[IdeaEditor.Title]);
                oldidea.Description1 = MyConvert.ToString(olditem[IdeaEditor.Description1]);
                oldidea.Description2 = MyConvert.ToString(olditem[IdeaEditor.Description2]);
                oldidea.PcDestinationUrl = MyConvert.ToString(olditem[IdeaEditor.PcDestinationUrl]);
                oldidea.MobileDestinationUrl = MyConvert.ToString(olditem[IdeaEditor.MobileDestinationUrl]);
                oldidea.PcDisplayUrl = MyConvert.ToString(olditem[IdeaEditor.PcDisplayUrl]);
                oldidea.MobileDisplayUrl = MyConvert.ToString(olditem[IdeaEditor.MobileDisplayUrl]);
                oldidea.PcBackupUrl = MyConvert.ToString(olditem[IdeaEditor.PcBackupUrl]);
                oldidea.MobileBackupUrl = MyConvert.ToString(olditem[IdeaEditor.MobileBackupUrl]);
            }
            List<LocalStatusModel> ltag = null;
            // Only Update and Delete tags carry the row's previous LocalStatus into the backup.
            // For these two tags olditem must not be null, because its LocalStatus column is read
            // without a check.
            if (tag == ETagType.Update || tag == ETagType.Delete)
            {
                // LocalStatus holds a JSON array that is parsed into LocalStatusModel entries.
                ltag = MyJson.Deserialize<List<LocalStatusModel>>(MyConvert.ToString(olditem[IdeaEditor.LocalStatus]));
            }
            // The backup always records the Idea edit level and passes both the old and the new
            // idea, so the two can be compared later.
            Backup.Insert(accountid, groupid, planid, EEditLevel.Idea, tag, ltag, backupdata, null, oldidea, idea);
        }
        /// <summary>
        /// Turns the parameter sets into insert commands and runs them as one batch. The result is
        /// true only when InsertCategorys reports BTask.Success.
        /// </summary>
        public static bool ExequteInsertCommand(List<Parameters> parameterss, bool needbackup, bool autocreate)
        {
            List<Command> commands = MakeCommands(parameterss, needbackup, autocreate);
            // When the "logRpt" setting turns to true (the default is "0"), the text of each
            // command is written to addeditor.txt before it runs.
            if (MyConvert.ToBool(ConfigurationManager.GetValue("logRpt", "0"), false))
            {
                foreach (Command command in commands)
                {
                    FileHelper.WriteString("OutputFileDirectory", "addeditor.txt", command.GetCommandText());
                }
            }
            return Prilarix.Data.V3.Sem.IdeaEditor.InsertCategorys(commands, 500, 10000, DBIndex.DefaultIndex, true) == BTask.Success;
        }
        /// <summary>
        /// Builds the IdeaList and IdeaEditor insert commands for each parameter set. Sets with one
        /// parameter or fewer are skipped, and missing parent ids are filled in from the idea's
        /// existing editor row. A backup is written when asked for. A null list gives an empty
        /// command list.
        /// </summary>
        public static List<Command> MakeCommands(List<Parameters> parameterss, bool needbackup, bool autocreate)
        {
            long id, aid, groupid, planid;
            List<Command> commands = new List<Command>();
            if (parameterss != null)
            {
                foreach (Parameters parameters in parameterss)
                {
                    // Any id that is missing or cannot be read becomes 0 through the default of
                    // MyConvert.ToLong. The checks below treat 0 as "not known".
                    id = MyConvert.ToLong(parameters[IdeaEditor.IdeaId], 0);
                    aid = MyConvert.ToLong(parameters[IdeaList.AccountId], 0);
                    groupid = MyConvert.ToLong(parameters[IdeaList.GroupId], 0);
                    planid = MyConvert.ToLong(parameters[IdeaList.PlanId], 0);
                    // A set with a single parameter has no field values to insert, so it adds no
                    // command. For example, a set holding only the idea id is skipped.
                    if (parameters.Count <= 1)
                    {
                        continue;
                    }

                    // A set that has an idea id but lacks any of account, group or plan takes all
                    // three from the first editor row with that id. If no such row exists, the set
                    // keeps its original values.
                    if ((groupid <= 0 || planid <= 0 || aid <= 0) && id > 0)
                    {
                        BaiduIdeaEditor un = new BaiduIdeaEditor();
                        List<BaiduIdeaEditor> uns = un.GetListBy((WhereBuilder)(IdeaEditor.IdeaId == id));
                        if (uns != null && uns.Count > 0)
                        {
                            un = uns[0];

                            aid = un.AccountId;
                            groupid = un.GroupId;
                            planid = un.PlanId;
                            // Each key is removed before it is added again, so the set holds
                            // exactly one value per key and it matches the ids used from here on.
                            parameters.Remove(IdeaList.GroupId);
                            parameters.Remove(IdeaList.PlanId);
                            parameters.Remove(IdeaList.AccountId);
                            parameters.Add(IdeaList.GroupId, groupid);
                            parameters.Add(IdeaList.PlanId, planid);
                            parameters.Add(IdeaList.AccountId, aid);
                        }
                    }
                    // The existing row is looked up by id. When none is found, null is passed,
                    // which makes InsertBackup store a blank old idea. The tag is always Add here.
                    if (needbackup)
                    {
                        List<DataReaderItem> olds = FillGroup(id);
                        BIdea.InsertBackup(olds == null || olds.Count <= 0 ? null : olds[0], aid, groupid, planid, ETagType.Add, RenderTools.GetRenderModel<Models.BaseIdea>(parameters));
                    }
                    // Insert commands are only built when the "newtag" setting is true. With the
                    // default "0", no commands are added and the method returns an empty list.
                    if (MyConvert.ToBool(ConfigurationManager.GetValue("newtag", "0"), false))
                    {
                        // All three parent ids must be known by now. Otherwise the set is left
                        // out.
                        if (planid > 0 && aid > 0 && groupid > 0)
                        {
                            BaiduIdeaEditor idea = new BaiduIdeaEditor();
                            List<BaiduIdeaEditor> ideas = idea.GetListBy((WhereBuilder)(IdeaEditor.IdeaId == id));
                            // An idea that already has an editor row gets no new insert, so
                            // running the same set twice does not create duplicate rows.
                            if (ideas == null || ideas.Count == 0)
                            {
                                // The idea id is added to the set before both tables use it, so
                                // the list row and the editor row share the same key.
                                Parameter para = new Parameter(IdeaList.IdeaId, id);
                                parameters.Add(para);
                                // The list table receives every parameter in the set.
                                using (Table table = new IdeaList(DBIndex.DefaultIndex))
                                {
                                    commands.Add(table.Insert(parameters));
                                }
                                // The editor row takes only the text fields, the four ids and
                                // LocalStatus, and LocalStatus only when its value equals
                                // EStatus.Add.
                                using (Table table = new IdeaEditor(DBIndex.DefaultIndex))
                                {
                                    List<Parameter> ps = new List<Parameter>();
                                    foreach (Parameter p in parameters)
                                    {
                                        if ((p.Column.Name == nameof(IdeaEditor.LocalStatus) && MyConvert.ToInt(p.Value, 0) == (int)EStatus.Add)
                                           || p.Column.Name == IdeaEditor.Title.Name
                                           || p.Column.Name == IdeaEditor.Description1.Name
                                           || p.Column.Name == IdeaEditor.Description2.Name
                                           || p.Column.Name == IdeaEditor.AccountId.Name
                                           || p.Column.Name == IdeaEditor.GroupId.Name
                                           || p.Column.Name == IdeaEditor.PlanId.Name
                                           || p.Column.Name == IdeaEditor.IdeaId.Name)
                                        {
                                            // For a plan that EnumConfig.IsNew accepts, the
                                            // parameters are used as they are. For any other plan,
                                            // each one goes through Parameter.Copy with 0.
                                            if (EnumConfig.IsNew(planid))
                                            {
                                                ps.Add(p);
                                            }
                                            else
                                            {
                                                ps.Add(Parameter.Copy(p, 0));
                                            }
                                        }
                                    }
                                    commands.Add(table.Insert(ps));
                                }
                            }
                        }
                    }
                }
            }

            return commands;
        }

        /// <summary>
        /// 从新格式中加载
        /// </summary>
        public static void Begin()
        {
            {
                // Rows are read from a DataTable and each column is mapped to an editor column
                // through FromEditHeader. Columns whose DataType is null are left out.
                DataTable dt = null;
                var cs = new List<Parameters>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        Parameters ps = new Parameters();
                        foreach (DataColumn dc in dt.Columns)
                        {
                            string columnName = dc.ColumnName;
                            object xlvalue = dr[dc.ColumnName];
                            Column column = FromEditHeader(columnName);
                            if (column.DataType != null)
                            {
                                // A column whose DataType name matches ToInt is stored as an int,
                                // with 0 when the value cannot be read. Every other column is
                                // stored as a string.
                                if (column.DataType.Name == nameof(MyConvert.ToInt))
                                {
                                    ps.Add(column, MyConvert.ToInt(xlvalue, 0));
                                }
                                else
                                {
                                    ps.Add(column, MyConvert.ToString(xlvalue));
                                }
                            }
                        }
                        cs.Add(ps);
                        // The rows are sent in batches of 100 without backup or auto-create. The
                        // call after the loop sends what is left, from 0 to 99 sets.
                        if (cs.Count == 100)
                        {
                            ExequteInsertCommand(cs, false, false);
                            cs.Clear();
                        }
                    }
                }
                ExequteInsertCommand(cs, false, false);
                cs.Clear();
            }
        }

        #endregion
        /// <param name="accountid"></param>
        /// <param name="aProgress"></param>
        public static void FillGroup(List<Command> Command, long accountid, Progress aProgress = null)
        {
            // Reads every list row of the account, works out its display flags and queues an
            // editor update plus the merge commands. The queue is flushed every 10000 ideas.
            // Commands for the last partial batch stay in the caller's Command list, which the
            // caller has to run. For example, 25000 rows flush at 10000 and at 20000, and the
            // commands for 5000 ideas are left over.
            List<long> ideaids = new List<long>();
            int i = 0;
            // If the progress check fails before any row is read, the method returns at once and
            // queues nothing.
            if (!BTag.Report(aProgress, idsIdeas, ref i, 0))
            {
                return;
            }
            try
            {
                // This all-true Display is only the starting value. Each row replaces it with that
                // row's own four flags.
                Display display = new Display { IsDisPlay = true, IsUrl = true, IsPause = true, IsExperiment = true };
                Prilarix.Data.V3.Sem.IdeaList.GetAsnyc(DBIndex.DefaultIndex, in_Display: display, accountid: accountid, needcloumns: new List<SqlColumn> { IdeaList.IdeaId }, datareadermethod: (item) =>
                {
                    if (!BTag.Report(aProgress, idsIdeas, ref i, 10000))
                    {
                        return false;
                    }
                    // The four flags are cast straight to bool, so each of these columns must hold
                    // a bool value in every row.
                    display = new Display { IsDisPlay = (bool)item[IdeaList.IsDisPlay], IsUrl = (bool)item[IdeaList.IsUrl], IsPause = (bool)item[IdeaList.IsPause], IsExperiment = (bool)item[IdeaList.IsExperiment] };
                    long id = MyConvert.ToLong((string)item[IdeaList.IdeaId], 0);
                    BTag.ReportMsg(aProgress, string.Format(idepri, id, display.ToString()));
                    // The editor row takes the flags through AllInParameter, and
                    // MergeUpdateAllOutCommand adds the related commands keyed by plan and idea
                    // id.
                    Command.Add(new IdeaEditor().Update(display.AllInParameter(), (WhereBuilder)(IdeaEditor.IdeaId == id)));
                    Command.AddRange(display.MergeUpdateAllOutCommand((int)item[IdeaList.PlanId], id, AdLevelType.Idea));
                    ideaids.Add(id);
                    // At 10000 ideas the queued commands run, progress is reported for the batch,
                    // and both lists are cleared, so memory stays bounded on large accounts.
                    if (ideaids.Count == 10000)
                    {
                        BTag.ReportMsg(aProgress, opeEditor);
                        int i1 = 0;
                        if (BTag.ExequteCommand(Command, DBIndex.DefaultIndex, 10000))
                        {
                            BTag.Report(aProgress, backIdeaEditor, ref i1, ideaids.Count);
                        }
                        // Both lists are cleared even when the run reports failure, so a failed
                        // batch is not retried here.
                        ideaids.Clear();
                        Command.Clear();
                    }
                    BTag.ReportMsg(aProgress, endidepri);
                    return true;
                });
            }
            catch (Exception ex)
            {
                // Any exception during the read is logged and swallowed. The caller receives no
                // error, and commands queued before the exception stay in its list.
                LogHelper.Net.Error("标记图纸异常", ex);
            }
        }

        /// <summary>
        /// Splits the items' idea ids into segments whose size comes from the default index's
        /// SegmentCount. Each segment is deleted on its own task, and the method blocks until every
        /// task ends. items must not be null, and an empty list does nothing.
        /// </summary>
        public static void Delete(List<DataReaderItem> items, bool isBatch)
        {
            if (items.Count > 0)
            {
                List<List<long>> ids = items.Segment((item) => (long)item[IdeaEditor.IdeaId], DBIndex.DefaultIndex.GetQueryPara().SegmentCount);
                Task[] tasks = new Task[ids.Count];
                for (int i = 0; i < tasks.Length; i++)
                {
                    List<long> id = ids[i];
                    // The segment is copied into a local before the lambda is built, so each task
                    // works on its own list and not on the loop variable.
                    tasks[i] = Task.Factory.StartNew(() => { DeleteByIds(id.ToList(), isBatch); });
                }
                Task.WaitAll(tasks);
            }
        }

        /// <summary>
        /// Deletes the given ideas and then runs the grid panel's MyEditor delete commands for
        /// their row numbers. The non-batch path with more than 800 ids runs in parallel under a
        /// named lock. Exceptions are logged and not rethrown.
        /// </summary>
        public static void DeleteOutType(bool isBatch, List<long> ids, EditGridPanel editGridPanel, Progress aProgress)
        {
            int i = 0;
            try
            {
                // Only a non-batch request for more than 800 ids takes the parallel path. A batch
                // request, or one with 800 ids or fewer, runs in order in the else branch.
                if (!isBatch && ids.Count > 800)
                {
                    // The named lock keeps a second large delete from starting while one is
                    // running. When it cannot be taken, the user is shown a message and nothing is
                    // deleted.
                    if (LockControl.Control("BIdea.DeleteOutType"))
                    {
                        try
                        {
                            // The ids are cut into 800-id segments. For example, 2000 ids give
                            // three segments of 800, 800 and 400, each handled by its own task.
                            List<List<long>> all = ids.Segment((item) => item, 800);
                            Task[] tasks = new Task[all.Count];
                            for (int m = 0; m < all.Count; m++)
                            {
                                List<long> item = all[m];
                                tasks[m] = Task.Factory.StartNew(() =>
              {
                  List<DataReaderItem> items = new List<DataReaderItem>();
                  {
                      BIdeaEditor gdit = new BIdeaEditor();
                      foreach (long id in item)
                      {
                          // Each id becomes a DataReaderItem holding only its IdeaId. A failed
                          // progress check stops building this segment, but the ids gathered so
                          // far are still deleted.
                          if (BTag.Report(aProgress, string.Format(sosigg, RowNo(i), id), ref i, 10000))
                          {
                              gdit = new BIdeaEditor
                              {
                                  IdeaId = id
                              };
                              items.Add(gdit.ToDataReaderItem());
                          }
                          else
                          {
                              break;
                          }
                      }
                  }
                  if (items.Count > 0)
                  {
                      Delete(items, isBatch);
                  }
                  using (Table table = new MyEditor())
                  {
                      List<Command> cs = editGridPanel.GetCommands(RowNowPeCommands.DeleteMyEditor);
                      // The MyEditor rows to delete are matched on Number, using RowNo of every id
                      // in the segment, including ids skipped because progress stopped.
                      List<Parameters> pss = new List<Parameters> { new Parameters { Table = table, Where = new WhereBuilder() { Parameter.OrContainers(MyEditor.Number, true, item.Select(t => (object)RowNo(t)).ToArray()) } } };
                      Prilarix.Data.V3.MyEditor.ExequteCategory(cs, pss, DBIndex.DefaultIndex);
                  }
              });
                            }
                            // The lock is held until all segment tasks finish, and it is released
                            // in finally even when a task throws.
                            Task.WaitAll(tasks);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Net.Error("申请了锁BIdea.DeleteOutType", ex);
                        }
                        finally
                        {
                            LockControl.UnControl("BIdea.DeleteOutType");
                        }
                    }
                    else
                    {
                        // The notice runs on a background task, so the caller returns without
                        // waiting. It names the first id's material and tells the user a delete is
                        // already in progress.
                        Task.Factory.StartNew(() =>
                        {
                            EditGridPanel editGridPanels = RenderTools.GetRenderModel<EditGridPanel>(new BIdeaEditor { IdeaId = ids[0] }.ToDataReaderItem());
                            MyMessageBox.ShowBox("DeleteOutType", $"{editGridPanels.MaterialName}ID{ids[0]}程序开始删除，进行中，请不要重复操作删除。【申请了锁BIdea.DeleteOutType】");
                            LogHelper.Net.Info($"{editGridPanels.MaterialName}ID{ids[0]}程序开始删除，进行中，请不要重复操作删除。【申请了锁BIdea.DeleteOutType】");
                        });
                    }
                }
                else
                {
                    // This is the same build-and-delete sequence as one segment above, run once
                    // over all ids on the calling thread.
                    List<DataReaderItem> items = new List<DataReaderItem>();
                    {
                        BIdeaEditor gdit = new BIdeaEditor();
                        foreach (long id in ids)
                        {
                            if (BTag.Report(aProgress, string.Format(sosigg, RowNo(i), id), ref i, 10000))
                            {
                                gdit = new BIdeaEditor
                                {
                                    IdeaId = id
                                };
                                items.Add(gdit.ToDataReaderItem());
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    if (items.Count > 0)
                    {
                        Delete(items, isBatch);
                    }
                    using (Table table = new MyEditor())
                    {
                        List<Command> cs = editGridPanel.GetCommands(RowNowPeCommands.DeleteMyEditor);
                        // RowNo is applied to every id given, whether or not it was added to items
                        // before progress stopped.
                        List<Parameters> pss = new List<Parameters> { new Parameters { Table = table, Where = new WhereBuilder() { Parameter.OrContainers(MyEditor.Number, true, ids.Select(t => (object)RowNo(t)).ToArray()) } } };
                        Prilarix.Data.V3.MyEditor.ExequteCategory(cs, pss, DBIndex.DefaultIndex);
                    }

                }
            }
            catch (Exception ex) { LogHelper.Net.Error("批量操作图纸失败。", ex); }
        }
        /// <summary>
        /// Reads the editor rows for the given ids and chooses per row between a hard delete, a
        /// skip, or marking the row deleted with a new Delete tag. A cancelled progress ends the
        /// method at once, and exceptions are logged, not thrown.
        /// </summary>
        private static void DeleteByIds(List<long> ids, bool isBatch, Progress aProgress = null)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Index = DBIndex.DefaultIndex;
                // These are the columns the callback and GetEditorTagParameter read, namely id,
                // status, parents, tag, repeat tag and destination type.
                List<SqlColumn> _NeedColumn = new List<SqlColumn> {
                  IdeaEditor.IdeaId,
                  IdeaEditor.LocalStatus,
                  IdeaEditor.PlanId,
                  IdeaEditor.GroupId,
                  IdeaEditor.Tag,
                  IdeaEditor.RepeatTag, IdeaEditor.DestinationType};
                Command command = BIdeaEditor.GetJoinSelectCommand(_NeedColumn);
                // All ids in the segment are matched in one query through an array equality
                // condition.
                command.WhereBuilder = (WhereBuilder)(IdeaEditor.IdeaId == ids.ToArray());
                List<Command> commands = new List<Command>();
                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    i++;
                    if (!BTag.Report(aProgress, opIdes, ref i, 10000))
                    {
                        return false;
                    }
                    // Tag is read as a string and turned into an ETagType, with 0 when it cannot
                    // be read.
                    ETagType status = (ETagType)MyConvert.ToInt((string)item[IdeaEditor.Tag], 0);
                    // In a batch, an idea tagged Add is removed from the editor, list and tag
                    // tables, because it was created locally and has no remote copy to flag.
                    if (isBatch && status == ETagType.Add)
                    {
                        commands.Add(BIdeaEditor.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                        commands.Add(BIdeaList.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                        commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] },
                            ELocalMateriayType.Idea, true, null));
                        return true;
                    }
                    // Rows already tagged Delete are left alone. Outside a batch, rows tagged Add
                    // are left alone as well.
                    if (status == ETagType.Delete || (!isBatch && status == ETagType.Add))
                    {
                        return true;
                    }
                    // Every other row is marked deleted in the editor table and gets a Delete tag
                    // record. The queued commands are then run at once with a 10000 timeout.
                    commands.Add(BIdeaEditor.UpdateToDeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BIdeaEditor.GetEditorTagParameter(item, ETagType.Delete)));
                    BTag.ExequteCommand(commands, _Index, timeOut: 10000);
                    return true;
                }, 10000, true);
                // The list is run once more after the read finishes, this time with a zero timeout
                // argument, and then the final progress is reported.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, opIdes, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Net.Error("删除图纸异常", ex);
            }
        }
        /// <summary>
        /// Deletes one idea by id, but only when an editor row exists for it. The row is then
        /// passed through Delete on its own.
        /// </summary>
        private static void DeleteOut(long id, bool isBatch)
        {
            DataReaderItem item;
            item = IdeaEditor.GetTopItem(null, where: IdeaEditor.IdeaId == id);
            if (item != null)
            {
                Delete(new List<DataReaderItem> { item }, isBatch);
            }
        }

        /// <param name="aProgress"></param>
        public static void DeleteType(Progress aProgress)
        {
            // Processes every editor row whose LocalStatus is Delete. Rows tagged Add are removed
            // from all three tables, and the rest are marked deleted and tagged. The commands run
            // after each row.
            List<Command> _Command = new List<Command>();
            List<long> _plan = new List<long>();
            List<long> _group = new List<long>();
            int i = 0;
            // Only rows whose LocalStatus is Delete are read here; those already tagged Delete are
            // skipped below.
            IdeaEditor.GetAsnyc(DBIndex.DefaultIndex, needcloumns: new List<SqlColumn>() { IdeaEditor.IdeaId, IdeaEditor.LocalStatus, IdeaEditor.Tag, IdeaList.PlanId, IdeaList.GroupId }, where: IdeaEditor.LocalStatus == (int)ETagType.Delete, datareadermethod: (item) =>
            {
                try
                {
                    i++;
                    if (!BTag.Report(aProgress, opIdes, ref i, 10000))
                    {
                        return false;
                    }
                    // The group id is collected before the tag check, so groups of rows skipped as
                    // already deleted are gathered too.
                    _group.Add((long)item[IdeaList.GroupId]);
                    // Tag is read as a string and converted, with 0 when it cannot be read.
                    int tag = MyConvert.ToInt((string)item[IdeaEditor.Tag], 0);
                    if (tag == (int)ETagType.Delete)
                    {
                        return true;
                    }
                    // An idea that was only added locally is removed completely, from the editor,
                    // list and tag tables.
                    if (tag == (int)ETagType.Add)
                    {
                        _Command.Add(BIdeaEditor.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                        _Command.Add(BIdeaList.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                        _Command.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] },
                            ELocalMateriayType.Idea));
                    }
                    else
                    {
                        // An idea that already exists remotely is marked deleted, its plan is
                        // recorded, and a Delete tag is written for it.
                        _Command.Add(BIdeaEditor.UpdateToDeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                        _plan.Add((long)item[IdeaList.PlanId]);

                        _Command.Add(Prilarix.Data.V3.Sem.Tag.Insert(BIdeaEditor.GetEditorTagParameter(item, ETagType.Delete)));
                    }
                    // The id lists are reduced to distinct values only when the run succeeds.
                    if (BTag.ExequteCommand(_Command, DBIndex.DefaultIndex, timeOut: 10000))
                    {
                        _plan = _plan.Distinct().ToList();
                        _group = _group.Distinct().ToList();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // An exception on any row is logged and ends the read by returning false.
                    LogHelper.Net.Error("删除图纸异常", ex);
                    return false;
                }
            });
        }

        /// <summary>
        /// Replaces each tagged idea of account acc with a fresh copy. The original is set to
        /// Refresh and gets a Delete tag, while the copy gets a new id, an Add tag and a list row.
        /// The return value is the result of GetAsnyc.
        /// </summary>
        public static bool TagClear(Progress aProgress, long acc)
        {
            List<Command> _Command = new List<Command>();
            List<long> _plan = new List<long>();
            int i = 0;
            // The query leaves out rows tagged Initial, Recovery or Refresh. The callback checks
            // Recovery and Refresh again before doing any work.
            return IdeaEditor.GetAsnyc(
                in_Index: DBIndex.DefaultIndex,
                needcloumns: new List<SqlColumn>() { IdeaEditor.IdeaId, IdeaEditor.Tag, IdeaList.PlanId, IdeaList.GroupId },
                where: new WhereBuilder(IdeaEditor.Tag != (int)ETagType.Initial)
                    .And(IdeaEditor.Tag != (int)ETagType.Recovery)
                    .And(IdeaEditor.Tag != (int)ETagType.Refresh),
                datareadermethod: (item) =>
                {
                    i++;
                    if (!BTag.Report(aProgress, opIdes, ref i, 10000))
                    {
                        return false;
                    }
                    if ((int)item[IdeaEditor.Tag] == (int)ETagType.Recovery || (int)item[IdeaEditor.Tag] == (int)ETagType.Refresh)
                    {
                        return true;
                    }
                    // A new id is drawn from AddMaterialID.GetAddID for each row, so every copy
                    // gets a distinct id for the account.
                    var newaccountid = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // Setting the original to Refresh keeps it out of the query on a later
                    // TagClear, so the same idea is not copied twice.
                    _Command.Add(BIdeaEditor.UpdateCommand((WhereBuilder)(IdeaEditor.IdeaId == (string)item[IdeaEditor.IdeaId]), new Parameters[] { new Parameter[] {
                         IdeaEditor.Tag == (int)ETagType.Refresh,
                    } }));
                    // The original's Delete tag is keyed by its own IdeaId.
                    _Command.Add(Prilarix.Data.V3.Sem.Tag.Insert(BIdeaEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[IdeaEditor.IdeaId])));
                    // The copy takes the original's editor fields under the new id, with an empty
                    // string and false passed to GetEditorInsertParameter.
                    _Command.Add(Prilarix.Data.V3.Sem.IdeaEditor.Insert(
                    BIdeaEditor.GetEditorInsertParameter(item, newaccountid, "", false)));
                    // The copy is tagged Add under the original's group and plan, and it keeps the
                    // original's LocalStatus and RepeatTag.
                    _Command.Add(BTag.InsertTagCommand(newaccountid,
                        (long)item[IdeaList.GroupId],
                        (long)item[IdeaList.PlanId],
                        ETagType.Add,
                        ELocalMateriayType.Idea,
                        (string)item[IdeaEditor.LocalStatus],
                        (string)item[IdeaEditor.RepeatTag]));


                    _Command.Add(BIdeaList.InsertCommand(
                                    newaccountid,
                                    (long)item[IdeaList.GroupId],
                                    (long)item[IdeaList.PlanId],
                                    (string)item[IdeaEditor.Title]));
                    _plan.Add((long)item[IdeaList.PlanId]);
                    if (BTag.ExequteCommand(_Command, DBIndex.DefaultIndex, timeOut: 10000))
                    {
                        _plan = _plan.Distinct().ToList();
                    }
                    return true;
                });
        }
        /// <summary>
        /// Copies every idea of plan planid into aNewGroupId and aNewPlanId, each under a new id
        /// drawn for account acc. Rows tagged Recovery are not copied. planName is not read here.
        /// </summary>
        public static bool Copy(Progress aProgress, long planid, string planName, long aNewGroupId, long aNewPlanId, long acc)
        {
            List<Command> commands = new List<Command>();
            //复制  创意 
            int i = 0;
            // The query reads IdeaList.GroupId, PlanId and IdeaId together with the editor
            // columns, so one row carries both the source ids and the text.
            return IdeaEditor.GetAsnyc(in_Index: DBIndex.DefaultIndex,
                needcloumns: new List<SqlColumn>() { IdeaEditor.IdeaId, IdeaEditor.Tag, IdeaEditor.LocalStatus, IdeaEditor.RepeatTag, IdeaEditor.Title, IdeaEditor.Description1, IdeaEditor.Description2, IdeaList.GroupId, IdeaList.PlanId, IdeaList.IdeaId },
                           where: IdeaList.PlanId == planid,
                           datareadermethod: (item) =>
                           {
                               i++;
                               if (!BTag.Report(aProgress, opIdes, ref i, 10000))
                               {
                                   return false;
                               }
                               if ((int)item[IdeaEditor.Tag] == (int)ETagType.Recovery)
                               {
                                   return true;
                               }
                               // Each copied idea gets its own new id, taken before its three
                               // insert commands are built.
                               long newideaid = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                               commands.Add(Prilarix.Data.V3.Sem.IdeaEditor.Insert(
                                    BIdeaEditor.GetEditorInsertParameter(item, newideaid, "", false)));
                               // The copy is tagged Add in the new group and plan, and it keeps
                               // the source row's LocalStatus and RepeatTag.
                               commands.Add(BTag.InsertTagCommand(newideaid,
                                    aNewGroupId,
                                    aNewPlanId,
                                    ETagType.Add,
                                    ELocalMateriayType.Idea,
                                    (string)item[IdeaEditor.LocalStatus],
                                    (string)item[IdeaEditor.RepeatTag]
                                    ));
                               // The list row stores the title and both descriptions under the new
                               // parents.
                               commands.Add(Prilarix.Data.V3.Sem.IdeaList.Insert(BIdeaList.GetParameter(
                                    newideaid,
                                    aNewGroupId,
                                    aNewPlanId,
                                  (string)item[IdeaEditor.Title],
                                  (string)item[IdeaEditor.Description1],
                                  (string)item[IdeaEditor.Description2])));
                               // The commands run after every row with a 10000 timeout, and the
                               // result does not change the return value.
                               BTag.ExequteCommand(commands, DBIndex.DefaultIndex, timeOut: 10000);
                               return true;
                           });
        }

        /// <summary>
        /// 转高质量
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static bool ChangeHighQuality(Progress aProgress, Column aColumn, object aValue, System.Nullable<int> _Status = null)
        {
            // Writes aValue into aColumn on each editor row with a non-empty LocalStatus, unless
            // BTag.CheckPara matches. It recomputes LocalStatus for the column, writes a tag
            // record, and sets Tag to Update for ideas that IsAdd does not accept. An optional
            // _Status is passed to GetValidStatusParameter.
            int _comcount = 0;
            List<Command> commands = new List<Command>();
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // The validity rules for the column are looked up once, before the read, and are used
            // for every row.
            ValidResult _Valid = ValidHighQualityColumn.GetValidHighQualityColumn(aColumn);
            var _Index = DBIndex.DefaultIndex;
            List<long> _plan = new List<long>();
            List<long> _group = new List<long>();
            return IdeaEditor.GetAsnyc(
                in_Index: _Index,
                needcloumns: new List<SqlColumn> {
                    IdeaEditor.IdeaId,
                    IdeaEditor.Title,
                    IdeaEditor.Description1,
                    IdeaEditor.Description2,
                    IdeaEditor.LocalStatus,
                    IdeaEditor.Tag,
                    IdeaEditor.RepeatTag,
                    IdeaList.GroupId,
                    IdeaList.PlanId },
                where: IdeaEditor.LocalStatus != "",
                datareadermethod: (item) =>
            {
                _comcount++;
                if (!BTag.Report(aProgress, opIdes, ref _comcount, 10000))
                {
                    return false;
                }
                object newvalue = aValue;
                // The per-column checks run only when both the stored value and aValue are not
                // null. Otherwise the row is updated without a check.
                if (item[aColumn] != null && aValue != null)
                {
                    switch (aColumn.Name)
                    {
                        // When BTag.CheckPara returns true for a title, the row is skipped.
                        // Otherwise the row's group id is collected.
                        case nameof(IdeaEditor.Title):
                            if (BTag.CheckPara(aColumn, aValue, item[aColumn]))
                            {
                                return true;
                            }
                            else
                            {
                                _ParentIds.Add((long)item[IdeaList.GroupId]);
                            }
                            break;
                        case nameof(IdeaEditor.Description1):
                        case nameof(IdeaEditor.Description2):
                            // For a description, a non-empty value that has neither placeholder
                            // gets the "{KeyWord}" prefix. For example, "Free trial" is stored as
                            // "{KeyWord}Free trial", while "{关键词} sale" is stored unchanged.
                            string item1value = item[aColumn].ToString();
                            if (!string.IsNullOrEmpty(aValue.ToString()) && !aValue.ToString().Contains("{KeyWord}") && !aValue.ToString().Contains("{关键词}"))
                            {
                                newvalue = "{KeyWord}" + aValue?.ToString();
                            }
                            // The prefixed value is what CheckPara compares against the stored
                            // text, so a row that already holds it is skipped.
                            if (BTag.CheckPara(aColumn, newvalue, item1value))
                            {
                                return true;
                            }
                            break;
                        default:
                            if (BTag.CheckPara(aColumn, aValue, item[aColumn]))
                            {
                                return true;
                            }
                            break;
                    }
                }
                // The stored LocalStatus JSON is parsed, and GetValidLocalStatus builds the new
                // status string for this column from it.
                List<LocalStatusModel> data =
                          MyJson.Deserialize<List<LocalStatusModel>>((string)item[IdeaEditor.LocalStatus]);
                string newStatus = GetValidLocalStatus(_Valid, data, aColumn.Name);
                bool idAdd = IsAdd(_Index, item);
                ETagType status = (ETagType)(int)item[IdeaEditor.Tag];
                // An idea that IsAdd does not accept is recorded under its plan and group, and it
                // is tagged Update. An idea it accepts keeps its current Tag.
                if (!idAdd)
                {
                    _plan.Add((long)item[IdeaList.PlanId]);
                    _group.Add((long)item[IdeaList.GroupId]);
                    status = ETagType.Update;
                }
                // The tag record carries the ids, the chosen status, the new LocalStatus and the
                // row's RepeatTag.
                commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter(
                    (long)item[IdeaEditor.IdeaId],
                    (long)item[IdeaList.GroupId],
                    (long)item[IdeaList.PlanId],
                    status,
                    ELocalMateriayType.Idea,
                    newStatus,
                    (string)item[IdeaEditor.RepeatTag]
                    )));
                // One update writes the column value, the new LocalStatus and the status
                // parameter, matched on the row's list IdeaId.
                commands.Add(Prilarix.Data.V3.Sem.IdeaEditor.Update(UpdateCommand(aColumn, newvalue, (int)status, newStatus, _Status), (WhereBuilder)(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == (string)item[IdeaList.IdeaId])));
                if (BTag.ExequteCommand(commands, _Index, timeOut: 10000))
                {
                    _group = _group.Distinct().ToList();
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            });
        }
        /// <summary>
        /// Packs the column value, the new LocalStatus and the status parameter from
        /// GetValidStatusParameter, in this order, into one ArrayList for the editor update.
        /// </summary>
        private static ArrayList UpdateCommand(Column aColumn, object newvalue, int status, string newStatus, int? _Status = null)
        {
            ArrayList list = new ArrayList()
             {
               new Parameter(aColumn, newvalue),
               new Parameter(IdeaEditor.LocalStatus, newStatus),
              GetValidStatusParameter(status,_Status),
             };
            return list;
        }

        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="wordReplaceEditModel"></param>
        /// <returns></returns>
        public static bool Replace(Progress aProgress, long acc, WordReplaceEditModel wordReplaceEditModel)
        {
            // Replaces matches of FindWhat in the title and both descriptions of each editor row
            // with a non-empty LocalStatus, for rows that GetValidReplace accepts. Depending on
            // NeedBackup, the new values either go to a backup or are queued as updates with a tag
            // record.
            int i = 0;
            // FindWhat is compiled as a case-insensitive regular expression, so characters such as
            // "." or "(" act as pattern syntax and are not matched as literal text.
            Regex _Regex = new Regex(wordReplaceEditModel.FindWhat, RegexOptions.IgnoreCase);
            List<long> planid = new List<long>();
            List<long> _ParentIds = new List<long>();
            var _Index = DBIndex.DefaultIndex;
            List<Command> commands = new List<Command>();
            return IdeaEditor.GetAsnyc(in_Index: _Index,
                        needcloumns: new List<SqlColumn> { IdeaEditor.IdeaId, IdeaEditor.Title, IdeaEditor.Description1, IdeaEditor.Description2, IdeaEditor.LocalStatus, IdeaEditor.Tag, IdeaEditor.RepeatTag,
                    IdeaList.GroupId,
                     IdeaList.PlanId
                },
                          where: IdeaEditor.LocalStatus != "",
                          datareadermethod: (item) =>
                          {
                              if (!BTag.Report(aProgress, opIdes, ref i, 10000))
                              {
                                  return false;
                              }
                              Parameters _Para = new ParameterArray();
                              // GetValidReplace fills _Para with the changes. When it returns
                              // false, the row is skipped and the read goes on.
                              if (!GetValidReplace(acc, (string)item[IdeaEditor.LocalStatus],
                                  item, wordReplaceEditModel, ref _Para
                                  )) return true;
                              long planId = (long)item[IdeaList.PlanId];
                              long groupId = (long)item[IdeaList.GroupId];
                              planid.Add(planId);
                              _ParentIds.Add(groupId);
                              // Each text field is rewritten with the regex, and the result is
                              // passed on together with _Para and the field's column.
                              string title = ReplaceOneWord(_Regex, (string)item[IdeaEditor.Title], _Para, IdeaEditor.Title);
                              string description1 = ReplaceOneWord(_Regex, (string)item[IdeaEditor.Description1], _Para, IdeaEditor.Description1);
                              string description2 = ReplaceOneWord(_Regex, (string)item[IdeaEditor.Description2], _Para, IdeaEditor.Description2);
                              string localStatus = SetValidLocalStatus((string)item[PlanEditor.LocalStatus], _Para);
                              // With NeedBackup set, the values go to the InsertBackup overload
                              // and no update or tag command is queued for the row.
                              if (wordReplaceEditModel.NeedBackup)
                              {
                                  InsertBackup(_Index, _Para, (long)item[IdeaEditor.IdeaId], title, localStatus, planId, groupId, description1, description2);
                              }
                              else
                              {
                                  var tag = (int)item[IdeaEditor.Tag];
                                  // A row tagged Recovery is moved to Refresh, both in the update
                                  // and in the tag record, and any other tag is kept.
                                  if ((int)item[IdeaEditor.Tag] == (int)ETagType.Recovery)
                                  {
                                      _Para.Add(IdeaEditor.Tag, (int)ETagType.Refresh);
                                      tag = (int)ETagType.Refresh;
                                  }
                                  commands.Add(Prilarix.Data.V3.Sem.IdeaEditor.Update(_Para, (WhereBuilder)(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == (string)item[IdeaEditor.IdeaId])));
                                  // The tag record takes the row's RepeatTag as a long.
                                  commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter((long)item[IdeaEditor.IdeaId], groupId, planId, (ETagType)tag, localStatus, (long)item[IdeaEditor.RepeatTag])));
                              }
                              if (BTag.ExequteCommand(commands, _Index, timeOut: 10000))
                              {
                                  planid = planid.Distinct().ToList();
                              }
                              return true;
                          });
        }
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static bool Delete(Progress aProgress, long acc, WordDeleteEditModel wordDeleteEditModel)
        {
            // Removes text from the title and both descriptions of each editor row with a
            // non-empty LocalStatus, for rows that GetValidDelete accepts. It either backs up the
            // new values or queues an update and a tag record.
            int i = 0;
            List<long> planid = new List<long>();
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            var _Index = DBIndex.DefaultIndex;
            List<Command> commands = new List<Command>();

            return IdeaEditor.GetAsnyc(in_Index: _Index,
                        needcloumns: new List<SqlColumn> { IdeaEditor.IdeaId, IdeaEditor.Title, IdeaEditor.Description1, IdeaEditor.Description2, IdeaEditor.LocalStatus, IdeaEditor.Tag, IdeaEditor.RepeatTag, IdeaList.GroupId, IdeaList.PlanId },
                        where: IdeaEditor.LocalStatus != "",
                        datareadermethod: (item) =>
                        {
                            i++;
                            if (!BTag.Report(aProgress, opIdes, ref i, 10000))
                            {
                                return false;
                            }
                            ParameterArray _Para = new ParameterArray();
                            // GetValidDelete fills _Para with the changes. When it returns false,
                            // the row is skipped.
                            if (!GetValidDelete((string)item[IdeaEditor.LocalStatus],
                                                   item, wordDeleteEditModel, ref _Para
                                                 )) return true;
                            long planId = (long)item[IdeaList.PlanId];
                            long groupId = (long)item[IdeaList.GroupId];
                            planid.Add(planId);
                            _ParentIds.Add(groupId);
                            // The fields are rewritten with ReplaceCommonWord using _Para, and no
                            // regex is involved here.
                            string title = ReplaceCommonWord((string)item[IdeaEditor.Title], _Para, IdeaEditor.Title);
                            string description1 = ReplaceCommonWord((string)item[IdeaEditor.Description1], _Para, IdeaEditor.Description1);
                            string description2 = ReplaceCommonWord((string)item[IdeaEditor.Description2], _Para, IdeaEditor.Description2);
                            string localStatus = SetValidLocalStatus((string)item[PlanEditor.LocalStatus], _Para);
                            if (wordDeleteEditModel.NeedBackup)
                            {
                                InsertBackup(_Index, _Para, (long)item[IdeaEditor.IdeaId], title, localStatus, planId, groupId, description1, description2);
                            }
                            else
                            {
                                var tag = (int)item[IdeaEditor.Tag];
                                // A row still tagged Initial is moved to Update, in the parameters
                                // and in the tag record, and any other tag is kept.
                                if ((int)item[IdeaEditor.Tag] == (int)ETagType.Initial)
                                {
                                    _Para.Add(IdeaEditor.Tag, (int)ETagType.Update, false);
                                    tag = (int)ETagType.Update;
                                }
                                // The ParameterArray is cast to Parameters and passed as the
                                // single update set for this idea.
                                commands.Add(BIdeaEditor.UpdateCommand((WhereBuilder)(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == (string)item[IdeaEditor.IdeaId]), new Parameters[] { (Parameters)_Para }));
                                commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BIdeaEditor.GetEditorTagParameter((long)item[IdeaEditor.IdeaId], planId, groupId, (ETagType)tag, localStatus, (long)item[IdeaEditor.RepeatTag])));
                            }
                            if (!BTag.ExequteCommand(commands, _Index, timeOut: 10000))
                            {
                                planid = planid.Distinct().ToList();
                            }
                            return true;
                        });
        }

        /// <summary>
        /// 添加文字
        /// </summary>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static bool Add(Progress aProgress, long acc, WordCommonEditModel wordCommonEditModel)
        {
            // Adds text to the title and both descriptions of each editor row with a non-empty
            // LocalStatus, for rows that GetValidCommon accepts. It either backs up the new values
            // or queues an update and a tag record.
            int i = 0;
            var _Index = DBIndex.DefaultIndex;
            List<Command> commands = new List<Command>();
            List<long> planid = new List<long>();
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            return IdeaEditor.GetAsnyc(in_Index: _Index,
                 needcloumns: new List<SqlColumn> { IdeaEditor.IdeaId, IdeaEditor.Title, IdeaEditor.Description1, IdeaEditor.Description2, IdeaEditor.LocalStatus, IdeaEditor.Tag,
                        IdeaEditor.RepeatTag,IdeaList.GroupId,IdeaList.PlanId
                },
               where: IdeaEditor.LocalStatus != "",
               datareadermethod: (item) =>
               {
                   i++;
                   if (!BTag.Report(aProgress, opIdes, ref i, 10000))
                   {
                       return false;
                   }
                   ParameterArray _Para = new ParameterArray();
                   string localStatus = (string)item[IdeaEditor.LocalStatus];
                   // GetValidCommon decides whether the row changes and fills _Para. A false
                   // result skips the row.
                   if (!GetValidCommon(acc, localStatus, item, wordCommonEditModel, ref _Para)) return true;
                   long planId = (long)item[IdeaList.PlanId];
                   long groupId = (long)item[IdeaList.GroupId];
                   planid.Add(planId);
                   _ParentIds.Add(groupId);
                   string title = ReplaceCommonWord((string)item[IdeaEditor.Title], _Para, IdeaEditor.Title);
                   string description1 = ReplaceCommonWord((string)item[IdeaEditor.Description1], _Para, IdeaEditor.Description1);
                   string description2 = ReplaceCommonWord((string)item[IdeaEditor.Description2], _Para, IdeaEditor.Description2);
                   string localStatu = SetValidLocalStatus((string)item[PlanEditor.LocalStatus], _Para);
                   if (wordCommonEditModel.NeedBackup)
                   {
                       InsertBackup(_Index, _Para, (long)item[IdeaEditor.IdeaId], title, localStatu, planId, groupId, description1, description2);
                   }
                   else
                   {
                       var tag = (int)item[IdeaEditor.Tag];
                       // A row tagged Initial is moved to Update, and any other tag is kept.
                       if ((int)item[IdeaEditor.Tag] == (int)ETagType.Initial)
                       {
                           _Para.Add(IdeaEditor.Tag, (int)ETagType.Update, false);
                           tag = (int)ETagType.Update;
                       }
                       commands.Add(BIdeaEditor.UpdateCommand((WhereBuilder)(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == (string)item[IdeaEditor.IdeaId]), new Parameters[] { (Parameters)_Para }));
                       // The tag record is built with TagCommand, and 0 is passed as the repeat
                       // tag.
                       commands.Add(BTag.TagCommand(BIdeaEditor.GetEditorTagParameter((long)item[IdeaEditor.IdeaId], planId, groupId, (ETagType)tag, localStatu, 0L)));
                   }
                   if (BTag.ExequteCommand(commands, _Index, timeOut: 10000))
                   {
                       planid = planid.Distinct().ToList();
                   }
                   return true;
               });
        }
        #region FileOut


        /// <summary>
        /// Recomputes the display flags for the given idea ids and runs all editor updates and
        /// merge commands in one call. It returns the distinct plan ids of those ideas, or an empty
        /// list for null or empty input.
        /// </summary>
        public static List<long> FillGroup(List<long> ids)
        {
            List<long> planids = new List<long>();
            if (ids != null && ids.Count > 0)
            {
                List<DataReaderItem> items = new List<DataReaderItem>();
                Display display = new Display { IsDisPlay = true, IsUrl = true, IsPause = true, IsExperiment = true };
                // The ids are matched with one OR condition, and every matching row is buffered
                // before any command is built.
                Prilarix.Data.V3.Sem.IdeaList.GetAsnyc(
                    DBIndex.DefaultIndex,
                    where: Parameter.OrContainers(IdeaList.IdeaId, true, ids.Select(t => (object)t).ToArray()),
                    needcloumns: new List<SqlColumn> { IdeaList.IdeaId },
                    datareadermethod: (item) =>
                    {
                        items.Add(item);
                        return true;
                    });
                List<Command> commands = new List<Command>();
                // Every row's flags are folded into displayout through Display.Combin, starting
                // from all flags true.
                Display displayout = new Display { IsDisPlay = true, IsUrl = true, IsPause = true, IsExperiment = true };
                foreach (DataReaderItem item in items)
                {
                    display = new Display
                    {
                        IsDisPlay = (bool)item[IdeaList.IsDisPlay],
                        IsUrl = (bool)item[IdeaList.IsUrl],
                        IsPause = (bool)item[IdeaList.IsPause],
                        IsExperiment = (bool)item[IdeaList.IsExperiment]
                    };
                    // An id that cannot be read becomes 0, and its updates are then built for
                    // IdeaId 0.
                    long id = MyConvert.ToLong((string)item[IdeaList.IdeaId], 0);
                    LogHelper.Net.Info(string.Format(idepri, id, display.ToString()));
                    commands.Add(new IdeaEditor().Update(display.AllInParameter(), (WhereBuilder)(IdeaEditor.IdeaId == id)));
                    commands.AddRange(display.MergeUpdateAllOutCommand((int)item[IdeaList.PlanId], id, ELocalMateriayType.Idea));
                    displayout.Combin(display);
                    planids.Add((int)item[IdeaList.PlanId]);
                }
                // A plan that holds several of the ideas appears once in the returned list.
                planids = planids.Distinct().ToList();
                LogHelper.Net.Info(opeEditor);
                // The whole command list runs in a single call with a 10000 timeout, after every
                // row has been built.
                BTag.ExequteCommand(commands, DBIndex.DefaultIndex, 10000);
                LogHelper.Net.Info(endidepri);
                if (display != null)
                {
                    display = displayout;
                }
                display.Clear();
                commands.Clear();
                items.Clear();
            }
            return planids;
        }
        /// <summary>
        /// Applies one Display to every idea in groupid. Each row queues its editor update and
        /// merge commands for planid, and the list runs inside the callback.
        /// </summary>
        private static void CalcIdeaOneByOne(long groupid, long planid, Display display)
        {
            List<Command> commands = new List<Command>();
            Prilarix.Data.V3.Sem.IdeaList.GetAsnyc(DBIndex.DefaultIndex, where: IdeaList.GroupId == groupid, needcloumns: new List<SqlColumn> { IdeaList.IdeaId }, datareadermethod: (item) =>
            {
                long id = MyConvert.ToLong((string)item[IdeaList.IdeaId], 0);
                LogHelper.Net.Info(string.Format(idepri, id, display.ToString()));
                commands.Add(new IdeaEditor().Update(display.AllInParameter(), (WhereBuilder)(IdeaEditor.IdeaId == id)));
                commands.AddRange(display.MergeUpdateAllOutCommand(planid, id, ELocalMateriayType.Idea));
                LogHelper.Net.Info(endidepri);
                LogHelper.Net.Info(opeEditor);
                BTag.ExequteCommand(commands, DBIndex.DefaultIndex, 10000);
                return true;
            });
            commands.Clear();
        }

        /// <summary>
        /// Folds the four flags of every given row into one Display through Combin, starting from
        /// all flags true. Display.Clear is called on the result before it is returned.
        /// </summary>
        private static Display Calc(List<DataReaderItem> Idea)
        {
            Display display = new Display { IsDisPlay = true, IsUrl = true, IsPause = true, IsExperiment = true };
            Display displayout = new Display { IsDisPlay = true, IsUrl = true, IsPause = true, IsExperiment = true };
            foreach (DataReaderItem item in Idea)
            {
                display = new Display
                {
                    IsDisPlay = (bool)item[IdeaList.IsDisPlay],
                    IsUrl = (bool)item[IdeaList.IsUrl],
                    IsPause = (bool)item[IdeaList.IsPause],
                    IsExperiment = (bool)item[IdeaList.IsExperiment]
                };
                // Each row's flags are read as bool and combined into displayout, and the last
                // row's Display is then replaced by the combined one.
                displayout.Combin(display);
            }
            if (display != null)
            {
                display = displayout;
            }
            display.Clear();

            return display;
        }
        #endregion
    }
}
