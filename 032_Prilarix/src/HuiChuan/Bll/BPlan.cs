/*
 * Copies or moves all plans of one group into a new group, which may live in another account's
 * database, and looks up a conversion id by type and name. Each source plan row is read through
 * inner joins with the group, group editor, bid type and objective tables. For each row a new plan
 * id is allocated in the target account and the plan is checked against the target with
 * ValidPastPlan. Its editor, list and tag rows are then written to the target database, and after
 * that its child materials are copied in parallel by a per-plan actions object. Both the copy and
 * the move report progress after each plan under a shared lock. Both also log and swallow any
 * exception, so plans already written stay written.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Threading.Tasks;
using SearchMethod = Prilarix.HuiChuan.Model.SearchMethod;
using BTable = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {

        /// <summary>
        /// Returns the Id of a MaterialAdConvert row whose ConvertType and Name both match, read
        /// from the database chosen for the account. It returns null when the reader is null or has
        /// no rows. If several rows match, only the first one the reader yields is used, and no
        /// order is set on the query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long? SelectConvertId(long accID, int aConvertType, string aConvertName)
        {
            var sqlCommand = BTable.MaterialAdConvert.Select(MaterialAdConvert.Id);
            // Assigning WhereBuilder sets the type condition, and the next line ANDs the name onto
            // it, so a row must match both.
            sqlCommand.WhereBuilder =  MaterialAdConvert.ConvertType == aConvertType;
            sqlCommand.WhereBuilder.And(MaterialAdConvert.Name == aConvertName);
            // The account id selects the database index, so the same account always queries the
            // same database.
            var dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accID));
            if (dataReader == null || dataReader.Count == 0)
            {
                return null;
            }
            // Only the first row is read, and the count check above guarantees there is one.
            var enumerator = dataReader.Read().First();
            return (long)enumerator[MaterialAdConvert.Id];
        }

        /// <summary>
        /// Copies every plan of the source group into the new group of the target account and
        /// leaves the source rows untouched. One AccountCopyScope holding the source account,
        /// target account and new group id is shared by every per-plan PlanCopyActions object. Idea
        /// copy actions are chosen from the template ids actually used by each source plan.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyPlansToGroup(long aSourceAccount, long aSourceGroupId, long aTargetAcc, long aNewGroupId, Progress aProgress = null)
        {
            var scope = new AccountCopyScope();
            scope.aSourceAccount = aSourceAccount;
            scope.aTargetAcc = aTargetAcc;
            scope.newGroupId = aNewGroupId;
            try
            {
                var sourceDB = DBKeyHelper.GetDBIndex(scope.aSourceAccount);
                var targetDB = DBKeyHelper.GetDBIndex(scope.aTargetAcc);
                var columns = new List<SqlColumn>();
                // Only mCopyColumn is selected here, while the move also adds BaseSourceColumns
                // ahead of it.
                columns.AddRange(mCopyColumn);
                var sqlCommand = BPlanEditor.GetJoinCommand(columns);
                // These are inner joins, so a plan with no matching group, group editor, bid type
                // or objective row is left out and is not copied.
                sqlCommand.InnerJoin(BTable.GroupList, new[] { new ColumnPair(PlanList.GroupId, GroupList.GroupId) });
                sqlCommand.InnerJoin(BTable.GroupEditor, new[] { new ColumnPair(GroupList.GroupId, GroupEditor.GroupId) });
                sqlCommand.InnerJoin(BTable.PlanEditorBidType, new[] { new ColumnPair(PlanEditor.PlanId, PlanEditorBidType.PlanId) });
                sqlCommand.InnerJoin(BTable.PlanEditorObjective, new[] { new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId) });
                sqlCommand.WhereBuilder = PlanList.GroupId == aSourceGroupId;
                // Plans are processed one at a time. Each plan's rows and child copies finish
                // before the next plan starts.
                foreach (var item in sqlCommand.ExecuteDataReader(sourceDB).Read())
                {
                    var copyActions = new PlanCopyActions();
                    copyActions.AccountScope = scope;
                    copyActions.item = item;
                    // The new id is taken from the target account before validation, so it is
                    // allocated even for a plan that fails the checks.
                    copyActions._newPlanId = AddMaterialID.GetAddID(copyActions.AccountScope.aTargetAcc, ELocalMateriayType.Plan);
                    bool firstCheck, secondCheck;
                    int checkValue;
                    // The check runs against the target account and new group. Its out flags and
                    // value are passed on to the editor insert, which takes validResult by ref and
                    // may change it before the tag insert below uses it.
                    var validResult = ValidPastPlan(copyActions.AccountScope.aTargetAcc, copyActions.item, copyActions.AccountScope.newGroupId, out firstCheck, out secondCheck, out checkValue);
                    // The empty list is discarded at once and replaced by the commands
                    // InsertCommand builds.
                    var commands = new List<Command>();
                    commands = BPlanEditor.InsertCommand(copyActions.item, copyActions._newPlanId, ref validResult, firstCheck, secondCheck, checkValue, null);
                    commands.Add(BPlanList.InsertCommand(copyActions._newPlanId, copyActions.AccountScope.newGroupId, (string)copyActions.item[PlanEditor.PlanName]));
                    commands.Add(BTag.InsertTagCommand(copyActions._newPlanId, 0L, copyActions.AccountScope.newGroupId, ETagType.Add, ELocalMateriayType.Plan, validResult, ""));
                    // The editor, list and tag commands run together in one call on the target
                    // database. This happens before any child copy starts, so the children attach
                    // to a plan row that already exists.
                    Operation.ExecuteNonQuery(targetDB, commands.ToArray());

                    // Grouping by TemplateId yields each template id used by the plan's ideas
                    // once. Each matching copy action is therefore added at most once.
                    var templateCommand = BTable.IdeaList.Select(IdeaList.TemplateId);
                    templateCommand.Group = new GroupBy(IdeaList.TemplateId);
                    // The source plan is matched by its PlanEditor.PlanId value read as a string.
                    templateCommand.WhereBuilder = IdeaList.PlanId == (string)copyActions.item[PlanEditor.PlanId];
                    var templateReader = templateCommand.ExecuteDataReader(sourceDB);
                    var actions = new List<Action>();
                    foreach (var templateItem in templateReader.Read())
                    {
                        // The stored id is unboxed as int and cast to the enum. An id without a
                        // case below adds no action, so ideas of that template are not copied.
                        var templateType = (EIdeaTemplateType)(int)templateItem[IdeaList.TemplateId];
                        switch (templateType)
                        {
                            case EIdeaTemplateType.SemIdea:
                                actions.Add(copyActions.CopyIdeaWithOptions);
                                break;
                            case EIdeaTemplateType.SEMTagAbstract:
                                actions.Add(copyActions.CopyTagAbstractWithOptions);
                                break;
                            case EIdeaTemplateType.SEMHunter:
                                actions.Add(copyActions.CopyHunterWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSubChain:
                                actions.Add(copyActions.CopySubChainWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorImgLink:
                                actions.Add(copyActions.CopySeniorImgLinkWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorGoldenZone:
                                actions.Add(copyActions.CopyGoldenzoneWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorCard:
                                actions.Add(copyActions.CopySeniorCardWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorNebulaBanner:
                                actions.Add(copyActions.CopyNebulaBannerWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorLabeltext:
                                actions.Add(copyActions.CopySenitorLabeltextWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorPopularBooth:
                                actions.Add(copyActions.CopyPopularBoothWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorPTMixed:
                                actions.Add(copyActions.CopyPTMixedWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorWindow:
                                actions.Add(copyActions.CopyWindowWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorIndustrySenior:
                                actions.Add(copyActions.CopyIndustrySeniorWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorProductDetails:
                                actions.Add(copyActions.CopyProductDetailsWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorPanorama:
                                actions.Add(copyActions.CopyPanoramaWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorGoodsHologram:
                                actions.Add(copyActions.CopyGoodsHologramWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorAtlas:
                                actions.Add(copyActions.CopyAtlasWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorTitleAtlas:
                                actions.Add(copyActions.CopyTitleAtlasWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorNavigationSupreme:
                                actions.Add(copyActions.CopyNavigationSupremeWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorCardSubChain:
                                actions.Add(copyActions.CopyCardSubChainWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorSupreme:
                                actions.Add(copyActions.CopySupremeWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorArticleDetails:
                                actions.Add(copyActions.CopyArticleDetailsWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorHotspot:
                                actions.Add(copyActions.CopyHotspotWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorServerBook:
                                actions.Add(copyActions.CopyServerBookWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorAndroid:
                                actions.Add(copyActions.CopyAndroidWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorAndroidDetail:
                                actions.Add(copyActions.CopyAndroidDetailWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorIosApp:
                                actions.Add(copyActions.CopyIosAppWithOptions);
                                break;
                            case EIdeaTemplateType.SEMSeniorIosDetail:
                                actions.Add(copyActions.CopyIosDetailWithOptions);
                                break;
                            case EIdeaTemplateType.BigPic:
                                actions.Add(copyActions.CopyIdeaPlan);
                                break;
                            case EIdeaTemplateType.SmallPic:
                                actions.Add(copyActions.CopySmallPicPlan);
                                break;
                            case EIdeaTemplateType.ThreePic:
                                actions.Add(copyActions.CopyThreePicPlan);
                                break;
                            case EIdeaTemplateType.HorizontalVideo:
                                actions.Add(copyActions.CopyIdeaHorPlan);
                                break;
                            case EIdeaTemplateType.VerticalVideo:
                                actions.Add(copyActions.CopyIdeaVerPlan);
                                break;
                            case EIdeaTemplateType.VerticalPic:
                                actions.Add(copyActions.CopyVerPicPlan);
                                break;
                            case EIdeaTemplateType.TopViewVerticalVideo:
                                actions.Add(copyActions.CopyIdeaTopViewVideoPlan);
                                break;
                        }
                    }
                    // Keywords and procedural ideas are copied for every plan, whatever templates
                    // its ideas use.
                    actions.Add(copyActions.CopyKeywordPlan);
                    actions.Add(copyActions.CopyProceduralIdeaPlan);
                    // Parallel.Invoke blocks until every action has finished, and the actions run
                    // at the same time on the same copyActions object. An exception from any
                    // action comes out as an AggregateException. The outer catch then logs it, and
                    // the remaining plans are not processed.
                    Parallel.Invoke(actions.ToArray());
                    if (aProgress != null)
                    {
                        // The lock makes the read, increment and write one step for any callers
                        // sharing progressLock. For example, a Value of 3 becomes 4 after this
                        // plan.
                        lock (progressLock)
                        {
                            int current = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref current);
                            aProgress.SetValue(current);
                        }
                    }
                }
                // UpdateTagRepeat runs once for the new group, after all its plans have been
                // inserted.
                BPlanEditor.UpdateTagRepeat(targetDB, scope.newGroupId);
            }
            catch (Exception ex)
            {
                // The exception is logged under a looked-up message and not rethrown. The caller
                // gets no signal, and plans inserted before the failure remain in the target.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Moves the group's plans. Each one is copied into the new group just as in the copy, and
        /// afterwards the source plans are removed. Plans with EditorTag 1 are deleted from the
        /// source together with their tags. The others are marked through UpdateToDelete and get a
        /// Delete tag. Every child copy action runs for every plan, not only those for the
        /// templates in use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MovePlansToGroup(long aSourceAccount, long aSourceGroupId, long aTargetAcc, long aNewGroupId, Progress aProgress = null)
        {
            // Unlike the copy scope, CopyContext also carries the source group id, which the
            // delete tags below need.
            var context = new CopyContext();
            context.aSourceAccount = aSourceAccount;
            context.aSourceGroupId = aSourceGroupId;
            context.aTargetAcc = aTargetAcc;
            context.newGroupId = aNewGroupId;
            try
            {
                var sourceDB = DBKeyHelper.GetDBIndex(context.aSourceAccount);
                var targetDB = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                var columns = new List<SqlColumn>();
                // BaseSourceColumns are added ahead of the shared copy columns.
                columns.AddRange(BaseSourceColumns);
                columns.AddRange(mCopyColumn);
                var sqlCommand = BPlanEditor.GetJoinCommand(columns);
                sqlCommand.InnerJoin(BTable.GroupList, new[] { new ColumnPair(PlanList.GroupId, GroupList.GroupId) });
                sqlCommand.InnerJoin(BTable.GroupEditor, new[] { new ColumnPair(GroupList.GroupId, GroupEditor.GroupId) });
                sqlCommand.InnerJoin(BTable.PlanEditorBidType, new[] { new ColumnPair(PlanEditor.PlanId, PlanEditorBidType.PlanId) });
                sqlCommand.InnerJoin(BTable.PlanEditorObjective, new[] { new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId) });
                sqlCommand.WhereBuilder = PlanList.GroupId == context.aSourceGroupId;
                var dataReader = sqlCommand.ExecuteDataReader(sourceDB);
                // These lists collect the source-side changes, which are applied only after the
                // loop. The source is therefore not modified until every plan has been copied. A
                // failure mid-loop leaves the source intact while earlier target inserts remain.
                var deleteTagParameters = new List<Parameters>();
                var updatePlanIds = new List<long>();
                var deletePlanIds = new List<long>();
                foreach (var item in dataReader.Read())
                {
                    var copyActions = new GroupCopyActions();
                    copyActions.Context = context;
                    copyActions.item = item;
                    copyActions._newPlanId = AddMaterialID.GetAddID(copyActions.Context.aTargetAcc, ELocalMateriayType.Plan);
                    // The EditorTag value decides how the source plan is removed: a value of 1
                    // means outright deletion, and any other value means a mark plus a Delete tag.
                    if ((int)copyActions.item[PlanEditor.EditorTag] == 1)
                    {
                        deletePlanIds.Add((long)copyActions.item[PlanList.PlanId]);
                    }
                    else
                    {
                        updatePlanIds.Add((long)copyActions.item[PlanList.PlanId]);
                        // The Delete tag is built from the old plan id and the source group, not
                        // the new ones.
                        deleteTagParameters.Add(BPlanEditor.GetEditorTagParameter(copyActions.item, (long)copyActions.item[PlanList.PlanId], copyActions.Context.aSourceGroupId, ETagType.Delete, null));
                    }
                    bool firstCheck, secondCheck;
                    int checkValue;
                    var validResult = ValidPastPlan(copyActions.Context.aTargetAcc, copyActions.item, copyActions.Context.newGroupId, out firstCheck, out secondCheck, out checkValue);
                    // Unlike the copy, the editor, list and tag rows are written by three separate
                    // calls instead of one batch of commands.
                    BPlanEditor.Insert(targetDB, copyActions.item, copyActions._newPlanId, ref validResult, firstCheck, secondCheck, checkValue);
                    BPlanList.Insert(targetDB, copyActions._newPlanId, copyActions.Context.newGroupId, (string)copyActions.item[PlanEditor.PlanName]);
                    // The Add tag uses the new plan id and new group. validResult is not passed
                    // here, while the copy hands it to the tag command.
                    BTag.InsertTag(targetDB, BPlanEditor.GetEditorTagParameter(copyActions.item, copyActions._newPlanId, copyActions.Context.newGroupId, ETagType.Add, null));
                    // All these actions run at the same time on the same copyActions object, and
                    // the call blocks until they finish. Any failure among them comes out as an
                    // AggregateException and ends the move at the outer catch.
                    Parallel.Invoke(
                        copyActions.CopyKeywordGroupPlan,
                        copyActions.CopyIdeaGroupPlan,
                        copyActions.CopyHunterGroupPlan,
                        copyActions.CopyTagAbstractGroupPlan,
                        copyActions.CopySubChainGroupPlan,
                        copyActions.CopyGoldenzoneGroupPlan,
                        copyActions.CopyImgLinkGroupPlan,
                        copyActions.CopyLabeltextGroupPlan,
                        copyActions.CopyPopularBoothGroupPlan,
                        copyActions.CopyPlanPTMixed,
                        copyActions.CopyPlanWindow,
                        copyActions.CopyPlanIndustrySenior,
                        copyActions.CopyPlanProductDetails,
                        copyActions.CopyPlanPanorama,
                        copyActions.CopyPlanGoodsHologram,
                        copyActions.CopyPlanAtlas,
                        copyActions.CopyPlanTitleAtlas,
                        copyActions.CopyPlanNavigationSupreme,
                        copyActions.CopyPlanAndroidDetail,
                        copyActions.CopyPlanAndroid,
                        copyActions.CopyPlanArticleDetails,
                        copyActions.CopyPlanCard,
                        copyActions.CopyPlanCardSubChain,
                        copyActions.CopyPlanHotspot,
                        copyActions.CopyPlanIosApp,
                        copyActions.CopyPlanIosDetail,
                        copyActions.CopyPlanServerBook,
                        copyActions.CopyPlanSupreme,
                        copyActions.CopyPlanNebulaBanner,
                        copyActions.CopyPlanIdea,
                        copyActions.CopyPlanSmallPic,
                        copyActions.CopyPlanThreePic,
                        copyActions.CopyPlanVerPic,
                        copyActions.CopyPlanIdeaHor,
                        copyActions.CopyPlanIdeaVer,
                        copyActions.CopyPlanTopViewVerVideo,
                        copyActions.CopyPlanProceduralIdea);
                    // The progress update is the same as in the copy: it runs under progressLock
                    // and adds one per plan.
                    if (aProgress != null)
                    {
                        lock (progressLock)
                        {
                            int current = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref current);
                            aProgress.SetValue(current);
                        }
                    }
                }
                // The source calls run only when there are ids, so no empty update or tag insert
                // is issued.
                if (updatePlanIds.Count > 0)
                {
                    // Marking runs before the Delete tags are inserted, and both use the source
                    // database.
                    BPlanEditor.UpdateToDelete(sourceDB, updatePlanIds);
                    BTag.InsertTag(sourceDB, deleteTagParameters);
                }
                if (deletePlanIds.Count > 0)
                {
                    // The editor rows are deleted first, and then their tags. DeleteTag gets the
                    // id list and also a condition matching Tag.PlanID against the same ids.
                    BPlanEditor.Delete(sourceDB, deletePlanIds);
                    BTag.DeleteTag(sourceDB, deletePlanIds, ELocalMateriayType.Plan, false, Tag.PlanID == deletePlanIds.ToArray());
                }
                // Both groups are refreshed after the source changes: the source group once its
                // plans have been removed, and the new group once its plans have been added.
                BPlanEditor.UpdateTagRepeat(sourceDB, context.aSourceGroupId);
                BPlanEditor.UpdateTagRepeat(targetDB, context.newGroupId);
            }
            catch (Exception ex)
            {
                // As in the copy, the exception is logged and swallowed. If it happens inside the
                // loop, the source is left unchanged while the target already holds the copied
                // plans.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

    }
}
