/*
 * Holds one row of a batch ad-creation preview grid and turns it into request objects for the ad
 * platform. The row keeps references to its group, targeting, policy, conversion, brand-page and
 * creative parts, plus display strings whose setters raise change notifications for the grid.
 * Verify checks that the objective has a landing or download link and that conversion data is
 * present, and records the outcome through SetStatus. createGroupData, createPlanData and
 * createIdeaData each return a one-element array of edit objects: the plan needs the group id from
 * the caller, and the creative needs the plan id. createIdeaData also uploads local images or
 * resolves video ids on the way, and GetCopy clones the row for duplication with a fresh key and a
 * re-run of Verify.
 */
#region

using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using File = QuaveNor.Toutiao.Material;
// The custom creatives' request classes, as 065 SmartAddPublishInfo names them (its procedural creative takes QuaveNor.Model's).
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
using TitleMaterial = global::QuaveNor.Toutiao.Api.CreativeService.TitleMaterial;
using WordList = global::QuaveNor.Toutiao.Api.CreativeService.WordList;
using ImageMaterials = global::QuaveNor.Toutiao.Api.CreativeService.ImageMaterials;
using ImageInfo2 = global::QuaveNor.Toutiao.Api.CreativeService.ImageInfo;
using VideoMaterial = global::QuaveNor.Toutiao.Api.CreativeService.VideoMaterial;
using VideoInfo = global::QuaveNor.Toutiao.Api.CreativeService.VideoInfo;
using ComponentMaterials = global::QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials;
using SubTitleMaterial = global::QuaveNor.Toutiao.Api.CreativeService.SubTitleMaterial;
using AdData = global::QuaveNor.Model.AdData;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;

#endregion

