/*
 * Holds one row of the batch-add preview grid: account, idea, plan, strategy, target, category
 * tag, linked app, conversion and population settings, plus display strings that raise a change
 * notification when set. Verify checks the combined settings in a fixed order and records the
 * first failure through SetStatus, stopping there. PreGetPlanData, PreGetGroupData, PreGetIdeaData
 * and PreGetProgramIdeaData turn the row into edit objects; the group needs a plan id, and an idea
 * needs both a plan id and a group id. GetCopy builds a new row with its own Guid, clones the
 * nested settings and runs Verify on the result. GetPhotos and GetImages resolve material ids by
 * first looking for existing files and only then sharing or uploading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.V4.Account;
using KuaishouOcpx = KuaiShouClient.Data.KuaiShouDataHelper;
using VideoShare = QuaveNor.Kuaishou.Model.VideoShare;
using EBatchAddPlanType = Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlanType;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    /// <summary>
    /// 预览界面需要的数据模型
    /// </summary>
    public class BatchAddPreviewItemGridData:Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Unique key for the row. The constructor fills it with MyGuid.NewGuid() and GetKey
        /// returns it, so rows made by GetCopy get a new value rather than this one.
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Identifies the row to the grid base class by its Guid, so two rows with identical
        /// settings still have distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return Guid;
        }

        /// <summary>
        /// 账户信息
        /// </summary>
        public AccItem AccData { get; set; }

        /// <summary>
        /// 创意信息
        /// </summary>
        public BatchAddIdeaData IdeaData { get; set; }

        /// <summary>
        /// 推广计划信息
        /// </summary>
        public BatchAddPlanPopupData PlanData { get; set; }

        /// <summary>
        /// 推广组信息
        /// </summary>
        public BatchAddStrategyPopupData StrategyData { get; set; }

        /// <summary>
        /// 定向信息
        /// </summary>
        public BatchAddTargetPopupData TargetData { get; set; }

        /// <summary>
        /// 创意分类标签设置。
        /// </summary>
        public MIdeaCategoryTag CategoryTagData { get; set; }

        /// <summary>
        /// 关联应用设置
        /// </summary>
        public GroupLinkAppData GroupLinkApp { get; set; }

        /// <summary>
        /// 转化数据
        /// </summary>
        public MConvert ConvertData { get; set; }

        /// <summary>
        /// 人群包定向
        /// </summary>
        public List<long> PopulationInclude { get; set; }

        /// <summary>
        /// 人群包排除
        /// </summary>
        public List<long> PopulationExclude { get; set; }

        /// <summary>
        /// 付费
        /// </summary>
        public List<long> PopulationPaid { get; set; }

        /// <summary>
        /// 点击跳转URL
        /// </summary>
        public string TrackUrl { get; set; }

        /// <summary>
        /// 安卓应用下载地址
        /// </summary>
        public KeyValueItem AndroidDownloadUrl { get; set; }

        /// <summary>
        /// Backing field for Status. The setter raises a change notification on every assignment,
        /// even when the value is unchanged.
        /// </summary>
        private EPreviewItemStatus tStatus;
        public EPreviewItemStatus Status
        {
            set
            {
                tStatus = value;

                NotifyPropertyChanged(nameof(Status));
            }
            get { return tStatus; }
        }

        /// <summary>
        /// Holds the message shown with Status. Verify writes its failure text here through
        /// SetStatus and sets it to an empty string on success.
        /// </summary>
        private string tVStatus;
        public string VStatus
        {
            set
            {
                tVStatus = value;
                NotifyPropertyChanged(nameof(VStatus));
            }
            get { return tVStatus; }
        }

        /// <summary>
        /// 推广计划名
        /// </summary>
        public string PlanName
        {
            set
            {
                this.tPlanName = value;
                NotifyPropertyChanged(nameof(PlanName));
            }
            get
            {
                return this.tPlanName;
            }
        }

        /// <summary>
        /// Display name of the group. PreGetGroupData sends this value as the saved group name, so
        /// editing it changes what is saved.
        /// </summary>
        public string GroupName
        {
            set
            {
                this.tGroupName = value;
                this.NotifyPropertyChanged("GroupName");
            }
            get
            {
                return this.tGroupName;
            }
        }

        public string StrategyName
        {
            set
            {
                this.tStrategyName = value;
                NotifyPropertyChanged(nameof(StrategyName));
            }
            get
            {
                return tStrategyName;
            }
        }

        public string TargetName
        {
            set
            {
                this.tTargetName = value;
                this.NotifyPropertyChanged("TargetName");
            }
            get
            {
                return this.tTargetName;
            }
        }

        private string tAudience;
        public string Audience
        {
            set
            {
                this.tAudience = value;
                this.NotifyPropertyChanged("Audience");
            }
            get { return this.tAudience; }
        }

        private string tImage1;
        public string Image1
        {
            set
            {
                this.tImage1 = value;
                this.NotifyPropertyChanged("Image1");
            }
            get { return this.tImage1; }
        }

        private string tImage2;
        public string Image2
        {
            set
            {
                this.tImage2 = value;
                this.NotifyPropertyChanged("Image2");
            }
            get { return this.tImage2; }
        }

        private int tIdeaCount;
        public int IdeaCount
        {
            set
            {
                this.tIdeaCount = value;
                this.NotifyPropertyChanged("IdeaCount");
            }
            get { return this.tIdeaCount; }
        }

        private string tCategoryTag;
        public string CategoryTag
        {
            set
            {
                this.tCategoryTag = value;
                this.NotifyPropertyChanged("CategoryTag");
            }
            get { return this.tCategoryTag; }
        }

        private string tAppLink;
        public string AppLink
        {
            set
            {
                this.tAppLink = value;
                this.NotifyPropertyChanged("AppLink");
            }
            get { return this.tAppLink; }
        }

        private string tConvert;
        public string Convert
        {
            set
            {
                this.tConvert = value;
                this.NotifyPropertyChanged("Convert");
            }
            get { return this.tConvert; }
        }

        private string tAndroidDownload;
        public string AndroidDownload
        {
            set
            {
                this.tAndroidDownload = value;
                this.NotifyPropertyChanged("AndroidDownload");
            }
            get { return this.tAndroidDownload; }
        }

        private string tMonitorUrl;
        public string MonitorUrl
        {
            set
            {
                this.tMonitorUrl = value;
                this.NotifyPropertyChanged("MonitorUrl");
            }
            get { return this.tMonitorUrl; }
        }

        /// <summary>
        /// Whether the row may be edited. The constructor starts it as true, and GetCopy sets it to
        /// true again on every copy.
        /// </summary>
        private bool tCanEdit;
        public bool CanEdit
        {
            set
            {
                this.tCanEdit = value;
                this.NotifyPropertyChanged("CanEdit");
            }
            get
            {
                return this.tCanEdit;
            }
        }

        /// <summary>
        /// Assigns a new Guid and sets the backing field tCanEdit directly, so no change
        /// notification is raised while the row is being constructed.
        /// </summary>
        public BatchAddPreviewItemGridData() : base()
        {
            this.Guid = MyGuid.NewGuid();
            this.tCanEdit = true;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, recording it as LocalErro with
        /// a message and returning false. Only when every check passes is the status reset to None
        /// with an empty message and true returned.
        /// </summary>
        public bool Verify()
        {
            // Accounts that KuaishouOcpx.ExistAction reports for the APP whitelist type must have
            // a category tag. PreGetIdeaData and PreGetProgramIdeaData only send a tag when
            // CategoryTagData is set.
            if (KuaishouOcpx.ExistAction(MyConvert.ToLong(this.AccData.Aid), EWhiteListType.APP) && this.CategoryTagData == null)
            {
                this.SetStatus(null, EPreviewItemStatus.LocalErro, "账户为应用推广，必须设置创意分类标签。");

                return false;
            }


            // Every row needs a linked app. This check comes before the CPA block, so the later
            // reads of GroupLinkApp.OcpxActionTypeData never meet a null GroupLinkApp.
            if (GroupLinkApp == null)
            {
                this.SetStatus(null, EPreviewItemStatus.LocalErro, "关联应用必须设置数据。");

                return false;
            }

            //CPA出价限制
            if (BatchAddManager.OcpxActionType != EOcpxActionType.none)
            {
                // The cap is the strategy's fixed day budget when it is positive, otherwise
                // today's entry in the weekly schedule. It stays 0 when neither applies, and a cap
                // of 0 turns off the bid comparison below.
                double maxDayBudget = 0;
                if (this.StrategyData.DayBudget != null && this.StrategyData.DayBudget > 0)
                {
                    maxDayBudget = (double)this.StrategyData.DayBudget;
                }else if(this.StrategyData.DayBudgetSchedule.Length > 0)
                {
                    // DayOfWeek counts Sunday as 0, while the schedule starts on Monday, so the
                    // index is shifted: Monday 1 becomes 0, Wednesday 3 becomes 2 and Sunday 0
                    // becomes 6. Once the schedule is non-empty it therefore needs at least seven
                    // entries.
                    int weekIndex = System.Convert.ToInt32(DateTime.Now.DayOfWeek);

                    if (weekIndex == 0) weekIndex = 6;
                    else weekIndex = weekIndex - 1;

                    maxDayBudget = this.StrategyData.DayBudgetSchedule[weekIndex];
                }

                // With an active OCPX action type, the linked app must carry conversion data.
                // PreGetGroupData reads CpaBid, RoiRatio and the action type from it.
                if (this.GroupLinkApp.OcpxActionTypeData == null)
                {
                    this.SetStatus(null, EPreviewItemStatus.LocalErro, "关联应用必须设置转化数据。");

                    return false;
                }

                // Only a strictly greater bid is rejected. Example: with a day budget of 500, a
                // CPA bid of 600 fails and a bid of 500 passes.
                if (maxDayBudget > 0 && this.GroupLinkApp.OcpxActionTypeData.CpaBid > maxDayBudget)
                {
                    this.SetStatus(null, EPreviewItemStatus.LocalErro, "CPA出价不得超过当前时间的分时预算。");

                    return false;
                }
            }

            //transOcpxActionType必传URL
            if (this.GroupLinkApp != null
                && this.GroupLinkApp.OcpxActionTypeData != null
                && this.GroupLinkApp.OcpxActionTypeData.OcpxActionType == EOcpxActionType.transOcpxActionType)
            {
                // The URL requirement applies only when the conversion target is missing or is not
                // app_url. An app_url conversion target lets TrackUrl stay empty.
                if (this.ConvertData == null
                    || this.ConvertData.ConvTargetType != EConvTargetType.app_url)
                {
                    if (string.IsNullOrEmpty(this.TrackUrl))
                    {
                        this.SetStatus(null, EPreviewItemStatus.LocalErro, "当前转化依赖URL跳转的情况下，URL不能为空。");

                        return false;
                    }
                }
            }

            // Reached only after every check has passed. The message defaults to an empty string,
            // which clears any earlier error text.
            this.SetStatus(null, EPreviewItemStatus.None);

            return true;
        }

        /// <summary>
        /// 推广计划名
        /// </summary>
        private string tPlanName;

        private string tGroupName;

        private string tStrategyName;

        private string tTargetName;

        /// <summary>
        /// 设置界面显示状态。
        /// </summary>
        public void SetStatus(DispatcherObject aDispatcherObject, EPreviewItemStatus aStatus, string erroMsg = "")
        {
            // Wraps both assignments in one Action and hands it to InvokeHelper.BeginInvoke with
            // OPT_UPDATE and aDispatcherObject; every call inside this class passes null for it.
            // Status and VStatus are set together, so a status and its message always change as a
            // pair.
            InvokeHelper.BeginInvoke(aDispatcherObject, new Action(() =>
            {
                this.Status = aStatus;
                this.VStatus = erroMsg;
            }), InvokeHelper.OPT_UPDATE);
        }

        /// <summary>
        /// 生成推广计划进行保存
        /// </summary>
        internal PlanEdit PreGetPlanData()
        {
            // Builds the plan from PlanData alone. The name comes from PlanData.Name rather than
            // the displayed PlanName, and the budget and weekly schedule also come from PlanData.
            PlanEdit tPlanEdit = new PlanEdit();

            tPlanEdit.AccountId = MyConvert.ToLong(this.AccData.Aid);
            tPlanEdit.PlanName = this.PlanData.Name;
            // The plan type follows the batch-wide BatchAddManager.PlanType: simple maps to
            // SEARCH_SIMPLIFY and any other value maps to SEARCH.
            tPlanEdit.PlanType = BatchAddManager.PlanType == EBatchAddPlanType.simple ? (int)EPlanTypeType.SEARCH_SIMPLIFY : (int)EPlanTypeType.SEARCH;
            tPlanEdit.DayBudget = this.PlanData.DayBudget;
            tPlanEdit.DayBudgetSchedule = this.PlanData.DayBudgetSchedule;

            return tPlanEdit;
        }

        /// <summary>
        /// 生成推广组进行保存
        /// </summary>
        /// <param name="aPlanId">推广计划编号</param>
        internal GroupEdit PreGetGroupData(long aPlanId)
        {
            // Combines StrategyData, GroupLinkApp, IdeaData and TargetData into one group tied to
            // aPlanId. GroupLinkApp, its OcpxActionTypeData, StrategyData, IdeaData and TargetData
            // must all be set, since their members are read directly.
            GroupEdit tGroupEdit = new GroupEdit();

            tGroupEdit.AccountId = MyConvert.ToLong(this.AccData.Aid);
            tGroupEdit.PlanId = aPlanId;
            tGroupEdit.GroupName = this.GroupName;
            tGroupEdit.Bid = this.StrategyData.Bid;
            tGroupEdit.CpaBid = this.GroupLinkApp.OcpxActionTypeData.CpaBid;
            tGroupEdit.RoiRatio = this.GroupLinkApp.OcpxActionTypeData.RoiRatio;
            tGroupEdit.BidType = this.StrategyData.BidType;
            tGroupEdit.UseAppMarket = this.StrategyData.UseAppMarket;
            tGroupEdit.AppStore = this.StrategyData.AppStore;
            tGroupEdit.OcpxActionType = (int)this.GroupLinkApp.OcpxActionTypeData.OcpxActionType;
            // Deep conversion fields are filled only when a deep conversion type is selected and
            // its key is not "0". A key of "0" leaves DeepConversionType and DeepConversionBid
            // unset.
            if (this.GroupLinkApp.OcpxActionTypeData.DeepConversionType != null
                && !"0".Equals(this.GroupLinkApp.OcpxActionTypeData.DeepConversionType.Key))
            {
                tGroupEdit.DeepConversionType = MyConvert.ToInt(this.GroupLinkApp.OcpxActionTypeData.DeepConversionType.Key);
                tGroupEdit.DeepConversionBid = this.GroupLinkApp.OcpxActionTypeData.DeepConversionBid;
            }
            tGroupEdit.SceneId = this.IdeaData.Scene;
            tGroupEdit.UnitType = (int)this.IdeaData.UnitType;
            tGroupEdit.BeginTime = this.StrategyData.BeginTime;
            tGroupEdit.EndTime = this.StrategyData.EndTime;
            tGroupEdit.ScheduleTime = this.StrategyData.ScheduleTime;
            tGroupEdit.DayBudget = this.StrategyData.DayBudget;
            tGroupEdit.DayBudgetSchedule = this.StrategyData.DayBudgetSchedule;

            // ConvertId stays null when no conversion data is set.
            tGroupEdit.ConvertId = ConvertData?.ConvertId;
            tGroupEdit.AppId = this.GroupLinkApp.AppId;

            tGroupEdit.ShowMode = this.StrategyData.ShowMode;
            tGroupEdit.GiftData = this.StrategyData.GiftData;

            //定向
            tGroupEdit.AutoTarget = this.TargetData.IsAutoTarget;
            tGroupEdit.Target = this.TargetData.Target;
            // IntentionTarget is null when the target has no BehaviorInterest, but Target itself
            // must be set.
            tGroupEdit.IntentionTarget = this.TargetData.Target.BehaviorInterest?.IntentionTarget;

            //激活URL
            if (BatchAddManager.PlanType == EBatchAddPlanType.simple)
            {
                // Only simple plans carry the link. WEB_WITH_GDT_PROTOCOL stores the landing page
                // key as PageGroupId, LINK stores the typed LinkUrl, and any other link type
                // stores the landing page key as Url.
                tGroupEdit.WebUriType = this.GroupLinkApp.Link.LinkType;
                if (tGroupEdit.WebUriType == (int)EWebUriType.WEB_WITH_GDT_PROTOCOL)
                {
                    tGroupEdit.PageGroupId = MyConvert.ToNullableLong(this.GroupLinkApp.Link.LandingPage.Key);
                }
                else
                {
                    tGroupEdit.Url = tGroupEdit.WebUriType == (int)EWebUriType.LINK ? this.GroupLinkApp.Link.LinkUrl : this.GroupLinkApp.Link.LandingPage.Key;
                }

                tGroupEdit.VideoLandingPage = this.GroupLinkApp.Link?.VideoLandingPage;
            }

            return tGroupEdit;
        }

        /// <summary>
        /// 生成创意
        /// </summary>
        internal IdeaEdit PreGetIdeaData(long aPlanId, long aGroupId, IdeaGridItem aIdea)
        {
            // Builds one idea for a single IdeaGridItem inside the given plan and group. Text,
            // material and video or image references come from aIdea; the tracking URL, category
            // tag and download site come from this row.
            IdeaEdit tIdeaEdit = new IdeaEdit();

            tIdeaEdit.AccountId = MyConvert.ToLong(MyConvert.ToLong(this.AccData.Aid));
            tIdeaEdit.PlanId = aPlanId;
            tIdeaEdit.GroupId = aGroupId;
            tIdeaEdit.IdeaName = aIdea.IdeaTitle;
            tIdeaEdit.ActionBarText = aIdea.IdeaContent.Content.ActionBarText;
            tIdeaEdit.ClickTrackUrl = this.TrackUrl;
            if (CategoryTagData != null)
            {
                tIdeaEdit.CreativeCategory = CategoryTagData.CategoryId;
                tIdeaEdit.CreativeTag = CategoryTagData.CategoryTag.ToArray();
            }
            // The material type is sent as the numeric value of the item's Style.
            tIdeaEdit.CreativeMaterialType = (int)aIdea.Style;
            tIdeaEdit.Description = aIdea.IdeaContent.Content.Description;
            tIdeaEdit.ImageToken = aIdea.IdeaContent.Content.ImageToken;
            tIdeaEdit.PhotoId = aIdea.IdeaContent.Content.PhotoId;
            tIdeaEdit.VideoAccountId = aIdea.IdeaContent.VideoAccountId;
            tIdeaEdit.VideoPath = (string)aIdea.IdeaContent.VideoUri;
            tIdeaEdit.VideoName = aIdea.IdeaContent.VideoName;
            tIdeaEdit.ImageAccountId = aIdea.IdeaContent.ImageAccountId;
            tIdeaEdit.ImagePath = aIdea.IdeaContent.Image2;
            if (AndroidDownloadUrl != null)
            {
                // SiteId is parsed from the download item's key, and it stays unset when no
                // Android download URL is chosen.
                tIdeaEdit.SiteId = MyConvert.ToInt(this.AndroidDownloadUrl.Key);
            }
            tIdeaEdit.StickerTitle = aIdea.IdeaContent.Content.StickerTitle;
            tIdeaEdit.OverlayType = aIdea.IdeaContent.Content.OverlayType;

            return tIdeaEdit;
        }

        /// <summary>
        /// 预先生成程序化创意数据及照片
        /// </summary>
        internal ProgramIdeaEdit PreGetProgramIdeaData(long aGroupId)
        {
            // Builds a programmatic idea bound to aGroupId. Package, captions, photo lists, cover
            // tokens and sticker settings are copied from IdeaData.IdeaProgram, which must be set.
            // Unlike PreGetIdeaData, it needs no plan id.
            ProgramIdeaEdit tProgramIdeaEdit = new ProgramIdeaEdit();

            //修改推广数据
            tProgramIdeaEdit.AccountId = MyConvert.ToLong(this.AccData.Aid);
            tProgramIdeaEdit.GroupId = aGroupId;
            tProgramIdeaEdit.PackageName = this.IdeaData.IdeaProgram.PackageName;
            tProgramIdeaEdit.ActionBar = this.IdeaData.IdeaProgram.ActionBar;
            tProgramIdeaEdit.Captions = this.IdeaData.IdeaProgram.Captions;
            tProgramIdeaEdit.ClickUrl = this.TrackUrl;
            if (CategoryTagData != null)
            {
                tProgramIdeaEdit.CreativeCategory = CategoryTagData.CategoryId;
                tProgramIdeaEdit.CreativeTag = CategoryTagData.CategoryTag.ToArray();
            }

            tProgramIdeaEdit.PhotoList = IdeaData.IdeaProgram.PhotoList;
            tProgramIdeaEdit.CoverImageTokens = IdeaData.IdeaProgram.CoverImageTokens;
            tProgramIdeaEdit.HorizontalPhotoIds = IdeaData.IdeaProgram.HorizontalPhotoIds;
            tProgramIdeaEdit.VerticalPhotoIds = IdeaData.IdeaProgram.VerticalPhotoIds;

            if (AndroidDownloadUrl != null)
            {
                tProgramIdeaEdit.SiteId = MyConvert.ToInt(this.AndroidDownloadUrl.Key);
            }

            tProgramIdeaEdit.StickerStyles = IdeaData.IdeaProgram.StickerStyles;
            tProgramIdeaEdit.CoverSlogans = IdeaData.IdeaProgram.CoverSlogans;

            return tProgramIdeaEdit;
        }

        /// <summary>
        /// 自己全部为全新的实例
        /// </summary>
        public BatchAddPreviewItemGridData GetCopy()
        {
            // The new row gets its own Guid from the constructor, so it becomes a separate grid
            // entry rather than a duplicate key.
            BatchAddPreviewItemGridData t = new BatchAddPreviewItemGridData();

            //除基本类型外所有类型都复制一份
            t.AccData = AccData;
            // AccData above is assigned by reference, so both rows share one account object. Each
            // nested settings object that is present is cloned through its own GetCopy, and null
            // ones stay null.
            t.IdeaData = IdeaData?.GetCopy();
            t.PlanData = PlanData?.GetCopy();
            t.StrategyData = StrategyData?.GetCopy();
            t.TargetData = TargetData?.GetCopy();
            t.CategoryTagData = CategoryTagData?.GetCopy();

            // The population id lists are copied into new lists, so changing one row's lists does
            // not affect the other row.
            if (this.PopulationInclude != null)
            {
                t.PopulationInclude = new List<long>(this.PopulationInclude);
            }
            if (this.PopulationExclude != null)
            {
                t.PopulationExclude = new List<long>(this.PopulationExclude);
            }
            if (this.PopulationPaid != null)
            {
                t.PopulationPaid = new List<long>(this.PopulationPaid);
            }

            t.ConvertData = ConvertData?.GetCopy();
            t.TrackUrl = TrackUrl;
            if (AndroidDownloadUrl != null)
            {
                t.AndroidDownloadUrl = new KeyValueItem(AndroidDownloadUrl);
            }
            //关联应用必须复制
            if (this.GroupLinkApp != null)
            {
                t.GroupLinkApp = this.GroupLinkApp.GetCopy();
            }

            // Status, message and editability are reset rather than copied, so a copy of a failed
            // row starts clean until Verify runs.
            t.Status = EPreviewItemStatus.None;
            t.VStatus = string.Empty;
            t.CanEdit = true;

            // Display strings are copied as they are. They are not rebuilt from the cloned
            // settings.
            t.GroupName = GroupName;
            t.PlanName = PlanName;
            t.StrategyName = StrategyName;
            t.TargetName = TargetName;
            t.Audience = Audience;
            t.CategoryTag = CategoryTag;
            t.Image1 = Image1;
            t.Image2 = Image2;
            t.IdeaCount = IdeaCount;
            t.AppLink = AppLink;
            t.Convert = Convert;
            t.AndroidDownload = AndroidDownload;
            t.MonitorUrl = MonitorUrl;

            //最后进行一次基本检测
            t.Verify();

            // Verify's result is not checked. The copy is returned either way, with any failure
            // recorded in its Status and VStatus.
            return t;
        }

        /// <summary>
        /// 获取照片
        /// </summary>
        private string[] GetPhotos(long aMainId, List<string> aMd5List, string[] aPhotoIds, List<string> aSrcPaths, EIdeaMaterialType aIdeaMaterialType)
        {
            // Resolves video ids in three stages, each tried only when the one before fails. First
            // it looks up existing videos for the account by MD5, then it shares aPhotoIds from
            // the aMainId account to this account, and last it uploads every source path.
            List<string> lVideoIds = new List<string>();

            //通过MD5获知已经存在的文件
            var lVideoInfo = Video.VideoListByMd5(MyConvert.ToLong(AccData.Aid), aMd5List);
            // A successful lookup that returns no records counts as a miss and falls through to
            // sharing.
            if (lVideoInfo.Status == EStatus.OK && lVideoInfo.Datas.Length > 0)
            {
                lVideoIds = lVideoInfo.Datas.Select(v => v.Id).ToList();
            }
            else
            {
                //通过分享的方式进行照片确定。
                VideoShare tVideoShare = new VideoShare();
                tVideoShare.ShareAdvertiserIds = new long[] { MyConvert.ToLong(AccData.Aid) };
                tVideoShare.PhotoIds = aPhotoIds;
                var lVideoShare = Video.Share(aMainId, tVideoShare);
                if (lVideoShare.Status == EStatus.OK)
                {
                    lVideoIds = lVideoShare.Datas.Select(v => v.PhotoId).ToList();
                }
                else
                {
                    //最终失败才会调用上传接口
                    foreach (var t in aSrcPaths)
                    {
                        // Aggregation videos upload as ewindowVideo and all other material types
                        // as videoCard. Failed uploads are skipped, so the result can be shorter
                        // than aSrcPaths, or empty.
                        var l = Video.UploadVideo(MyConvert.ToLong(AccData.Aid), aIdeaMaterialType == EIdeaMaterialType.aggregationVideo ? EUploadVideoType.ewindowVideo : EUploadVideoType.videoCard, t, null);
                        if (l.Status == EStatus.OK)
                        {
                            lVideoIds.Add(l.Data.Id);
                        }
                    }
                }
            }

            return lVideoIds.ToArray();
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        private string[] GetImages(long aAid, List<string> aLibraryImageUrl, List<string> aSrcPaths)
        {
            // Resolves image ids in two stages. It first calls ImageListByMd5 with
            // aLibraryImageUrl for the row's account, and only if that misses does it upload each
            // source path as ewindow.
            List<string> lImageIds = new List<string>();
            //通过MD5获知已经存在的文件
            var lVideoInfo = Image.ImageListByMd5(MyConvert.ToLong(AccData.Aid), aLibraryImageUrl);
            // A lookup hit returns ImageToken values while an upload returns Data.Id, so the array
            // holds whatever the successful stage produced.
            if (lVideoInfo.Status == EStatus.OK && lVideoInfo.Datas.Length > 0)
            {
                lImageIds = lVideoInfo.Datas.Select(v => v.ImageToken).ToList();
            }
            else
            {
                // Failed uploads are dropped without any error, so the returned array may have
                // fewer entries than aSrcPaths.
                foreach (var t in aSrcPaths)
                {
                    var l = Image.UploadImage(MyConvert.ToLong(AccData.Aid), EUploadImageType.ewindow, t);
                    if (l.Status == EStatus.OK)
                    {
                        lImageIds.Add(l.Data.Id);
                    }
                }
            }

            return lImageIds.ToArray();
        }
    }
}
