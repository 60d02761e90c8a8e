/*
 * Copies, moves and rolls back senior atlas editor ideas between accounts, where each account has
 * its own database found through DBKeyHelper.GetDBIndex. The copy paths read source rows and
 * rewrite image paths when the source and target accounts differ. They derive a new key with
 * SEMSeniorAtlasValid.ValidColumns, take a fresh id from AddMaterialID.GetAddID, and queue insert
 * commands that are flushed in batches once the list passes AppConfig.LargeTaskCount.
 * SyncEditorTags moves existing editor ideas to a target plan, or deletes them when their title
 * already exists there, and DeletePlanAtlases undoes the editor changes inside one plan. Methods
 * that take a Progress poll its IsCancel flag between accounts, chunks and rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Prilarix.HuiChuan.Valid;
using SemAtlasEditing;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAtlas
    {
        /// <summary>
        /// 复制高级专题
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReplicatePlanTags(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
                                                        Dictionary<long, List<long>> planAccRefs, Progress progress)
        {
            // Any exception is caught below and only logged, so callers never see a failure from
            // this method; this includes the AggregateException that Parallel.ForEach raises when
            // a chunk throws.
            try
            {
                //取出目标账户DB
                DBIndex _targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // planAccRefs maps a source account id to the source plan ids copied from it.
                // targetPlans maps each source plan id to a list, and only the first entry of that
                // list is used below.
                foreach (long key in planAccRefs.Keys)
                {
                    // Checked once per account. A cancel seen inside the parallel loop only ends
                    // the running chunks, and this check then stops the remaining accounts.
                    if (progress != null && progress.IsCancel) { return; }

                    //创意有关联，说明账户相同所以取出当前账户
                    DBIndex _sourceIndex = DBKeyHelper.GetDBIndex(key);

                    // SplitByCount cuts the plan list according to AppConfig.TaskCount and each
                    // chunk runs on a pool worker. ForEach returns only after every chunk has
                    // finished, so the next account starts after the current one is done.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(planAccRefs[key], AppConfig.TaskCount), (lstIds) =>
                    {
                        // A return here, or inside the loops below, leaves only this chunk's
                        // lambda and not the whole method.
                        if (progress != null && progress.IsCancel) { return; }

                        foreach (long sourceplanid in lstIds)
                        {
                            // Source plans with no entry or with an empty target list are skipped,
                            // so the [0] lookups below always find an element.
                            if (!targetPlans.ContainsKey(sourceplanid)) continue;
                            if (targetPlans[sourceplanid] == null || targetPlans[sourceplanid].Count == 0) continue;


                            //开始复制，取数据
                            DataReader dic = GetReader(sourceplanid, _sourceIndex);
                            // The command list is created per source plan inside the lambda, so
                            // parallel chunks never share a list.
                            List<Command> commands = new List<Command>();

                            //创意名
                            string title = ""; string desctext = "";
                            if (targetPlans[sourceplanid].Count > 0)
                            {
                                //第一个创意名是从创意列表获取的，否则专题后续去重名后，创意复制会报错
                                Command cmd = IdeaList.Select(IdeaList.Title, IdeaList.Description);
                                // The first target entry is matched against IdeaId in the source
                                // database. Only the first returned row is used, and if no row
                                // matches, title and description stay empty strings.
                                cmd.WhereBuilder = IdeaList.IdeaId == targetPlans[sourceplanid][0];
                                DataReader d = cmd.ExecuteDataReader(_sourceIndex);
                                foreach (var drIdea in d.Read())
                                {
                                    title = (string)drIdea[IdeaList.Title];
                                    desctext = (string)drIdea[IdeaList.Description];
                                    break;
                                }
                            }

                            // Each row returned by GetReader for this source plan becomes one copy
                            // in the target account.
                            foreach (DataReaderItem dr in dic.Read())
                            {
                                if (progress != null && progress.IsCancel) { return; }

                                string pic1 = (string)dr[SEMSeniorAtlasEditor.Pic1img];
                                string pic2 = (string)dr[SEMSeniorAtlasEditor.Pic2img];
                                string pic3 = (string)dr[SEMSeniorAtlasEditor.Pic3img];

                                //如果账户不同，修改地址
                                if (key != aTargetAcc)
                                {
                                    // Image paths are converted with the source account first and
                                    // the target account second. When both accounts are the same,
                                    // the stored paths are used unchanged.
                                    pic1 = BTag.ConvertImagePath(key, aTargetAcc, pic1);
                                    pic2 = BTag.ConvertImagePath(key, aTargetAcc, pic2);
                                    pic3 = BTag.ConvertImagePath(key, aTargetAcc, pic3);
                                }

                                //预创意
                                var dicColumnPlan = new Dictionary<SqlColumn, object>();
                                // This dictionary holds the copy's values with the rewritten image
                                // paths. It is the input to ValidColumns and is also passed to the
                                // editor insert builder.
                                dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title]);
                                dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext]);
                                dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Showurl, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Showurl]);
                                dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Targeturl, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Targeturl]);
                                dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic1img, pic1);
                                dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic2img, pic2);
                                dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic3img, pic3);

                                // The returned key is written to both the editor row and the tag
                                // of this copy.
                                string newKey = SEMSeniorAtlasValid.ValidColumns(dicColumnPlan, aTargetAcc);

                                //在编辑器中插入预创意
                                long aid = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                                //预创意插入Command
                                commands.Add(SemAtlasEditorQueries.SEMSeniorAtlasEditorInsert(dr, aid, newKey, dicColumnPlan));
                                //直链创意插入Command
                                commands.Add(BSEMIdeaList.InsertCommand(aid, aTargetAcc, targetPlans[sourceplanid][0], title, desctext, 10146));
                                //专题插入Tag
                                commands.Add(BTag.InsertTagCommand(aid, targetPlans[sourceplanid][0], aTargetAcc, ETagType.Add,
                                                               ELocalMateriayType.SEMSeniorAtlas, newKey, (string)dr[SEMSeniorAtlasEditor.RepeatTag]));

                                // Every row appends three commands that share the id from
                                // AddMaterialID: the editor insert, an idea list insert under the
                                // first target entry with the title and description read above,
                                // and a tag insert. Once the list passes AppConfig.LargeTaskCount,
                                // it is run against the target database.
                                if (commands.Count > AppConfig.LargeTaskCount)
                                {
                                    // Count / 3 reports the number of copied rows, because each
                                    // row adds three commands; for example, 303 commands report
                                    // 101.
                                    BCommandHelper.ExCommand(_targetIndex, commands, progress, CommandTitle, (commands.Count / 3));
                                    // Clearing the list after a flush keeps commands from being
                                    // executed twice.
                                    commands.Clear();
                                }
                            }
                        }
                    });

                }
            }
            catch (Exception ex)
            {
                // Cancellation is not an exception, so a cancelled run ends without reaching this
                // log.
                AppLogger.Logger.Error(Resource.Strings_FailedToCopy, ex);
            }
        }

        /// <summary>
        /// 为每个目标账户的计划生成专题复制命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildCopyCommands(long aTargetAcc, long aSourceAcc, DataReaderItem dr,
                                              Dictionary<long, List<long>> accountPlans, List<Command> commands, Progress progress)
        {
            // Title and description are read once from the source row and reused for every idea
            // list insert below.
            string title = (string)dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title];
            string desctext = (string)dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext];
            string pic1 = (string)dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic1img];
            string pic2 = (string)dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic2img];
            string pic3 = (string)dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic3img];

            //如果账户不同，修改地址
            if (aTargetAcc != aSourceAcc)
            {
                // Here the target account is passed first and the source account second when image
                // paths are converted.
                pic1 = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic1);
                pic2 = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic2);
                pic3 = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, pic3);
            }

            //预创意
            var dicColumnPlan = new Dictionary<SqlColumn, object>();
            // The column dictionary and the key are built once, before the loops. Every copy made
            // from this row therefore shares the same key and values, and only the id from
            // AddMaterialID differs per plan.
            dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title]);
            dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext]);
            dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Showurl, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Showurl]);
            dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Targeturl, dr[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Targeturl]);
            dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic1img, pic1);
            dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic2img, pic2);
            dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic3img, pic3);

            // ValidColumns and the casts above run outside the try block, so their exceptions
            // reach the caller instead of being logged.
            string newKey = SEMSeniorAtlasValid.ValidColumns(dicColumnPlan, aTargetAcc);

            try
            {
                // Flushed commands always run against the target account's database, whichever
                // account id the loop is on.
                DBIndex _targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // accountPlans maps an account id to its plan ids. Each plan gets its own copy of
                // the row, and the account and plan are written into the idea list and tag
                // commands.
                foreach (long acc in accountPlans.Keys)
                {
                    // Returning on cancel leaves any commands not yet flushed in the caller's
                    // list.
                    if (progress != null && progress.IsCancel) { return; }

                    // Accounts with a null or empty plan list add nothing.
                    if (accountPlans[acc] == null || accountPlans[acc].Count == 0) continue;

                    foreach (long planId in accountPlans[acc])
                    {
                        if (progress != null && progress.IsCancel) { return; }

                        //在编辑器中插入预创意
                        long aid = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                        //预创意插入Command
                        commands.Add(SemAtlasEditorQueries.SEMSeniorAtlasEditorInsert(dr, aid, newKey, dicColumnPlan));
                        //直链创意插入Command
                        commands.Add(BSEMIdeaList.InsertCommand(aid, acc, planId, title, desctext, 10146));
                        //专题插入Tag
                        commands.Add(BTag.InsertTagCommand(aid, planId, acc, ETagType.Add,
                                                       ELocalMateriayType.SEMSeniorAtlas, newKey, (string)dr[SEMSeniorAtlasEditor.RepeatTag]));

                        // The commands list belongs to the caller. This method runs it only when
                        // it passes LargeTaskCount, so commands below the threshold stay queued
                        // for the caller to execute.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // As in ReplicatePlanTags, Count / 3 is the number of copies, since
                            // each plan adds three commands.
                            BCommandHelper.ExCommand(_targetIndex, commands, progress, CommandTitle, (commands.Count / 3));
                            commands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised inside the loops are logged with a looked-up message and then
                // swallowed.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134814), ex);
            }
        }

        /// <summary>
        /// 案例名称重复直接复制解决方案覆盖更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SyncEditorTags(long aTargetAcc, Dictionary<long, List<long>> targetPlans,
                                                        Dictionary<long, List<long>> planAccRefs, Progress progress)
        {
            // Processes one source account at a time. Ideas whose title already exists in the
            // target plans are queued for deletion, and the others are queued for an Update tag
            // that points them at the first target plan with a new key. The database writes for an
            // account happen only after all of its chunks have finished.
            try
            {
                //取出目标账户DB
                DBIndex _targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // BaseColumns2 followed by EditorColumns, the same column set that CopyPlanAtlases
                // reads. The select is built once and reused for every idea and account.
                List<SqlColumn> _helps = new List<SqlColumn>();
                _helps.AddRange(BaseColumns2);
                _helps.AddRange(EditorColumns);
                var _SelectCommand = SemAtlasEditorQueries.SelectEditorIdeas(_helps);

                // Here the values of planAccRefs are idea ids read from the source account's
                // database.
                foreach (long key in planAccRefs.Keys)
                {
                    if (progress != null && progress.IsCancel) { return; }

                    //创意有关联，说明账户相同所以取出当前账户
                    DBIndex _sourceIndex = DBKeyHelper.GetDBIndex(key);
                    // These lists belong to one source account and are filled from within the
                    // parallel loop. Afterwards the update list marks editor rows and inserts
                    // tags. The delete list removes the editor rows, their SEMSeniorAtlas tags and
                    // their idea list entries, all in the source database.
                    List<long> _DeleteAddId = new List<long>(); //需物理删除的创意的id
                    List<long> _UpdateId = new List<long>(); //需复制更新的ideaid
                    List<Parameters> _UpdateTags = new List<Parameters>(); //需复制更新的tag

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(planAccRefs[key], AppConfig.TaskCount), (lstIds) =>
                    {
                        // A cancel ends only this chunk. Whatever was already collected for the
                        // current account is still applied after ForEach returns, and the next
                        // account is then skipped.
                        if (progress != null && progress.IsCancel) { return; }
                        foreach (long sourceideaid in lstIds)
                        {
                            // A fresh column set is built for each source idea, with EditorTag
                            // set to Update and Desctext cleared. Rows of the
                            // same idea reuse this dictionary, which is why the image keys are
                            // overwritten when they are already present.
                            Dictionary<SqlColumn, object> modifyColumns = new Dictionary<SqlColumn, object>();
                            modifyColumns.Add(SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update);
                            modifyColumns.Add(SEMSeniorAtlasEditor.Desctext, null);   //描述
                            DataReader dr = BSEMSeniorAtlas.GetReader(sourceideaid, _SelectCommand, _sourceIndex);
                            foreach (DataReaderItem di in dr.Read())
                            {
                                if (progress != null && progress.IsCancel) { return; }

                                // Rows whose PlanId has no target list, or an empty one, are
                                // neither moved nor deleted.
                                if (!targetPlans.ContainsKey((long)di[IdeaList.PlanId])) continue;
                                if (targetPlans[(long)di[IdeaList.PlanId]] == null || 
                                    targetPlans[(long)di[IdeaList.PlanId]].Count == 0) continue;

                                // The original content is taken from the stored description before
                                // UpdateValue overwrites that field below.
                                string sOriContent = Valid.SEMQuestionValid.GetOriginalContent((string)di[SEMSeniorAtlasEditor.Desctext]);
                                bool exists = false;
                                string planName = string.Empty;

                                //新名称如果有重复,则保留新计划原有极简,否则物理删除新计划下新名称原有极简并插入
                                if (TitleHelper.TitleExists((string)di[SEMSeniorAtlasEditor.Title],
                                     targetPlans[(long)di[IdeaList.PlanId]], _targetIndex,
                                    out exists, out planName))
                                {
                                    // When TitleExists finds the title in the target plans, the
                                    // idea is not moved and is marked for deletion instead.
                                    _DeleteAddId.Add((long)di[SEMSeniorAtlasEditor.IdeaId]);  //删除id
                                    continue;
                                }

                                //链接要改变链接的账户
                                if (key != aTargetAcc)
                                {
                                    // Paths are converted with the source account first and the
                                    // target account second, as in ReplicatePlanTags.
                                    if (modifyColumns.ContainsKey(SEMSeniorAtlasEditor.Pic1img))
                                        modifyColumns[SEMSeniorAtlasEditor.Pic1img] = BTag.ConvertImagePath(key, aTargetAcc, (string)di[SEMSeniorAtlasEditor.Pic1img]);
                                    else modifyColumns.Add(SEMSeniorAtlasEditor.Pic1img, BTag.ConvertImagePath(key, aTargetAcc, (string)di[SEMSeniorAtlasEditor.Pic1img]));

                                    if (modifyColumns.ContainsKey(SEMSeniorAtlasEditor.Pic2img))
                                        modifyColumns[SEMSeniorAtlasEditor.Pic2img] = BTag.ConvertImagePath(key, aTargetAcc, (string)di[SEMSeniorAtlasEditor.Pic2img]);
                                    else modifyColumns.Add(SEMSeniorAtlasEditor.Pic2img, BTag.ConvertImagePath(key, aTargetAcc, (string)di[SEMSeniorAtlasEditor.Pic2img]));

                                    if (modifyColumns.ContainsKey(SEMSeniorAtlasEditor.Pic3img))
                                        modifyColumns[SEMSeniorAtlasEditor.Pic3img] = BTag.ConvertImagePath(key, aTargetAcc, (string)di[SEMSeniorAtlasEditor.Pic3img]);
                                    else modifyColumns.Add(SEMSeniorAtlasEditor.Pic3img, BTag.ConvertImagePath(key, aTargetAcc, (string)di[SEMSeniorAtlasEditor.Pic3img]));
                                }

                                //计划变更
                                modifyColumns[IdeaList.PlanId] = targetPlans[(long)di[IdeaList.PlanId]][0];//计划
                                //生成新的key值
                                di.UpdateValue(SEMSeniorAtlasEditor.Desctext, sOriContent);
                                // The key is computed from a copy of modifyColumns in which every
                                // null value is replaced by the row's own value. Desctext is null
                                // in modifyColumns, so it falls back to di's Desctext, which
                                // UpdateValue has just set to the original content. The plan id
                                // and any converted paths come from modifyColumns, and the result
                                // is stored under LocalStatus.
                                modifyColumns[SEMSeniorAtlasEditor.LocalStatus] = SEMSeniorAtlasValid.ValidColumns(modifyColumns.ToDictionary(a => a.Key, a => a.Value ?? di[a.Key].Value), aTargetAcc);//新标识符

                                // The tag parameters carry the idea id, the new plan id, the row's
                                // group id, the Update type and the new key from LocalStatus.
                                _UpdateId.Add((long)di[IdeaList.IdeaId]); //物理删除id
                                _UpdateTags.Add(new Parameters(SemAtlasEditorQueries.BuildTagValues((long)di[IdeaList.IdeaId], (long)modifyColumns[IdeaList.PlanId], (long)di[IdeaList.GroupId], ETagType.Update, (string)modifyColumns[SEMSeniorAtlasEditor.LocalStatus])));

                            }
                        }
                    });

                    //修改插入到编辑器的数据为已复制，并删除原来的创意 
                    if (_UpdateId.Count > 0)
                    {
                        // Runs after every chunk of this account has finished. It sets EditorTag
                        // to 3 on each collected idea and inserts the Update tags, both in the
                        // source account's database.
                        var _dsCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Update(new Parameter[] { SEMSeniorAtlasEditor.EditorTag == 3 });
                        _dsCommand.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == _UpdateId.ToArray();
                        _dsCommand.ExecuteNonQuery(_sourceIndex);
                        Prilarix.Data.V3.HuiChuan.Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_sourceIndex);
                    }

                    //将需要删除的进行删除
                    if (_DeleteAddId.Count > 0)
                    {
                        //删除专题主键数据
                        SemAtlasEditorQueries.DeleteIdeasByIds(_sourceIndex, _DeleteAddId);

                        //删除关联的Tag
                        BTag.DeleteTag(_sourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorAtlas, true, null);

                        //删除计划下的创意极简
                        BSEMIdeaList.Delete(_sourceIndex, _DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the remaining accounts are not processed.
                AppLogger.Logger.Error(Resource.Strings_FailedToCopy, ex);
            }
        }


        /// <summary>
        /// Undoes the editor changes for every idea of one plan. An EditorTag of 1 means the idea
        /// is physically deleted, any other nonzero tag means it is restored from SEMSeniorAtlas
        /// data, and a tag of 0 leaves it untouched. At the end, the SEMSeniorAtlas tags of all the
        /// plan's ideas are deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeletePlanAtlases(long aTarget, long aPlanId, Progress _Progress)
        {
            int _resultNum = 0;
            // Cancellation is checked before any query runs.
            if (_Progress != null && _Progress.IsCancel) { return; }

            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(aTarget);

            // Collects the idea ids of the plan from IdeaList in the given account's database.
            Command select = Prilarix.Data.V3.HuiChuan.IdeaList.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId });
            select.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == aPlanId;

            var dr = select.ExecuteDataReader(_DBIndex);

            List<long> lstAid = new List<long>();
            foreach (DataReaderItem dri in dr.Read())
            {
                lstAid.Add((long)dri[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
            }
            // A plan without ideas returns before the editor lookup, so no tags are deleted.
            if (lstAid.Count == 0) { return; }

            List<long> _DeleteList = new List<long>(); //编辑器中新增的，物理删除
            List<long> _UpdateList = new List<long>(); //编辑器中修改的，还原数据

            //取得指定创意id的编辑器标记
            Command cmd1 = Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Select(new SqlColumn[] { SEMSeniorAtlasEditor.IdeaId, SEMSeniorAtlasEditor.EditorTag });
            // Only editor rows of this plan's ideas are read; ideas without an editor row get no
            // delete or restore.
            cmd1.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == lstAid.ToArray();
            DataReader _selidea = cmd1.ExecuteDataReader(_DBIndex);

            // The restore query joins IdeaList to SEMSeniorAtlas by IdeaId. Its filter is set only
            // when there are ideas to restore.
            Command cmdOriginal = Prilarix.Data.V3.HuiChuan.IdeaList.Select(ExtraColumns.ToArray());
            cmdOriginal.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlas, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorAtlas.IdeaId) });

            foreach (DataReaderItem idea in _selidea.Read())
            {
                if (_Progress != null && _Progress.IsCancel) { return; }

                // For example, SyncEditorTags sets EditorTag to 3, so such ideas land in the
                // restore list, not the delete list.
                if ((int)idea[SEMSeniorAtlasEditor.EditorTag] != 0)
                {
                    if ((int)idea[SEMSeniorAtlasEditor.EditorTag] == 1)
                        _DeleteList.Add((long)idea[SEMSeniorAtlasEditor.IdeaId]);
                    else
                        _UpdateList.Add((long)idea[SEMSeniorAtlasEditor.IdeaId]);
                }
            }

            if (_DeleteList.Count > 0)
            {
                // DeleteIdeasByIds returns the number of removed rows. A result of zero or less is
                // logged, but the idea list entries are still deleted.
                int _deleteNum = SemAtlasEditorQueries.DeleteIdeasByIds(_DBIndex, _DeleteList);       //主键
                if (_deleteNum <= 0) { AppLogger.Logger.Error(Resource.Strings_DeleteRepeat); }

                BSEMIdeaList.Delete(_DBIndex, _DeleteList);
                _resultNum += _deleteNum;
            }

            if (_UpdateList.Count > 0)
            {
                // The filter is on SEMSeniorAtlas.IdeaId, the joined table's key, limited to the
                // ideas to restore.
                cmdOriginal.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorAtlas.IdeaId == _UpdateList.ToArray();
                DataReader drOriginal = cmdOriginal.ExecuteDataReader(_DBIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in drOriginal.Read())
                {
                    // Cancelling here returns before any restore command runs and before the tags
                    // are deleted, while the deletions above have already been applied.
                    if (_Progress != null && _Progress.IsCancel) { return; }

                    // BuildUpdateEditorIdea may return null; such ideas get no command and are not
                    // counted.
                    Command cmd = SemAtlasEditorQueries.BuildUpdateEditorIdea(item, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlas.IdeaId]);
                    if (cmd != null)
                    {
                        commands.Add(cmd);
                        Interlocked.Increment(ref _resultNum);
                    }
                }
                if (commands.Count > 0)
                {
                    // All restore commands are executed in a single call.
                    Operation.ExecuteNonQuery(_DBIndex, commands.ToArray());
                }
            }

            // Tags are removed for every idea of the plan, including those with EditorTag 0. This
            // step is reached only when no cancel occurred.
            BTag.DeleteTag(_DBIndex, lstAid, ELocalMateriayType.SEMSeniorAtlas, true, null);
        }

        #region 内部方法
        /// <summary>
        /// 粘贴至计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyPlanAtlases(long aSoruceAcc, long aTargetPlan, long aTargetAcc, long aTargetGroup, long aTargetParent,
                                   ParameterOperat parameterOperat = ParameterOperat.None)
        {
            // Pastes every editor idea of one plan into the target account under the given parent
            // and group. Any exception is logged with the paste failure message.
            try
            {
                DBIndex _sourceIndex = DBKeyHelper.GetDBIndex(aSoruceAcc);
                DBIndex _targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                List<SqlColumn> _helps = new List<SqlColumn>();
                _helps.AddRange(BaseColumns2);
                _helps.AddRange(EditorColumns);

                var _selectCommand = Prilarix.Data.V3.HuiChuan.IdeaList.Select(_helps.ToArray());

                // The inner join reads only ideas that have an editor row. The plan filter is
                // applied in the source database, so aTargetPlan is matched as a source plan id.
                _selectCommand.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, SEMSeniorAtlasEditor.IdeaId) });
                _selectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == aTargetPlan;
                var drIdeas = _selectCommand.ExecuteDataReader(_sourceIndex);

                List<Command> commands = new List<Command>();

                foreach (DataReaderItem drIdea in drIdeas.Read())
                {
                    // Title and description are handed to IdeaPasteByParent as they are stored in
                    // the source row.
                    string corg = (string)drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title];
                    string desc = (string)drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext];

                    string pic1 = (string)drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic1img];
                    string pic2 = (string)drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic2img];
                    string pic3 = (string)drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic3img];

                    //如果账户不同，修改地址
                    if (aSoruceAcc != aTargetAcc)
                    {
                        // The target account is passed first and the source account second.
                        pic1 = BTag.ConvertImagePath(aTargetAcc, aSoruceAcc, pic1);
                        pic2 = BTag.ConvertImagePath(aTargetAcc, aSoruceAcc, pic2);
                        pic3 = BTag.ConvertImagePath(aTargetAcc, aSoruceAcc, pic3);
                    }

                    string _targeturl = (string)drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Targeturl];
                    // Yes appends the parameter built from DefaultXLPara and the target account
                    // id, No strips all parameters, and None keeps the stored URL. The changed URL
                    // goes into the column dictionary, so it also affects the new key.
                    if (parameterOperat == ParameterOperat.Yes)
                    {
                        //在网址之后添加参数
                        string _para = String.Format(DefaultValueConfig.DefaultXLPara, aTargetAcc);
                        _targeturl = BTag.GetAddXlParamNewUrl(_targeturl, _para);
                    }
                    else if (parameterOperat == ParameterOperat.No)
                    {
                        //去除链接所有参数
                        _targeturl = BTag.GetDelXlParamNewUrl(_targeturl);
                    }

                    var dicColumnPlan = new Dictionary<SqlColumn, object>();
                    dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title, drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Title]);
                    dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext, drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Desctext]);
                    dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Showurl, drIdea[Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Showurl]);
                    dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Targeturl, _targeturl);
                    dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic1img, pic1);
                    dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic2img, pic2);
                    dicColumnPlan.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor.Pic3img, pic3);

                    // The key is derived from the adjusted columns and the target account.
                    string newKey = SEMSeniorAtlasValid.ValidColumns(dicColumnPlan, aTargetAcc);

                    long aid = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                    // IdeaPasteByParent appends this idea's commands to the list. It receives the
                    // new id, parent, group, source row, columns, key, the editor and tag insert
                    // builders, title and description.
                    BCommandHelper.IdeaPasteByParent(commands, aid, aTargetParent, aTargetGroup, drIdea, dicColumnPlan, newKey,
                           SemAtlasEditorQueries.SEMSeniorAtlasEditorInsert,
                           SemAtlasEditorQueries.BuildTagInsert, corg, desc, 10146);

                    // Batches are run without progress reporting once the list passes
                    // AppConfig.LargeTaskCount.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_targetIndex, commands);
                        commands.Clear();
                    }
                }
                // Runs the commands left after the loop. It is also called when the list is empty,
                // for example when the plan has no editor ideas.
                BCommandHelper.ExCommandNoProgress(_targetIndex, commands);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.Strings_FailedToPaste, ex);
            }
        }
        #endregion
    }
}
