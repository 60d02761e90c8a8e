/*
 * Turns one row of a smart batch-creation preview into request objects for the Toutiao ad API, and
 * reports the row's progress back to the grid that shows it. The row holds display fields that
 * notify the grid when changed, and seven settable data objects carrying the rule, plan, strategy,
 * audience, creative and tag settings. GenerateGroupEdit, GeneratePlanEdit and GenerateIdeaEdit
 * each return a one-element array. The plan needs a group id and the creative needs a plan id, so
 * a group id must exist before a plan is built, and a plan id before a creative. SetStatus moves a
 * status and message onto the UI thread.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
namespace Prilarix.TouTiao.Client.Controls
{
    public partial class SmartAddPublishInfo : Prilarix.ExControl.ExGridLiteItem
    {
        #region 属性
        /// <summary>
        /// Each row gets its own identifier from MyGuid.NewGuid when it is constructed, and GetKey
        /// hands it to the grid as the row key. Assigning Guid later changes the key the grid sees.
        /// </summary>
        private string _Guid = Prilarix.Common.MyGuid.NewGuid();
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }
        /// <summary>
        /// The grid base class identifies this item by the string returned here, so two rows given
        /// the same Guid would share one key.
        /// </summary>
        public override string GetKey()
        {
            return Guid;
        }
        /// <summary>
        /// Defaults to editable, and every change raises CanEdit so bound controls enable or
        /// disable at once.
        /// </summary>
        private bool _CanEdit = true;
        public bool CanEdit
        {
            get { return _CanEdit; }
            set
            {
                _CanEdit = value;
                this.NotifyPropertyChanged("CanEdit");
            }
        }
        /// <summary>
        /// Holds an EPreviewItemStatus value stored as int. It is normally written by SetStatus on
        /// the UI thread, never by the Generate methods.
        /// </summary>
        private int _Status;

        public int Status
        {
            get { return _Status; }
            set {
                _Status = value;
                this.NotifyPropertyChanged("Status");
            }
        }
        /// <summary>
        /// Text shown with Status, typically the error message passed to SetStatus; an empty string
        /// when no message is given.
        /// </summary>
        private string _VStatus;

        public string VStatus
        {
            get { return _VStatus; }
            set {
                _VStatus = value;
                this.NotifyPropertyChanged("VStatus");
            }
        }

        /// <summary>
        /// Plain flag with no change notification, so a bound view is not refreshed when it flips.
        /// </summary>
        private bool _IsPublish = false;

        public bool IsPublish
        {
            get { return _IsPublish; }
            set
            {
                _IsPublish = value;
            }
        }
        /// <summary>
        /// Account id and name carry no change notification; they are display data only, and the
        /// Generate methods take the account id as a parameter rather than reading AccId.
        /// </summary>
        private long _AccId;

        public long AccId
        {
            get { return _AccId; }
            set { _AccId = value; }
        }
        private string _AccName;

        public string AccName
        {
            get { return _AccName; }
            set { _AccName = value; }
        }
        /// <summary>
        /// Copied as-is into the group request as its name.
        /// </summary>
        private string _GroupName;

        public string GroupName
        {
            get { return _GroupName; }
            set { 
                _GroupName = value;
                this.NotifyPropertyChanged("GroupName");
            }
        }
        /// <summary>
        /// 广告组状态
        /// </summary>
        private int _GroupStatus = 1;

        public int GroupStatus
        {
            get { return _GroupStatus; }
            set { 
                _GroupStatus = value;
                this.NotifyPropertyChanged("GroupStatus");
            }
        }
        /// <summary>
        /// Copied as-is into the plan request as its name.
        /// </summary>
        private string _PlanName;

        public string PlanName
        {
            get { return _PlanName; }
            set { 
                _PlanName = value;
                this.NotifyPropertyChanged("PlanName");
            }
        }
        /// <summary>
        /// 广告状态
        /// </summary>
        private int _PlanStatus = 1;

        public int PlanStatus
        {
            get { return _PlanStatus; }
            set {
                _PlanStatus = value;
                this.NotifyPropertyChanged("PlanStatus");
            }
        }
        /// <summary>
        /// Convert, Budget and Bid are display strings only with no notification; the requests take
        /// budget and bid from the plan and strategy data, not from these.
        /// </summary>
        private string _Convert;

        public string Convert
        {
            get { return _Convert; }
            set { _Convert = value; }
        }
        private string _Budget;

        public string Budget
        {
            get { return _Budget; }
            set { _Budget = value; }
        }
        private string _Bid;

        public string Bid
        {
            get { return _Bid; }
            set { _Bid = value; }
        }
        /// <summary>
        /// Audience, creative-group, creative-count and tag labels notify on change so the preview
        /// columns refresh when they are filled in.
        /// </summary>
        private string _AudienceName;

        public string AudienceName
        {
            get { return _AudienceName; }
            set {
                _AudienceName = value;
                this.NotifyPropertyChanged("AudienceName");
            }
        }
        private string _IdeaGroupName;

        public string IdeaGroupName
        {
            get { return _IdeaGroupName; }
            set {
                _IdeaGroupName = value;
                this.NotifyPropertyChanged("IdeaGroupName");
            }
        }
        private string _IdeaCount;

        public string IdeaCount
        {
            get { return _IdeaCount; }
            set {
                _IdeaCount = value;
                this.NotifyPropertyChanged("IdeaCount");
            }
        }
        private string _IdeaTag;

        public string IdeaTag
        {
            get { return _IdeaTag; }
            set { 
                _IdeaTag = value;
                this.NotifyPropertyChanged("IdeaTag");
            }
        }
        /// <summary>
        /// Settings objects read by GeneratePlanEdit and GenerateIdeaEdit. They are dereferenced
        /// without null checks, so every one these methods touch must be assigned before they are
        /// called. GenerateGroupEdit uses none of them.
        /// </summary>
        public ModuleSmartAddRule mModuleSmartAddRule { get; set; }
        public ModuleSmartAddDynamic mModuleSmartAddDynamic { get; set; }
        public SmartAddPlanData mSmartAddPlanData { get; set; }
        public SmartAddStrategyData mSmartAddStrategyData { get; set; }
        public SmartCreateIdeaModel mSmartCreateIdeaModel { get; set; }
        public SmartAddTargetData mSmartAddAudienceData { get; set; }
        public SmartAddIdeaTagData mSmartAddIdeaTagData { get; set; }
        #endregion

        #region OceanEngine-Select--GroupEdit Bll
        /// <summary>
        /// 新建广告组
        /// </summary>
        /// <param name="aAccountId"></param>
        /// <returns></returns>
        internal global::QuaveNor.Model.GroupTtEdit[] GenerateGroupEdit(long aAccountId)
        {
            // Budget mode is fixed to a daily budget. Campaign type, marketing purpose and landing
            // are read from SmartAddPreviewItemData.ModuleSmartAddRule, not from
            // mModuleSmartAddRule.
            var mReturn = new global::QuaveNor.Model.GroupTtEdit();
            mReturn.AccountId = aAccountId;
            mReturn.GroupName = this.GroupName;
            mReturn.BudgetMode = global::QuaveNor.Toutiao.EBudgetType.DAY;
            mReturn.CampaignType = SmartAddPreviewItemData.ModuleSmartAddRule.GroupType;
            mReturn.MarketingPurpose = SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddMarketingPurpose;
            // iOS and Android landings both map to the APP landing type, mini-program maps to
            // MICRO_GAME and live maps to LIVE. Any other landing leaves LandingType at its
            // default.
            if (SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS || SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android)
            {
                mReturn.LandingType = (global::QuaveNor.ELandingType)global::QuaveNor.Toutiao.ELandingType.APP;
            }
            else if (SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.XiaoChengXu)
            {
                mReturn.LandingType = (global::QuaveNor.ELandingType)global::QuaveNor.Toutiao.ELandingType.MICRO_GAME;
            }
            else if (SmartAddPreviewItemData.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.LIVE)
            {
                mReturn.LandingType = (global::QuaveNor.ELandingType)global::QuaveNor.Toutiao.ELandingType.LIVE;
            }
            // GroupStatus is cast directly, so the default of 1 goes through as whatever member
            // has that number.
            mReturn.Pause = (global::QuaveNor.EOptStatus)this.GroupStatus;
            // The API call takes an array, so the single group is wrapped in one.
            return new global::QuaveNor.Model.GroupTtEdit[]{ mReturn };
        }
        #endregion

        #region OceanEngine-Select--PlanEdit Bll
        /// <summary>
        /// 创建广告计划
        /// </summary>
        /// <param name="aAccountId"></param>
        /// <param name="aGroupId"></param>
        /// <returns></returns>
        internal global::QuaveNor.Model.PlanTtEdit[] GeneratePlanEdit(long aAccountId, long aGroupId)
        {
            // Every value is copied from the row's settings objects, with a few API-specific
            // overrides applied in order. When one setting appears in several steps, the later
            // step wins.
            var mReturn = new global::QuaveNor.Model.PlanTtEdit();
            mReturn.AccountId = aAccountId;
            mReturn.GroupId = aGroupId;
            mReturn.PlanName = this.PlanName;
            // The plan status number is turned into the enum member's name, so the request carries
            // text rather than a number.
            mReturn.Operation = ((global::QuaveNor.Toutiao.EOptStatus)this.PlanStatus).ToString();
            // Only 0 turns intelligent flow off; any other value, such as 1 or 2, turns it on.
            mReturn.IntelligentFlowSwitch = mSmartAddPlanData.IsIntelligent == 0 ? global::QuaveNor.Toutiao.EIntelligentFlowSwitch.OFF : global::QuaveNor.Toutiao.EIntelligentFlowSwitch.ON; ;
            //如果为空 说明不是新版平台
            mReturn.InventoryCatalog = (mModuleSmartAddRule.SmartAddInventoryType != null && mModuleSmartAddRule.SmartAddInventoryType.Count > 0) ? global::QuaveNor.Toutiao.EInventoryCatalog.ANY : global::QuaveNor.Toutiao.EInventoryCatalog.ALL;
            //指定则不传
            if (mReturn.InventoryCatalog == global::QuaveNor.Toutiao.EInventoryCatalog.ALL)
            {
                // With all placements the platform picks placements itself, so SmartInventory is
                // set to UNIVERSAL and no explicit inventory list is sent.
                mReturn.SmartInventory = global::QuaveNor.Toutiao.ESmartInventory.UNIVERSAL;
                mReturn.InventoryType = null;
            }
            else
            {
                // Each configured inventory number is cast to the API inventory enum. The union
                // video type is only read in this branch, so it stays null whenever the catalog is
                // ALL.
                mReturn.InventoryType = mModuleSmartAddRule.SmartAddInventoryType?.Select(x => (global::QuaveNor.EInventoryType)x).ToList();
                mReturn.UnionVideoType = (global::QuaveNor.EFlowVideoIdeaType?)mModuleSmartAddRule.SmartAddUnionVideoType;
                if (mReturn.UnionVideoType == global::QuaveNor.EFlowVideoIdeaType.CHANNEL_FEEDS)
                {
                    // Channel-feed union video replaces whatever placements were chosen with the
                    // single union slot. For example, a list with two placements plus
                    // CHANNEL_FEEDS ends up as just UNION_SLOT.
                    mReturn.InventoryType = new List<global::QuaveNor.EInventoryType>{ global::QuaveNor.EInventoryType.UNION_SLOT };
                }
            }

            // Mini-game promotion campaigns override the placement choice above, forcing ANY with
            // the instant-game and good-game slots. Because this runs before DeliveryRange is
            // chosen, such a plan never gets SOURCES.
            if (mModuleSmartAddRule.GroupType == global::QuaveNor.Toutiao.ECampaignType.SMART_MICRO_PROMOTION)
            {
                mReturn.SmartInventory = null;
                mReturn.InventoryCatalog = global::QuaveNor.Toutiao.EInventoryCatalog.ANY;
                mReturn.InventoryType = new List<global::QuaveNor.EInventoryType> { global::QuaveNor.EInventoryType.INSTANT_GAME, global::QuaveNor.EInventoryType.GOOD_GAME };
            }

            // Worked case: an empty inventory list on a mini-game promotion campaign first yields
            // ALL, is forced to ANY above, and has no union video type. So it falls to EXTENSION
            // below.
            if (mReturn.InventoryCatalog == global::QuaveNor.Toutiao.EInventoryCatalog.ALL)
            {
                //集约传全部，投放范围传 SOURCES
                mReturn.DeliveryRange = global::QuaveNor.ELaunchRange.SOURCES;
            }
            else
            {
                // With specific placements, a union video type selects the union range; without
                // one the range is EXTENSION.
                if (mReturn.UnionVideoType != null)
                {
                    mReturn.DeliveryRange = global::QuaveNor.ELaunchRange.UNION;
                }
                else
                {
                    mReturn.DeliveryRange = global::QuaveNor.ELaunchRange.EXTENSION;
                }
            }
            //视频ID
            mReturn.AssetIds = mSmartAddStrategyData.AssetIds;
            //行动标签
            mReturn.ExternalAction = mSmartAddStrategyData.ExternalAction?.Parse<EConvType>();
            mReturn.ExternalActions = mSmartAddStrategyData.ExternalActions;
            mReturn.DeepExternalAction = mSmartAddStrategyData.DeepExternalAction?.Parse<EConvType>();
            mReturn.TrackUrlGroupType = mSmartAddStrategyData.TrackUrlGroupType;

            //应用下载平台
            if (mModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS)
            {
                mReturn.AppType = (global::QuaveNor.EGroupAppDownloadType)global::QuaveNor.Toutiao.EGroupAppDownloadType.IOS;
            }
            else if (mModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android)
            {
                mReturn.AppType = (global::QuaveNor.EGroupAppDownloadType)global::QuaveNor.Toutiao.EGroupAppDownloadType.ANDROID;
            }
            else
            {
                mReturn.AppType = null;
            }
            //落地页打开链接
            if (!string.IsNullOrEmpty(mSmartAddStrategyData.OpenUrl))
            {
                mReturn.OpenUrl = mSmartAddStrategyData.OpenUrl;
            }
            //地区
            mReturn.District = mSmartAddAudienceData.District;
            mReturn.City = mSmartAddAudienceData.City;
            mReturn.RegionVersion = mSmartAddAudienceData.RegionVersion;
            mReturn.LocationType = (global::QuaveNor.ELocationType?)mSmartAddAudienceData.LocationType;

            // 性别
            mReturn.Gender = (global::QuaveNor.EGender?)mSmartAddAudienceData.Gender;

            // 年龄
            mReturn.Age = mSmartAddAudienceData.Age;

            // 网络环境
            mReturn.Ac = mSmartAddAudienceData.Ac?.Select(x => (global::QuaveNor.ENetType)x).ToList();

            // 批量终端
            mReturn.ActivateType = mSmartAddAudienceData.ActivateType?.ToList();

            // 手机品牌
            mReturn.DeviceBrand = mSmartAddAudienceData.DeviceBrand?.ToList();

            // 媒体偏好
            mReturn.ArticleCategory = mSmartAddAudienceData.ArticleCategory?.ToList();

            // 人群包
            mReturn.RetargetingTagsInclude = mSmartAddAudienceData.RetargetingTagsInclude?.ToList();
            mReturn.RetargetingTagsExclude = mSmartAddAudienceData.RetargetingTagsExclude?.ToList();

            // 动作与兴趣
            mReturn.InterestActionMode = mSmartAddAudienceData.InterestActionMode;
            // 动作
            mReturn.ActionScene = mSmartAddAudienceData.Actions.ActionScene;
            mReturn.ActionDays = mSmartAddAudienceData.Actions.ActionDays;
            mReturn.ActionCategories = mSmartAddAudienceData.Actions.ActionCategories;
            mReturn.ActionWords = mSmartAddAudienceData.Actions.ActionWords;
            // 兴趣
            mReturn.InterestCategories = mSmartAddAudienceData.InterestCategories?.ToList();
            mReturn.InterestWords = mSmartAddAudienceData.InterestWords?.ToList();
            // 视频达人
            mReturn.AwemeFanBehaviors = mSmartAddAudienceData.AwemeFanBehaviors?.ToList();
            mReturn.AwemeFanCategories = mSmartAddAudienceData.AwemeFanCategories?.ToList();
            mReturn.AwemeFanAccounts = mSmartAddAudienceData.AwemeFanAccounts?.ToList();

            // 优质流量
            mReturn.SuperiorPopularityType = (global::QuaveNor.EMediaAudience?)(mSmartAddAudienceData.SuperiorPopularityType != null ? mSmartAddAudienceData.SuperiorPopularityType : default(global::QuaveNor.Toutiao.EMediaAudience?));
            // 流量包（选填）
            mReturn.FlowPackage = mSmartAddAudienceData.FlowPackage?.ToList();

            mReturn.ExcludeFlowPackage = mSmartAddAudienceData.ExcludeFlowPackage?.ToList();

            // 平台
            mReturn.Platform = mSmartAddAudienceData.Platform?.Select(x => (global::QuaveNor.EPlatformType)x).ToList();

            // 操作系统最低版本(IOS)
            mReturn.IosOsv = (global::QuaveNor.EIosVersion?)mSmartAddAudienceData.IosOsv;

            // 操作系统最低版本(安卓)
            mReturn.AndroidOsv = mSmartAddAudienceData.AndroidOsv;

            // 设备型号
            mReturn.DeviceType = mSmartAddAudienceData.DeviceType?.ToList();

            // 排除已安装
            mReturn.HideIfExists = mSmartAddAudienceData.HideIfExists;

            //已转化受众规避
            mReturn.HideIfConverted = mSmartAddAudienceData.HideIfConverted;

            // 网络运营商
            mReturn.Carrier = mSmartAddAudienceData.Carrier?.ToList();

            // 职业
            mReturn.Career = mSmartAddAudienceData.Career?.ToList();

            //价格
            mReturn.LaunchPrice = mSmartAddAudienceData.LaunchPrice?.ToList();

            //定向拓展
            mReturn.AutoExtendEnabled = mSmartAddAudienceData.AutoExtendEnabled;
            // A null or zero-length extension target array is sent as null, so the request never
            // carries an empty target list.
            mReturn.AutoExtendTargets = mSmartAddAudienceData.AutoExtendTargets == null || mSmartAddAudienceData.AutoExtendTargets.Length == 0 ? null : mSmartAddAudienceData.AutoExtendTargets.ToList();

            //转化目标
            mReturn.Pricing = (global::QuaveNor.EGroupBidType?)mSmartAddStrategyData.Pricing;

            // 智能投放
            mReturn.SmartBidType = mSmartAddPlanData.SmartBidType;
            mReturn.FlowControlMode = (global::QuaveNor.EGroupPutInSpeedType?)mSmartAddPlanData.FlowControlMode;
            // The balanced smart-bid type also switches on CPA adjustment with the text "1". The
            // deep-bid remapping below checks for that same text.
            if (mReturn.SmartBidType == global::QuaveNor.Toutiao.EAutoBidType.Balance)
            {
                mReturn.AdjustCpa = "1";
            }

            // 预算
            mReturn.BudgetMode = mSmartAddPlanData.BudgetMode;
            // The plan budget is converted to double for the request.
            mReturn.Budget = (double)mSmartAddPlanData.Budget;
            // 日程
            mReturn.StartTime = mSmartAddPlanData.StartTime;
            mReturn.EndTime = mSmartAddPlanData.EndTime;

            mReturn.ScheduleType = (global::QuaveNor.EGroupPutInTimeType?)mSmartAddPlanData.ScheduleType;
            // An empty schedule array becomes null; otherwise it is copied into a new array.
            // Length is read before the null-conditional, so ScheduleTime must not be null here.
            mReturn.ScheduleTime = mSmartAddPlanData.ScheduleTime.Length == 0 ? null : mSmartAddPlanData.ScheduleTime?.ToArray();
            // 出价方式
            mReturn.Bid = mSmartAddStrategyData.Bid;
            mReturn.CpaBid = mSmartAddStrategyData.CpaBid;
            mReturn.DeepBidType = mSmartAddStrategyData.DeepBidType;
            mReturn.DeepCpabid = mSmartAddStrategyData.DeepCpaBid;
            // With CPA adjustment on, two deep-bid types are renamed: DEFAULT_HIGH_QUALITY becomes
            // HIGH_QUALITY and LIGHT_DEEP_EXTERNAL_ACTION becomes CAN_REACH. Other types pass
            // through.
            if (mReturn.AdjustCpa == "1" && mSmartAddStrategyData.DeepBidType == global::QuaveNor.Toutiao.EDeepOpt.DEFAULT_HIGH_QUALITY)
            {
                mReturn.DeepBidType = global::QuaveNor.Toutiao.EDeepOpt.HIGH_QUALITY;
            }
            else if (mReturn.AdjustCpa == "1" && mSmartAddStrategyData.DeepBidType == global::QuaveNor.Toutiao.EDeepOpt.LIGHT_DEEP_EXTERNAL_ACTION)
            {
                mReturn.DeepBidType = global::QuaveNor.Toutiao.EDeepOpt.CAN_REACH;
            }
            //聚合这块选择按链接就是默认价值最大化
            if (string.IsNullOrEmpty(mSmartAddStrategyData.DeepExternalAction))
            {
                mReturn.DeepBidType = global::QuaveNor.Toutiao.EDeepOpt.NO_DEEP_BID;
            }


            // 下载方式
            mReturn.DownloadType = mSmartAddStrategyData.DownloadType;
            // Download URL, mode and package are copied only for API and window downloads; any
            // other download type leaves them unset. An iOS landing always forces API download
            // mode.
            if (mSmartAddStrategyData.DownloadType == global::QuaveNor.Toutiao.EDownloadType.API_DOWNLOAD)
            {
                mReturn.DownloadUrl = mSmartAddStrategyData.DownloadUrl;
                mReturn.DownloadMode = mSmartAddStrategyData.DownloadMode;
                mReturn.Package = mSmartAddStrategyData.Package;
                if (mModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS)
                {
                    mReturn.DownloadMode = global::QuaveNor.Toutiao.EDownloadMode.API;
                }
            }
            else if (mSmartAddStrategyData.DownloadType == global::QuaveNor.Toutiao.EDownloadType.WINDOW_DOWNLOAD)
            {
                mReturn.DownloadUrl = mSmartAddStrategyData.DownloadUrl;
                mReturn.DownloadMode = mSmartAddStrategyData.DownloadMode;
                mReturn.Package = mSmartAddStrategyData.Package;
                // Window download also overwrites OpenUrl with the strategy value, even when that
                // value is empty.
                mReturn.OpenUrl = mSmartAddStrategyData.OpenUrl;
            }

            // Each tracking URL list is sent as null when it is null or has no entries, never as
            // an empty list.
            mReturn.TrackUrl = mSmartAddStrategyData.TrackUrl == null || mSmartAddStrategyData.TrackUrl.Count == 0 ? null : mSmartAddStrategyData.TrackUrl;

            mReturn.ActionTrackUrl = mSmartAddStrategyData.ActionTrackUrl == null || mSmartAddStrategyData.ActionTrackUrl.Count == 0 ? null : mSmartAddStrategyData.ActionTrackUrl;

            mReturn.VideoPlayEffectiveTrackUrl = mSmartAddStrategyData.VideoPlayEffectiveTrackUrl == null || mSmartAddStrategyData.VideoPlayEffectiveTrackUrl.Count == 0 ? null : mSmartAddStrategyData.VideoPlayEffectiveTrackUrl;
            mReturn.VideoPlayDoneTrackUrl = mSmartAddStrategyData.VideoPlayDoneTrackUrl == null || mSmartAddStrategyData.VideoPlayDoneTrackUrl.Count == 0 ? null : mSmartAddStrategyData.VideoPlayDoneTrackUrl;
            mReturn.VideoPlayTrackUrl = mSmartAddStrategyData.VideoPlayTrackUrl == null || mSmartAddStrategyData.VideoPlayTrackUrl.Count == 0 ? null : mSmartAddStrategyData.VideoPlayTrackUrl;

            //搜索框
            mReturn.FeedDeliverySearch = mSmartAddStrategyData.FeedDeliverySearch?.Parse<EFeedDeliverySearch>();

            // The plan request is wrapped in a one-element array for the API.
            return new global::QuaveNor.Model.PlanTtEdit[] { mReturn };
        }
        #endregion

        #region OceanEngine-Select--IdeaEdit Bll
        /// <summary>
        /// 创建创意
        /// </summary>
        /// <returns></returns>
        internal global::QuaveNor.Model.IdeaTtEdit[] GenerateIdeaEdit(long aAccountId, long aPlanId)
        {
            // Builds one creative request in one of two shapes. For STATIC_ASSEMBLE mode the
            // materials are pooled into mCreative; for every other mode each idea item becomes its
            // own entry in creativeList. Both go into the same IdeaTtEdit, with the unused shape
            // left empty. Image and video ids are reused when already known and uploaded or looked
            // up otherwise, so this method makes network calls. Any exception is logged and an
            // empty array is returned, so callers must handle zero elements.
            try
            {
                List<global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList> creativeList = new List<global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList>();
                global::QuaveNor.Toutiao.CreativePro mCreative = new global::QuaveNor.Toutiao.CreativePro();

                //循环创意数据 看下具体是什么素材类型
                global::QuaveNor.Model.AdData aData = new global::QuaveNor.Model.AdData();

                //图片类型
                if (mSmartCreateIdeaModel.CreativeMaterialMode != global::QuaveNor.Toutiao.ECreativeMaterialMode.STATIC_ASSEMBLE)
                {
                    // Position of the next title to use. Each idea item in this branch takes the
                    // next title in list order.
                    int _wordid_index = 0;
                    foreach (var item in mSmartCreateIdeaModel.IdeaDataList)
                    {
                        global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList mAnyIdea = new global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList();
                        //标题始终要上传
                        mAnyIdea.TitleMaterial = new global::QuaveNor.Toutiao.Api.CreativeService.TitleMaterial();
                        mAnyIdea.TitleMaterial.WordList = new List<global::QuaveNor.Toutiao.Api.CreativeService.WordList>();
                        List<string> _images = new List<string>();
                        string _videoid = string.Empty;
                        string _cover = string.Empty;
                        // Three-image items try each of the three slots in turn. A slot with a
                        // stored id reuses it; otherwise its image is uploaded to the target
                        // account. A failed upload is skipped without error. Example: id in slot
                        // 1, failed upload in slot 2 and id in slot 3 give two image ids.
                        if (item.ImageMode == EMaterialType1.Image_Create)
                        {
                            if (string.IsNullOrEmpty(item.ImageItem.image1id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image1, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image1id);
                            }
                            if (string.IsNullOrEmpty(item.ImageItem.image2id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image2, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image2id);
                            }
                            if (string.IsNullOrEmpty(item.ImageItem.image3id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image3, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image3id);
                            }
                        }
                        else if (item.ImageMode == EMaterialType1.pairs_image || item.ImageMode == EMaterialType1.Carousel ||
                            item.ImageMode == EMaterialType1.PSDV_image || item.ImageMode == EMaterialType1.Horizontal_only || item.ImageMode == EMaterialType1.Half_vertical || item.ImageMode == EMaterialType1.Vertical_only)
                        {
                            if (string.IsNullOrEmpty(item.ImageItem.image1id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image1, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image1id);
                            }
                        }
                        else if (item.ImageMode == EMaterialType1.pairs_video || item.ImageMode == EMaterialType1.Vertical)
                        {
                            if (string.IsNullOrEmpty(item.ImageItem.videoid))
                            {
                                _videoid = Prilarix.TouTiao.Bll.BIdea.GetVideoId(item.ImageItem.VideoUri);
                                if (string.IsNullOrEmpty(_videoid))
                                {
                                    _videoid = Prilarix.TouTiao.Client.Common.MaterialStyleHelper.SmartCropVideoNew(item.ImageItem.VideoUri.AccountId.Value, aAccountId, item.ImageItem.image1id, null, item.ImageItem.VideoUri.Uri).VideoId; ;
                                }
                            }
                            else
                            {
                                _videoid = item.ImageItem.videoid;
                            }
                            // The second image slot serves as the video cover. If its upload
                            // fails, the cover stays an empty string.
                            if (string.IsNullOrEmpty(item.ImageItem.image2id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image2, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _cover = _fileupload.Data.Id;
                                }
                            }
                            else
                            {
                                _cover = item.ImageItem.image2id;
                            }
                        }
                        mAnyIdea.ImageMode = item.ImageMode;
                        //填写标题
                        if (mSmartCreateIdeaModel.TitleMaterialList != null && mSmartCreateIdeaModel.TitleMaterialList.Count > 0)
                        {
                            mAnyIdea.TitleMaterial.Title = mSmartCreateIdeaModel.TitleMaterialList[_wordid_index].title;
                            mAnyIdea.TitleMaterial.WordList = mSmartCreateIdeaModel.TitleMaterialList[_wordid_index].creativeWordIds?.Select(wordid => new global::QuaveNor.Toutiao.Api.CreativeService.WordList() { WordId = wordid}).ToList();
                            _wordid_index++;
                        }
                        // Every non-video item carries its collected image ids, which may be an
                        // empty list if no slot was resolved.
                        if (item.ImageMode != QuaveNor.Toutiao.EMaterialType1.Vertical && item.ImageMode != QuaveNor.Toutiao.EMaterialType1.pairs_video)
                        {
                            mAnyIdea.ImageMaterials = new List<global::QuaveNor.Toutiao.Api.CreativeService.ImageMaterials>();
                            mAnyIdea.ImageMaterials = _images.Select(imageid => new global::QuaveNor.Toutiao.Api.CreativeService.ImageMaterials() { ImageInfo = new global::QuaveNor.Toutiao.Api.CreativeService.ImageInfo() { ImageId = imageid } }).ToList();
                        }
                        // Video items carry the cover image id and video id together in one video
                        // material.
                        if (item.ImageMode == QuaveNor.Toutiao.EMaterialType1.Vertical || item.ImageMode == QuaveNor.Toutiao.EMaterialType1.pairs_video)
                        {
                            mAnyIdea.VideoMaterial = new global::QuaveNor.Toutiao.Api.CreativeService.VideoMaterial()
                            {
                                ImageInfo = new global::QuaveNor.Toutiao.Api.CreativeService.ImageInfo() { ImageId = _cover },
                                VideoInfo = new global::QuaveNor.Toutiao.Api.CreativeService.VideoInfo() { VideoId = _videoid }
                            };
                        }

                        //组件
                        if (item.ImageMode == QuaveNor.Toutiao.EMaterialType1.pairs_video || item.ImageMode == QuaveNor.Toutiao.EMaterialType1.Vertical)
                        {
                            // In this branch the component is attached to each video item
                            // separately, and only when a component with a non-null id is
                            // configured.
                            if (mSmartAddStrategyData.ModelIdeaComponent != null)
                            {
                                if (mSmartAddStrategyData.ModelIdeaComponent.ComponentId != null)
                                {
                                    mAnyIdea.ComponentMaterials = new global::QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials[] {
                                    new global::QuaveNor.Toutiao.Api.CreativeService.ComponentMaterials(){ComponentId=mSmartAddStrategyData.ModelIdeaComponent.ComponentId }
                                    };
                                }
                            }
                        }

                        //创意文案
                        mAnyIdea.AbstractMaterials = mSmartCreateIdeaModel.AbstractMaterials?.ToArray();

                        creativeList.Add(mAnyIdea);
                    }
                }
                else
                {
                    // Static-assemble mode pools all items into one creative, so the lists are
                    // created once before the loop and filled per item.
                    mCreative.ImageMaterials = new List<global::QuaveNor.Model.ImageMaterials>();
                    mCreative.VideoMaterials = new List<global::QuaveNor.Model.VideoMaterial>();
                    mCreative.ProceduralPackage = new global::QuaveNor.Model.ProceduralPackage();
                    foreach (var item in mSmartCreateIdeaModel.IdeaDataList)
                    {
                        List<global::QuaveNor.Model.ImageInfoItem> _imageinfos = new List<global::QuaveNor.Model.ImageInfoItem>();
                        global::QuaveNor.Model.ImageMaterials _imagematerial = new global::QuaveNor.Model.ImageMaterials();
                        global::QuaveNor.Model.VideoMaterial _videomaterial = new global::QuaveNor.Model.VideoMaterial();
                        List<string> _images = new List<string>();
                        string _videoid = string.Empty;
                        string _cover = string.Empty;
                        // The image, single-image and video id resolution below follows the same
                        // rules as the per-item branch above.
                        if (item.ImageMode == EMaterialType1.Image_Create)
                        {
                            if (string.IsNullOrEmpty(item.ImageItem.image1id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image1, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image1id);
                            }
                            if (string.IsNullOrEmpty(item.ImageItem.image2id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image2, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image2id);
                            }
                            if (string.IsNullOrEmpty(item.ImageItem.image3id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image3, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image3id);
                            }
                        }
                        else if (item.ImageMode == EMaterialType1.pairs_image || item.ImageMode == EMaterialType1.Carousel ||
                            item.ImageMode == EMaterialType1.PSDV_image || item.ImageMode == EMaterialType1.Horizontal_only || item.ImageMode == EMaterialType1.Half_vertical || item.ImageMode == EMaterialType1.Vertical_only)
                        {
                            if (string.IsNullOrEmpty(item.ImageItem.image1id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image1, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _images.Add(_fileupload.Data.Id);
                                }
                            }
                            else
                            {
                                _images.Add(item.ImageItem.image1id);
                            }
                        }
                        else if (item.ImageMode == EMaterialType1.pairs_video || item.ImageMode == EMaterialType1.Vertical)
                        {
                            if (string.IsNullOrEmpty(item.ImageItem.videoid))
                            {
                                _videoid = Prilarix.TouTiao.Bll.BIdea.GetVideoId(item.ImageItem.VideoUri);
                                if (string.IsNullOrEmpty(_videoid))
                                {
                                    // Unlike the per-item branch, this passes the item's videoid
                                    // as the third argument, which is always empty at this point.
                                    _videoid = Prilarix.TouTiao.Client.Common.MaterialStyleHelper.SmartCropVideoNew(item.ImageItem.VideoUri.AccountId.Value, aAccountId, item.ImageItem.videoid, null, item.ImageItem.VideoUri.Uri).VideoId; ;
                                }
                            }
                            else
                            {
                                _videoid = item.ImageItem.videoid;
                            }
                            if (string.IsNullOrEmpty(item.ImageItem.image2id))
                            {
                                var _fileupload = QuaveNor.Toutiao.Material.UploadImage(aAccountId, item.ImageItem.Image2, "");
                                if (_fileupload.Status == EStatus.Success)
                                {
                                    _cover = _fileupload.Data.Id;
                                }
                            }
                            else
                            {
                                _cover = item.ImageItem.image2id;
                            }
                        }
                        // An item is pooled as an image material only if it is a non-video mode
                        // and at least one image id was collected. Every other item is pooled as a
                        // video material built from the cover and video ids.
                        if (_images.Count > 0 && item.ImageMode != QuaveNor.Toutiao.EMaterialType1.pairs_video && item.ImageMode != QuaveNor.Toutiao.EMaterialType1.Vertical)
                        {
                            _imageinfos = _images.Select(p => new global::QuaveNor.Model.ImageInfoItem { ImageId = p }).ToList();
                            _imagematerial.ImageMode = (global::QuaveNor.EMaterialType1)item.ImageMode;
                            _imagematerial.ImageInfos = _imageinfos;
                            mCreative.ImageMaterials.Add(_imagematerial);
                        }
                        else
                        {
                            _videomaterial.ImageMode = (global::QuaveNor.EMaterialType1)item.ImageMode;
                            _videomaterial.ImageInfo = new global::QuaveNor.Model.ImageInfoItem { ImageId = _cover };
                            _videomaterial.VideoInfo = new global::QuaveNor.Model.VideoInfoItem() { VideoId = _videoid };
                            mCreative.VideoMaterials.Add(_videomaterial);
                        }
                    }
                    //组件不区分文案
                    if (mCreative.VideoMaterials.Count > 0 && mSmartAddStrategyData.ModelIdeaComponent != null)
                    {
                        if (mSmartAddStrategyData.ModelIdeaComponent.ComponentId != null)
                        {
                            mCreative.ComponentMaterials = new global::QuaveNor.Model.ComponentMaterials[] {
                                    new global::QuaveNor.Model.ComponentMaterials(){ComponentId=mSmartAddStrategyData.ModelIdeaComponent.ComponentId }
                            };
                        }
                    }
                    // Every title in the model is pooled with its word ids. A null title list
                    // throws and ends in the catch.
                    mCreative.TitleMaterials = mSmartCreateIdeaModel.TitleMaterialList.Select(p => new global::QuaveNor.Model.TitleMaterial()
                    {
                        Title = p.title,
                        WordList = p.creativeWordIds?.Select(wordid => new global::QuaveNor.Model.WordList() { WordId = wordid }).ToList()
                    }).ToList();

                    mCreative.AbstractMaterials = mSmartCreateIdeaModel.AbstractMaterials?.ToArray();

                }
                //广告主体
                aData.ThirdIndustryId = mSmartAddIdeaTagData.ThirdIndustryId;
                aData.AdKeywords = mSmartAddIdeaTagData.AdKeywords?.ToList();

                //广告来源
                aData.Source = mSmartAddIdeaTagData.Source;

                //AwemeIesCoreUserId
                aData.IesCoreUserId = mSmartAddStrategyData.AwemeAccount;

                //关联应用名
                aData.AppName = mSmartAddIdeaTagData.AppName;

                //微信小程序路径
                aData.WebUrl = mSmartAddStrategyData.WebUrl;

                //腾讯应用宝包名
                aData.ExternalUrl = mSmartAddStrategyData.ExternalUrl;

                //关闭评论
                aData.IsCommentDisable = mSmartAddIdeaTagData.IsCommentDisable;

                //下载状态
                aData.AdDownloadStatus = mSmartAddIdeaTagData.AdDownloadStatus;

                // Only mini-game promotion campaigns send the dynamic creative switch. A null
                // switch becomes an empty array, so the field is present but empty.
                if (mModuleSmartAddRule.GroupType == global::QuaveNor.Toutiao.ECampaignType.SMART_MICRO_PROMOTION)
                {
                    aData.DynamicCreativeSwitch = mSmartAddIdeaTagData.DynamicCreativeSwitch == null ? new global::QuaveNor.Toutiao.EDynamicCreativeSwitch[] { } : mSmartAddIdeaTagData.DynamicCreativeSwitch;
                }

                //数组形式
                return new global::QuaveNor.Model.IdeaTtEdit[] {
                 new global::QuaveNor.Model.IdeaTtEdit(){ AccountId=aAccountId,PlanId=aPlanId, Creative = mCreative, CreativeList = creativeList?.ToArray(),AdData=aData }
                 };
            }
            catch (Exception ex)
            {
                // Any failure is logged, including an upload, lookup, null value or index problem
                // above, and an empty array is returned instead of rethrowing.
                Log.Instance.Error("生成素材数据出错", ex);
                return new global::QuaveNor.Model.IdeaTtEdit[] { };
            }
        }
        #endregion

        /// <summary>
        /// 设置错误内容
        /// </summary>
        /// <param name="erroMsg"></param>
        public void SetStatus(EPreviewItemStatus aStatus, string erroMsg = "")
        {
            //必须在UI线程发生变更
            InvokeHelper.Invoke(() =>
            {
                // Both properties raise change notifications, so they are set inside a delegate
                // handed to InvokeHelper.Invoke at ApplicationIdle priority to run on the
                // dispatcher. The status is stored as the enum's number; omitting the message sets
                // an empty string.
                this.Status = (int)aStatus;
                this.VStatus = erroMsg;
            }, null, true, DispatcherPriority.ApplicationIdle);
        }
    }
}
