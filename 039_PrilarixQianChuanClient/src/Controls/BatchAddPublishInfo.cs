/*
 * Holds one row of the batch-add preview: the names, counts and status shown for that row, plus
 * the module data (plan, audience, creatives, industry labels) it was built from. GetGroupEdits
 * and GetPlanEdits turn that data into the group and plan requests, and vQianchuGrop and
 * vQianchuPlan expose them in the forms the publish step uses. The group has to exist first,
 * because its id is passed into the plan. While the plan is built, each local image or video is
 * uploaded or matched to an existing material on the target account. SetStatus reports the outcome
 * back to the row.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 上报信息类
    /// </summary>
    public class BatchAddPublishInfo : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Shared by every row; it records material upload and smart-crop failures from
        /// GetPlanEdits, which are logged rather than thrown.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(BatchAddPublishInfo));
        #region dataGrid属性
        /// <summary>
        /// Rows start out editable; only the CanEdit setter changes this.
        /// </summary>
        private bool canEdit = true;
        /// <summary>
        /// 存储单元格状态
        /// </summary>
        private int status;
        /// <summary>
        /// 状态
        /// </summary>
        private string vstatus;
        #endregion
        #region 百宝箱上报属性
        /// <summary>
        /// 唯一标识，查找用
        /// </summary>
        private string guid;
        /// <summary>
        /// 是否发布
        /// </summary>
        private bool isPublish;
        /// <summary>
        /// 账户ID
        /// </summary>
        private long accId;
        /// <summary>
        /// 账户名称
        /// </summary>
        private string accName;
        /// <summary>
        /// 上报分组
        /// </summary>
        private string groupName;
        /// <summary>
        /// 上报计划
        /// </summary>
        private string planName;
        /// <summary>
        /// 投放账户
        /// </summary>
        private string awemeName;
        /// <summary>
        /// 推广产品
        /// </summary>
        private string productName;
        /// <summary>
        /// 转化目标
        /// </summary>
        private string convert;
        /// <summary>
        /// 日常预算
        /// </summary>
        private string budget;
        /// <summary>
        /// 竞价
        /// </summary>
        private string bid;
        /// <summary>
        /// 定向包
        /// </summary>
        private string audienceName;
        /// <summary>
        /// 创意组
        /// </summary>
        private string ideaGroupName;
        /// <summary>
        /// 创意数
        /// </summary>
        private string ideaCount;
        /// <summary>
        /// 创意标签
        /// </summary>
        private string ideaTag;
        /// <summary>
        /// 规则模块
        /// </summary>
        private ModuleBatchAddRule moduleBatchAddRule;
        /// <summary>
        /// 动态负反馈设置模块
        /// </summary>
        private ModuleBatchAddDynamic moduleBatchAddDynamic;
        /// <summary>
        /// 营销模块
        /// </summary>
        private ModuleBatchMarketing moduleBatchMarketing;
        /// <summary>
        /// 计划模块数据
        /// </summary>
        private BatchAddPlanData batchAddPlanData;
        /// <summary>
        /// 创意模块数据
        /// </summary>
        private List<BatchAddIdeaItem> batchAddIdeaItem;
        /// <summary>
        /// 定向模块数据
        /// </summary>
        private BatchAddAudienceData batchAddAudienceData;
        /// <summary>
        /// 素材行业和关联词模块数据
        /// </summary>
        private BatchAddCategoryLable batchAddCategoryLable;
        #endregion
        #region dataGrid属性
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Guid { get => guid; set => guid = value; }
        /// <summary>
        /// 获取key值
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // The key is the Guid set in the constructor, so each row is unique unless a caller
            // assigns Guid afterwards.
            return Guid;
        }
        /// <summary>
        /// 是否启用
        /// <para>默认为True</para>
        /// </summary>
        public bool CanEdit
        {
            // Plain read; the setter below is what bound views react to.
            get => canEdit;
            set
            {
                canEdit = value;
                // Raises the change notification after storing the value, so a binding that reads
                // the property on the event already sees the new value.
                NotifyPropertyChanged(nameof(CanEdit));
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            // Holds the integer form of an EPreviewItemStatus; SetStatus casts the enum when it
            // writes here.
            get => status;
            set
            {
                status = value;
                // Notifies bindings so the row's status display refreshes when SetStatus runs.
                NotifyPropertyChanged(nameof(Status));
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string VStatus
        {
            // Holds the message that goes with Status; SetStatus writes it as an empty string
            // unless an error text is passed.
            get => vstatus;
            set
            {
                vstatus = value;
                // Notifies separately from Status, so each property refreshes on its own event.
                NotifyPropertyChanged(nameof(VStatus));
            }
        }
        #endregion
        #region 百宝箱上报属性
        /// <summary>
        /// 是否发布
        /// </summary>
        public bool IsPublish { get => isPublish; set => isPublish = value; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccId { get => accId; set => accId = value; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccName { get => accName; set => accName = value; }
        /// <summary>
        /// 上报分组
        /// </summary>
        public string GroupName
        {
            // Unlike IsPublish, AccId, Convert, Budget and Bid, which are plain auto-style
            // properties, the display names from here on raise change notifications when they are
            // set.
            get { return groupName; }
            // The notification is raised even when the same value is assigned again, because there
            // is no equality check.
            set { groupName = value; NotifyPropertyChanged(nameof(GroupName)); }
        }
        /// <summary>
        /// 上报计划
        /// </summary>
        public string PlanName
        {
            get { return planName; }
            set { planName = value; NotifyPropertyChanged(nameof(PlanName)); }
        }
        /// <summary>
        /// 投放账户
        /// </summary>
        public string AwemeName
        {
            get { return awemeName; }
            set { awemeName = value; NotifyPropertyChanged(nameof(AwemeName)); }
        }
        /// <summary>
        /// 推广产品
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set { productName = value; NotifyPropertyChanged(nameof(ProductName)); }
        }
        /// <summary>
        /// 转化目标
        /// </summary>
        public string Convert { get => convert; set => convert = value; }
        /// <summary>
        /// 日常预算
        /// </summary>
        public string Budget { get => budget; set => budget = value; }
        /// <summary>
        /// 竞价
        /// </summary>
        public string Bid { get => bid; set => bid = value; }
        /// <summary>
        /// 定向包
        /// </summary>
        public string AudienceName
        { get => audienceName; set { audienceName = value; NotifyPropertyChanged("AudienceName"); } }
        /// <summary>
        /// 创意组
        /// </summary>
        public string IdeaGroupName { get => ideaGroupName; set { ideaGroupName = value; NotifyPropertyChanged("IdeaGroupName"); } }
        /// <summary>
        /// 创意数
        /// </summary>
        public string IdeaCount { get => ideaCount; set { ideaCount = value; NotifyPropertyChanged(nameof(IdeaCount)); } }
        /// <summary>
        /// 创意标签
        /// </summary>
        public string IdeaTag { get => ideaTag; set { ideaTag = value; NotifyPropertyChanged(nameof(IdeaTag)); } }
        /// <summary>
        /// 规则模块
        /// </summary>
        public ModuleBatchAddRule mModuleBatchAddRule { get => moduleBatchAddRule; set => moduleBatchAddRule = value; }
        /// <summary>
        /// 动态负反馈设置模块
        /// </summary>
        public ModuleBatchAddDynamic mModuleBatchAddDynamic { get => moduleBatchAddDynamic; set => moduleBatchAddDynamic = value; }
        /// <summary>
        /// 营销模块
        /// </summary>
        public ModuleBatchMarketing mModuleBatchMarketing { get => moduleBatchMarketing; set => moduleBatchMarketing = value; }
        /// <summary>
        /// 计划模块数据
        /// </summary>
        public BatchAddPlanData mBatchAddPlanData { get => batchAddPlanData; set => batchAddPlanData = value; }
        /// <summary>
        /// 创意模块数据
        /// </summary>
        public List<BatchAddIdeaItem> mBatchAddIdeaItem { get => batchAddIdeaItem; set => batchAddIdeaItem = value; }
        /// <summary>
        /// 定向模块数据
        /// </summary>
        public BatchAddAudienceData mBatchAddAudienceData { get => batchAddAudienceData; set => batchAddAudienceData = value; }
        /// <summary>
        /// 素材行业和关联词模块数据
        /// </summary>
        public BatchAddCategoryLable mBatchAddCategoryLable { get => batchAddCategoryLable; set => batchAddCategoryLable = value; }
        #endregion
        /// <summary>
        /// 转换上报组数据
        /// <para>需要在线程中调用</para>
        /// </summary>
        /// <returns></returns>
        internal GroupEdit[] GetGroupEdits(long aAccountId)
        {
            // Builds exactly one group for the given account, named after this row's GroupName and
            // always using the daily budget mode.
            var group = new GroupEdit();
            group.AccountId = aAccountId;
            group.GroupName = GroupName;
            group.BudgetMode = EBudgetType.Day;
            // Goal and scene are read from BatchAddPreviewItemData.ModuleBatchMarketing, the same
            // source GetPlanEdits uses, so the group and the plan under it carry matching
            // marketing settings.
            group.MarketingGoal = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal;
            group.MarketingScene = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingScene;
            // Wrapped in a one-element array to match the array-taking form described above.
            return new GroupEdit[] { group };
        }
        /// <summary>
        /// 转换上报计划数据
        /// <para>需要在线程中调用</para>
        /// </summary>
        /// <returns></returns>
        /// <summary> The forms the preview's Publish calls: the group (Group.Add takes the array) and the one plan (Plan.Add takes one). </summary>
        internal GroupEdit[] vQianchuGrop(long aAccountId) => GetGroupEdits(aAccountId);
        /// <summary>
        /// GetPlanEdits always returns a one-element array, so index 0 is the only plan built.
        /// </summary>
        internal PlanEdit vQianchuPlan(long aAccountId, long aAdGroupId) => GetPlanEdits(aAccountId, aAdGroupId)[0];
        internal PlanEdit[] GetPlanEdits(long aAccountId, long aAdGroupId)
        {
            // Fills one PlanEdit in four stages: marketing and product settings, the delivery
            // settings, the audience, then creatives. The creative stage uploads or looks up
            // materials on aAccountId, so the calls below hit the network.
            var plan = new PlanEdit();
            plan.AccountId = aAccountId;
            plan.GroupId = aAdGroupId;
            plan.PlanName = PlanName;
            plan.MarketingGoal = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal;
            plan.PromotionWay = BatchAddPreviewItemData.ModuleBatchMarketing.mPromotionWay;
            plan.MarketingScene = BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingScene;
            // The promoted account comes from the rule module on BatchAddPreviewItemData, not from
            // this row's AwemeName text.
            plan.AwemeId = BatchAddPreviewItemData.ModuleBatchAddRule.AwemeId;
            // A ProductId of 0 or less leaves ProductIds unset, so the plan goes out without a
            // product.
            if (BatchAddPreviewItemData.ModuleBatchAddRule.ProductId > 0)
            {
                plan.ProductIds = new long[] { BatchAddPreviewItemData.ModuleBatchAddRule.ProductId };
            }
            // Search keywords are sent only for the CTDSearch scene, and only when the list is
            // non-empty; other scenes ignore mBatchAddPlanData.Keywords.
            if (plan.MarketingScene == EMarketingScene.CTDSearch)
            {
                //搜索定向词
                if (mBatchAddPlanData.Keywords != null && mBatchAddPlanData.Keywords.Count > 0)
                {
                    plan.Keywords = mBatchAddPlanData.Keywords?.ToArray();
                }
            }
            #region 计划模块
            // From here on, mBatchAddPlanData, mBatchAddAudienceData and mBatchAddIdeaItem must
            // already be assigned. Their members are read without a null check, so a missing
            // module throws here, outside the try block below.
            plan.IsIntelligent = mBatchAddPlanData.IsIntelligent; //是否智能投放
            plan.DeliverySetting = new DeliverySetting();
            plan.DeliverySetting.SmartBidType = mBatchAddPlanData.SmartBidType; //SmartBidType 投放范围
            plan.DeliverySetting.FlowControlMode = mBatchAddPlanData.FlowControlMode; //流量控制
            // The conversion target comes from the first creative item. An empty mBatchAddIdeaItem
            // makes First() throw InvalidOperationException before any upload starts.
            plan.DeliverySetting.ExternalAction = mBatchAddIdeaItem.First().ExternalAction;
            // The deep conversion target is copied only when all three hold: the smart bid type is
            // not SmartRougeRestrict, flow control is not AutoUnlimit, and the goal is not
            // Conversion. In any other case DeepExternalAction keeps its default.
            if (mBatchAddPlanData.SmartBidType!= ESmartBidType.SmartRougeRestrict &&
                mBatchAddPlanData.FlowControlMode != EFlowControlMode.AutoUnlimit
                && BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal != EMarketingGoal.Conversion)
            {
                plan.DeliverySetting.DeepExternalAction = mBatchAddIdeaItem.First().DeepExternalAction; //DeepExternalAction 深度优化目标
            }
            // An AVATAR_ROI target is rewritten after the step above, so it replaces any deep
            // action set there. For example, with CpaBid 1.8 the plan is sent as
            // AVATAR_USER_ACQUISITION with GAME_ADDICTION_COUNT, TARGET_CONVERT and RoiGoal 1.8.
            if (plan.DeliverySetting.ExternalAction == EExternalAction.AVATAR_ROI)
            {
                plan.DeliverySetting.ExternalAction = EExternalAction.AVATAR_USER_ACQUISITION;
                plan.DeliverySetting.DeepExternalAction = EDeepExternalAction.GAME_ADDICTION_COUNT;
                plan.DeliverySetting.DeepBidType = EDeepBidType.TARGET_CONVERT;
                plan.DeliverySetting.RoiGoal = mBatchAddPlanData.CpaBid;
            }
            // The budget, bid and schedule fields are copied as they are, with no range checks at
            // this point.
            plan.DeliverySetting.Budget = mBatchAddPlanData.Budget; //日常预算
            plan.DeliverySetting.BudgetMode = mBatchAddPlanData.BudgetMode; //日常预算类型
            plan.DeliverySetting.CpaBid = mBatchAddPlanData.CpaBid; //竞价
            plan.DeliverySetting.VideoScheduleType = mBatchAddPlanData.VideoScheduleType; //视频投放方式
            plan.DeliverySetting.LiveScheduleType = mBatchAddPlanData.LiveScheduleType; //直播投放方式
            plan.DeliverySetting.StartTime = mBatchAddPlanData.StartTime; //投放时间
            // A start time already in the past is moved to now. For example, a 09:00 start
            // processed at 10:30 is sent as 10:30. A null start time skips this and stays null.
            if (mBatchAddPlanData.StartTime != null && mBatchAddPlanData.StartTime < DateTime.Now)
            {
                plan.DeliverySetting.StartTime = DateTime.Now;
            }
            plan.DeliverySetting.EndTime = mBatchAddPlanData.EndTime;
            plan.DeliverySetting.ScheduleTime = mBatchAddPlanData.ScheduleTime;
            plan.DeliverySetting.ScheduleFixedRange = mBatchAddPlanData.ScheduleFixedRange;
            #endregion
            #region 定向模块
            // A fresh AudienceItem is filled field by field from the audience module, so targeting
            // edited in the module after this call does not reach this plan.
            plan.Audience = new AudienceItem();
            plan.Audience.District = mBatchAddAudienceData.District; //区县
            plan.Audience.City = mBatchAddAudienceData.City; //城市
            plan.Audience.LocationType = mBatchAddAudienceData.LocationType; //地域定向
            plan.Audience.Gender = mBatchAddAudienceData.Gender; //性别
            plan.Audience.Age = mBatchAddAudienceData.Age; //年龄
            plan.Audience.AwemeFanBehaviors = mBatchAddAudienceData.AwemeFanBehaviors; //FanBehavior 达人粉丝行为
            plan.Audience.AwemeFanBehaviorsDays = mBatchAddAudienceData.AwemeFanBehaviorsDays; //粉丝行为时间限制
            plan.Audience.AwemeFanCategories = mBatchAddAudienceData.AwemeFanCategories; //达人类目
            // Only the keys of AwemeFanAccounts are sent; an empty or null collection leaves the
            // field unset.
            if (mBatchAddAudienceData.AwemeFanAccounts != null && mBatchAddAudienceData.AwemeFanAccounts.Count > 0)
            {
                plan.Audience.AwemeFanAccounts = mBatchAddAudienceData.AwemeFanAccounts.Keys.ToArray();   //FanAccount 达人账号
            }
            plan.Audience.AutoExtendEnabled = mBatchAddAudienceData.AutoExtendEnabled; //AutoExtendOn 自动拓展人群
            plan.Audience.AutoExtendTargets = mBatchAddAudienceData.AutoExtendTargets; //AutoExtendTarget 拓展人群描述
            plan.Audience.Platform = mBatchAddAudienceData.Platform; //平台
            plan.Audience.SmartInterestAction = mBatchAddAudienceData.SmartInterestAction; //SmartInterestAction 智能扩展
            // Actions may be null, in which case the null-conditional reads leave scene, days and
            // categories null.
            plan.Audience.ActionScene = mBatchAddAudienceData.Actions?.ActionScene; //FilterType 行为筛选类型
            plan.Audience.ActionDays = mBatchAddAudienceData.Actions?.ActionDays; //ActionDays 行为周期
            plan.Audience.ActionCategories = mBatchAddAudienceData.Actions?.ActionCategories; //行为类目
            // The guard checks ActionWords on the module, but the words are read from
            // Actions.ActionWords and only its keys are sent.
            if (mBatchAddAudienceData.ActionWords != null)
            {
                plan.Audience.ActionWords = mBatchAddAudienceData.Actions?.ActionWords.Keys?.ToArray(); //ActionWords 行为关键词
            }
            plan.Audience.InterestCategories = mBatchAddAudienceData.InterestCategories; //InterestCategories 旧版兴趣类目或系统推荐值
            // Only the keys of InterestWords are sent; a null collection leaves InterestWords
            // unset.
            if (mBatchAddAudienceData.InterestWords != null)
            {
                plan.Audience.InterestWords = mBatchAddAudienceData.InterestWords?.Keys.ToArray();
            }
            plan.Audience.Ac = mBatchAddAudienceData.Ac; //Ac 网络类型
            plan.Audience.RetargetingTagsInclude = mBatchAddAudienceData.RetargetingTagsInclude; //包含人群
            plan.Audience.RetargetingTagsExclude = mBatchAddAudienceData.RetargetingTagsExclude; //RetargetingTagsExclude 排除人群
            plan.Audience.LivePlatformTags = mBatchAddAudienceData.LivePlatformTags; //直播间人群标签
            #endregion
            #region 创意模块
            // The first creative item's material mode decides the creative branch for the whole
            // plan: DEFAULT builds per-creative entries, and any other mode builds programmatic
            // media and title lists.
            plan.CreativeMaterialMode = mBatchAddIdeaItem.First().CreativeMaterialMode;
            // Industry ids and ad keywords are sent only when category labels were provided; a
            // null mBatchAddCategoryLable leaves them unset.
            if (mBatchAddCategoryLable != null)
            {
                plan.FirstIndustryId = mBatchAddCategoryLable.FirstIndustryId;
                plan.SecondIndustryId = mBatchAddCategoryLable.SecondIndustryId;
                plan.ThirdIndustryId = mBatchAddCategoryLable.ThirdIndustryId;
                if (mBatchAddCategoryLable.IdeaTag.Count != 0)
                {
                    plan.AdKeywords = mBatchAddCategoryLable?.IdeaTag?.ToArray();
                }
            }
            // Every exception from the creative stage is caught and logged, and the plan is still
            // returned, so a failed upload can leave a partly filled creative list instead of
            // stopping the publish.
            try
            {
                // DEFAULT mode produces one CreativeList entry per creative item, each with its
                // own video or image material.
                if (mBatchAddIdeaItem != null && mBatchAddIdeaItem.Count > 0 && plan.CreativeMaterialMode == ECreativeMaterialModel.DEFAULT)
                {
                    plan.CreativeList = new List<CreativeList>();
                    foreach (var item in mBatchAddIdeaItem)
                    {
                        // These ids are local in the video branch and are not written back to the
                        // item, unlike the image branch further down.
                        string videoId = string.Empty;
                        string imageId = string.Empty;
                        var CreativeList = new CreativeList();
                        CreativeList.ImageMode = item.ImageMode;
                        // Both video modes need a video id and a cover image id; every other mode
                        // needs only an image id.
                        if (CreativeList.ImageMode == EMaterialType1.VIDEO_PIC || CreativeList.ImageMode == EMaterialType1.VIDEO_PORTRAIT)
                        {
                            // With no known video id, the id is resolved in order:
                            // BIdea.GetVideoId by local path, then a smart crop when VideoUri is
                            // present, then a plain upload. Each step runs only if the one before
                            // it returned an empty id.
                            if (string.IsNullOrEmpty(item.VideoId))
                            {                                
                                videoId = BIdea.GetVideoId(item.VideoPath);
                                if (string.IsNullOrEmpty(videoId))
                                {
                                    // Smart crop needs VideoUri, so it is skipped when VideoUri
                                    // is null and the plain upload below is used instead.
                                    if (item.VideoUri != null)
                                    {
                                        videoId = MaterialStyleHelper.SmartCropVideoNew(item.VideoUri.AccountId.ToLong(), aAccountId, item.VideoId, null, item.VideoPath).VideoId;
                                    }
                                }
                                if (string.IsNullOrEmpty(videoId))
                                {
                                    var ret_video = QuaveNor.Feed.Qianchuan.File.UploadVideo(aAccountId, item.VideoPath);
                                    videoId = ret_video.Data.Id;
                                }
                            }
                            else
                            {
                                // With a known video id, the id is first looked up on the target
                                // account. It is used only when the lookup succeeds with exactly
                                // one match; zero or several matches fall through to the branches
                                // below.
                                var ret_video = QuaveNor.Feed.Qianchuan.File.VideoListByVideoId(aAccountId, new List<string>() { item.VideoId });
                                if (ret_video.Status == EStatus.Success && ret_video.Datas.Length == 1)
                                {
                                    videoId = ret_video.Datas.First().Id;
                                }
                                else
                                {

                                    // The stored id is reused directly when the video's source
                                    // account is the target account.
                                    if (item.VideoUri?.AccountId != null && item.VideoUri?.AccountId == aAccountId)
                                    {
                                        videoId = item.VideoId;
                                    }
                                    // For paths under \IdeaCustomize\, smart crop is attempted up
                                    // to twice when VideoUri is set, and an error is logged if
                                    // both attempts return an empty id. Other paths upload the
                                    // local file to the target account.
                                    if (item.VideoPath.Contains(@"\IdeaCustomize\"))
                                    {
                                        if (item.VideoUri != null)
                                        {
                                            videoId = MaterialStyleHelper.SmartCropVideoNew(item.VideoUri.AccountId.ToLong(), aAccountId, item.VideoId, null, item.VideoPath).VideoId;
                                            if (string.IsNullOrEmpty(videoId))
                                            {
                                                videoId = MaterialStyleHelper.SmartCropVideoNew(item.VideoUri.AccountId.ToLong(), aAccountId, item.VideoId, null, item.VideoPath).VideoId;
                                            }
                                            if (string.IsNullOrEmpty(videoId))
                                            {
                                                logger.Error("处理素材视频头像失败");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        videoId = QuaveNor.Feed.Qianchuan.File.UploadVideo(aAccountId, item.VideoPath).Data.Id;
                                    }
                                }
                            }
                            // The cover image is resolved in the same way: upload when there is no
                            // id, otherwise look it up and upload again unless exactly one match
                            // is found. A failed first upload leaves imageId empty.
                            if (string.IsNullOrEmpty(item.ImageId))
                            {
                                var ret_image = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item.ImagePath);
                                if (ret_image.Status == EStatus.Success)
                                {
                                    imageId = ret_image.Data.Id;
                                }
                            }
                            else
                            {
                                var ret_image = QuaveNor.Feed.Qianchuan.File.ImageListByImageId(aAccountId, new List<string>() { item.ImageId });
                                if (ret_image.Status == EStatus.Success && ret_image.Datas.Length == 1)
                                {
                                    imageId = ret_image.Datas.First().Id;
                                }
                                else
                                {
                                    imageId = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item.ImagePath).Data.Id;
                                }
                            }
                            // The video and cover ids resolved above are paired into the material;
                            // either one can be empty if every attempt failed without throwing.
                            CreativeList.VideoMaterial = new VideoMaterial
                            {
                                VideoId = videoId,
                                VideoCoverId = imageId,
                            };
                        }
                        else
                        {
                            // Non-video modes upload with ImageName as well, and the result is
                            // stored on item.ImageId, so a later call for the same item takes the
                            // lookup path instead of uploading again.
                            if (string.IsNullOrEmpty(item.ImageId))
                            {
                                var ret_image = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item.ImagePath, item.ImageName);
                                if (ret_image.Status == EStatus.Success)
                                {
                                    item.ImageId = ret_image.Data.Id;
                                }
                            }
                            else
                            {
                                var ret_image = QuaveNor.Feed.Qianchuan.File.ImageListByImageId(aAccountId, new List<string>() { item.ImageId });
                                if (ret_image.Status == EStatus.Success && ret_image.Datas.Length == 1)
                                {
                                    item.ImageId = ret_image.Datas.First().Id;
                                }
                                else
                                {
                                    item.ImageId = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item.ImagePath, item.ImageName).Data.Id;
                                }
                            }
                            // The material carries exactly one image id, the one just stored on
                            // the item.
                            CreativeList.ImageMaterial = new ImageMaterial { ImageIds = new string[] { item.ImageId } };
                        }
                        // The title material is passed through unchanged from the creative item.
                        CreativeList.TitleMaterial = item.TitleMaterial;
                        // A promotion card is attached only when the item has one and the goal is
                        // not Community, and in this branch only for video modes; image creatives
                        // get no card.
                        if (item.PromotionCardMaterial != null && plan.MarketingGoal != EMarketingGoal.Community)
                        {
                            if (CreativeList.ImageMode == EMaterialType1.VIDEO_PIC || CreativeList.ImageMode == EMaterialType1.VIDEO_PORTRAIT)
                            {
                                // The card image is uploaded once and its id is cached on the
                                // card; a failed upload leaves CardImageId empty and the card is
                                // sent without an image.
                                if (string.IsNullOrEmpty(item.PromotionCardMaterial.CardImageId))
                                {
                                    var ret_image_Card = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item.PromotionCardMaterial.CarDImage, item.ImageName);
                                    if (ret_image_Card.Status == EStatus.Success)
                                    {
                                        item.PromotionCardMaterial.CardImageId = ret_image_Card.Data.Id;
                                    }
                                }
                                CreativeList.PromotionCardMaterial = new PromotionCardMaterial()
                                {
                                    Title = item.PromotionCardMaterial.CardTitle,
                                    SellingPoints = item.PromotionCardMaterial.CardSellingPoint?.ToArray(),
                                    ImageId = item.PromotionCardMaterial.CardImageId,
                                    ActionButton = item.PromotionCardMaterial.CardAction,
                                    ButtonSmartOptimization = item.PromotionCardMaterial.SmartOptimization
                                };
                            }
                        }
                        // These are plan-level fields set inside the per-item loop, so the last
                        // item decides them. CreativeAutoGenerate is overwritten only by items
                        // where it is non-null.
                        if (item.IsAutoGenerate != null)
                        {
                            plan.CreativeAutoGenerate = item.IsAutoGenerate;
                        }
                        plan.DynamicCreative = item.DynamicCreative;
                        plan.IsHomepageHide = item.IsHomepageHide;
                        // The entry is added even when some of its material ids came back empty.
                        plan.CreativeList.Add(CreativeList);
                    }
                }
                else
                {
                    // In programmatic mode, the media and titles of all creative items are merged
                    // into one flat list each on the plan.
                    List<QuaveNor.Feed.Qianchuan.ProgrammaticCreativeMediaList> proMediaList = new List<ProgrammaticCreativeMediaList>();
                    List<QuaveNor.Feed.Qianchuan.ProgrammaticCreativeTitleList> proTitleList = new List<ProgrammaticCreativeTitleList>();
                    foreach (var item in mBatchAddIdeaItem)
                    {
                        foreach (var item_ in item.ProCreativeMediaList)
                        {
                            // Despite its name, this string holds the resolved video id for the
                            // current media entry.
                            string CreativeMaterialMode = string.Empty;
                            var ProMedias = new ProgrammaticCreativeMediaList();
                            // An image is resolved for every media entry; it becomes the cover for
                            // video modes or the only image for picture modes, and the result is
                            // written back to the entry.
                            if (string.IsNullOrEmpty(item_.ImageId))
                            {
                                var ret_image = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item_.ImagePath, item_.ImageName);
                                if (ret_image.Status == EStatus.Success)
                                {
                                    item_.ImageId = ret_image.Data.Id;
                                }
                            }
                            else
                            {
                                var ret_image = QuaveNor.Feed.Qianchuan.File.ImageListByImageId(aAccountId, new List<string>() { item_.ImageId });
                                if (ret_image.Status == EStatus.Success && ret_image.Datas.Length == 1)
                                {
                                    item_.ImageId = ret_image.Datas.First().Id;
                                }
                                else
                                {
                                    item_.ImageId = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item_.ImagePath, item_.ImageName).Data.Id;
                                }
                            }
                            if (item_.ImageMode == EMaterialType1.VIDEO_PIC || item_.ImageMode == EMaterialType1.VIDEO_PORTRAIT)
                            {
                                // With no video id the video is uploaded; only a successful upload
                                // sets the id, and otherwise the entry's old VideoId is kept.
                                if (string.IsNullOrEmpty(item_.VideoId))
                                {
                                    var ret_video = QuaveNor.Feed.Qianchuan.File.UploadVideo(aAccountId, item_.VideoPath);
                                    if (ret_video.Status == EStatus.Success)
                                    {
                                        CreativeMaterialMode = ret_video.Data.Id;
                                    }
                                }
                                else
                                {
                                    // A video owned by the target account is reused without a
                                    // lookup; otherwise it is looked up, smart-cropped for
                                    // \IdeaCustomize\ paths, or uploaded.
                                    if (item_.VideoUri?.AccountId != null && item_.VideoUri?.AccountId == aAccountId)
                                    {
                                        CreativeMaterialMode = item_.VideoId;
                                    }
                                    else
                                    {
                                        var ret_video = QuaveNor.Feed.Qianchuan.File.VideoListByVideoId(aAccountId, new List<string>() { item_.VideoId });
                                        if (ret_video.Status == EStatus.Success && ret_video.Datas.Length == 1)
                                        {
                                            CreativeMaterialMode = ret_video.Datas.First().Id;
                                        }
                                        else if (item_.VideoPath.Contains(@"\IdeaCustomize\"))
                                        {
                                            if (item_.VideoUri != null)
                                            {
                                                CreativeMaterialMode = MaterialStyleHelper.SmartCropVideoNew(item_.VideoUri.AccountId.ToLong(), aAccountId, item_.VideoId, null, item_.VideoPath).VideoId;
                                            }
                                            if (string.IsNullOrEmpty(CreativeMaterialMode) && item_.VideoUri != null)
                                            {
                                                // This retry runs only when VideoUri is set.
                                                CreativeMaterialMode = MaterialStyleHelper.SmartCropVideoNew(item_.VideoUri.AccountId.ToLong(), aAccountId, item_.VideoId, null, item_.VideoPath).VideoId;
                                            }
                                        }
                                        else
                                        {
                                            CreativeMaterialMode = QuaveNor.Feed.Qianchuan.File.UploadVideo(aAccountId, item_.VideoPath).Data.Id;
                                        }
                                    }
                                }
                                // The entry's VideoId is replaced only when a non-empty id was
                                // resolved, so a failed resolution sends the previous id.
                                if (!string.IsNullOrEmpty(CreativeMaterialMode))
                                {
                                    item_.VideoId = CreativeMaterialMode;
                                }
                                ProMedias.VideoId = item_.VideoId;
                                ProMedias.VideoCoverId = item_.ImageId;
                            }
                            else
                            {
                                ProMedias.ImageIds = new string[] { item_.ImageId };
                            }
                            // ImageMode is copied for both video and image entries so each media
                            // entry states its own type.
                            ProMedias.ImageMode = item_.ImageMode;
                            proMediaList.Add(ProMedias);
                        }
                        // Titles carry their dynamic word ids as an array, or null when the item
                        // has none.
                        foreach (var item_ in item.TitleMaterialList)
                        {
                            var ProTitleList = new ProgrammaticCreativeTitleList();
                            ProTitleList.Title = item_.title;
                            ProTitleList.DynamicWords = item_.creativeWordIds?.ToArray();
                            proTitleList.Add(ProTitleList);
                        }
                        // One ProgrammaticCreativeCard is built per qualifying item, and each one
                        // replaces the previous, so the last item with a card decides the plan's
                        // card.
                        if (item.PromotionCardMaterial != null && plan.MarketingGoal != EMarketingGoal.Community)
                        {
                            if (string.IsNullOrEmpty(item.PromotionCardMaterial.CardImageId))
                            {
                                var ret_image_Card = QuaveNor.Feed.Qianchuan.File.UploadImage(aAccountId, item.PromotionCardMaterial.CarDImage, item.ImageName);
                                if (ret_image_Card.Status == EStatus.Success)
                                {
                                    item.PromotionCardMaterial.CardImageId = ret_image_Card.Data.Id;
                                }
                            }
                            plan.ProgrammaticCreativeCard = new ProgrammaticCreativeCard
                            {
                                PromotionCardActionButton = item.PromotionCardMaterial.CardAction,
                                PromotionCardTitle = item.PromotionCardMaterial.CardTitle,
                                PromotionCardSellingPoints = item.PromotionCardMaterial.CardSellingPoint?.ToArray(),
                                PromotionCardImageId = item.PromotionCardMaterial.CardImageId,
                                PromotionCardButtonSmartOptimization = item.PromotionCardMaterial.SmartOptimization
                            };
                        }
                        // Programmatic plans always send CreativeAutoGenerate as null, whatever
                        // the items say.
                        plan.CreativeAutoGenerate = null;
                        // As in the DEFAULT branch, the last item decides DynamicCreative and
                        // IsHomepageHide.
                        plan.DynamicCreative = item.DynamicCreative;
                        plan.IsHomepageHide = item.IsHomepageHide;
                    }
                    // The lists are never null here, so both arrays are set, and they are empty
                    // only if no item had media or titles.
                    plan.ProgrammaticCreativeMediaList = proMediaList?.ToArray();
                    plan.ProgrammaticCreativeTitleList = proTitleList?.ToArray();
                }
            }
            catch (Exception ex)
            {
                // The plan is still returned after this log entry, with whatever creative data was
                // filled before the failure.
                logger.Error("素材上传失败", ex);
            }

            #endregion
            // Always a single plan, which vQianchuPlan unwraps.
            return new PlanEdit[] { plan };
        }
        /// <summary>
        /// 设置计划状态
        /// </summary>
        public void SetStatus(EPreviewItemStatus aStatus, string erroMsg = "")
        {
            // Status and VStatus are not assigned directly; both are set inside the callback
            // handed to InvokeHelper.BeginInvoke at ApplicationIdle priority, and each raises its
            // change notification from there.
            InvokeHelper.BeginInvoke(() => { Status = (int)aStatus; VStatus = erroMsg; },
             aPriority: System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }
        /// <summary>
        /// 构造
        /// </summary>
        public BatchAddPublishInfo()
        {
            // The row key is generated once at construction, and GetKey returns it.
            guid = MyGuid.NewGuid();
        }
    }
}