namespace Prilarix.TouTiao.Client.Controls
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// 批量添加广告数据封装对象
    /// </summary>
    public class BatchAddPreviewItemGridData : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Backing fields for the bound grid columns; each matching property setter stores the
        /// value and then raises a change notification so the row redraws.
        /// </summary>
        private int status;
        private string vStatus;
        private string groupName;
        private string planName;
        private string strategyName;
        private string targetName;
        private string audience;
        private string autoExtendEnabled;
        private string image1;
        private string image2;
        private string image3;
        private int ideaCount;
        private string linkUrl;
        private string convert;
        private string androidDownload;
        private string brandPage;
        private string monitorUrl;
        /// <summary>
        /// New rows start editable; GetCopy also forces copies back to true regardless of the
        /// source row.
        /// </summary>
        private bool canEdit = true;

        /// <summary>
        /// GUID
        /// </summary>
        public string Guid { get; set; } = MyGuid.NewGuid();

        /// <summary>
        /// The grid identifies rows by the Guid generated when the object is constructed; GetCopy
        /// does not copy Guid, so every copy gets its own key and is never confused with its
        /// source.
        /// </summary>
        public override string GetKey()
        {
            return Guid;
        }
        /// <summary>
        /// 创意数据
        /// </summary>
        public ModelPolicyIdea IdeaData { get; set; }

        /// <summary>
        /// 组数据
        /// </summary>
        public BatchAddGroupGridItem GroupData { get; set; }

        /// <summary>
        /// 定向数据
        /// </summary>
        public BatchAddTargetGridItem TargetData { get; set; }

        /// <summary>
        /// 策略数据
        /// </summary>
        public BatchAddPolicyGridItem PolicyData { get; set; }

        /// <summary>
        /// 转化数据
        /// </summary>
        public ModelConvert ConvertData { get; set; }

        /// <summary>
        /// 品牌数据
        /// </summary>
        public ModelBrandPage BrandPageData { get; set; }

        /// <summary>
        /// 重定向人群包 包含
        /// </summary>
        public List<long> RetargetingTagsInclude { get; set; }

        /// <summary>
        /// 重定向人群包 不包含
        /// </summary>
        public List<long> RetargetingTagsExclude { get; set; }

        /// <summary>
        /// 安卓下载链接
        /// </summary>
        public string AndroidDownloadUrl;
        /// <summary>
        /// 追踪链接 TrackUrl
        /// </summary>
        public string TrackUrl { get; set; }

        /// <summary>
        /// 行为转化追踪URL ActionTrackUrl
        /// </summary>
        public string ActionTrackUrl { get; set; }

        /// <summary>
        /// 视频有效播放追踪 URL  VideoPlayEffectiveTrackUrl

        /// </summary>
        public string VideoPlayEffectiveTrackUrl { get; set; }


        /// <summary>
        /// 视频播放完成追踪 URL VideoPlayDoneTrackUrl

        /// </summary>
        public string VideoPlayDoneTrackUrl { get; set; }

        /// <summary>
        /// 视频播放追踪 VideoPlayTrackUrl

        /// </summary>
        public string VideoPlayTrackUrl { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get { return status; } set { status = value; NotifyPropertyChanged("ImageStatus"); } }

        /// <summary>
        /// 文字状态
        /// </summary>
        public string VStatus { get { return vStatus; } set { vStatus = value; NotifyPropertyChanged("VStatus"); } }


        /// <summary>
        /// 组名称 GroupName
        /// </summary>
        public string GroupName { get { return groupName; } set { groupName = value; NotifyPropertyChanged("GroupName"); } }


        /// <summary>
        /// 计划名称 PlanName
        /// </summary>
        public string PlanName { get { return planName; } set { planName = value; NotifyPropertyChanged("PlanName"); } }


        /// <summary>
        /// 策略名称 StrategyName
        /// </summary>
        public string StrategyName { get { return strategyName; } set { strategyName = value; NotifyPropertyChanged("StrategyName"); } }

        /// <summary>
        /// 定向名称 TargetName
        /// </summary>
        public string TargetName { get { return targetName; } set { targetName = value; NotifyPropertyChanged("TargetName"); } }

        /// <summary>
        /// 受众覆盖 Audience
        /// </summary>
        public string Audience { get { return audience; } set { audience = value; NotifyPropertyChanged("Audience"); } }


        /// <summary>
        /// 自动定向扩展 AutoExtendEnabled
        /// </summary>
        public string AutoExtendEnabled { get { return autoExtendEnabled; } set { autoExtendEnabled = value; NotifyPropertyChanged("AutoExtendEnabled"); } }


        /// <summary>
        /// 图片一 Image1 
        /// </summary>
        public string Image1 { get { return image1; } set { image1 = value; NotifyPropertyChanged("Image1"); } }


        /// <summary>
        /// 图片二 Image2
        /// </summary>
        public string Image2 { get { return image2; } set { image2 = value; NotifyPropertyChanged("Image2"); } }


        /// <summary>
        /// 图片三 Image3
        /// </summary>
        public string Image3 { get { return image3; } set { image3 = value; NotifyPropertyChanged("Image3"); } }


        /// <summary>
        /// 创意数量 IdeaCount
        /// </summary>
        public int IdeaCount { get { return ideaCount; } set { ideaCount = value; NotifyPropertyChanged("IdeaCount"); } }


        /// <summary>
        /// 落地页 LinkUrl

        /// </summary>
        public string LinkUrl { get { return linkUrl; } set { linkUrl = value; NotifyPropertyChanged("LinkUrl"); } }


        /// <summary>
        /// 转化目标 Convert
        /// </summary>
        public string Convert { get { return convert; } set { convert = value; NotifyPropertyChanged("Convert"); } }


        /// <summary>
        /// 下载地址 AndroidDownload
        /// </summary>
        public string AndroidDownload { get { return androidDownload; } set { androidDownload = value; NotifyPropertyChanged("AndroidDownload"); } }


        /// <summary>
        /// 品牌蹩单 BrandPage
        /// </summary>
        public string BrandPage { get { return brandPage; } set { brandPage = value; NotifyPropertyChanged("BrandPage"); } }

        /// <summary>
        /// 监测链接MonitorUrl
        /// </summary>
        public string MonitorUrl { get { return monitorUrl; } set { monitorUrl = value; NotifyPropertyChanged("MonitorUrl"); } }

        /// <summary>
        /// 是否是可编辑状态
        /// </summary>
        public bool CanEdit { get { return canEdit; } set { canEdit = value; NotifyPropertyChanged("CanEdit"); } }

        /// <summary>
        /// 检查合法性
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // Fails when there is no objective at all, or when both the download URL and the
            // landing link are empty; for example LinkUrl "" with a non-empty AppDownloadUrl
            // passes. PolicyData itself must be set, because only a null ObjectiveData or
            // ConvertData is handled here.
            if (PolicyData.ObjectiveData == null || (string.IsNullOrEmpty(PolicyData.ObjectiveData.AppDownloadUrl) && string.IsNullOrEmpty(PolicyData.ObjectiveData.LinkUrl)))
            {
                SetStatus(EPreviewItemStatus.LocalErro, "落地页链接/下载地址 不能同时为空");
                return false;
            }

            if (PolicyData.ObjectiveData != null
                && string.IsNullOrEmpty(PolicyData.ObjectiveData.LinkUrl)
                && string.IsNullOrEmpty(PolicyData.ObjectiveData.AppDownloadUrl))
            {
                SetStatus(EPreviewItemStatus.LocalErro, "落地页链接/下载地址 不能同时为空");
                return false;
            }



            // A conversion object without a ConvertOption counts as missing, and so does a null
            // ConvertData.
            if (ConvertData == null || ConvertData.ConvertOption == null
            )
            {
                SetStatus(EPreviewItemStatus.LocalErro, "缺少转化数据");
                return false;
            }

            // Success writes None with an empty message, which clears any error text left over
            // from an earlier failed check on the same row.
            SetStatus(EPreviewItemStatus.None);
            return true;
        }

        /// <summary>
        /// The status change is handed to InvokeHelper.BeginInvoke at ApplicationIdle dispatcher
        /// priority instead of being assigned inline. The bool returned by Verify is therefore the
        /// reliable immediate result, not the Status property read straight afterwards.
        /// </summary>
        public void SetStatus(EPreviewItemStatus aStatus, string erroMsg = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                // EPreviewItemStatus is stored by its integer value in Status, so the grid's
                // status column works from the numeric enum values.
                Status = (int)aStatus;
                VStatus = erroMsg;
            }, null, true, DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// 生成组创建对象
        /// </summary>
        internal GroupEdit[] createGroupData(long accountid, EMarketingPurpose purpose, ELandingType landingType, EOptStatus pause)
        {

            #region 创建单元

            // Builds a single group (unit) request from this row's GroupData plus the account,
            // purpose, landing type and pause state chosen by the caller.
            var groupData = new GroupEdit();

            groupData.AccountId = accountid;
            // GroupId and GroupName are taken as they stand from GroupData; this method does not
            // generate or check them.
            groupData.GroupId = this.GroupData.GroupId;
            groupData.GroupName = this.GroupData.GroupName;
            groupData.Budget = this.GroupData.Budget;

            groupData.MarketingPurpose = purpose;
            groupData.BudgetMode = this.GroupData.BudgetType;
            // The cast converts between enum types by their underlying integer value, so the local
            // and the QuaveNor enums must keep the same numbering or the wrong option is sent.
            groupData.Pause = (global::QuaveNor.EOptStatus)pause;
            groupData.CampaignType = this.GroupData.GroupType;
            groupData.LandingType = (global::QuaveNor.ELandingType)landingType;

            #endregion



            // Wrapped in an array so the result has the same array shape as the plan and creative
            // builders.
            var apiGroups = new[] { groupData };

            return apiGroups;
        }

        /// <summary>
        /// 生成计划创建对象
        /// </summary>
        internal PlanEdit[] createPlanData(long accountid, long groupId, ELaunchRange launchRange, List<EInventoryType> supportedPlatform, EFlowVideoIdeaType? designTypeVideo)
        {

            #region 创建计划
            // Builds a single plan request. Inventory is chosen first, then conversion, app type,
            // targeting, bidding, schedule and tracking fields are copied in.
            var planData = new PlanEdit();

            planData.AccountId = accountid;
            planData.GroupId = groupId;
            planData.PlanName = this.PlanName;

            // A non-empty platform list means manual placement. For example, [Home_feed, Aweme]
            // gives GeneralPutIn with those two types, while a null or empty list gives Smart with
            // full smart inventory and no explicit types.
            planData.InventoryCatalog = supportedPlatform != null && supportedPlatform.Count > 0 ? EInventoryCatalog.GeneralPutIn : EInventoryCatalog.Smart; //资源类型
            if (planData.InventoryCatalog == EInventoryCatalog.Smart)
            {
                planData.SmartInventory = ESmartInventory.Full;
                planData.InventoryType = null;
            }
            else
            {
                // Each local inventory value is cast to the QuaveNor enum by its number and kept
                // in the same order.
                planData.InventoryType = supportedPlatform?.Select(x => (global::QuaveNor.EInventoryType)x).ToList();

                planData.UnionVideoType = (global::QuaveNor.EFlowVideoIdeaType?)designTypeVideo;
                // The ROI video type replaces whatever platforms were selected with Home_feed
                // alone.
                if (planData.UnionVideoType == global::QuaveNor.EFlowVideoIdeaType.ROI)
                {
                    planData.InventoryType = new List<global::QuaveNor.EInventoryType> { global::QuaveNor.EInventoryType.Home_feed };
                }
            }
            // This check runs after the inventory logic above on purpose: for an Aweme campaign it
            // overrides every earlier choice with manual placement on Aweme and douyin_search and
            // clears SmartInventory.
            if (this.GroupData.GroupType == ECampaignType.AwemeCampaign)
            {
                planData.SmartInventory = null;
                planData.InventoryCatalog = EInventoryCatalog.GeneralPutIn;
                planData.InventoryType = new List<global::QuaveNor.EInventoryType> { global::QuaveNor.EInventoryType.Aweme, global::QuaveNor.EInventoryType.douyin_search };
            }
            planData.DeliveryRange = (global::QuaveNor.ELaunchRange)launchRange;
            // ConvertData is dereferenced without a null check, so Verify's conversion-data rule
            // is a precondition for this method.
            planData.AssetIds = ConvertData.AssetIds;
            planData.ConvertId = ConvertData.ConvertId;
            // With the null-conditional operator, a null action string stays null and Parse is not
            // called.
            planData.ExternalAction = ConvertData.ExternalAction?.Parse<EConvType>();
            planData.ExternalActions = ConvertData.ExternalActions;
            planData.DeepExternalAction = ConvertData.DeepExternalAction?.Parse<EConvType>();
            planData.TrackUrlGroupType = ConvertData.TrackUrlGroupType;
            #endregion


            #region 转化目标 落地页


            //移动应用下载类型
            switch (GroupData.LandingType)
            {
                // Only LINK, IOS and Android set AppType here; any other landing value leaves
                // AppType at the PlanEdit default.
                case EBatchAddLanding.LINK:
                    {
                        planData.AppType = null;
                        break;
                    }
                case EBatchAddLanding.IOS:
                    {
                        planData.AppType = (global::QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.IOS;
                        break;
                    }
                case EBatchAddLanding.Android:
                    {
                        planData.AppType = (global::QuaveNor.EGroupAppDownloadType)EGroupAppDownloadType.Android;
                        break;
                    }
            }

            #endregion


            #region 受众

            // Targeting values are assigned straight from TargetData.Target. TargetData, its
            // Target, and the Target's Actions object must all be non-null, or a
            // NullReferenceException escapes, since this method has no try/catch.
            planData.District = this.TargetData.Target.District;
            planData.City = this.TargetData.Target.City;
            planData.RegionVersion = this.TargetData.Target.RegionVersion;
            planData.LocationType = this.TargetData.Target.LocationType;

            planData.Gender = this.TargetData.Target.Gender;
            planData.Age = this.TargetData.Target.Age;
            planData.Ac = this.TargetData.Target.Ac;
            planData.ActivateType = this.TargetData.Target.ActivateType;
            planData.DeviceBrand = this.TargetData.Target.DeviceBrand;
            planData.ArticleCategory = this.TargetData.Target.ArticleCategory;
            planData.RetargetingTagsInclude = this.TargetData.Target.RetargetingTagsInclude;
            planData.RetargetingTagsExclude = this.TargetData.Target.RetargetingTagsExclude;
            planData.InterestActionMode = this.TargetData.Target.InterestActionMode;
            planData.ActionScene = TargetData.Target.Actions.ActionScene;
            planData.ActionDays = TargetData.Target.Actions.ActionDays;
            planData.ActionCategories = TargetData.Target.Actions.ActionCategories;
            planData.ActionWords = TargetData.Target.Actions.ActionWords;
            planData.InterestCategories = TargetData.Target.InterestCategories;
            planData.InterestWords = TargetData.Target.InterestWords;
            planData.AwemeFanBehaviors = TargetData.Target.AwemeFanBehaviors;
            planData.AwemeFanCategories = TargetData.Target.AwemeFanCategories;
            planData.AwemeFanAccounts = TargetData.Target.AwemeFanAccounts;
            planData.SuperiorPopularityType = this.TargetData.Target.SuperiorPopularityType == null ? (global::QuaveNor.EMediaAudience?)null : TargetData.Target.SuperiorPopularityType;


            planData.FlowPackage = this.TargetData.Target.FlowPackage;
            planData.ExcludeFlowPackage = this.TargetData.Target.ExcludeFlowPackage;
            planData.Platform = this.TargetData.Target.Platform;
            planData.IosOsv = this.TargetData.Target.IosOsv;
            planData.AndroidOsv = this.TargetData.Target.AndroidOsv;
            planData.DeviceType = this.TargetData.Target.DeviceType;
            planData.HideIfExists = this.TargetData.Target.HideIfExists;
            planData.HideIfConverted = this.TargetData.Target.HideIfConverted;
            planData.Carrier = this.TargetData.Target.Carrier;
            planData.Career = this.TargetData.Target.Career;
            planData.LaunchPrice = this.TargetData.Target.LaunchPrice;
            planData.AutoExtendEnabled = this.TargetData.Target.AutoExtendEnabled;
            planData.AutoExtendTargets = this.TargetData.Target.AutoExtendTargets;

            #endregion

            #region 策略

            // The bid type comes from the conversion data, while delivery speed, budget, dates and
            // schedule come from PolicyData. BudgetData and DeliveryDateData must therefore be set
            // as well.
            planData.Pricing = (global::QuaveNor.EGroupBidType?)ConvertData.Pricing;
            planData.SmartBidType = PolicyData.SmartBidType;
            planData.FlowControlMode = (global::QuaveNor.EGroupPutInSpeedType?)PolicyData.DeliveryMode;
            // A null AdjustCpa stays null; otherwise its ToString text is sent.
            planData.AdjustCpa = PolicyData.AdjustCpa?.ToString();
            planData.BudgetMode = PolicyData.BudgetData.BudgetType;
            planData.Budget = PolicyData.BudgetData.Budget;
            planData.StartTime = PolicyData.DeliveryDateData.StartDate;
            planData.EndTime = PolicyData.DeliveryDateData.EndDate;
            planData.ScheduleType = (global::QuaveNor.EGroupPutInTimeType?)PolicyData.DeliveryDateData.scheduletype;
            // A null ScheduleData makes the left side null, and null > 0 is false, so the result
            // is null; an empty Schedule list also gives null. Only a list with at least one entry
            // is sent as an array.
            planData.ScheduleTime = PolicyData.ScheduleData?.Schedule.Count > 0 ? PolicyData.ScheduleData?.Schedule?.ToArray() : null;
            planData.Bid = ConvertData.Bid;

            planData.CpaBid = ConvertData.CpaBid;
            // DeepBid is dereferenced directly, so ConvertData must always carry a DeepBid object.
            planData.DeepBidType = ConvertData.DeepBid.DeepBidType;
            planData.DeepCpabid = ConvertData.DeepBid.DeepCpaBid;


            // App-download objectives send the URL, package and store mode; deeplink objectives
            // send only the open URL. Any other download type leaves all these fields unset.
            if (PolicyData.ObjectiveData.DownloadType == EDownloadType.Application_download)
            {
                planData.DownloadType = PolicyData.ObjectiveData.DownloadType;
                planData.DownloadUrl = PolicyData.ObjectiveData.AppDownloadUrl;
                planData.DownloadMode = PolicyData.ObjectiveData.FirstOnSystemShop;

                planData.Package = PolicyData.ObjectiveData.AppPackageName;
                if (GroupData.LandingType == EBatchAddLanding.LINK)
                {
                    // When the group lands on a LINK page, the download mode is forced to
                    // TargetPage, replacing the FirstOnSystemShop value set just above.
                    planData.DownloadMode = EDownloadMode.TargetPage;
                }
            }
            else if (PolicyData.ObjectiveData.DownloadType == EDownloadType.Deeplink)
            {
                planData.DownloadType = PolicyData.ObjectiveData.DownloadType;
                planData.OpenUrl = PolicyData.ObjectiveData.OpenUrl;
            }

            // Each tracking field holds at most one URL: a non-empty string becomes a one-element
            // list, and a null or empty string sends null rather than an empty list.
            planData.TrackUrl = !string.IsNullOrEmpty(TrackUrl) ? new List<string> { TrackUrl } : null;

            planData.ActionTrackUrl = !string.IsNullOrEmpty(ActionTrackUrl) ? new List<string> { ActionTrackUrl } : null;

            planData.VideoPlayEffectiveTrackUrl = !string.IsNullOrEmpty(VideoPlayEffectiveTrackUrl) ? new List<string> { VideoPlayEffectiveTrackUrl } : null;

            planData.VideoPlayDoneTrackUrl = !string.IsNullOrEmpty(VideoPlayDoneTrackUrl) ? new List<string> { VideoPlayDoneTrackUrl } : null;

            planData.VideoPlayTrackUrl = !string.IsNullOrEmpty(VideoPlayTrackUrl) ? new List<string> { VideoPlayTrackUrl } : null;
            #endregion

            // Returned as a one-element array, matching the shape of createGroupData.
            return new List<PlanEdit> { planData }.ToArray();
        }

        /// <summary>
        /// 生成创意数据创建对象
        /// </summary>
        internal IdeaEdit[] createIdeaData(long accountid, long planId, List<IdeaGridItem> ideaDatas, ModelPolicyObjective objective = null)
        {
            // Any exception raised while building, including a failed upload call or a null
            // reference in the item data, is logged and an empty array is returned. Callers should
            // read an empty result as a failed build.
            try
            {
                // Only one of these two containers is filled: the list in custom mode, or
                // apiCreative in the other mode. Both are always placed in the returned IdeaEdit.
                var apiCustomCreativeList = new List<CustomCreativeList>();

                var apiCreative = new CreativePro();
                var adData = new AdData();

                // Custom mode produces one creative entry per grid item. The other branch merges
                // all items into a single procedural creative with shared titles and component.
                if (IdeaData.IdeaType == EBatchAddIdeaType.Custom)
                {


                    // Each IdeaGridItem becomes one CustomCreativeList entry, added in the same
                    // order as ideaDatas.
                    foreach (var item in ideaDatas)
                    {
                        var apiCustomCreative = new CustomCreativeList();
                        apiCustomCreative.TitleMaterial = new TitleMaterial();
                        apiCustomCreative.TitleMaterial.WordList = new List<WordList>();


                        // Image ids are collected in Image1, Image2, Image3 order. An upload whose
                        // Status is not OK adds nothing, so later ids move forward and the list
                        // can hold fewer than three.
                        var imageIds = new List<string>();

                        var imageId1 = string.Empty;
                        var imageId2 = string.Empty;
                        //上传素材
                        //大图
                        if (item.ImageMode == EMaterialType1._2)
                        {
                            // An existing material id is reused as it stands; the local file path
                            // is uploaded to the account only when the id is empty.
                            if (string.IsNullOrEmpty(item.Image1Id))
                            {
                                var r1 = File.UploadImage(accountid, item.Image1Path);
                                if (r1.Status == EStatus.OK)
                                {
                                    imageIds.Add(r1.Data.Id);
                                }
                            }
                            else
                            {
                                imageIds.Add(item.Image1Id);
                            }
                            if (string.IsNullOrEmpty(item.Image2Id))
                            {
                                var r2 = File.UploadImage(accountid, item.Image2Path);
                                if (r2.Status == EStatus.OK)
                                {
                                    imageIds.Add(r2.Data.Id);
                                }
                            }
                            else
                            {
                                imageIds.Add(item.Image2Id);
                            }
                            if (string.IsNullOrEmpty(item.Image3Id))
                            {
                                var r3 = File.UploadImage(accountid, item.Image3Path);
                                if (r3.Status == EStatus.OK)
                                {
                                    imageIds.Add(r3.Data.Id);
                                }
                            }
                            else
                            {
                                imageIds.Add(item.Image3Id);
                            }
                        }
                        else if (item.ImageMode == EMaterialType1._1 || item.ImageMode == EMaterialType1._5 || item.ImageMode == EMaterialType1._0 || item.ImageMode == EMaterialType1._9)
                        {
                            // These modes carry a single image, so only Image1 is resolved.
                            if (string.IsNullOrEmpty(item.Image1Id))
                            {
                                var r1 = File.UploadImage(accountid, item.Image1Path);
                                if (r1.Status == EStatus.OK)
                                {
                                    imageIds.Add(r1.Data.Id);
                                }
                            }
                            else
                            {
                                imageIds.Add(item.Image1Id);
                            }


                        }
                        else if (item.ImageMode == EMaterialType1._3 || item.ImageMode == EMaterialType1._6)
                        {
                            // For the video modes, Image1 carries the video and Image2 the cover
                            // image. The video id is first looked up from VideoUri, and only if
                            // that gives nothing is the video cropped or copied from the source
                            // account in the URI into the target account.
                            if (string.IsNullOrEmpty(item.Image1Id))
                            {
                                imageId1 = BIdea.GetVideoId(item.VideoUri);
                                if (string.IsNullOrEmpty(imageId1))
                                {
                                    var r1 = MaterialStyleHelper.SmartCropVideoNew((long)item.IdeaContent.VideoUri.AccountId, accountid, item.Image1Id,
                                        null, item.IdeaContent.VideoUri.Uri);
                                    imageId1 = r1.VideoId;
                                }
                            }
                            else
                            {
                                imageId1 = item.Image1Id;
                            }
                            // Cover image resolution follows the same reuse-or-upload rule; on a
                            // failed upload imageId2 stays an empty string.
                            if (string.IsNullOrEmpty(item.Image2Id))
                            {
                                var r1 = File.UploadImage(accountid, item.Image2Path);
                                if (r1.Status == EStatus.OK)
                                {
                                    imageId2 = r1.Data.Id;
                                }
                            }
                            else
                            {
                                imageId2 = item.Image2Id;
                            }
                        }



                        // The title is always set. WordList becomes null when the item has no
                        // CreativeWordIds, replacing the empty list created above.
                        apiCustomCreative.ImageMode = item.ImageMode;
                        apiCustomCreative.TitleMaterial.Title = item.Title;
                        apiCustomCreative.TitleMaterial.WordList = item.IdeaContent.CreativeWordIds?.Select(d => new WordList { WordId = d })?.ToList();

                        // Image modes attach ImageMaterials and the two video modes attach
                        // VideoMaterial; the two conditions exclude each other, so an entry never
                        // gets both.
                        if (item.ImageMode != EMaterialType1._6 && item.ImageMode != EMaterialType1._3)
                        {
                            apiCustomCreative.ImageMaterials = new List<ImageMaterials>();
                            // Builds one ImageMaterials entry per collected id; for a mode outside
                            // the listed ones the list is empty.
                            apiCustomCreative.ImageMaterials = imageIds.Select(d => new ImageMaterials { ImageInfo = new ImageInfo2 { ImageId = d } }).ToList();
                        }

                        if (item.ImageMode == EMaterialType1._6 || item.ImageMode == EMaterialType1._3)
                        {
                            apiCustomCreative.VideoMaterial = new VideoMaterial
                            {
                                ImageInfo = new ImageInfo2 { ImageId = imageId2 },
                                VideoInfo = new VideoInfo { VideoId = imageId1 }
                            };
                        }
                        // A component is attached only when the item has a ComponentId value.
                        if (item.IdeaContent.ComponentId.HasValue)
                        {
                            apiCustomCreative.ComponentMaterials = new ComponentMaterials[] { new ComponentMaterials { ComponentId = item.IdeaContent.ComponentId } };
                        }

                        // The objective's AppHalfTitle becomes the subtitle of every custom
                        // creative, and only when it is non-empty.
                        if (objective != null && !string.IsNullOrEmpty(objective.AppHalfTitle))
                        {
                            apiCustomCreative.SubTitleMaterial = new SubTitleMaterial { SubTitle = objective.AppHalfTitle };
                        }

                        // These values are passed through unchanged; a null AbstractMaterials
                        // stays null.
                        apiCustomCreative.DerivePosterCid = item.IdeaContent.DerivePosterCid;
                        apiCustomCreative.AbstractMaterials = item.AbstractMaterials?.ToArray();
                        apiCustomCreativeList.Add(apiCustomCreative);
                    }


                }
                else
                {
                    // The procedural creative starts with empty image and video lists and default
                    // subtitle and package objects, so each item below only appends to them.
                    apiCreative.ImageMaterials = new List<global::QuaveNor.Model.ImageMaterials>();
                    apiCreative.VideoMaterials = new List<global::QuaveNor.Model.VideoMaterial>();
                    apiCreative.SubTitleMaterial = new global::QuaveNor.Model.SubTitleMaterial();
                    apiCreative.ProceduralPackage = new global::QuaveNor.Model.ProceduralPackage();

                    foreach (var item in ideaDatas)
                    {
                        // Per-item working values; imageMembers gathers ids in Image1, Image2,
                        // Image3 order.
                        var imageIds = new List<global::QuaveNor.Model.ImageInfoItem>();

                        var imageMaterials = new global::QuaveNor.Model.ImageMaterials();
                        var videoMaterials = new global::QuaveNor.Model.VideoMaterial();

                        var imageMembers = new List<string>();

                        var videoId = string.Empty;
                        var imageId2 = string.Empty;



                        //上传素材
                        //大图
                        if (item.ImageMode == EMaterialType1._2)
                        {
                            // Same reuse-or-upload rule as the custom branch: an existing id is
                            // kept, an empty id uploads the file, and a failed upload is skipped.
                            if (string.IsNullOrEmpty(item.Image1Id))
                            {
                                var r1 = File.UploadImage(accountid, item.Image1Path);
                                if (r1.Status == EStatus.OK)
                                {
                                    imageMembers.Add(r1.Data.Id);
                                }
                            }
                            else
                            {
                                imageMembers.Add(item.Image1Id);
                            }

                            if (string.IsNullOrEmpty(item.Image2Id))
                            {
                                //上传第2图片
                                var r2 = File.UploadImage(accountid, item.Image2Path);
                                if (r2.Status == EStatus.OK)
                                {
                                    imageMembers.Add(r2.Data.Id);
                                }
                            }
                            else
                            {
                                imageMembers.Add(item.Image2Id);
                            }

                            if (string.IsNullOrEmpty(item.Image3Id))
                            {
                                //上传第3图片
                                var r3 = File.UploadImage(accountid, item.Image3Path);
                                if (r3.Status == EStatus.OK)
                                {
                                    imageMembers.Add(r3.Data.Id);
                                }
                            }
                            else
                            {
                                imageMembers.Add(item.Image3Id);
                            }
                        }

                        else if (item.ImageMode == EMaterialType1._1 || item.ImageMode == EMaterialType1._5 || item.ImageMode == EMaterialType1._0 || item.ImageMode == EMaterialType1._9)
                        {
                            // Single-image modes resolve only Image1.
                            if (string.IsNullOrEmpty(item.Image1Id))
                            {
                                var r1 = File.UploadImage(accountid, item.Image1Path);
                                if (r1.Status == EStatus.OK)
                                {
                                    imageMembers.Add(r1.Data.Id);
                                }
                            }
                            else
                            {
                                imageMembers.Add(item.Image1Id);
                            }


                        }

                        else if (item.ImageMode == EMaterialType1._3 || item.ImageMode == EMaterialType1._6)
                        {
                            // Video id lookup from VideoUri comes first, falling back to the crop
                            // call that moves the video from the URI's account into accountid.
                            if (string.IsNullOrEmpty(item.Image1Id))
                            {
                                videoId = BIdea.GetVideoId(item.VideoUri);
                                if (string.IsNullOrEmpty(videoId))
                                {
                                    var r1 = MaterialStyleHelper.SmartCropVideoNew((long)item.IdeaContent.VideoUri.AccountId, accountid, item.Image1Id,
                                        null, item.IdeaContent.VideoUri.Uri);
                                    videoId = r1.VideoId;
                                }
                            }
                            else
                            {
                                videoId = item.Image1Id;
                            }


                            // The cover image for the video goes into imageId2, which stays empty
                            // if the upload fails.
                            if (string.IsNullOrEmpty(item.Image2Id))
                            {
                                var r1 = File.UploadImage(accountid, item.Image2Path);
                                if (r1.Status == EStatus.OK)
                                {
                                    imageId2 = r1.Data.Id;
                                }
                            }
                            else
                            {
                                imageId2 = item.Image2Id;
                            }


                        }


                        // The image branch needs at least one id and a non-video mode. The else
                        // branch takes both video modes and also any item left with no image ids,
                        // which is then added as a video material with whatever ids it has.
                        if (imageMembers.Count > 0 && item.ImageMode != EMaterialType1._6 && item.ImageMode != EMaterialType1._3)
                        {
                            imageIds = imageMembers.Select(d => new global::QuaveNor.Model.ImageInfoItem { ImageId = d }).ToList();
                            // ImageMode is cast to the QuaveNor enum by its numeric value.
                            imageMaterials.ImageMode = (global::QuaveNor.EMaterialType1)item.ImageMode;
                            imageMaterials.ImageInfos = imageIds;
                            apiCreative.ImageMaterials.Add(imageMaterials);
                        }
                        else
                        {
                            videoMaterials.ImageMode = (global::QuaveNor.EMaterialType1)item.ImageMode;
                            videoMaterials.ImageInfo = new global::QuaveNor.Model.ImageInfoItem { ImageId = imageId2 };
                            videoMaterials.VideoInfo = new global::QuaveNor.Model.VideoInfoItem { VideoId = videoId };
                            apiCreative.VideoMaterials.Add(videoMaterials);
                        }
                    }

                    // The guard makes ideaDatas[0] safe to index. The component of the first item
                    // applies to the whole procedural creative, and the other items' components
                    // are not used.
                    if (ideaDatas.Count > 0)
                    {
                        apiCreative.ComponentMaterials = new global::QuaveNor.Model.ComponentMaterials[] { new global::QuaveNor.Model.ComponentMaterials { ComponentId = ideaDatas[0].ComponentId } };
                    }


                    // Titles come from IdeaData.IdeaProgramTitle, not from the grid items, so
                    // every title is shared across all the procedural materials. A null
                    // creativeWordIds gives a null WordList.
                    apiCreative.TitleMaterials = IdeaData.IdeaProgramTitle.Select(a => new global::QuaveNor.Model.TitleMaterial
                    {
                        Title = a.title,
                        WordList = a.creativeWordIds?.Select(wordid => new global::QuaveNor.Model.WordList { WordId = wordid }).ToList(),
                    }).ToList();


                    // Abstract materials are taken from the first item only. First() throws on an
                    // empty list, and that exception ends up in the catch below.
                    apiCreative.AbstractMaterials = ideaDatas != null ? ideaDatas.First().AbstractMaterials?.ToArray() : null;

                    // The subtitle default set earlier is replaced only when the objective has a
                    // non-empty AppHalfTitle.
                    if (objective != null && !string.IsNullOrEmpty(objective.AppHalfTitle))
                    {
                        apiCreative.SubTitleMaterial = new global::QuaveNor.Model.SubTitleMaterial { SubTitle = objective.AppHalfTitle };
                    }

                }



                #region 广告数据 AdData
                //行业
                adData.ThirdIndustryId = PolicyData.IndustryData?.Id;

                //行业关键词
                adData.AdKeywords = this.PolicyData.IdeaTag?.ToList();
                //广告来源
                adData.Source = this.PolicyData.IdeaSource;
                // 绑定抖音号（IES用户id）
                adData.IesCoreUserId = this.BrandPageData == null ? null : BrandPageData.TiktokId;

                // Both CreativeAutoGenerateSwitch and IsPresentedVideo (set below) take the same
                // IdeaData.IsPresentedVideo value.
                adData.CreativeAutoGenerateSwitch = IdeaData.IsPresentedVideo;

                // Cleared on purpose, so no playable URL is sent from this row.
                adData.PlayableUrl = null;

                adData.GenerateDerivedAd = IdeaData.GenerateDerivedAd;



                // Without a brand page this sends 0, and IesCoreUserId above falls back to null in
                // the same case.
                adData.IsFeedAndFavSee = this.BrandPageData == null ? 0 : BrandPageData.IsFeedAndFavSee;



                // ObjectiveData is dereferenced directly, so Verify's objective check is also a
                // precondition here.
                adData.AppName = PolicyData.ObjectiveData.AppName;
                adData.WebUrl = PolicyData.ObjectiveData.WebUrl;
                adData.ExternalUrl = PolicyData.ObjectiveData.LinkUrl;
                adData.IsCommentDisable = PolicyData.IsCommentDisable;
                adData.CreativeDisplayMode = PolicyData.CreativeDisplayMode;
                adData.IsPresentedVideo = IdeaData.IsPresentedVideo;
                // The dynamic creative switch is sent only for Aweme campaigns and stays unset for
                // other campaign types.
                if (GroupData.GroupType == ECampaignType.AwemeCampaign)
                {
                    // 动态创意转换
                    adData.DynamicCreativeSwitch = PolicyData.DynamicCreativeSwitch;
                }


                #endregion

                // Always exactly one IdeaEdit. In custom mode Creative is a bare CreativePro; in
                // procedural mode CreativeList is an empty array, since the list is never null.
                return (new[]
                {
                    new IdeaEdit
                    {
                        AccountId=accountid,
                        PlanId=planId,

                        Creative=apiCreative,
                        CreativeList=apiCustomCreativeList?.ToArray(),

                        AdData=adData
                    }
                });
            }
            catch (Exception ee)
            {
                Ioc.log.Error("创建广告数据时出错", ee);
                return new IdeaEdit[0];
            }
        }

        /// <summary>
        /// 拷贝对象
        /// </summary>
        /// <returns></returns>
        public BatchAddPreviewItemGridData GetCopy()
        {
            // The new instance gets its own Guid from the property initializer, so the copy has a
            // separate grid key.
            var data = new BatchAddPreviewItemGridData();
            {
                // Each part is copied through its own GetCopy or Copy method; a null part stays
                // null in the copy.
                data.IdeaData = this.IdeaData?.GetCopy();
                data.GroupData = this.GroupData?.GetCopy();
                data.TargetData = this.TargetData?.Copy();
                data.PolicyData = this.PolicyData?.Copy();
                data.ConvertData = this.ConvertData?.GetCopy();
                data.BrandPageData = this.BrandPageData?.GetCopy();
                data.AutoExtendEnabled = this.AutoExtendEnabled;

                //List赋值copy
                if (RetargetingTagsInclude != null)
                {
                    // The retargeting lists are copied into new List instances, so later edits to
                    // the copy's lists leave the source row unchanged; a null list stays null.
                    data.RetargetingTagsInclude = new List<long>(this.RetargetingTagsInclude);
                }

                if (RetargetingTagsExclude != null)
                {
                    data.RetargetingTagsExclude = new List<long>(this.RetargetingTagsExclude);
                }

                data.AndroidDownloadUrl = AndroidDownloadUrl;
                data.TrackUrl = TrackUrl;
                data.ActionTrackUrl = ActionTrackUrl;
                data.VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl;
                data.VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl;
                data.VideoPlayTrackUrl = VideoPlayTrackUrl;

                // The copy starts with cleared status text and as editable, whatever state the
                // source row was in.
                data.Status = 0;
                data.VStatus = string.Empty;

                data.CanEdit = true;

                // The plan name gets a suffix to mark it as a copy, for example "PlanA" becomes
                // "PlanA(副本)"; copying a copy appends the suffix again.
                data.PlanName = PlanName + "(副本)";
                data.GroupName = GroupName;
                data.StrategyName = StrategyName;
                data.TargetName = TargetName;
                data.Audience = Audience;
                data.Image1 = Image1;
                data.Image2 = Image2;
                data.Image3 = Image3;
                data.IdeaCount = IdeaCount;

                data.LinkUrl = LinkUrl;
                data.Convert = Convert;
                data.AndroidDownload = AndroidDownload;
                data.BrandPage = BrandPage;
                data.MonitorUrl = MonitorUrl;
                // Re-running Verify gives the copy a status computed from its copied data. Like
                // Verify on any row, this needs PolicyData to be set.
                data.Verify();
            }
            return data;
        }
    }
}
