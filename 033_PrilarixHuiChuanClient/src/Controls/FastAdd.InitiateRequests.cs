/*
 * Publishes a batch of fast-add items to the advertising platform one item at a time, in a fixed
 * order for each item: create or edit the promotion group, then the plan, then procedural and
 * regular creatives. Results are recorded locally through FastAddSaveManager and
 * UploadSaveManager. Per-account lookups (key-values, feature maps, group ids by name) are held in
 * dictionaries, so later items for the same account skip those requests. A per-item flag, bofs, is
 * set true at the start of each item and cleared on hard failures. It decides whether the shared
 * counter app grows, and after the loop the method returns true only when app equals
 * importRows.Count.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;

using log4net;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Client.Controls;

using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using GetFeatureMap = QuaveNor.BelnoDex.Account.GetFeatureMap;
using QuaveNor.BelnoDex;
using Group = QuaveNor.Feed.Lanmenia.Group;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using EIdType = QuaveNor.Feed.Lanmenia.EIdType;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// 发起请求
        /// </summary>
        /// <param name="list">发布项集</param>
        /// <returns>是否全部成功</returns>
        private bool InitiateRequests(List<MFastAdd> list)
        {
            // An exception that escapes the loop is logged by the outer catch, and the method
            // returns false with the remaining items left unprocessed.
            try
            {
                // Clears the grid selection before the item statuses start changing.
                DataGrid_Import.SetSelectedNone();

                // Counts the items that reach the end of the loop body.
                int UploadCount = 0;
                // Holds the id of the most recently created regular creative.
                long ideaID = 0;

                // The key is the AccountId string followed by the group name: account "12" with
                // group "A" gives "12A". This lets later items with the same pair reuse a group
                // created earlier in this call.
                Dictionary<string, long> GroupNames = new Dictionary<string, long>();
                // A feature map is stored only when the response has data, so a failed fetch is
                // retried for the next item of the same account.
                Dictionary<long, List<GetFeatureMap.FeatureType>> FeatureTypesData = new Dictionary<long, List<GetFeatureMap.FeatureType>>();

                // Every account whose item passes the status filter gets an entry. The values are
                // the group ids added after a successful group request, and they feed
                // BPlanEditor.SetRepeat after the loop.
                Dictionary<long, List<long>> PlanIDs = new Dictionary<long, List<long>>();
                foreach (var item in list)
                {
                    // Reset for each item. A hard failure below clears it, so app is not
                    // incremented for that item.
                    bofs = true;
                    EBachAddState es = (EBachAddState)item.Status;
                    // Items that are already published, or already marked as a local or publish
                    // error, are skipped entirely and never counted in app.
                    if (es == EBachAddState.Published ||
                        es == EBachAddState.LocalErro ||
                        es == EBachAddState.PublishedErro)
                    {
                        continue;
                    }

                    long accountId = MyConvert.ToLong(item.AccountId);
                    // Created before any request, so the post-loop repeat steps run for this
                    // account even if every one of its items fails.
                    if (!PlanIDs.ContainsKey(accountId))
                    {
                        PlanIDs[accountId] = new List<long>();
                    }

                    // accountKeyValues is a field, so key-values fetched here persist across
                    // calls. They are passed later to TranformIdeaInfo for each creative.
                    if (!accountKeyValues.TryGetValue(accountId, out List<KeyValueItem> accounts))
                    {
                        accountKeyValues[accountId] = accounts = KeyValueBll.GetKeyValues(accountId);
                    }
                    Auth.GetAuth(
                            EPlatform.BelnoDex,
                            accountId);

                    // The feature map is requested at most once per account per call when the
                    // response succeeds. Otherwise featureTypes stays null and the plan-type check
                    // is skipped.
                    if (!FeatureTypesData.TryGetValue(accountId, out List<GetFeatureMap.FeatureType> featureTypes))
                    {
                        QuaveNor.BelnoDex.Result<GetFeatureMap.Data> FeatureMapData = GetFeatureMap.Post(
                            Auth.GetAuth(EPlatform.BelnoDex, accountId),
                            DefaultValueConfig.mPermissionTypes
                            );

                        if (FeatureMapData != null && FeatureMapData.body != null && FeatureMapData.body.featureTypes != null)
                        {
                            FeatureTypesData[accountId] = featureTypes = FeatureMapData.body.featureTypes;
                        }
                    }
                    if (featureTypes != null && featureTypes.Count > 0)
                    {
                        // Runs only when the account has a non-empty feature list.
                        CheckPlanTypesChange(item, featureTypes);
                    }
                    // Shows the publishing state on the row while its requests run.
                    item.SetStatus(
                        EBachAddState.Loading,
                        ExStrings.btnPublishing);


                    ReturnArray<GroupInfo> groupData = null;

                    // The group id is resolved in this order: an id cached from an earlier item in
                    // this call, then a lookup by name through BGroup. A null or zero result means
                    // the group is created.
                    string groupNameKey = item.AccountId + item.Group.GroupName;
                    if (GroupNames.ContainsKey(groupNameKey))
                    {
                        item.Group.GroupId = GroupNames[groupNameKey];
                    }
                    if (item.Group.GroupId == null || item.Group.GroupId == 0)
                    {
                        item.Group.GroupId = BGroup.SelectIdValueByName(accountId, item.Group.GroupName);
                    }
                    // Every group sent from here uses EXPLORE delivery mode, whatever it held
                    // before.
                    item.Group.DeliveryMode = EDeliveryMode.EXPLORE;

                    // Captures the id before the request, so UpdateGroup receives the pre-request
                    // id (null or zero for a new group).
                    long? groupId = item.Group.GroupId;
                    // A positive id means the group is edited; otherwise it is added.
                    if (item.Group.GroupId > 0)
                    {
                        groupData = Group.Edit(accountId, new GroupEdit[] { item.Group });
                    }
                    else
                    {
                        groupData = Group.Add(accountId, new GroupEdit[] { item.Group });
                    }


                    // On failure with the first fail code 9014089, the error is logged and shown
                    // but there is no continue. bofs stays true and the plan step still runs with
                    // the current GroupId. Any other failure clears bofs and skips the rest of the
                    // item.
                    if (groupData.Status != EStatus.SUCCESS)
                    {
                        if (groupData.Fails != null && groupData.Fails[0].Code == 9014089)
                        {
                            LogHelper.Error(
                                    string.Format("~创建或修改推广组:{0}失败({1},{2}),推广创意组将不会更新。原因:{3},{4}",
                                    item.GroupName, item.AccountId, item.Group.GroupId, groupData.Fails[0].Message, groupData.Fails[0].Code));
                            item.SetStatus(EBachAddState.PublishedErro,
                                     "创建或修改推广创意组失败:" + groupData.Fails[0].Message);
                        }
                        else
                        {
                            bofs = false;
                            LogHelper.Error(
                                        string.Format("~创建或修改推广组:{0}失败({1},{2}),推广创意组将不会更新。原因:{3},{4}",
                                        item.GroupName, item.AccountId, item.Group.GroupId, groupData.Fails[0].Message, groupData.Fails[0].Code));
                            item.SetStatus(EBachAddState.PublishedErro,
                                         "创建或修改推广创意组失败:" + groupData.Fails[0].Message);
                            continue;
                        }
                    }
                    else if (groupData.Datas.Count() > 0)
                    {
                        // Stores the returned group in the local fast-add record, keyed by the
                        // pre-request id.
                        FastAddSaveManager.UpdateGroup(accountId, groupId, groupData.Datas[0]);

                        mFastAddInfo.IsGroupSucceed = true;
                        // Ensures a SelectedIndexes entry exists for a new group. All entries for
                        // touched accounts are replaced with empty lists after the loop.
                        if (item.Group.GroupId <= 0)
                        {
                            if (!mFastAddInfo.SelectedIndexes.ContainsKey(accountId))
                            {
                                mFastAddInfo.SelectedIndexes[accountId] = new List<long>();
                            }
                        }

                        if (item.Group.GroupId <= 0)
                        {
                            // A new group adopts the id returned by the platform, and later steps
                            // rely on it.
                            item.Group.GroupId = groupData.Datas[0].GroupId.GetValueOrDefault();
                        }
                        PlanIDs[accountId].Add((long)item.Group.GroupId);


                        // Caches the id so a later item with the same account and group name edits
                        // this group instead of adding a second one.
                        GroupNames[groupNameKey] = (long)item.Group.GroupId;

                        Group.List(accountId, new long[] { (long)item.Group.GroupId });
                    }



                    if (item.Plan != null)
                    {
                        // A plan tied to a different group has its PlanId reset to zero, so it is
                        // added as a new plan under this group rather than edited.
                        if (item.Plan.GroupId != (long)item.Group.GroupId)
                        {
                            item.Plan.GroupId = (long)item.Group.GroupId;
                            item.Plan.PlanId = 0;
                        }

                        // The plan type follows the group's objective type. MARKETING sets the
                        // first targeting to PC and MARKETINGDETAIL sets it to MOBILE.
                        item.Plan.Type = item.Group.ObjectiveType;

                        if (item.Plan.Type == EObjectiveType.MARKETING)
                        {
                            item.Plan.Targetings[0].Platform = "PC";
                        }

                        if (item.Plan.Type == EObjectiveType.MARKETINGDETAIL)
                        {
                            item.Plan.Targetings[0].Platform = "MOBILE";
                        }

                        // Merges the target URL list. The main TargetUrl is inserted at the front
                        // if absent, then a positive SiteId is inserted at the front if absent,
                        // then duplicates are removed with UrlTypeComparer. Example: [b] with
                        // TargetUrl a and SiteId 5 becomes [site 5, a, b].
                        if (item.Plan.Objectives != null && item.Plan.Objectives.Length > 0 &&
                            item.Plan.Objectives[0].GroupTargetUrl != null && item.Plan.Objectives[0].GroupTargetUrl.Length > 0)
                        {
                            var targetUrls = item.Plan.Objectives[0].GroupTargetUrl.ToList();
                            if (!string.IsNullOrEmpty(item.Plan.Objectives[0].TargetUrl))
                            {
                                if (targetUrls.Find(u => u.targetUrl == item.Plan.Objectives[0].TargetUrl) == null)
                                {
                                    targetUrls.Insert(0, new UrlType() { targetUrl = item.Plan.Objectives[0].TargetUrl });
                                }
                                targetUrls.Distinct();
                            }
                            if (item.Plan.Objectives[0].SiteId != null && item.Plan.Objectives[0].SiteId > 0 && targetUrls.Find(u => u.siteId == item.Plan.Objectives[0].SiteId) == null)
                            {
                                targetUrls.Insert(0, new UrlType() { siteId = item.Plan.Objectives[0].SiteId });
                            }
                            targetUrls = targetUrls.Distinct(new UrlTypeComparer()).ToList();
                            item.Plan.Objectives[0].GroupTargetUrl = targetUrls.ToArray();
                        }

                        // ConvertInfoType is sent only when the optimisation target is STD.
                        if (item.Plan.OptTarget != EOptTarget.STD)
                        {
                            item.Plan.ConvertInfoType = null;
                        }
                        // These three ratio fields are always cleared before the plan is sent.
                        item.Plan.AbroadRotio = null;
                        item.Plan.ExactRotio = null;
                        item.Plan.PhraseRotio = null;
                        ReturnArray<PlanInfo> planData = null;

                        // Pre-request plan id, passed to UpdatePlan so the local record can be
                        // matched even when a new id is returned.
                        long? planId = item.Plan.PlanId;
                        if (item.Plan.PlanId > 0)
                        {
                            planData = PlanHelper.Edit(accountId, new PlanEdit[] { item.Plan }, true);
                        }
                        else
                        {
                            planData = PlanHelper.Add(accountId, new PlanEdit[] { item.Plan }, true);
                        }

                        // For each returned plan, the item adopts its id and the plan is re-read
                        // from the platform. The re-read copy is saved when the list call returns
                        // data; otherwise the copy returned by the add or edit is saved.
                        if (planData.Status == EStatus.SUCCESS && planData.Datas.Count() > 0)
                        {
                            mFastAddInfo.IsPlanSucceed = true;

                            foreach (var plan in planData.Datas)
                            {
                                item.Plan.PlanId = (long)plan.PlanId;

                                var planDataRes = QuaveNor.Feed.Lanmenia.Plan.List(accountId, new long[] { (long)plan.PlanId }, EIdType.PlanId);
                                var planDat = plan;
                                if (planDataRes != null && planDataRes.Datas != null)
                                {
                                    planDat = planDataRes.Datas[0];
                                }

                                FastAddSaveManager.UpdatePlan(
                                    accountId, planId, planDat);
                            }
                        }

                        // A failed plan request clears bofs, marks the item and skips all
                        // creatives for it.
                        if (planData.Status != EStatus.SUCCESS)
                        {
                            bofs = false;
                            LogHelper.Error(
                                string.Format("~创建或修改推广计划:{0}失败({1},{2},{3})创意将不会发布。原因:{4},{5}",
                                item.PlanName, item.AccountId, item.Plan.GroupId, item.Plan.PlanId.GetValueOrDefault(), planData.Fails[0].Message, planData.Fails[0].Code));
                            item.SetStatus(EBachAddState.PublishedErro,
                                "创建或修改推广计划失败:" + planData.Fails[0].Message);
                            continue;
                        }
                    }

                    // Creatives are sent only when a plan with a positive id exists. An item
                    // without a plan goes straight to the final status step.
                    if (item.Plan != null && item.Plan.PlanId > 0)
                    {
                        // Database index for this account, used to save the procedural creative
                        // result.
                        var bid = DBKeyHelper.GetDBIndex(accountId);

                        if (item.ProceduralIdeaItem != null && item.ProceduralIdeaItem.IdeaSource != null)
                        {
                            if (item.Plan.PlanId != 0)
                            {
                                // Existing procedural creatives under the plan are deleted before
                                // the new one is added.
                                Idea.DeleteProcedural(accountId, new long[] { (long)item.Plan.PlanId });
                            }

                            // A non-empty message means the procedural creative could not be
                            // built. The item is marked and skipped, so it is not counted in app.
                            string msg = EditProceduralIdeaInfo(accountId, item, out ProceduralIdeaEdit procedural);
                            if (!string.IsNullOrEmpty(msg))
                            {
                                item.SetStatus(EBachAddState.PublishedErro, msg);
                                continue;
                            }

                            // Binds the procedural creative to the plan and group resolved above.
                            procedural.PlanId = (long)item.Plan.PlanId;
                            procedural.GroupId = item.Plan.GroupId;

                            var proceDat = Idea.AddProceduralCreative(accountId, new ProceduralIdeaEdit[] { procedural });

                            // A null result and a failed status are handled alike. The message
                            // uses the null-conditional operator, so a null result yields an empty
                            // reason.
                            if (proceDat == null || proceDat.Status != EStatus.SUCCESS)
                            {
                                bofs = false;
                                string strMsg = "推广创意失败:" + proceDat?.Message;
                                LogHelper.Error(string.Format("{0}-{1}-{2}-推广创意失败({4:D}):{3}",
                                   accountId, item.Group.GroupId, item.Plan?.PlanId ?? 0, strMsg, proceDat?.Code));

                                item.SetStatus(EBachAddState.PublishedErro, strMsg);
                                continue;
                            }
                            else
                            {
                                // A failed local save is only logged and does not fail the item.
                                if (UploadSaveManager.SavePlan(bid, proceDat.Datas) <= 0)
                                    LogHelper.Error(string.Format("SaveInfo to table[fast_addinfo_procedural] error! PlanId:{0}", item.Plan.PlanId));
                            }
                        }


                        if (item.IdeaGridItems != null && item.IdeaGridItems.Count > 0)
                        {
                            try
                            {
                                // Collects ids of creatives that already existed or were created
                                // now. The item completes only when this count matches
                                // IdeaGridItems.Count.
                                List<long> res = new List<long>();
                                // One IdeaEdit instance is reused and passed by ref to
                                // TranformIdeaInfo for each creative.
                                IdeaEdit idea = new IdeaEdit();
                                ReturnArray<IdeaInfo> publish = new ReturnArray<IdeaInfo>();
                                List<string> publishErroInfos = new List<string>();

                                // One-based position of the creative, used in the "第n个创意"
                                // messages.
                                int index = 0;
                                foreach (var cre in item.IdeaGridItems)
                                {
                                    index++;

                                    // Creatives that already have a positive IdeaID count as done
                                    // without being resent, so a rerun after a partial failure
                                    // sends only the rest.
                                    if (cre.IdeaID > 0)
                                    {
                                        res.Add(cre.IdeaID);
                                        continue;
                                    }

                                    // A non-empty message means the row could not be converted. It
                                    // is collected and the creative skipped.
                                    string msg = TranformIdeaInfo(cre, item, index, accountId, accounts, ref idea);

                                    if (!string.IsNullOrEmpty(msg))
                                    {
                                        publishErroInfos.Add(msg);
                                        continue;
                                    }

                                    // This style needs the app-download reminder feature. If the
                                    // account's feature entry exists with include false, the item
                                    // is marked and the creative skipped; if no entry exists, the
                                    // creative is still sent.
                                    if (cre.Style == EIdeaStyle.DOWNLOAD_APP_ASSOCIATION_AD)
                                    {
                                        var featureTypeForAds = featureTypes.Find(p => p.featureType == (long)GetFeatureMap.FeatureType.EMappingType.DOWNLOAD_APP_ASSOCIATION_AD);
                                        if (featureTypeForAds != null && !featureTypeForAds.include)
                                        {
                                            LogHelper.Error(string.Format("{0}：推广需要应用下载自定义提醒落地页授权，目前该功能没有授权，创意将不会发布。{1},{2},{3}",
                                                idea.Content?.Title, item.AccountId, item.Group.GroupId, item.Plan?.PlanId ?? 0, idea.IdeaId.GetValueOrDefault()));
                                            item.SetStatus(EBachAddState.PublishedErro, "推广创意中需要应用下载自定义提醒落地页授权，目前该功能没有授权，创意发布失败！");
                                            continue;
                                        }
                                    }


                                    // Each creative is sent in its own request.
                                    publish = Idea.Add(accountId, new IdeaEdit[] { idea });

                                    // All fail messages are joined with "+" and prefixed with the
                                    // creative's position. bofs is cleared and the message is kept
                                    // for the item status.
                                    if (publish.Status != EStatus.SUCCESS)
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        if (publish.Fails != null)
                                        {
                                            foreach (var i in publish.Fails)
                                            {
                                                sb.Append(i.Message);
                                                sb.Append("+");
                                            }
                                        }
                                        bofs = false;
                                        var strMsg = "第" + index + "个创意," + sb.ToString();
                                        LogHelper.Error(
                                                string.Format("~创建推广创意:{0}失败({1},{2},{3},{4})。原因:{5}",
                                                idea.Content?.Title, item.AccountId, item.Group.GroupId, item.Plan?.PlanId ?? 0, idea.IdeaId.GetValueOrDefault(), strMsg, publish.Code));
                                        publishErroInfos.Add(strMsg);
                                        continue;
                                    }

                                    if (publish.Status == EStatus.SUCCESS && publish.Datas.Count() > 0)
                                    {
                                        mFastAddInfo.IsIdeaSucceed = true;

                                        // Writes the new id back into the grid row, so a later run
                                        // treats this creative as already published.
                                        cre.IdeaID = publish.Datas[0].IdeaId.GetValueOrDefault();
                                        Idea.List(accountId, new long[] { publish.Datas[0].IdeaId.GetValueOrDefault() }, EIdType.IdeaId);
                                    }

                                    ideaID = (long)publish.Datas[0].IdeaId;

                                    res.Add(ideaID);
                                }

                                // All collected creative errors are joined with "；" into one
                                // status message.
                                if (publishErroInfos != null && publishErroInfos.Count > 0)
                                {
                                    item.SetStatus(EBachAddState.PublishedErro, string.Join("；", publishErroInfos));
                                }

                                // If any creative was not published, the item leaves here without
                                // being counted or marked published.
                                if (res.Count != item.IdeaGridItems.Count) continue;
                            }
                            catch (Exception ex)
                            {
                                // An exception clears bofs and marks the item. There is no
                                // continue here, so execution still reaches the final status step
                                // below.
                                bofs = false;
                                LogHelper.Error("推广创意时，出现了未知的错误！", ex);
                                item.SetStatus(EBachAddState.PublishedErro, "推广创意时，出现了未知的错误！" + ex.Message);
                            }
                        }
                    }

                    // The count is compared with importRows.Count to decide whether the whole
                    // batch succeeded.
                    if (bofs)
                    {
                        // app and trues are fields shared across calls. app is reset to zero only
                        // on the true return below.
                        app++;
                        trues = true;
                    }

                    // Every item that reaches this point ends as Published with an empty message
                    // and is disabled. This includes items given an error status above without a
                    // continue.
                    item.SetStatus(EBachAddState.Published, "");
                    item.SetDisabled();
                    UploadCount++;
                }

                // For each touched account, the selected indexes are replaced with an empty list
                // and repeat markers are set for groups and for the collected id list.
                foreach (var accountIdKey in PlanIDs.Keys)
                {
                    DBIndex bid = DBKeyHelper.GetDBIndex(accountIdKey);
                    mFastAddInfo.SelectedIndexes[accountIdKey] = new List<long>();
                    BGroupEditor.SetRepeat(bid);
                    BPlanEditor.SetRepeat(bid, PlanIDs[accountIdKey]);
                }
                // Example: with 3 import rows and 2 items counted, app is 2 and the method returns
                // false, leaving app at 2. With all 3 counted, app is reset to 0 and true is
                // returned.
                if (app == importRows.Count)
                {
                    app = 0;
                    return true;
                }
                return false;
            }
    	    catch (Exception ex)
    	    {
                // Logs the exception, then control falls through to return false.
                LogHelper.Error("发起推广请求时，出现了未知的错误！", ex);
            }
            return false;
        }
    }
}
