using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    // The senior supreme screen's entry points that stand in other-version pieces, on the family's own workers:
    // the per-batch handles BSEMSeniorSupreme.cs hands its batches to (the runners of .EditWorkers/.PasteWorkers), its paste (on .PasteWorkers's
    // CopyContext/CutContext; .CopyCut's CutPlans stands on another version's tag API), and its restore (through
    // SEMSeniorRestore; .RowEdits's stands on another version's editor API and was moved word for word into .CopyCut, which
    // stays out). BuildInsertCommands (the paste's per-row insert) was moved word for word from .CopyCut.
    public partial class BSEMSeniorSupreme
    {
        // The lock/progress texts .RowEdits's AddPara/DeletePara and .EditWorkers's edit runners pass to ExCommand, as the family's
        // other runners pass SourceTextOne at the same step.
        private static string w8Loen2DXG => SourceTextOne;
        private static string lockKeyword => SourceTextOne;

        // The fixed column set .RowEdits's MergeColumns starts from: the submit columns (ids, tags, local status and the
        // content), as the sibling families' base sets (BSEMSeniorAtlas.BaseColumns).
        private static List<SqlColumn> SupremeBaseColumns => SubmitColumns;

        // The replace edit as .EditWorkers's WordReplaceRunner calls it: .RowEdits's PraseIdeaReplaceEditor.
        private static bool ApplyWordReplace(long aAccId, string aStatus, DataReaderItem aReader, WordReplaceEditModel aWordEditModel, Regex aRegex, ref ParameterArray array)
            => PraseIdeaReplaceEditor(aAccId, aStatus, aReader, aWordEditModel, aRegex, ref array);

        /// <summary>
        /// The local status a word-edited row keeps: a LocalStatus already in the edit parameters takes precedence
        /// over the stored one, as the sibling families' FindParameterValue.
        /// </summary>
        private static string UpdateLocalStatus(string aStatus, ParameterArray aParams)
        {
            string localStatus = aStatus;
            var param = Array.Find(aParams.ToArray(), p => p != null && p.Name.Equals(SEMSeniorSupremeEditor.LocalStatus.Name));
            if (param != null)
            {
                localStatus = param.Values[0].ToString();
            }
            return localStatus;
        }

        // .PasteWorkers's name for the same step (状态替换字符).
        private static string PurgeLocalStatus(string aStatus, ParameterArray aParams) => UpdateLocalStatus(aStatus, aParams);

        private static void DeleteSEMSeniorSupremeReAddHandle(DBIndex aIndex, long acc, List<SqlColumn> aNeedColumns, List<long> aIds, ref Progress aProgress, ref int aSuccessCount)
        {
            var runner = new IdeaDeleteAddRunner { aProgress = aProgress, AccountId = acc, _NeedColumns = aNeedColumns, _Index = aIndex };
            runner.RunIdeaDeleteAdd(aIds);
            Interlocked.Add(ref aSuccessCount, runner._SuccessCount);
        }

        private static void UpdataEditorHandle(object aValid, DBIndex aIndex, List<long> aIds, ref Progress aProgress, ref int aSuccessCount, object aValue, Column aColumn)
        {
            var runner = new IdeaEditRunner { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = aIndex, _Valid = (ValidResult)aValid };
            runner.RunIdeaEdit(aIds);
            Interlocked.Add(ref aSuccessCount, runner._SuccessCount);
        }

        private static void WordReplaceCommonHandle(DBIndex aIndex, long acc, WordCommonEditModel aModel, ConcurrentBag<long> aParentIds, List<long> aIds, ref Progress aProgress)
            => new WordCommonEditRunner { aProgress = aProgress, AccountId = acc, _Index = aIndex, wordCommonEditModel = aModel, _ParentIds = aParentIds }.RunWordCommonEdit(aIds);

        private static void WordReplaceDeleteHandle(DBIndex aIndex, long acc, WordDeleteEditModel aModel, ConcurrentBag<long> aParentIds, List<long> aIds, ref Progress aProgress)
            => new WordDeleteRunner { aProgress = aProgress, AccountId = acc, _Index = aIndex, wordDeleteEditModel = aModel, _ParentIds = aParentIds }.RunWordDelete(aIds);

        private static void WordReplaceReplaceHandle(DBIndex aIndex, long acc, WordReplaceEditModel aModel, Regex aRegex, ConcurrentBag<long> aParentIds, List<long> aIds, ref Progress aProgress)
            => new WordReplaceRunner { aProgress = aProgress, AccountId = acc, _Index = aIndex, wordReplaceEditModel = aModel, _Regex = aRegex, _ParentIds = aParentIds }.RunWordReplace(aIds);

        private static void WordReplaceInsertHandle(DBIndex aIndex, long acc, WordInsertEditModel aModel, ConcurrentBag<long> aParentIds, List<long> aIds, ref Progress aProgress)
            => new WordInsertContext { aProgress = aProgress, AccountId = acc, _Index = aIndex, wordInsertEditModel = aModel, _ParentIds = aParentIds }.ProcessWordInserts(aIds);

        private static void UrlEditHandle(List<SqlColumn> aColumns, DBIndex aIndex, long acc, URLEditModel aModel, ConcurrentBag<long> aParentIds, List<long> aIds, ref Progress aProgress)
            => new UrlEditContext { aProgress = aProgress, AccountId = acc, aModel = aModel, _Index = aIndex, _Columns = aColumns, _ParentIds = aParentIds }.ProcessUrlEdits(aIds);

        /// <summary>
        /// Pastes the copied or cut creatives of each source account under the target plans: a copy writes them
        /// again in the target (CopyItemContext), a cut writes them again and then removes the locally added
        /// sources and marks the others deleted (CutItemContext), as .CopyCut's Paste does.
        /// </summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                if (editType == CopyCutPasteType.Copy)
                {
                    CopyContext context = new CopyContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = targetIndex };
                    foreach (var item in sourceDic.Keys)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        CopyItemContext state = new CopyItemContext { item = item, _SourceIndex = DBKeyHelper.GetDBIndex(item), PlanContext = context };
                        Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), state.SyncIdeas);
                    }
                }
                else if (editType == CopyCutPasteType.Cut)
                {
                    List<SqlColumn> columns = new List<SqlColumn>();
                    columns.AddRange(ideaColumns);
                    columns.AddRange(EditorColumns);
                    CutContext context = new CutContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = targetIndex, _SelectCommand = SemIdeaQueries.SelectIdeasJoined(columns) };
                    foreach (var item in sourceDic.Keys)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        DBIndex sourceIndex = DBKeyHelper.GetDBIndex(item);
                        CutItemContext state = new CutItemContext { item = item, _SourceIndex = sourceIndex, _DeleteAddId = new List<long>(), _UpdateId = new List<long>(), _UpdateTags = new List<Parameters>(), SelectContext = context };
                        // The shared select is re-filtered per chunk, so the chunks run one after another.
                        foreach (var ids in ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount))
                        {
                            int added = state._DeleteAddId.Count, updated = state._UpdateId.Count;
                            state.SyncUpdatedIdeas(ids);
                            // A chunk cancelled before its copies ran drops the ids it read, so its
                            // sources are left as they are; the chunks copied before it are still cut.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                state._DeleteAddId.RemoveRange(added, state._DeleteAddId.Count - added);
                                state._UpdateId.RemoveRange(updated, state._UpdateId.Count - updated);
                                state._UpdateTags.RemoveRange(updated, state._UpdateTags.Count - updated);
                                break;
                            }
                        }
                        if (state._UpdateId.Count > 0)
                        {
                            SemIdeaQueries.SetEditorTagByIds(sourceIndex, state._UpdateId);
                            Tag.Insert(state._UpdateTags.ToArray()).ExecuteNonQuery(sourceIndex);
                        }
                        if (state._DeleteAddId.Count > 0)
                        {
                            SemIdeaQueries.DeleteByIds(sourceIndex, state._DeleteAddId);
                            BTag.DeleteTag(sourceIndex, state._DeleteAddId, ELocalMateriayType.SEMSeniorSupreme, true, null);
                            BSEMIdeaList.Delete(sourceIndex, state._DeleteAddId);
                        }
                    }
                }
            }
            catch (Exception aex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), aex);
            }
        }

        public static int ResotreSEMSeniorSupreme(long acc, List<long> list, Progress aProgress = null)
        {
            return SEMSeniorRestore.Restore(acc, list, SEMSeniorSupremeEditor, ELocalMateriayType.SEMSeniorSupreme, StringResources.StringLookup.GetMessage(142454), aProgress);
        }

        /// <summary>
        /// Appends the insert commands for one source creative, once for every plan in targetPlans,
        /// whose keys are target accounts. Some batches are executed here; whatever is left is
        /// executed by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void BuildInsertCommands(long aTargetAcc, long aSourceAcc, DataReaderItem drItem, Dictionary<long, List<long>> targetPlans, List<Command> execSql, Progress aProgress)
        {
            string titleValue = (string)drItem[SEMSeniorSupremeEditor.Title];
            string desctextValue = (string)drItem[SEMSeniorSupremeEditor.Desctext];
            string Pic1imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic1img];
            string Pic2imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic2img];
            string Pic3imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic3img];
            string Pic4imgValue = (string)drItem[SEMSeniorSupremeEditor.Pic4img];
            // Image paths are rewritten only when the creative moves to another account. Within
            // the same account the stored paths are reused as they are.
            if (aTargetAcc != aSourceAcc)
            {
                Pic1imgValue = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, Pic1imgValue);
                Pic2imgValue = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, Pic2imgValue);
                Pic3imgValue = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, Pic3imgValue);
                Pic4imgValue = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, Pic4imgValue);
            }
            //增加单元
            Dictionary<SqlColumn, Object> colValues = new Dictionary<SqlColumn, Object>();
            colValues.Add(SEMSeniorSupremeEditor.Title, drItem[SEMSeniorSupremeEditor.Title]);
            colValues.Add(SEMSeniorSupremeEditor.Desctext, drItem[SEMSeniorSupremeEditor.Desctext]);
            colValues.Add(SEMSeniorSupremeEditor.Showurl, drItem[SEMSeniorSupremeEditor.Showurl]);
            colValues.Add(SEMSeniorSupremeEditor.Targeturl, drItem[SEMSeniorSupremeEditor.Targeturl]);
            colValues.Add(SEMSeniorSupremeEditor.Subtitleh1_1, drItem[SEMSeniorSupremeEditor.Subtitleh1_1]);
            colValues.Add(SEMSeniorSupremeEditor.Subtitleh1_2, drItem[SEMSeniorSupremeEditor.Subtitleh1_2]);
            colValues.Add(SEMSeniorSupremeEditor.Subtitleh1_3, drItem[SEMSeniorSupremeEditor.Subtitleh1_3]);

            colValues.Add(SEMSeniorSupremeEditor.Producttitleh1_1, drItem[SEMSeniorSupremeEditor.Producttitleh1_1]);
            colValues.Add(SEMSeniorSupremeEditor.Productpriceh1_1, drItem[SEMSeniorSupremeEditor.Productpriceh1_1]);
            colValues.Add(SEMSeniorSupremeEditor.Producturl_1, drItem[SEMSeniorSupremeEditor.Producturl_1]);

            colValues.Add(SEMSeniorSupremeEditor.Producttitleh1_2, drItem[SEMSeniorSupremeEditor.Producttitleh1_2]);
            colValues.Add(SEMSeniorSupremeEditor.Productpriceh1_2, drItem[SEMSeniorSupremeEditor.Productpriceh1_2]);
            colValues.Add(SEMSeniorSupremeEditor.Producturl_2, drItem[SEMSeniorSupremeEditor.Producturl_2]);

            colValues.Add(SEMSeniorSupremeEditor.Subpathh1_3, drItem[SEMSeniorSupremeEditor.Subpathh1_3]);
            colValues.Add(SEMSeniorSupremeEditor.Pic1img, Pic1imgValue);
            colValues.Add(SEMSeniorSupremeEditor.Pic2img, Pic2imgValue);
            colValues.Add(SEMSeniorSupremeEditor.Pic3img, Pic3imgValue);
            colValues.Add(SEMSeniorSupremeEditor.Pic4img, Pic4imgValue);

            // The repeat tag is worked out once per source creative and shared by every copy made
            // into the target plans.
            string repeattag = SEMSeniorSupremeValid.ValidColumns(colValues, aTargetAcc);
            try
            {
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (long item in targetPlans.Keys)
                {
                    if (null != aProgress && aProgress.IsCancel)
                    {
                        // This returns only to the caller, which checks cancellation again before
                        // it reads the next row.
                        return;
                    }

                    // A target account with a null or empty plan list is skipped.
                    if (targetPlans[item] == null || targetPlans[item].Count == 0)
                        continue;

                    foreach (long planid in targetPlans[item])
                    {
                        if (null != aProgress && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Each target plan gets a fresh local id, so copying one creative into
                        // three plans gives three separate creatives.
                        long newAddId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        execSql.Add(SemIdeaQueries.BuildInsertCommand(drItem, newAddId, repeattag, colValues));
                        execSql.Add(BSEMIdeaList.InsertCommand(newAddId, item, planid, titleValue, desctextValue, 10150));
                        execSql.Add(BTag.InsertTagCommand(newAddId, planid, item, ETagType.Add, ELocalMateriayType.SEMSeniorSupreme, repeattag, (string)drItem[SEMSeniorSupremeEditor.RepeatTag]));
                        // Once the list grows past AppConfig.LargeTaskCount it is executed and
                        // cleared. This keeps memory bounded and stops those commands from running
                        // a second time at line 81.
                        if (execSql.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, execSql, aProgress, SourceTextFour, execSql.Count / 3);
                            execSql.Clear();
                        }
                    }
                }
            }
            catch (Exception aex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142504), aex);
            }
        }
    }
}
