/*
 * Copies, moves, exports and re-creates SEM creatives held in each account's local database, which
 * DBKeyHelper.GetDBIndex selects by account id. Most methods read creatives by joining IdeaList
 * with SEMIdeaEditor, build editor, list and tag commands for each row, and run them in batches.
 * New rows always take a fresh local id from AddMaterialID, and some paths delete the original
 * creatives only after the new ones are written. Callers can stop long runs through a Progress
 * object, and the text-export methods share ProgressLock when they advance its value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Model.Import;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMIdea
    {






        private static string ExportTitle;



        private static string ExportFooter;




        /// <summary>
        /// Splits the creatives of one plan that carry a nonzero EditorTag into two lists: tag 1
        /// goes to the update list and any other nonzero value goes to the add list. Both lists are
        /// passed by ref to ApplyRestoreAndDelete, and the cancel flag is checked before and after
        /// the read.
        /// </summary>
        internal static void SyncIdeasByPlan(long aId, long planId, Prilarix.Common.Progress e)
        {
            if (e != null && e.IsCancel)
            {
                return;
            }

            DBIndex _Index = DBKeyHelper.GetDBIndex(aId);
            var cmd = SEMIdeaEditor.Select(SEMIdeaEditor.IdeaId, SEMIdeaEditor.EditorTag);
            cmd.InnerJoin(IdeaList, new ColumnPair(SEMIdeaEditor.IdeaId, IdeaList.IdeaId));
            cmd.WhereBuilder = IdeaList.PlanId == planId;
            // Rows with EditorTag 0 are left out, so only creatives marked for a change reach
            // ApplyRestoreAndDelete.
            cmd.WhereBuilder.And(SEMIdeaEditor.EditorTag != 0);
            List<long> _addIDs = new List<long>();
            List<long> _updateIDs = new List<long>();

            // The callback adds each creative's id to one of the two lists and returns true for
            // every row.
            cmd.ExecuteDataReader(_Index, (r) =>
            {
                var ideaId = (long)r[SEMIdeaEditor.IdeaId];
                if (r[SEMIdeaEditor.EditorTag].Equals(1))
                {
                    _updateIDs.Add(ideaId);

                }
                else
                {
                    _addIDs.Add(ideaId);
                }

                return true;
            }, 10000, true);

            if (e != null && e.IsCancel)
            {
                return;
            }
            // When the plan has no marked creatives, ApplyRestoreAndDelete is not called at all.
            if (_addIDs.Count > 0 || _updateIDs.Count > 0)
            {
                ApplyRestoreAndDelete(_Index, ref _updateIDs, ref _addIDs);
            }

        }

        /// <summary>
        /// Copies every creative of the source plan in account aId into the plan planId and unit
        /// unitId of account targetAId. The three commands for each copy are built against the
        /// target account, and the method runs them in batches.
        /// </summary>
        internal static void ImportIdeas(long aId, long sourcePlanId, long targetAId, long planId, long unitId, ParameterOperat parameter = ParameterOperat.None)
        {
            // Any exception is only logged, so batches that have already run stay in the target
            // account and the caller gets no error.
            try
            {
                DBIndex targetDBIndex = DBKeyHelper.GetDBIndex(targetAId);
                DBIndex sourceDBIndex = DBKeyHelper.GetDBIndex(aId);

                var cmd = IdeaList.Select(mAllColumn.ToArray());
                cmd.InnerJoin(SEMIdeaEditor, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
                cmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                DataReader dr = cmd.ExecuteDataReader(sourceDBIndex);

                List<Command> commonLst = new List<Command>();


                foreach (DataReaderItem item in dr.Read())
                {
                    string targetUrl = (string)item[SEMIdeaEditor.Targeturl];
                    // With ParameterOperat.None the target URL is copied unchanged.
                    if (parameter == ParameterOperat.Yes)
                    {
                        // The parameter text is DefaultXLPara formatted with the target account
                        // id, so each target account adds its own value to the URL.
                        string str = string.Format(DefaultValueConfig.DefaultXLPara, targetAId);
                        targetUrl = BTag.GetAddXlParamNewUrl(targetUrl, str);
                    }
                    else if (parameter == ParameterOperat.No)
                    {
                        targetUrl = BTag.GetDelXlParamNewUrl(targetUrl);
                    }

                    Dictionary<Column, object> dic = new Dictionary<Column, object>();
                    dic[SEMIdeaEditor.Title] = item[SEMIdeaEditor.Title].ToString();
                    dic[SEMIdeaEditor.Desctext] = item[SEMIdeaEditor.Desctext].ToString();
                    dic[SEMIdeaEditor.Targeturl] = targetUrl;
                    dic[SEMIdeaEditor.Showurl] = item[SEMIdeaEditor.Showurl].ToString();

                    // The fields are checked against the target account's rules. A creative that
                    // fails is still inserted, and its errors are stored on the row as JSON, or as
                    // an empty string when there are none.
                    List<ValidResult> vrs = Prilarix.HuiChuan.Valid.SEMIdeaValid.ValidColumns(dic, targetAId);
                    string err = vrs == null || vrs.Count == 0 ? "" : Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs));

                    // Each copy gets a new local id from the target account, so source ids never
                    // clash with target ids.
                    long localId = AddMaterialID.GetAddID(targetAId, ELocalMateriayType.Idea);

                    // Three commands are added for each creative: the editor row, the list row and
                    // an Add tag that carries the error text and the source RepeatTag.
                    commonLst.Add(SEMIdeaEditor.Insert(BSEMIdeaEditor.GetEditorInsertParameter(item, localId, err, dic)));
                    commonLst.Add(BSEMIdeaList.InsertCommand(localId, unitId, planId, (string)item[SEMIdeaEditor.Title], (string)item[SEMIdeaEditor.Desctext], (int)EIdeaTemplateType.SemIdea));
                    commonLst.Add(BTag.InsertTagCommand(localId, planId, unitId, ETagType.Add, ELocalMateriayType.SEMIdea, err, (string)item[SEMIdeaEditor.RepeatTag]));

                    // Three commands are added per row, so a flush happens at the first multiple
                    // of three above the limit. For example, with LargeTaskCount 300 the batch
                    // runs when it reaches 303 commands.
                    if (commonLst.Count > AppConfig.LargeTaskCount)
                    {
                        Operation.ExecuteNonQuery(targetDBIndex, commonLst.ToArray());
                        commonLst.Clear();
                    }
                }

                // Runs the last partial batch, which holds fewer commands than the limit.
                if (commonLst.Count > 0)
                {
                    Operation.ExecuteNonQuery(targetDBIndex, commonLst.ToArray());
                }

            }
            catch (Exception p)
            {
                Diagnostics.AppLogger.Logger.Error(@"SyncHuichuan.Tools", p);
            }
        }




        /// <summary>
        /// Moves the creatives of one plan from the source account into a plan and unit of the
        /// target account. Every insert is written to the target first, and only then are the
        /// source rows removed.
        /// </summary>
        internal static void ReplaceIdeas(long sourceAId, long sourcePlanId, long sourceUnitId, long aId, long planId, long unitId)
        {
            // A single MIdea is reused for validation, and each row overwrites its four fields
            // before it is checked.
            MIdea mIdea = new MIdea();
            try
            {
                DBIndex targetDBIndex = DBKeyHelper.GetDBIndex(aId);
                DBIndex sourceDBIndex = DBKeyHelper.GetDBIndex(sourceAId);


                var cmd = IdeaList.Select(mAllColumn.ToArray());
                cmd.InnerJoin(SEMIdeaEditor, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
                cmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                DataReader dr = cmd.ExecuteDataReader(sourceDBIndex);

                List<Parameters> commonLstSEMIdeaEditorAdds = new List<Parameters>();
                List<Parameters> commonLstIdeaListAdds = new List<Parameters>();
                List<Parameters> commonLstTagAdds = new List<Parameters>();

                List<Parameters> commonLstTagDels = new List<Parameters>();
                List<long> commonLstEditorDels = new List<long>();
                List<long> commonLstEditorUpdates = new List<long>();
                List<long> newIds = new List<long>();


                foreach (DataReaderItem item in dr.Read())
                {
                    string title = (string)item[SEMIdeaEditor.Title];
                    string desc = (string)item[SEMIdeaEditor.Desctext];
                    string targetUrl = (string)item[SEMIdeaEditor.Targeturl];
                    string showurl = (string)item[SEMIdeaEditor.Showurl];


                    mIdea.IdeaTitle = title;
                    mIdea.Desc1 = desc;
                    mIdea.VisitUrl = targetUrl;
                    mIdea.ShowUrl = showurl;

                    // Validation runs against the target account aId, and its error text is stored
                    // on the new editor row.
                    string error = ValidateIdeaWithDefaults(aId, mIdea);

                    long localId = AddMaterialID.GetAddID(aId, ELocalMateriayType.Idea);
                    newIds.Add(localId);
                    // In the source, a creative with EditorTag 1 is removed completely below. Any
                    // other creative is marked deleted and gets a Delete tag.
                    if ((int)item[SEMIdeaEditor.EditorTag] == 1)
                    {
                        commonLstEditorUpdates.Add((long)item[SEMIdeaEditor.IdeaId]);

                    }
                    else
                    {
                        commonLstEditorDels.Add((long)item[SEMIdeaEditor.IdeaId]);
                        // The Delete tag uses the source unit and plan ids, because it describes
                        // the creative that stays in the source account.
                        commonLstTagDels.Add((Parameters)BTag.GetParameter((long)item[SEMIdeaEditor.IdeaId], sourceUnitId, sourcePlanId, ETagType.Delete, ELocalMateriayType.SEMIdea, (string)item[SEMIdeaEditor.LocalStatus], (string)item[SEMIdeaEditor.RepeatTag]));

                    }

                    // A null dictionary is passed here, so the editor row is built from the source
                    // row's own values.
                    commonLstSEMIdeaEditorAdds.Add((Parameters)BSEMIdeaEditor.GetEditorInsertParameter(item, localId, error, null));
                    commonLstIdeaListAdds.Add((Parameters)BSEMIdeaList.GetParameter(localId, unitId, planId, (string)item[SEMIdeaEditor.Title], (string)item[SEMIdeaEditor.Desctext], (int)EIdeaTemplateType.SemIdea));
                    commonLstTagAdds.Add((Parameters)BTag.GetParameter(localId, unitId, planId, ETagType.Add, ELocalMateriayType.SEMIdea, (string)item[SEMIdeaEditor.LocalStatus], (string)item[SEMIdeaEditor.RepeatTag]));

                }

                // All inserts go to the target account before anything in the source is touched.
                // A failed insert gives -1 (the data layer does not throw): the rows already
                // written to the target are removed, the error goes to the caller, and the source
                // rows remain as they were.
                if (newIds.Count > 0)
                {
                    try
                    {
                        if (SEMIdeaEditor.Insert(commonLstSEMIdeaEditorAdds.ToArray()).ExecuteNonQuery(targetDBIndex) < 0
                            || IdeaList.Insert(commonLstIdeaListAdds.ToArray()).ExecuteNonQuery(targetDBIndex) < 0
                            || Tag.Insert(commonLstTagAdds.ToArray()).ExecuteNonQuery(targetDBIndex) < 0)
                        {
                            throw new InvalidOperationException("Idea insert into the target account failed.");
                        }
                    }
                    catch
                    {
                        BSEMIdeaEditor.Delete(targetDBIndex, newIds);
                        BIdeaList.Delete(targetDBIndex, newIds);
                        throw;
                    }
                }

                // These rows stay in the source as deleted rows, and a Delete tag is written for
                // each one.
                if (commonLstEditorDels.Count > 0)
                {
                    BSEMIdeaEditor.UpdateToDelete(sourceDBIndex, commonLstEditorDels);
                    Tag.Insert(commonLstTagDels.ToArray()).ExecuteNonQuery(sourceDBIndex);
                }

                // Rows with tag 1 lose their editor, tag and list records in the source account.
                if (commonLstEditorUpdates.Count > 0)
                {
                    BSEMIdeaEditor.Delete(sourceDBIndex, commonLstEditorUpdates);
                    BTag.DeleteTag(sourceDBIndex, commonLstEditorUpdates, ELocalMateriayType.SEMIdea);
                    BIdeaList.Delete(sourceDBIndex, commonLstEditorUpdates);

                }

            }
            catch (Exception p)
            {
                Diagnostics.AppLogger.Logger.Error(@"SyncHuichuan.Tools", p);
                // Unlike ImportIdeas, the exception is passed on after it is logged, so the caller
                // learns that the replace failed.
                throw;
            }
        }






        /// <summary>
        /// Re-creates every creative of the plan onlineCid under a new local id, under the plan
        /// localId and the unit unitId. A cancel is checked between rows: it stops reading, and
        /// the originals of the creatives already copied are still deleted.
        /// </summary>
        internal static void MoveIdeas(long aId, long onlineCid, long localId, long unitId, Progress progress)
        {
            try
            {
                // A cancel before the start leaves the account unchanged.
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aId);

                // Select with no arguments reads every column, because IdeaDeleteAddByParent needs
                // the full row to rebuild the creative.
                var cmd = IdeaList.Select();
                cmd.InnerJoin(SEMIdeaEditor, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
                cmd.WhereBuilder = IdeaList.PlanId == onlineCid;
                DataReader dr = cmd.ExecuteDataReader(dBIndex);

                List<Command> commonLst = new List<Command>();

                List<long> deleteData = new List<long>();

                foreach (DataReaderItem item in dr.Read())
                {
                    if (progress != null && progress.IsCancel)
                    {
                        break;
                    }
                    // The original id is recorded before the copy is built, so each copied
                    // creative's original is deleted at the end.
                    deleteData.Add((long)item[SEMIdeaEditor.IdeaId]);
                    long localIdeadId = AddMaterialID.GetAddID(aId, ELocalMateriayType.Idea);
                    string planName = (string)item[SEMIdeaEditor.Title];

                    //创建新数据
                    BCommandHelper.IdeaDeleteAddByParent(commonLst, localIdeadId, localId, unitId, item, BSEMIdeaEditor.InsertCommand, BSEMIdeaEditor.InsertTagCommand, planName, (int)EIdeaTemplateType.SemIdea);

                    // The command batch is flushed once it grows past the configured limit, so it
                    // does not grow without bound.
                    if (commonLst.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(dBIndex, commonLst);
                        commonLst.Clear();
                    }
                }

                BCommandHelper.ExCommandNoProgress(dBIndex, commonLst);
                AddMaterialID.SetUUID(aId);
                // On a cancel the move still completes for the creatives already copied; it only
                // stops here when nothing was copied.
                if (progress != null && progress.IsCancel && deleteData.Count == 0)
                {
                    return;
                }

                // The originals are removed only after every copy command has run, so an exception
                // before this line keeps them in place.
                DeleteIdea(aId, deleteData, null);
            }
            catch (Exception p)
            {
                // Exceptions are logged and not rethrown.
                Diagnostics.AppLogger.Logger.Error(@"SyncHuichuan.Tools", p);
            }
        }

        /// <summary>
        /// Builds tab-separated text for the given creative ids. Each row starts on a new line and
        /// holds the account name and then every mCopyColumn value, with a tab after each field. A
        /// cancel before the read returns an empty builder, a cancel during the read returns null,
        /// and an exception returns the text built so far.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                var newDBIndex = DBKeyHelper.GetDBIndex(acc);
                var cmd = SEMIdeaEditor.Select(mCopyColumn.ToArray());
                cmd.InnerJoin(IdeaList, new ColumnPair(SEMIdeaEditor.IdeaId, IdeaList.IdeaId));
                cmd.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                cmd.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                cmd.WhereBuilder = SEMIdeaEditor.IdeaId == list.ToArray();
                var dr = cmd.ExecuteDataReader(newDBIndex);
                // When the account is not in AccountList the name is null, and Append(null) adds
                // nothing, so the row begins with a tab.
                var accountName = AppConfig.AccountList.Find(o => o.AId == acc)?.AName;
                foreach (DataReaderItem drItem in dr.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return null;
                        }
                        // Holding ProgressLock makes the read, add and write one step for every
                        // caller that shares the lock. For example, a Value of 4 becomes 5.
                        lock (ProgressLock)
                        {
                            var progress = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref progress);
                            aProgress.SetValue(progress);
                        }
                    }

                    // The line break comes before each row, so the text begins with a blank line
                    // and has no trailing one.
                    sb.AppendLine();
                    sb.Append(accountName);
                    sb.Append("\t");
                    foreach (var col in mCopyColumn)
                    {
                        sb.Append(FormatColumnValue(col, drItem));
                        sb.Append("\t");
                    }
                }
                return sb;
            }
            catch (Exception p)
            {
                Diagnostics.AppLogger.Logger.Error(@"675167189", p);

                return sb;
            }
        }


        /// <summary>
        /// Builds one line per selected creative that holds only its title. It reads the same join
        /// as Copy and follows the same cancel and error returns.
        /// </summary>
        public static StringBuilder CopyName(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                var newDBIndex = DBKeyHelper.GetDBIndex(acc);
                var cmd = SEMIdeaEditor.Select(mCopyColumn.ToArray());
                cmd.InnerJoin(IdeaList, new ColumnPair(SEMIdeaEditor.IdeaId, IdeaList.IdeaId));
                cmd.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                cmd.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                cmd.WhereBuilder = SEMIdeaEditor.IdeaId == list.ToArray();
                var dr = cmd.ExecuteDataReader(newDBIndex);
                foreach (DataReaderItem drItem in dr.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return null;
                        }
                        lock (ProgressLock)
                        {
                            var progress = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref progress);
                            aProgress.SetValue(progress);
                        }
                    }

                    // MyConvert.ToString is used so that the title is converted without the direct
                    // cast used elsewhere.
                    sb.Append(MyConvert.ToString(drItem[SEMIdeaEditor.Title]));
                    sb.AppendLine();
                }
                return sb;
            }
            catch (Exception p)
            {
                Diagnostics.AppLogger.Logger.Error(@"675167189", p);

                return sb;
            }
        }

        /// <summary>
        /// Re-creates each selected creative under a fresh local id and then deletes the originals.
        /// Every path in the code returns 0.
        /// </summary>
        public static int DeleteReAddIdea(long acc, GetExSelectedModel list, Progress aProgress)
        {
            int flag = 0;
            try
            {

                if (aProgress != null && aProgress.IsCancel)
                {
                    return flag;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(mAllColumn);
                columns.AddRange(extraColumns);
                var cmd = BSEMIdeaEditor.GetJoinSelectCommand(columns);

                // GetExWhere turns the selection model into the id filter, so the selection can
                // name creatives without listing each id.
                cmd.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, SEMIdeaEditor.IdeaId, list);
                List<Command> _Commands = new List<Command>();
                int progressCount = 0;
                // Ids are collected in a ConcurrentBag, so the order in which DeleteIdea receives
                // them is not fixed.
                var ideaIds = new ConcurrentBag<long>();
                cmd.ExecuteDataReader(_Index, (r) =>
                {
                    long ideaId = (long)r[SEMIdeaEditor.IdeaId];
                    ideaIds.Add(ideaId);
                    // The re-add goes through the built IdeaDeleteAdd form with a fresh local id, as
                    // BSEMIdea.EditWorkers's DeleteReAddState does for the same job.
                    long localideaid = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaDeleteAdd(_Commands, localideaid, r,
                        BSEMIdeaEditor.InsertCommand, BSEMIdeaEditor.InsertTagCommand, (string)r[SEMIdeaEditor.Title]);
                    return true;

                }, 10000, true);

                // The copies are written here with progress reporting. progressCount is passed by
                // value, so this method's own count stays 0.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, CountLock, progressCount);
                AddMaterialID.SetUUID(acc);
                // A cancel after the copies are written skips the delete, so the new copies and
                // the originals both remain.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DeleteIdea(acc, ideaIds.ToList(), null);
                return flag;

            }
            catch (Exception er)
            {
                // Errors are logged, and the method returns 0 without deleting anything.
                Diagnostics.AppLogger.Logger.Error(@"675167189", er);

                return flag;
            }
        }
    }
}
