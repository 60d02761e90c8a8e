/*
 * Holds one row of a grid that previews smart-created ads before they are sent, and builds the
 * plan, group and creative edit objects from that row. The scalar properties raise change
 * notifications for the grid, and GetColumnValue serves fifteen of them by column name. The
 * template properties, plus Plan and the row fields, must be filled in before the Create methods
 * run. Those methods then merge the templates with the row's own values, so a plan is built first
 * and its id is passed on to the group and creative builders.
 */
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System.Collections.Generic;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Client.Controls
{
    public class SmartCreatePreviewItemModel : Prilarix.ExControl.ExGridMemItem
    {
        /// <summary>
        /// Generated once per instance, so the row keeps the same key however its fields are edited
        /// later.
        /// </summary>
        private string _itemKeyb = Prilarix.Common.MyGuid.NewGuid();

        /// <summary>
        /// Returns the per-instance key rather than one made from row data, so two rows with
        /// identical contents still get distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return _itemKeyb;
        }

        /// <summary>
        /// CreateGroupItem reads this field directly as AccountId when it rebuilds the audience.
        /// </summary>
        private long _accid;
        /// <summary>
        /// 所属账户
        /// </summary>
        public long Accid { get { return _accid; } set { _accid = value; NotifyPropertyChanged("Accid"); } }


        private string _accName;
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccName { get { return _accName; } set { _accName = value; NotifyPropertyChanged("AccName"); } }

        private string _planName;
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get { return _planName; } set { _planName = value; NotifyPropertyChanged("PlanName"); } }
        private string _planTempName;
        /// <summary>
        /// 计划名称后缀
        /// </summary>
        public string PlanTempName { get { return _planTempName; } set { _planTempName = value; NotifyPropertyChanged("PlanTempName"); } }
        /// <summary>
        /// CreateGroupItem parses this with ToInt, and only a value of 7 puts the public template's
        /// click monitor URL into the rewritten OCPC settings.
        /// </summary>
        private string _subject;

        /// <summary>
        /// 主体
        /// </summary>
        public string Subject { get { return _subject; } set { _subject = value; NotifyPropertyChanged("Subject"); } }

        /// <summary>
        /// CreatePlanItem reads this field directly. The plan is sent unpaused only when it equals
        /// one specific literal, and any other value, null included, pauses it.
        /// </summary>
        private string _planPause;
        /// <summary>
        /// 计划推广状态(0=启用，1=暂停)
        /// </summary>
        public string PlanPause { get { return _planPause; } set { _planPause = value; NotifyPropertyChanged("PlanPause"); } }

        /// <summary>
        /// Parsed with ToInt into the plan's CampaignType and compared against two literals in
        /// CreateGroupItem to pick how the OCPC settings are rebuilt.
        /// </summary>
        private string  _campaignType;
        /// <summary>
        /// 广告类型
        /// </summary>
        public string CampaignType { get { return _campaignType; } set { _campaignType = value; NotifyPropertyChanged("CampaignType"); } }

        private string _groupName;
        /// <summary>
        /// 单元名称
        /// </summary>
        public string GroupName { get { return _groupName; } set { _groupName = value; NotifyPropertyChanged("GroupName"); } }
        private string _groupTempName;
        /// <summary>
        /// 单元名称后缀
        /// </summary>
        public string GroupTempName { get { return _groupTempName; } set { _groupTempName = value; NotifyPropertyChanged("GroupTempName"); } }
        /// <summary>
        /// 优化目标
        /// </summary>
        private string _bidtype;
        /// <summary>
        /// 优化目标
        /// </summary>
        public string Bidtype { get { return _bidtype; } set { _bidtype = value; NotifyPropertyChanged("Bidtype"); } }

        /// <summary>
        /// CreateIdeaItem tests this field, not Bidtype, against "articles" and "commodity" when
        /// deciding whether to copy the promote URL.
        /// </summary>
        private string _bidtypeName;
        /// <summary>
        /// 优化目标
        /// </summary>
        public string BidtypeName { get { return _bidtypeName; } set { _bidtypeName = value; NotifyPropertyChanged("BidtypeName"); } }

        private string _bid;
        /// <summary>
        /// 单元出价
        /// </summary>
        public string Bid { get { return _bid; } set { _bid = value; NotifyPropertyChanged("Bid"); } }

        private string _ocpcBid;
        /// <summary>
        /// 转化出价
        /// </summary>
        public string OcpcBid { get { return _ocpcBid; } set { _ocpcBid = value; NotifyPropertyChanged("OcpcBid"); } }

        private long _atpFeedId;
        /// <summary>
        /// 定向包id
        /// </summary>
        public long AtpFeedId { get { return _atpFeedId; } set { _atpFeedId = value; NotifyPropertyChanged("AtpFeedId"); } }

        private string _atpFeedName;
        /// <summary>
        /// 定向包名称
        /// </summary>
        public string AtpFeedName { get { return _atpFeedName; } set { _atpFeedName = value; NotifyPropertyChanged("AtpFeedName"); } }

        private string _targetingName;
        /// <summary>
        /// 定向名称
        /// </summary>
        public string TargetingName { get { return _targetingName; } set { _targetingName = value; NotifyPropertyChanged("TargetingName"); } }
        private string _ideaName;
        /// <summary>
        /// 创意名称
        /// </summary>
        public string IdeaName { get { return _ideaName; } set { _ideaName = value; NotifyPropertyChanged("IdeaName"); } }
        private int _ideaType;
        /// <summary>
        /// 创意样式
        /// </summary>
        public int IdeaType { get { return _ideaType; } set { _ideaType = value; NotifyPropertyChanged("IdeaType"); } }

        private string _ideaContentstr;
        /// <summary>
        /// 创意样式
        /// </summary>
        public string IdealContentStr { get { return _ideaContentstr; } set { _ideaContentstr = value; NotifyPropertyChanged("IdealContentStr"); } }

        private string _materialstyle;

        public string Materialstyle { get { return _materialstyle; } set { _materialstyle = value; NotifyPropertyChanged("Materialstyle"); } }

        /// <summary>
        /// 标题
        /// </summary>
        private string _title;
        public string Title { get { return _title; } set { _title = value; NotifyPropertyChanged("Title"); } }
        /// <summary>
        /// TITLE2
        /// </summary>
        private string _subTitle;
        public string SubTitle { get { return _subTitle; } set { _subTitle = value; NotifyPropertyChanged("SubTitle"); } }
        /// <summary>
        /// 创意图片内容 图片链接 多个链接分号隔开  [3之前不用分号 3只能存在图片3 4 只能存放视频]
        /// </summary>
        private string _image1; public string Image1 { get { return _image1; } set { _image1 = value; NotifyPropertyChanged("Image1"); } }
        private string _image2;
        public string Image2 { get { return _image2; } set { _image2 = value; NotifyPropertyChanged("Image2"); } }
        private string _image3;
        public string Image3 { get { return _image3; } set { _image3 = value; NotifyPropertyChanged("Image3"); } }
        /// <summary>
        /// 视频链接
        /// </summary>
        private string _video;
        public string Video { get { return _video; } set { _video = value; NotifyPropertyChanged("Video"); } }

        private string _kaiping;
        public string Kaiping { get { return _kaiping; } set { _kaiping = value; NotifyPropertyChanged("Kaiping"); } }


        /// <summary>
        /// Banner/logo图片链接
        /// </summary>
        private string _banner;
        public string Banner { get { return _banner; } set { _banner = value; NotifyPropertyChanged("Banner"); } }
        /// <summary>
        /// 品牌名称
        /// </summary>
        private string _brand;
        public string Brand { get { return _brand; } set { _brand = value; NotifyPropertyChanged("Brand"); } }
        /// <summary>
        /// 头像地址
        /// </summary>
        private string userPortrait;
        public string UserPortrait { get { return userPortrait; } set { userPortrait = value; NotifyPropertyChanged("UserPortrait"); } }
        /// <summary>
        /// 创意拉起页推广域名/应用 URL
        /// </summary>
        private string url;
        public string Url { get { return url; } set { url = value; NotifyPropertyChanged("Url"); } }
        /// <summary>
        /// 下载地址
        /// </summary>
        private string downloadUrl;
        public string DownloadUrl { get { return downloadUrl; } set { downloadUrl = value; NotifyPropertyChanged("DownloadUrl"); } }

        /// <summary>
        /// 点击监测地址
        /// </summary>
        private string monitorUrl;
        public string MonitorUrl { get { return monitorUrl; } set { monitorUrl = value; NotifyPropertyChanged("MonitorUrl"); } }
        /// <summary>
        /// 单独点击监测地址
        /// </summary>
        private string _naUrl;
        public string NaUrl { get { return _naUrl; } set { _naUrl = value; NotifyPropertyChanged("NaUrl"); } }
        /// <summary>
        /// 展现监测地址
        /// </summary>
        private string exposureUrl;
        public string ExposureUrl { get { return exposureUrl; } set { exposureUrl = value; NotifyPropertyChanged("ExposureUrl"); } }

        private string ideapause;

        /// <summary>
        /// 创意推广状态(0=启用，1=暂停)
        /// </summary>
        public string IdeaPause { get { return ideapause; } set { ideapause = value; NotifyPropertyChanged("IdeaPause"); } }

        private string uLink;
        /// <summary>
        ///  （h5）落地页 URL
        /// </summary>
        public string ULink { get { return uLink; } set { uLink = value; NotifyPropertyChanged("ULink"); } }
        /// <summary>
        /// 唤端URL
        /// </summary>
        private string uLinkScheme;
        public string ULinkScheme { get { return uLinkScheme; } set { uLinkScheme = value; NotifyPropertyChanged("ULinkScheme"); } }
        /// <summary>
        /// 意向单名称
        /// </summary>
        private string _publicName;
        public string PublicName { get { return _publicName; } set { _publicName = value; NotifyPropertyChanged("PublicName"); } }

        /// <summary>
        /// 显示状态
        /// </summary>
        private int _status;
        public int Status { get { return _status; } set { _status = value; NotifyPropertyChanged("Status"); } }
        private string _pause;

        public string Pause { get { return _pause; } set { _pause = value; NotifyPropertyChanged("Pause"); } }
        private string _vstatus;
        public string VStatus { get { return _vstatus; } set { _vstatus = value; NotifyPropertyChanged("VStatus"); } }

        /// <summary>
        /// CreateGroupItem reads StrategyDistriTemplate and TargetingTemplate unconditionally, and
        /// CreateIdeaItem reads PublicTemplate unconditionally. Only CreatePlanItem checks
        /// PlanTemplate for null, so the others must be set before building.
        /// </summary>
        public SmartCreatePlanModel PlanTemplate { get; set; }
        public SmartCreateTargetingModel TargetingTemplate { get; set; }
        public StrategyDistri StrategyDistriTemplate { get; set; }
        public SmartCreateIdeaModel IdeaTemplate { get; set; }
        public SmartCreatePublicModel PublicTemplate { get; set; }

        /// <summary>
        /// Decides whether a creative takes the promote URL, and whether IsSkipStageOne is copied
        /// into the rebuilt OCPC settings.
        /// </summary>
        public ESubject VObjective { get; set; }

        public string[] IdeaLabels { get; set; }
        public int[] IdeaIndustry { get; set; }
        public string CommonSource { get; set; }

        /// <summary>
        /// CreatePlanItem takes the plan id from this object whenever PlanTemplate is set, so it
        /// must be non-null in that case.
        /// </summary>
        public PlanEdit Plan { get; set; }  
        public GroupEdit Group { get; set; }
        /// <summary>
        /// These three start as empty instances rather than null, so the grid columns that return
        /// them have something to show before they are filled.
        /// </summary>
        public List<IdeaContent> Idea { get; set; } = new List<IdeaContent>();
        public List<IdeaItem> IdeaItems { get; set; } = new List<IdeaItem>();
        public PubModel PublicItem { get; set; } = new PubModel();
        public long LogoId { get; set; }
        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="erroMsg"></param>
        public void SetStatus(EBachAddState status,string erroMsg = "")
        {
            // Both assignments go through InvokeHelper.BeginInvoke instead of being set inline, so
            // the notifications raised by the setters pass through that helper.
            InvokeHelper.BeginInvoke(() => { 
                Status = (int)status;
                VStatus = erroMsg;
            });
        }

        /// <summary>
        /// 当前对象设置为禁用转态
        /// </summary>
        public void SetDisabled()
        {
            InvokeHelper.BeginInvoke(() => {
                // Uses the same helper as SetStatus. The flag comes from the base grid item and is
                // set only here, never cleared.
                RowIsDisabled = true;
            });
        }

        /// <summary>
        /// Maps a column name to its property with nameof, so renaming a property keeps its case in
        /// step.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case nameof(Accid): return Accid;
                case nameof(AccName): return AccName;
                case nameof(GroupName): return GroupName;
                case nameof(GroupTempName): return GroupTempName;
                case nameof(PlanName): return PlanName;
                case nameof(PlanTempName): return PlanTempName;
                case nameof(Bid): return Bid;
                case nameof(OcpcBid): return OcpcBid;
                case nameof(Plan): return Plan;
                case nameof(Group): return Group;
                case nameof(Idea): return Idea;
                case nameof(TargetingName): return TargetingName;
                case nameof(IdeaItems): return IdeaItems;
                case nameof(PublicItem): return PublicItem;
                case nameof(PublicName): return PublicName;
            }
            // Columns not listed above, such as Status, VStatus or Title, fall through and show an
            // empty string instead of throwing.
            return string.Empty;
        }

        // The forms SmartCreatePreviewContent's publish calls the builders below by: the plan, the
        // group (targeting industries and delivery types, bid target) and each creative, the
        // subject standing as the idea's url type (7 sends no click monitor url, as the group's).
        internal PlanEdit GetPlan(int subject) => CreatePlanItem(subject);

        /// <summary>
        /// Passes its arguments through unchanged. The targeting template can still replace the
        /// delivery types it supplies.
        /// </summary>
        internal GroupEdit GetGroupEditForModel(long planId, int[] ftypes, int[] deliveryType, EOptTarget bidtype) =>
            CreateGroupItem(planId, ftypes, deliveryType, bidtype);

        internal IdeaEdit GetIdeaEditForModel(long planId, long groupId, KeyValueItem video, Material material, IdeaContent content, int subject) =>
            CreateIdeaItem(planId, groupId, video, material, content, subject);

        /// <summary>
        /// Builds a creative under the given plan and group ids. The material argument is stored as
        /// the creative's material and then edited through Idea.Material, so it must not be null.
        /// </summary>
        internal IdeaEdit  CreateIdeaItem(long planid,long groupid,KeyValueItem video, Material imgs, IdeaContent  Item,int UrlType)
        {
            // A missing content yields null rather than an empty creative, so callers must skip
            // nulls.
            if (Item == null)
                return null;
            IdeaEdit Idea = new IdeaEdit()
            {
                PlanId = planid,
                GroupId = groupid,
                Materialstyle = Item.IdeaTypeInt,
                IdeaName = Item.Name,
                Material = imgs,
                ShowMt = Item.IdeaTypeInt
                 
            };
            // The video id is set only for a video whose key is non-empty, and the key is
            // converted with ToLong.
            if (video != null&&!string.IsNullOrEmpty(video.Key))
            {
                Idea.Material.Videoid = video.Key.ToLong();
            }
            // IdeaType depends only on whether the material has an element list: for example, any
            // non-null Elements, even an empty one, gives 1, and a null list gives 0.
            if (imgs.Elements != null)
            {
                Idea.IdeaType = 1;
            }
            else
            {
                Idea.IdeaType = 0;
            }
          
            // For a UrlType of 7 the creative sends no click monitor URL. The exposure URL on the
            // next line is always copied.
            Idea.Material.MonitorUrl = UrlType == 7 ? null : MonitorUrl;
            Idea.Material.ExposureUrl = ExposureUrl;
                // The promote URL overrides the material's URL only for the website-link objective
                // combined with one of the two named bid type names. Every other case keeps
                // whatever URL the material already carries.
                if (VObjective == ESubject.网站链接)
                {
                    if (_bidtypeName == "articles" || _bidtypeName == "commodity")
                    {
                        Idea.Material.Url = StrategyDistriTemplate.PromoteURL;
                    }
                }
                // Portrait and brand always come from the public template, whatever the objective.
                Idea.Material.UserPortrait = PublicTemplate.Model.UrlPortrait;
                Idea.Material.Brand = PublicTemplate.Model.Brand;

            return Idea;
        }

        /// <summary>
        /// Builds a group under plan id, with the industries turned to a string by
        /// Industry.ConvertToString. The bid, OCPC settings and audience start from the templates,
        /// and the steps below may override them in turn.
        /// </summary>
        internal GroupEdit CreateGroupItem(long id,int[] industry, int[] Equipment, EOptTarget bidtype)
        {
           GroupEdit Group =new GroupEdit()
            {
             
                PlanId = id,
                GroupName = GroupName,
                Ftypes = Industry.ConvertToString(industry),     
                Bidtype = (int)bidtype,
                Ocpc = StrategyDistriTemplate.OcpcType,
                Producttypes = new int[] { },
                DeliveryType = Equipment,
                Bid = StrategyDistriTemplate.Bid,
                Audience = TargetingTemplate.Audience,
                AtpFeedId = TargetingTemplate.AudienceId
            };   
                           
            // The OCPC settings are rebuilt only for this bid target, and only when CampaignType
            // matches one of the two literals. In every other case the template's OCPC object is
            // used as is.
            if (bidtype == EOptTarget.微信小程序)
            {

                // This copy carries the conversion and pay settings but no OcpcBid or DeepOcpcBid
                // values.
                if (CampaignType == "HLTv5DeS3")//应用推广
                {
                    Group.Ocpc = new OCPCType()
                    {
                        DeepTransType = StrategyDistriTemplate.OcpcType.DeepTransType,
                        OptimizeDeepTrans = StrategyDistriTemplate.OcpcType.OptimizeDeepTrans,
                        AppTransId = StrategyDistriTemplate.OcpcType.AppTransId,
                        LpUrl = StrategyDistriTemplate.OcpcType.LpUrl,
                        PayMode = StrategyDistriTemplate.OcpcType.PayMode,
                        TransFrom = StrategyDistriTemplate.OcpcType.TransFrom,
                        TransType = StrategyDistriTemplate.OcpcType.TransType,
                        MonitorURL = _subject.ToInt() == 7 ? PublicTemplate.Model.ClickMonitorUrl : null
                    };
                }
                // This copy adds both bids and IsSkipStageOne, which is left null for the Android
                // app-download objective.
                if (CampaignType == "ufaQjRej")//商品推广 不添加下载
                {
                    Group.Ocpc = new OCPCType()
                    {
                        DeepTransType = StrategyDistriTemplate.OcpcType.DeepTransType,
                        OptimizeDeepTrans = StrategyDistriTemplate.OcpcType.OptimizeDeepTrans,
                        AppTransId = StrategyDistriTemplate.OcpcType.AppTransId,
                        LpUrl = StrategyDistriTemplate.OcpcType.LpUrl,
                        PayMode = StrategyDistriTemplate.OcpcType.PayMode,
                        TransFrom = StrategyDistriTemplate.OcpcType.TransFrom,
                        TransType = StrategyDistriTemplate.OcpcType.TransType,
                        DeepOcpcBid = StrategyDistriTemplate.OcpcType.DeepOcpcBid,
                        OcpcBid = StrategyDistriTemplate.OcpcType.OcpcBid,
                        IsSkipStageOne = VObjective == ESubject.应用下载Android ? null : StrategyDistriTemplate.OcpcType.IsSkipStageOne,
                   MonitorURL = _subject.ToInt() == 7 ? PublicTemplate.Model.ClickMonitorUrl : null
                    };
                }
               
            }
            // With a positive targeting-package id, the audience from the targeting template is
            // replaced by one that holds only the account and the plan's exclusion settings.
            if (TargetingTemplate.Ftypes != null&&Group!=null)
            {
                if (Group.AtpFeedId>0&&Group.AtpFeedId != null)
                {
                    Group.Audience = new AudienceType()
                    {
                        AccountId = _accid,
                        ExcludeTrans = PlanTemplate._planModel.ExcludeTrans,
                        ExcludeTransFilterTime = PlanTemplate._planModel.ExcludeTransFilterTime                      
                    };
                    Group.Audience.ExcludeTrans = PlanTemplate._planModel.ExcludeTrans;

                    // Runs only when the first industry is 4. An IntDeliveryType of 0 gives
                    // delivery types {0} (new int[1]), and any other value, for example 2, gives
                    // {1}. DeeplinkOnly is sent as 1 or 0.
                    if (TargetingTemplate.Ftypes.Length != 0 && TargetingTemplate.Ftypes[0] == 4)
                    {
                        Group.DeliveryType = TargetingTemplate.IntDeliveryType == 0 ? new int[1] : new int[] { 1 };
                        Group.Audience.DeeplinkOnly = PlanTemplate._planModel.DeeplinkOnly == true ? 1 : 0;
                    }
                }
            }
            // This check runs last, so it sees whichever OCPC object the steps above left in
            // place.
            if (Group.Ocpc!=null)
            { 
                // For example, PayMode 2 always clears the bid, and PayMode 1 clears it only when
                // IsSkipStageOne is true. PayMode 1 with IsSkipStageOne null or false keeps the
                // template bid.
                if (Group.Ocpc.PayMode == 2 || 
                    (Group.Ocpc.PayMode == 1 && Group.Ocpc.IsSkipStageOne == true))
                {
                    Group.Bid = 0.0;
                } 
            }           
            return Group;
        }

        /// <summary>
        /// With no plan template, the plan carries only its name and subject. Budget, schedule, id,
        /// campaign type and pause state are all left at their defaults.
        /// </summary>
        internal PlanEdit CreatePlanItem(int subject)
        {
            PlanEdit Plan = new PlanEdit()
            {
                PlanName = PlanName,        
                Subject = subject
            }; 

            if (PlanTemplate != null)
            {          
                Plan.Budget = PlanTemplate._planModel.Budget;
                Plan.StartTime = PlanTemplate._planModel.StartTime;
                Plan.EndTime = PlanTemplate._planModel.EndTime;
                Plan.Schedule = PlanTemplate._planModel.Schedule;
                Plan.Bgtctltype = PlanTemplate._planModel.Bgtctltype;
                Plan.CampaignType =  CampaignType.ToInt();
                // The local variable shadows the Plan property, so this.Plan is needed here to
                // read the existing plan id.
                Plan.PlanId = this.Plan.PlanId.ToLong();
                Plan.Appinfo = StrategyDistriTemplate.AppinfoType;
                // Subject 7 sets the e-shop type to the same literal that CreateGroupItem compares
                // CampaignType against. Every other subject sends null.
                Plan.EshopType = subject == 7 ? "HLTv5DeS3" : null;
                Plan.Subject = subject;
                Plan.Objective = 0;
                // The plan is sent unpaused only when the pause field equals this literal, so
                // unset or unknown values create a paused plan.
                Plan.Pause = _planPause == "HDZL1Ftv" ? false  : true;
            } 
            return Plan;
        }
    }
}
