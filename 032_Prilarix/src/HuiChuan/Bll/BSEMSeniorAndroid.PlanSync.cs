/*
 * Copies, clears and reverts senior Android search creatives in per-account databases by building
 * and running SQL commands. InsertSeniorAndroidCommands turns one source creative row into three
 * insert commands for each target adgroup, appending them to a caller-owned list and flushing it
 * in batches. ClearSeniorAndroidTargets shares one SeniorAndroidSyncContext among PlanSyncWorker
 * instances, runs their UpdateIdeas on chunks in parallel, and then applies the marks and
 * deletions they collected for each source account. SyncSeniorAndroidPlan reverts one plan by
 * deleting locally added creatives, restoring changed ones from the joined table and dropping
 * their tags. Every loop checks Progress.IsCancel and returns early, and work already written
 * stays.
 */
using AdIdeaData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// SEM
    /// </summary>
    public partial class BSEMSeniorAndroid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InsertSeniorAndroidCommands(long targetIndex, long sourceIndex, DataReaderItem dataItem, Dictionary<long, List<long>> plans, List<Command> commands, Progress _progress)
        {
            // These six fields are the ones the cross-account branch may rewrite. Title and
            // description are also kept as locals because the idea-list insert below uses them
            // directly, even when the adgroup's objective replaces the other columns.
            string title = (string)dataItem[SEMSeniorAndroidEditor.Title];
            string description = (string)dataItem[SEMSeniorAndroidEditor.AppDesc];
            long appid = (long)dataItem[SEMSeniorAndroidEditor.Appid];
            long pckid = (long)dataItem[SEMSeniorAndroidEditor.Channelid];
            string apppic = (string)dataItem[SEMSeniorAndroidEditor.Apppic];
            string materialLibRelations = (string)dataItem[SEMSeniorAndroidEditor.MaterialLibRelations];
            // 跨账户时重新处理主图，并清空App、渠道包和素材关系
            if (sourceIndex != targetIndex)
            {
                if (pckid > 0)//是媒体包
                {
                    apppic = BTag.GetApppicLocalPath(apppic);//获得APP主图本地地址
                }
                else
                {
                    // The original path is kept in url because apppic is overwritten by
                    // ConvertImagePath, whose result may be null.
                    string url = apppic;
                    apppic = BTag.ConvertImagePath(targetIndex, sourceIndex, apppic);
                    if (apppic == null)
                    {
                        //找不到映射先用本地获得的图
                        apppic = BTag.GetApppicLocalPath(url);//获得APP主图本地地址
                    }
                }
                appid = 0;
                pckid = 0;
                materialLibRelations = null;

            }
            // This is the default column set. Text, URLs and app metadata come straight from the
            // source row, while app id, channel id, picture and material relations come from the
            // possibly reset locals. Adgroups that fail the type check below use this set.
            var values = new Dictionary<SqlColumn, object>
            {
                {SEMSeniorAndroidEditor.Title, dataItem[SEMSeniorAndroidEditor.Title]},
                {SEMSeniorAndroidEditor.AppDesc, dataItem[SEMSeniorAndroidEditor.AppDesc]},
                {SEMSeniorAndroidEditor.Showurl, dataItem[SEMSeniorAndroidEditor.Showurl]},
                {SEMSeniorAndroidEditor.Targeturl, dataItem[SEMSeniorAndroidEditor.Targeturl]},
                {SEMSeniorAndroidEditor.Appid, appid},
                {SEMSeniorAndroidEditor.Channelid, pckid},
                {SEMSeniorAndroidEditor.Appname, dataItem[SEMSeniorAndroidEditor.Appname]},
                {SEMSeniorAndroidEditor.Apppic, apppic},
                {SEMSeniorAndroidEditor.Appdownloadurl, dataItem[SEMSeniorAndroidEditor.Appdownloadurl]},
                {SEMSeniorAndroidEditor.Appversionname,  dataItem[SEMSeniorAndroidEditor.Appversionname]},
                {SEMSeniorAndroidEditor.Appdeveloper,  dataItem[SEMSeniorAndroidEditor.Appdeveloper]},
                {SEMSeniorAndroidEditor.Appprivacy, dataItem[SEMSeniorAndroidEditor.Appprivacy]},
                {SEMSeniorAndroidEditor.Apppermission,  dataItem[SEMSeniorAndroidEditor.Apppermission]},
                {SEMSeniorAndroidEditor.MaterialLibRelations, materialLibRelations}
            };
            // The hash returned here goes to both the idea insert and the tag insert, so the two
            // rows carry the same value.
            string hashValue = SEMSeniorAndroidValid.ValidColumns(values, targetIndex);
            try
            {
                // The target database index is resolved once and reused for every lookup and flush
                // in the loops.
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(targetIndex);

                // Plans map to lists of adgroup ids, and a null or empty list produces nothing.
                // Each adgroup yields exactly three commands, in this order: idea, idea-list and
                // tag.
                foreach (long plan in plans.Keys)
                {
                    // Cancelling returns at once, and commands appended but not yet flushed remain
                    // in the caller's list.
                    if (_progress != null && _progress.IsCancel) return;
                    List<long> adgroups = plans[plan];
                    if (adgroups == null || adgroups.Count == 0) continue;
                    foreach (long adgroup in adgroups)
                    {
                        if (_progress != null && _progress.IsCancel) return;
                        // This counts plan-editor rows for the adgroup with type 4. Only a count
                        // of exactly 1 switches the creative's app columns to the adgroup's own
                        // objective.
                        Command pCmd = PlanEditor.Select(PlanEditor.PlanId);
                        pCmd.WhereBuilder = PlanEditor.PlanId == adgroup & PlanEditor.Type == 4; // the type BSEMSeniorAndroid.EditWorkers and AndroidDetail.5 test for the same check
                        if (pCmd.ExecuteCount(dbIndex) == 1)
                        {
                            //得到原先的目标设置
                            Command oCmd = PlanEditorObjective.Select();
                            oCmd.WhereBuilder = PlanEditorObjective.PlanId == adgroup;
                            // First() throws if the adgroup has no objective row. The outer catch
                            // then logs the error, and the remaining adgroups are abandoned.
                            DataReaderItem dataAppobject = oCmd.ExecuteDataReader(dbIndex: dbIndex).Read().First();
                            //修改字段，将批量应用的添加字段改为目标字段
                            values = new Dictionary<SqlColumn, object>  {
                                {SEMSeniorAndroidEditor.Title, dataItem[SEMSeniorAndroidEditor.Title]},
                                {SEMSeniorAndroidEditor.AppDesc, dataItem[SEMSeniorAndroidEditor.AppDesc]},
                                {SEMSeniorAndroidEditor.Showurl, dataItem[SEMSeniorAndroidEditor.Showurl]},
                                {SEMSeniorAndroidEditor.Targeturl, dataItem[SEMSeniorAndroidEditor.Targeturl]},
                                {SEMSeniorAndroidEditor.Appid, dataAppobject[PlanEditorObjective.AppKey]},//App ID
                                {SEMSeniorAndroidEditor.Channelid, dataAppobject[PlanEditorObjective.PackageKey]},//渠道包
                                {SEMSeniorAndroidEditor.Appname, dataAppobject[PlanEditorObjective.AppName]},
                                {SEMSeniorAndroidEditor.Apppic, dataAppobject[PlanEditorObjective.AppLogo]},
                                {SEMSeniorAndroidEditor.Appdownloadurl, dataAppobject[PlanEditorObjective.DownloadUrl]},
                                {SEMSeniorAndroidEditor.Appversionname,  dataAppobject[PlanEditorObjective.VersionName]},
                                {SEMSeniorAndroidEditor.Appdeveloper,  dataAppobject[PlanEditorObjective.Developer]},
                                {SEMSeniorAndroidEditor.Appprivacy, dataAppobject[PlanEditorObjective.Privacy]},
                                {SEMSeniorAndroidEditor.Apppermission,  dataAppobject[PlanEditorObjective.Permission]}
                            };
                            materialLibRelations = null;
                            // The package key is read as a string and converted with 0 as the
                            // fallback, so a result of 0 or less leaves the relation null.
                            long mediaId = MyConvert.ToLong((string)dataAppobject[PlanEditorObjective.PackageKey], 0L);
                            if (mediaId > 0)//有媒体包，需要修改原材料关系
                            {
                                MaterialLibRelationVo materialLibRelation = new MaterialLibRelationVo()
                                {
                                    LibType = 2, // the media-package library type .cs's AddNew writes for an app key
                                    IndexInMaterial = 1, //在素材内的下标，从1开始               
                                    LibId = mediaId //素材库id，例如媒体包id
                                };

                                // For example, a package key converting to 57 becomes a
                                // one-element JSON array with LibType 2, IndexInMaterial 1 and
                                // LibId 57.
                                materialLibRelations = MyJson.SerializeObject(new MaterialLibRelationVo[] { materialLibRelation });
                            }
                            // Add works here because the rebuilt dictionary does not yet contain
                            // this column, so it is appended last.
                            values.Add(SEMSeniorAndroidEditor.MaterialLibRelations, materialLibRelations);

                            // values and hashValue are reassigned and not restored. Later adgroups
                            // in the same call that fail the type check therefore reuse the last
                            // objective-based columns and hash.
                            hashValue = SEMSeniorAndroidValid.ValidColumns(values, targetIndex);
                        }
                        //批量应用生成的材料ID
                        long newGid = AddMaterialID.GetAddID(targetIndex, ELocalMateriayType.Idea);
                        commands.Add(item: IdeaRepository.CreateInsertIdeaCommand(dataItem, newGid, hashValue, values));
                        // The idea-list row always takes the source title and description,
                        // whatever the other columns were set to.
                        commands.Add(BSEMIdeaList.InsertCommand(newGid, plan, adgroup, title, description, 10011));
                        // The tag row records the Add state, the shared hash and the source row's
                        // RepeatTag value.
                        commands.Add(item: BTag.InsertTagCommand(newGid, adgroup, plan, ETagType.Add, ELocalMateriayType.SEMSeniorAndroid, hashValue, (string)dataItem[SEMSeniorAndroidEditor.RepeatTag]));

                        // Each creative adds three commands, so commands.Count / 3 is the creative
                        // count passed to the flush. With a limit of 300, the list flushes at 303
                        // commands and reports 101. Anything below the limit stays in the list for
                        // the caller to run.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, _progress, CommandTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, and commands queued before it stay in
                // the list.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134264), ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ClearSeniorAndroidTargets(long targetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> selectIdeas, Progress _Progress)
        {
            // Every worker shares this one context, which carries progress, the target account and
            // database, the target plans and the select command. Workers differ only in their
            // source account and result lists.
            SeniorAndroidSyncContext context = new SeniorAndroidSyncContext();
            context._Progress = _Progress;
            context.aTargetAcc = targetAcc;
            context.targetPlans = targetPlans;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);

                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                sqlColumns.AddRange(IdeaColumns);
                sqlColumns.AddRange(EditorColumns);


                // The select over idea and editor columns is built once and reused by every
                // worker.
                context._SelectCommand = IdeaRepository.BuildIdeaSelect(sqlColumns);
                // Source accounts are processed one after another, and only each account's idea
                // chunks run in parallel.
                foreach (long _sourceAcc in selectIdeas.Keys)
                {
                    PlanSyncWorker worker = new PlanSyncWorker();
                    worker.Context = context;
                    worker.item = _sourceAcc;
                    // A cancel stops before the next account's queries, and changes already
                    // written for earlier accounts remain.
                    if (worker.Context._Progress != null && worker.Context._Progress.IsCancel) return;
                    worker._SourceIndex = DBKeyHelper.GetDBIndex(worker.item);
                    //执行
                    worker._DeleteAddId = new List<long>();
                    worker._UpdateId = new List<long>();
                    worker._UpdateTags = new List<Parameters>();
                    // The account's idea ids are split by AppConfig.TaskCount and each part goes
                    // to UpdateIdeas on the same worker. Parallel.ForEach returns only after every
                    // part finishes, so the lists are complete when read below.
                    Parallel.ForEach(source: ListSplitHelper<long>.SplitByCount(selectIdeas[worker.item], AppConfig.TaskCount), body: new Action<List<long>>(worker.UpdateIdeas));
                    if (worker._UpdateId.Count > 0)
                    {
                        // Marks the collected creatives Delete (3, as the sibling families' cuts and
                        // UpdateIdeas' tag rows do) in the source database and writes their tags in
                        // the same pass. This only happens when at least one
                        // id was collected.
                        Command _seniorUpdateCommand = SEMSeniorAndroidEditor.Update(SEMSeniorAndroidEditor.EditorTag == (int)ETagType.Delete);
                        _seniorUpdateCommand.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == worker._UpdateId.ToArray();
                        _seniorUpdateCommand.ExecuteNonQuery(worker._SourceIndex);
                        Tag.Insert(worker._UpdateTags.ToArray()).ExecuteNonQuery(worker._SourceIndex);
                    }
                    // Ids collected as locally added are removed from the source database in three
                    // separate calls: idea rows, their tags, then idea-list rows.
                    if (worker._DeleteAddId.Count > 0)//删除新增
                    {
                        IdeaRepository.DeleteIdeasByIds(worker._SourceIndex, worker._DeleteAddId);
                        BTag.DeleteTag(worker._SourceIndex, worker._DeleteAddId, ELocalMateriayType.SEMSeniorAndroid, true, null);
                        BSEMIdeaList.Delete(worker._SourceIndex, worker._DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, and accounts finished before it keep their
                // changes.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SyncSeniorAndroidPlan(long accId, long planId, Progress _progress)
        {
            // This counts affected groups: one for the whole local-delete batch and one for each
            // restore command built.
            int effectLine = 0;
            // Cancelling here returns before any query runs.
            if (_progress != null && _progress.IsCancel) return;
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
            //查找创意ID
            Command command = IdeaList.Select(IdeaList.IdeaId);
            command.WhereBuilder = IdeaList.PlanId == planId;
            DataReader dataReader = command.ExecuteDataReader(dbIndex: dbIndex);
            List<long> ideaIds = new List<long>();
            foreach (var item in dataReader.Read())
            {
                ideaIds.Add(item: (long)item[IdeaList.IdeaId]);
            }

            // A plan without ideas returns before any edit or tag is touched.
            if (ideaIds == null || ideaIds.Count == 0) return;
            List<long> localDeleteList = new List<long>();
            List<long> sourceUpdateList = new List<long>();
            command = SEMSeniorAndroidEditor.Select(new SqlColumn[] { SEMSeniorAndroidEditor.IdeaId, SEMSeniorAndroidEditor.EditorTag });
            command.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ideaIds.ToArray();
            DataReader dataReader1 = command.ExecuteDataReader(dbIndex: dbIndex);
            // The restore query joins the idea-list extra columns to the SEMSeniorAndroid table on
            // idea id. It is filtered and run only when some ideas changed.
            Command selectCommand = IdeaList.Select(ExtraColumns.ToArray());
            selectCommand.LeftJoin(SEMSeniorAndroid, new ColumnPair(IdeaList.IdeaId, SEMSeniorAndroid.IdeaId));
            //处理状态
            foreach (DataReaderItem dataItem in dataReader1.Read())
            {
                if (_progress != null && _progress.IsCancel) return;
                // Default means unchanged and is skipped, Add means created locally and is
                // deleted, and any other tag is restored from the joined row. For example, ideas
                // 1, 2 and 3 tagged Default, Add and Delete give: 2 deleted, 3 restored, and 1
                // left alone apart from its tag.
                if ((int)dataItem[SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Default) continue;//无变化
                if ((int)dataItem[SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Add)//新建
                {
                    localDeleteList.Add(item: (long)dataItem[SEMSeniorAndroidEditor.IdeaId]);
                }
                else
                {
                    sourceUpdateList.Add(item: (long)dataItem[SEMSeniorAndroidEditor.IdeaId]);
                }
            }
            if (localDeleteList.Count > 0)
            {
                // The call returns a removed count. A count of zero or less is only logged, and
                // the idea-list rows are still deleted.
                if (IdeaRepository.DeleteIdeasByIds(dbIndex, localDeleteList) <= 0)
                {
                    AppLogger.Logger.Error("删除创意数据出错");
                }
                BSEMIdeaList.Delete(dbIndex, localDeleteList);
                Interlocked.Increment(ref effectLine);
            }
            if (sourceUpdateList.Count > 0)
            {
                // Only ideas with a changed, non-Add tag are read back from the joined table.
                selectCommand.WhereBuilder = SEMSeniorAndroid.IdeaId == sourceUpdateList.ToArray();
                DataReader dataReader2 = selectCommand.ExecuteDataReader(dbIndex: dbIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem dataItem in dataReader2.Read())
                {
                    if (_progress != null && _progress.IsCancel) return;
                    // A null command means there is nothing to restore for that row, so it is
                    // skipped and not counted.
                    Command command1 = IdeaRepository.CreateUpdateIdeaCommand(dataItem, (long)dataItem[SEMSeniorAndroid.IdeaId]);

                    if (command1 != null)
                    {
                        commands.Add(item: command1);
                        Interlocked.Increment(ref effectLine);
                    }

                }
                if (commands.Count > 0)
                {
                    // All restore commands run together in one ExecuteNonQuery call.
                    Operation.ExecuteNonQuery(dbIndex, commands.ToArray());
                }

            }
            // Tags are dropped for every idea in the plan, unchanged ones included. A cancel
            // inside the loops above returns before this line, so the tags stay.
            BTag.DeleteTag(dbIndex, ideaIds, ELocalMateriayType.SEMSeniorAndroid, true, null);//删除高级创意标签

        }
    }
}
