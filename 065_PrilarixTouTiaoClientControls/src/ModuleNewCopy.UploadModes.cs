/*
 * Turns the rows a user has selected in the copy tree (treeRows) into edit models for upload, and
 * shows progress on the loading control. Plan, idea and SEM-idea rows are picked out by the prefix
 * of their Key. For each selected row, its MaterialId is used to load the current model from
 * sourceAccount. Child rows, found by a ParentKey built from the account id and the model's id,
 * then supply values that overwrite the loaded ones. When sourceAccount and targetAccount differ,
 * the image and video IDs in ideas are passed through MaterialStyleHelper. ButtonLoading clears
 * SelectedEnable on the selected plan rows, which takes them out of the filter that
 * GetPlanUploadModes applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Helper;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using TitleMaterial = global::QuaveNor.Model.TitleMaterial;
using WordList = global::QuaveNor.Model.WordList;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class ModuleNewCopy : IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Builds one PlanEdit per selected plan row by loading the plan from sourceAccount and
        /// then writing over it the values found in that plan's child rows, one kind of value per
        /// ENewCopyField.
        /// </summary>
        public List<PlanEdit> GetPlanUploadModes()
        {
            // A row qualifies only when it is editable, its Key starts with "plan_",
            // SelectedEnable is not false (null passes), IsSelected is true and it has a
            // TargetValue; the idea methods below use the same conditions with their own prefixes.
            List<NewCopyDataItem> uploadNodes = treeRows.FindAll(o => o.AllowEdit && o.Key.IndexOf("plan_") == 0 && o.SelectedEnable != false && o.IsSelected == true && o.TargetValue != null).ToList();
            List<long> planIdList = new List<long>();
            foreach (NewCopyDataItem newCopyNode in uploadNodes)
            {
                // The MaterialId of a plan row is the plan id; ids are not de-duplicated, so two
                // selected rows with the same MaterialId yield two PlanEdits.
                planIdList.Add(newCopyNode.TargetValue.MaterialId);
            }
            List<PlanEdit> newPlanEdits = new List<PlanEdit>();
            foreach (long planId in planIdList)
            {
                // GetPlan returns a collection and only its first element is used; the code below
                // reads modifyPlanEdit.AccountId and GroupId, so a plan must be found for every
                // selected id.
                PlanEdit modifyPlanEdit = PlanBiz.GetPlan(sourceAccount, planId)?.First();
                // These defaults are written into the plan when it has no child row for a field,
                // so a plan without a Plan child row ends up with an empty PlanName and a GroupId
                // of 0 instead of its loaded values.
                AppManagementItem appManagementItem = new AppManagementItem();
                //初始化转化数据
                ConvertInfo convertInfo = new ConvertInfo();
                long groupId = 0;
                string planName = "";
                //定向包
                List<AudienceType> audiences = new List<AudienceType>();
                List<AudienceType> audiencesExcept = new List<AudienceType>();
                AudienceInfo audienceInfo = new AudienceInfo();
                ModelDeepBidType deetBidInfo = new ModelDeepBidType();
                // Child rows are matched by exact ParentKey, for example "plan_12_345" for account
                // 12 and plan 345; if several children share a Filed value, the last one in
                // treeRows wins.
                List<NewCopyDataItem> copyData = treeRows.FindAll(o => o.ParentKey == "plan_" + modifyPlanEdit.AccountId + "_" + planId).ToList();
                foreach (NewCopyDataItem newCopyNode in copyData)
                {
                    switch(newCopyNode.Filed)
                    {
                        case ENewCopyField.Plan:
                            planName = newCopyNode.TargetValue.Value.ToString();;
                            // The group id is taken from the loaded plan, since a ParentKey of the
                            // form "plan_{AccountId}_{planId}" carries only the plan id.
                            groupId = Convert.ToInt64(modifyPlanEdit.GroupId);
                            break;
                        case ENewCopyField.DownloadUrl:
                            // Each type check comes before its cast, so a value of an unexpected
                            // type is ignored and the default created above is kept.
                            if (newCopyNode.TargetValue.Value is AppManagementItem)
                            {
                                appManagementItem = (newCopyNode.TargetValue.Value as AppManagementItem);
                            }
                            break;
                        case ENewCopyField.Convert:
                            if (newCopyNode.TargetValue.Value is ConvertInfo)
                            {
                                convertInfo = (newCopyNode.TargetValue.Value as ConvertInfo);
                            }
                            break;
                        case ENewCopyField.TargetingPackage:
                            if (newCopyNode.TargetValue.Value is AudienceInfo)
                            {
                                audienceInfo = (newCopyNode.TargetValue.Value as AudienceInfo);
                            }
                            break;
                        case ENewCopyField.Audiences:
                            if (newCopyNode.TargetValue.Value is List<AudienceType>)
                            {
                                audiences = (newCopyNode.TargetValue.Value as List<AudienceType>);
                            }
                            break;
                        case ENewCopyField.AudiencesExcept:
                            if (newCopyNode.TargetValue.Value is List<AudienceType>)
                            {
                                audiencesExcept = (newCopyNode.TargetValue.Value as List<AudienceType>);
                            }
                            break;
                        case ENewCopyField.DeepBidType:
                            // Unlike the other cases this uses as without a type check, so a value
                            // of another type leaves deetBidInfo null; the null check before the
                            // deep-bid assignments covers that.
                            deetBidInfo = newCopyNode.TargetValue.Value as ModelDeepBidType;
                            break;
                    }
                }
                #region 计划编辑信息

                modifyPlanEdit.GroupId = groupId;
                modifyPlanEdit.PlanName = planName;
                // The download settings come from the DownloadUrl child row; without one, the
                // properties of a new AppManagementItem are copied over the loaded plan's.
                modifyPlanEdit.DownloadUrl = appManagementItem.DownloadUrl ?? null;
                modifyPlanEdit.Package = appManagementItem.Package ?? null;
                modifyPlanEdit.DownloadMode = appManagementItem.DownloadMode ?? null;
                modifyPlanEdit.AppType = (QuaveNor.EGroupAppDownloadType?)appManagementItem.AppType ?? null;
                // Empty strings and empty lists become null, so an unset conversion value is sent
                // as null rather than as an empty value; the action strings are parsed into
                // EConvType.
                modifyPlanEdit.ExternalAction = string.IsNullOrEmpty(convertInfo.ExternalAction) ? null : QuaveNor.EnumHelper.Parse<EConvType>(convertInfo.ExternalAction);
                modifyPlanEdit.ExternalActions = convertInfo.ExternalActions == null || convertInfo.ExternalActions.Count == 0 ? null : convertInfo.ExternalActions;
                modifyPlanEdit.DeepExternalAction = string.IsNullOrEmpty(convertInfo.DeepExternalAction) ? null : QuaveNor.EnumHelper.Parse<EConvType>(convertInfo.DeepExternalAction);
                modifyPlanEdit.ConvertId = convertInfo.ConvertId ?? null;
                modifyPlanEdit.AssetIds = convertInfo.AssetIds == null || convertInfo.AssetIds.Count == 0 ? null : convertInfo.AssetIds;
                modifyPlanEdit.TrackUrlGroupType = string.IsNullOrEmpty(convertInfo.TrackUrlGroupType) ? null : convertInfo.TrackUrlGroupType;
                // A targeting package id above 0 takes priority: the package id is set and the
                // loaded include and exclude retargeting lists stay untouched. Without a package,
                // each list is replaced, with the Ids of the chosen audiences, only when that list
                // of audiences is non-empty.
                if (audienceInfo.TargetingPackageId != null && audienceInfo.TargetingPackageId > 0)
                {
                    modifyPlanEdit.AudiencePackageId = audienceInfo.TargetingPackageId;
                }
                else
                {
                    if(audiences != null && audiences.Count > 0)
                    {
                        modifyPlanEdit.RetargetingTagsInclude = audiences.Select(o => o.Id).ToList();
                    }
                    if(audiencesExcept != null && audiencesExcept.Count > 0)
                    {
                        modifyPlanEdit.RetargetingTagsExclude = audiencesExcept.Select(o => o.Id).ToList();
                    }
                }
                // DeepBidType and DeepCpabid come from the same ModelDeepBid, so they are set
                // together or not at all.
                if(deetBidInfo != null&&deetBidInfo.ModelDeepBid!=null)
                {
                    modifyPlanEdit.DeepBidType = deetBidInfo.ModelDeepBid.DeepBidType;
                    modifyPlanEdit.DeepCpabid = deetBidInfo.ModelDeepBid.DeepCpaBid;
                }
                #endregion

                newPlanEdits.Add(modifyPlanEdit);
            }
            return newPlanEdits;
        }

        /// <summary>
        /// Builds IdeaEdit models for the selected idea rows. Each row's idea id is looked up in
        /// the IdeaList table to find its plan id, and the ideas are grouped by that plan. One
        /// IdeaEdit is loaded per plan with GetIdea(sourceAccount, planId, false). Its URLs are
        /// then replaced from child rows, and so are the title, words and component of each
        /// creative.
        /// </summary>
        public List<IdeaEdit> GetIdeaUploadModes()
        {
            List<NewCopyDataItem> uploadNodes = treeRows.FindAll(o => o.AllowEdit && o.Key.IndexOf("idea_") == 0 && o.SelectedEnable != false && o.IsSelected == true && o.TargetValue != null).ToList();
            var ideaIds = new Dictionary<long, List<long>>();
            foreach (NewCopyDataItem newCopyNode in uploadNodes)
            {
                // One query runs per selected row against the source account's database; a row
                // whose idea id is not in IdeaList is skipped.
                Table table = Prilarix.Data.V3.TouTiao.IdeaList;
                Command select = table.Select();
                select.WhereBuilder = Prilarix.Data.V3.TouTiao.IdeaList.IdeaId == newCopyNode.TargetValue.MaterialId;
                DataReader dataReader = select.ExecuteDataReader(DBKeyHelper.GetDBIndex(sourceAccount));

                if (dataReader.Count == 0)
                    continue;

                // Grouping by PlanId means several selected ideas of one plan yield a single
                // IdeaEdit; ideas 7 and 8, both under plan 100, end up as the entry 100 → [7, 8].
                if (ideaIds.TryGetValue((long)(dataReader.Read().First()[Prilarix.Data.V3.TouTiao.IdeaList.PlanId]), out var ideaIdList))
                {
                    ideaIdList.Add(newCopyNode.TargetValue.MaterialId);
                }
                else
                {
                    ideaIds.Add((long)(dataReader.Read().First()[Prilarix.Data.V3.TouTiao.IdeaList.PlanId]), new List<long> { newCopyNode.TargetValue.MaterialId });
                }
            }
            #region 数据筛选

            List<IdeaEdit> newIdeaEdits = new List<IdeaEdit>();
            foreach (var plan in ideaIds)
            {
                // GetIdea is called with the plan id, and only the first IdeaEdit it returns is
                // used.
                IdeaEdit ideaEdit = Biz.TouTiao.IdeaBiz.GetIdea(sourceAccount, plan.Key, false)?.First();
                string webUrl = null;
                string externalUrl = null;
                // Ad-level child rows use the key "idea_{AccountId}_{AdId}".
                List<NewCopyDataItem> copyData = treeRows.FindAll(o => o.ParentKey == "idea_" + ideaEdit.AccountId + "_" + ideaEdit.AdId).ToList();
                foreach (NewCopyDataItem newCopyNode in copyData)
                {
                    switch (newCopyNode.Filed)
                    {
                        case ENewCopyField.WebUrl:
                            webUrl = newCopyNode.TargetValue.Value.ToString();
                            break;
                        case ENewCopyField.ExternalUrl:
                            externalUrl = newCopyNode.TargetValue.Value.ToString();
                            break;
                        default:
                            break;
                    }
                }
                // Both URLs are assigned even when no child row set them, so a missing WebUrl or
                // ExternalUrl row leaves that URL null.
                ideaEdit.AdData.WebUrl = webUrl;
                ideaEdit.AdData.ExternalUrl = externalUrl;
                foreach (CustomCreativeList customCreative in ideaEdit.CreativeList)
                {
                    long adId = 0;
                    string title = "";
                    List<long> word = new List<long>();
                    ComponentItem componentItem = new ComponentItem();
                    // Creative-level rows add the creative id as a fourth part, for example
                    // "idea_12_500_9001" for account 12, ad 500 and creative 9001, so they never
                    // match the ad-level key above.
                    List<NewCopyDataItem> creativeCopyData = treeRows.FindAll(o => o.ParentKey == "idea_" + ideaEdit.AccountId + "_" + ideaEdit.AdId + "_" + customCreative.CreativeId).ToList();
                    foreach (NewCopyDataItem newCopyNode in creativeCopyData)
                    {
                        switch (newCopyNode.Filed)
                        {
                            case ENewCopyField.Idea:
                                adId = MyConvert.ToLong(newCopyNode.ParentKey.Split('_')[2]);
                                var ideaData = newCopyNode.TargetValue.Value as IdeaTitleModel;
                                title = ideaData.Title;
                                word = ideaData.WordIds;
                                break;
                            case ENewCopyField.Component:
                                // The as cast can yield null, which the check further down
                                // handles.
                                componentItem = (newCopyNode.TargetValue.Value as ComponentItem);
                                break;
                            default:
                                break;
                        }
                    }
                    // The title material is rebuilt for every creative. With no Idea row, the
                    // title is empty and WordList is an empty list; if WordIds is null, WordList
                    // is null.
                    customCreative.TitleMaterial = new TitleMaterial { Title = title, WordList = word?.Select(o => new WordList { WordId = o, Type = 0 }).ToList() };
                    if (componentItem != null)
                    {
                        // A component without a ComponentId leaves the loaded ComponentMaterials
                        // in place.
                        if (componentItem.ComponentId != null)
                        {
                            customCreative.ComponentMaterials = new QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials[]
                                { new QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials { ComponentId = componentItem.ComponentId } };
                        }
                    }

                    #region 快生成

                    // When sourceAccount and targetAccount differ, every creative's images and videos go
                    // through MaterialStyleHelper, and the IDs it returns replace the old ones.
                    // When the two are equal, the loaded IDs are kept as they are.
                    if (sourceAccount != targetAccount)
                    {
                        // Video_Union and Up_down_Video creatives hold one video plus a cover
                        // image in VideoMaterial; every other mode goes through the ImageMaterials
                        // list instead.
                        if (customCreative.ImageMode == EMaterialType1.Video_Union ||
                            customCreative.ImageMode == EMaterialType1.Up_down_Video)
                        {
                            // If SmartCropVideoNew returns null, the ?. access makes the VideoId
                            // null.
                            customCreative.VideoMaterial.VideoInfo.VideoId = MaterialStyleHelper.SmartCropVideoNew(sourceAccount,
                                targetAccount,
                                customCreative
                                    .VideoMaterial.VideoInfo.VideoId, null, null)?.VideoId;

                            customCreative.VideoMaterial.ImageInfo.ImageId = MaterialStyleHelper.SmartCropImage(sourceAccount,
                                targetAccount,
                                customCreative
                                    .VideoMaterial.ImageInfo.ImageId, null);
                        }
                        else
                        {
                            foreach (var item in customCreative.ImageMaterials)
                            {
                                item.ImageInfo.ImageId = MaterialStyleHelper.SmartCropImage(sourceAccount, targetAccount,
                                    item.ImageInfo.ImageId,
                                    null);
                            }
                        }
                    }

                    #endregion
                }
                newIdeaEdits.Add(ideaEdit);
            }
            return newIdeaEdits;
            #endregion
        }

        /// <summary>
        /// Builds IdeaEdit models for selected rows with the "semidea_" prefix. A row's MaterialId
        /// is used as a plan id. It is used only when the PlanIdea table of the source account has
        /// rows for that plan, and then the idea is loaded with GetIdea(sourceAccount, id, true).
        /// Selected rows without PlanIdea rows add nothing, so the result can be shorter than the
        /// selection.
        /// </summary>
        public List<IdeaEdit> GetSemIdeaUploadModes()
        {
            #region 数据获取

            List<IdeaEdit> newIdeaEdits = new List<IdeaEdit>();
            foreach (NewCopyDataItem newCopyNode in treeRows.FindAll(o => o.Key.IndexOf("semidea_") == 0&&o.AllowEdit && o.SelectedEnable != false && o.IsSelected == true && o.TargetValue != null).ToList())
            {
                #region 计划id下创意列表
                IdeaEdit ideaEdit = null;
                string webUrl = null;
                string externalUrl = null;
                Command commandIdea = Prilarix.Data.V3.TouTiao.PlanIdea.Select();
                commandIdea.WhereBuilder = Prilarix.Data.V3.TouTiao.PlanIdea.PlanId == newCopyNode.TargetValue.MaterialId;
                if (commandIdea.ExecuteDataReader(DBKeyHelper.GetDBIndex(sourceAccount)).Count > 0)
                {
                    ideaEdit = Biz.TouTiao.IdeaBiz.GetIdea(sourceAccount, newCopyNode.TargetValue.MaterialId, true)?.First();
                    // URL rows are keyed by "semidea_{AccountId}_{ParentId}" and title and
                    // component rows by "ideaItem_{AccountId}_{ParentId}"; both use the ParentId
                    // of the loaded idea rather than its AdId.
                    List<NewCopyDataItem> copyData = treeRows.FindAll(o => o.ParentKey == "semidea_" + ideaEdit.AccountId + "_" + ideaEdit.ParentId).ToList();
                    foreach (NewCopyDataItem newCopyItem in copyData)
                    {
                        switch (newCopyItem.Filed)
                        {
                            case ENewCopyField.WebUrl:
                                webUrl = newCopyItem.TargetValue.Value.ToString();
                                break;
                            case ENewCopyField.ExternalUrl:
                                externalUrl = newCopyItem.TargetValue.Value.ToString();
                                break;
                            default:
                                break;
                        }
                    }

                    ideaEdit.AdData.WebUrl = webUrl;
                    ideaEdit.AdData.ExternalUrl = externalUrl;

                    var title = new Dictionary<string, List<long>>();
                    var wordList = new List<long>();
                    ComponentItem componentItem = new ComponentItem();
                    List<NewCopyDataItem> creativeCopyData = treeRows.FindAll(o => o.ParentKey == "ideaItem_" + ideaEdit.AccountId + "_" + ideaEdit.ParentId)
                        .ToList();
                    foreach (NewCopyDataItem newCopyItem in creativeCopyData)
                    {
                        switch (newCopyItem.Filed)
                        {
                            case ENewCopyField.Idea:
                                long ideaAdId = MyConvert.ToLong(newCopyItem.ParentKey.Split('_')[2]);
                                var ideaTitle = newCopyItem.TargetValue.Value as IdeaTitleModel;
                                // TitleList maps each title text to its word ids; when several
                                // Idea rows exist, only the list of the last one is kept.
                                title = ideaTitle.TitleList;

                                break;
                            case ENewCopyField.Component:
                                componentItem = (newCopyItem.TargetValue.Value as ComponentItem);
                                break;
                            default:
                                break;
                        }
                    }
                    // TitleMaterials are replaced only when at least one title was collected;
                    // otherwise the loaded titles stay. For {"A": [1, 2], "B": []} two materials
                    // are built: the first has two WordList entries of Type 0 and the second has
                    // no WordList.
                    if (title.Count > 0)
                    {
                        ideaEdit.Creative.TitleMaterials = new List<TitleMaterial>();
                        foreach (KeyValuePair<string, List<long>> item in title)
                        {

                            TitleMaterial materials = new TitleMaterial();
                            materials.Title = item.Key;
                            if (item.Value != null && item.Value.Count > 0)
                            {
                                materials.WordList = item.Value?.Select(o => new WordList { WordId = o, Type = 0 })
                                    .ToList();
                            }

                            ideaEdit.Creative.TitleMaterials.Add(materials);
                        }
                    }

                    if (componentItem != null)
                    {
                        if (componentItem.ComponentId != null)
                        {
                            ideaEdit.Creative.ComponentMaterials = new ComponentMaterials[]
                                { new ComponentMaterials { ComponentId = componentItem.ComponentId } };
                        }
                    }

                    #region 快生成

                    if (sourceAccount != targetAccount)
                    {
                        // Image materials are checked first; when the creative has any, its video
                        // materials are not processed here.
                        if (ideaEdit.Creative.ImageMaterials != null &&
                            ideaEdit.Creative.ImageMaterials.Count() > 0)
                        {
                            foreach (var item in ideaEdit.Creative.ImageMaterials)
                            {
                                // The first ImageInfos entry of each material is re-cropped.
                                // OnlyNormal materials also have their second and third entries
                                // re-cropped, so they must hold at least three images.
                                item.ImageInfos[0].ImageId = MaterialStyleHelper.SmartCropImage(sourceAccount, targetAccount,
                                    item.ImageInfos[0]
                                        .ImageId, null);
                                if (item.ImageMode == QuaveNor.EMaterialType1.OnlyNormal)
                                {
                                    item.ImageInfos[1].ImageId = MaterialStyleHelper.SmartCropImage(sourceAccount,
                                        targetAccount, item.ImageInfos[1]
                                            .ImageId, null);
                                    item.ImageInfos[2].ImageId = MaterialStyleHelper.SmartCropImage(sourceAccount,
                                        targetAccount, item.ImageInfos[2]
                                            .ImageId, null);
                                }
                            }
                        }
                        else if (ideaEdit.Creative.VideoMaterials != null && ideaEdit.Creative.VideoMaterials.Count() >
                                 0)
                        {
                            foreach (var item in ideaEdit.Creative.VideoMaterials)
                            {
                                // For each video, both the video id and the id of its cover image
                                // are replaced.
                                item.VideoInfo.VideoId = MaterialStyleHelper.SmartCropVideoNew(sourceAccount,
                                    targetAccount,
                                    item.VideoInfo
                                        .VideoId, null, null)?.VideoId;
                                item.ImageInfo.ImageId = MaterialStyleHelper.SmartCropImage(sourceAccount, targetAccount,
                                    item.ImageInfo.ImageId,
                                    null);
                            }
                        }
                    }

                    #endregion

                    newIdeaEdits.Add(ideaEdit);
                }


                #endregion
            }
            return newIdeaEdits;
            #endregion
        }


        #region 私有方法

        /// <summary>
        /// 保存记录的过程中更改状态
        /// </summary>
        /// <param name="aValue"></param>
        private void Loading(bool aValue)
        {
            // The change goes through InvokeHelper.Invoke; Hidden, unlike Collapsed, keeps the
            // control's layout space while it is invisible.
            InvokeHelper.Invoke(() =>
            {
                if (aValue)
                {
                    this.JwImage_Loading.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.JwImage_Loading.Visibility = System.Windows.Visibility.Hidden;
                }
            });
        }

        /// <summary>
        /// 设置加载文字
        /// </summary>
        /// <param name="allCount"></param>
        /// <param name="curcount"></param>
        public void SetLoadingContent(double allCount, int curcount)
        {
            // For example, 10 of 40 gives "25%", 2 of 3 gives 66.67, shown as "67%", and 40 of 40
            // gives 100, capped to "99%". With allCount at 0 or below, no percentage is computed
            // and the text is empty.
            string strProgressValue = string.Empty;
            if (allCount > 0)
            {
                // curcount is an int but allCount is a double, so the division is done in floating
                // point and does not truncate to 0.
                double progressValue = (curcount / allCount) * 100;
                if (progressValue >= 100)
                {
                    // The value is capped at 99 so the text never reads 100%.
                    progressValue = 99;
                }

                strProgressValue = progressValue.ToString("0") + "%";
            }

            // The text is set through InvokeHelper.BeginInvoke at Normal dispatcher priority.
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwImage_Loading.Content = strProgressValue;
            }, this.JwImage_Loading, true, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// 按钮加载状态
        /// </summary>
        /// <param name="isLoading"></param>
        public void ButtonLoading(bool isLoading)
        {
            bool isEnabled = !isLoading;
            string title = "计划修改";

            if (isLoading)
            {
                title = "批量修改中...";
            }
            if (IsFinish)
            {
                title = "批量修改完成";
            }
            //取消选中
            foreach (NewCopyDataItem copyNode in treeRows.FindAll(o => o.Key.IndexOf("plan_") == 0 && o.SelectedEnable != false && o.IsSelected == true && o.TargetValue != null).ToList())
            {
                // Setting SelectedEnable to false drops these plan rows from the filter in
                // GetPlanUploadModes, which needs SelectedEnable not to be false; unlike that
                // filter, this loop does not check AllowEdit, and idea rows are not touched.
                copyNode.SelectedEnable = false;
            }
            InvokeHelper.Invoke(() =>
            {
            });
        }

        #endregion
    }
}
