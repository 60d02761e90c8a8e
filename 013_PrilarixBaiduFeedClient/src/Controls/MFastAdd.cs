/*
 * Holds one grid row of a batch add: flat text and enum columns that bind to a grid, plus
 * structured Plan, Group and idea objects that Verify checks and CreateIdea draws on. A row is
 * filled by header name from a CsvItems record or a CsvReader, or cloned with Copy. Verify checks
 * the structured objects and a few row strings against the caller's subject and bid type, stops at
 * the first problem, and records the outcome through SetStatus. SetStatus writes Status and
 * VStatus inside a delegate handed to InvokeHelper. CreateIdea builds one IdeaEdit per grid item,
 * taking tracking and deeplink values from the row.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class MFastAdd : Prilarix.ExControl.ExGridLiteItem
    {
        #region

        /// <summary>
        /// Each instance gets a fresh key from MyGuid.NewGuid because the initializer runs in every
        /// constructor. This includes a row built by Copy, so a copied row never shares the
        /// original's key. GetKey returns this value.
        /// </summary>
        private string itemkey { get; set; } = MyGuid.NewGuid();
        public override string GetKey() => itemkey;

        /// <summary>
        /// The position behind OIndex. Its setter raises no change notification, and neither
        /// constructor nor Copy assigns it, so it stays 0 until a caller sets it.
        /// </summary>
        private int index { get; set; }
        public int OIndex { get { return index; } set { index = value; } }

        /// <summary>
        /// Every column below follows one pattern: a private backing field, and a public property
        /// whose setter raises NotifyPropertyChanged with the property's name spelled exactly as
        /// declared, such as lower-case "accountname". Bindings depend on that spelling. Writing
        /// the backing field directly, as the constructors mostly do, raises no notification.
        /// </summary>
        private long accountId;
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get { return accountId; } set { accountId = value; NotifyPropertyChanged("AccountId"); } }
        private string accountName;
        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname { get { return accountName; } set { accountName = value; NotifyPropertyChanged("accountname"); } }
        private string planName;
        /// <summary>
        /// 计划名
        /// </summary>
        public string planname { get { return planName; } set { planName = value; NotifyPropertyChanged("planname"); } }
        private ESubject esubject;
        /// <summary>
        /// 推广目的
        /// </summary>
        public ESubject Subject { get { return esubject; } set { esubject = value; NotifyPropertyChanged("Subject"); } }
        /// <summary>
        /// Computed from esubject on each read through GetAttachBinderData. No notification is ever
        /// raised under the name "vsubject", including when Subject changes.
        /// </summary>
        public string vsubject { get { return esubject.GetAttachBinderData(); } }
        private string appName;
        /// <summary>
        /// 应用名称
        /// </summary>
        public string appname { get { return appName; } set { appName = value; NotifyPropertyChanged("appname"); } }
        private string eshopType;
        /// <summary>
        /// eShop类型
        /// </summary>
        public string EshopType { get { return eshopType; } set { eshopType = value; NotifyPropertyChanged("EshopType"); } }
        private string openUrl;
        /// <summary>
        /// 应用下载地址
        /// </summary>
        public string openurl { get { return openUrl; } set { openUrl = value; NotifyPropertyChanged("openurl"); } }
        private string appUrl;
        /// <summary>
        /// 应用推广Fields.AppUrlApple
        /// </summary>
        public string appurl { get { return appUrl; } set { appUrl = value; NotifyPropertyChanged("appurl"); } }

        /// <summary>
        /// The backing field is the capitalised Budget and the property is lower-case budget. A
        /// value of 0 is the no-limit case that vbudget displays and Verify accepts.
        /// </summary>
        private double Budget;
        /// <summary>
        /// 计划日预算(小数点后两位有效)对应的十进制数字
        /// </summary>
        public double budget { get { return Budget; } set { Budget = value; NotifyPropertyChanged("budget"); } }
        /// <summary>
        /// Zero maps to the fixed text "不限定" and any other value goes through MyConvert.ToString.
        /// For example, budget 0 shows "不限定", while 300 shows MyConvert's text for 300. No
        /// notification is raised under this name.
        /// </summary>
        public string vbudget => budget != 0 ? MyConvert.ToString(budget) : "不限定";
        private string bgtCtlType;
        /// <summary>
        /// 日预算超预算下线控制【0：不控制，1：均匀投放，2：提前下线】
        /// </summary>
        public string bgtctltype { get { return bgtCtlType; } set { bgtCtlType = value; NotifyPropertyChanged("bgtctltype"); } }
        private string promoteTime;
        /// <summary>
        /// 持续推广标记时段重复情况
        /// </summary>
        public string promotetime { get { return promoteTime; } set { promoteTime = value; NotifyPropertyChanged("promotetime"); } }
        private string scheduleText;
        /// <summary>
        /// 推广时段(由24 * 7=168位bytearray表示每小时的投放状态，'0', '1'表示)
        /// </summary>
        public string schedule { get { return scheduleText; } set { scheduleText = value; NotifyPropertyChanged("schedule"); } }

        private string planPause;
        /// <summary>
        /// 设置计划状态
        /// </summary>
        public string planpause { get { return planPause; } set { planPause = value; NotifyPropertyChanged("planpause"); } }

        private string campaignType;
        /// <summary>
        /// 营销目标
        /// </summary>
        public string campaigntype { get { return campaignType; } set { campaignType = value; NotifyPropertyChanged("campaigntype"); } }

        private string groupName;
        /// <summary>
        /// 组名
        /// </summary>
        public string groupname { get { return groupName; } set { groupName = value; NotifyPropertyChanged("groupname"); } }

        private EFtype[] eftypes;
        /// <summary>
        /// 分类版位（feed使用）：1-信息流；2-应用详情页；4-开屏；5-视频流
        /// </summary>
        public EFtype[] ftypes { get { return eftypes; } set { eftypes = value; NotifyPropertyChanged("ftypes"); } }
        /// <summary>
        /// A null or empty array yields the default text "信息滑feed流". Otherwise each EFtype's
        /// GetAttachBinderData text is joined with ";" in array order, so two types give
        /// "first;second".
        /// </summary>
        public string vftypes => ftypes == null || ftypes.Length == 0 ? "信息滑feed流" : string.Join(";", ftypes.Select(ftype => ftype.GetAttachBinderData()));

        private string deliveryType;
        /// <summary>
        /// 投放方式：1-ALL 2-DIRECT 3-CARRIER 4-CONSTRUCTION
        /// </summary>
        public string deliverytype { get { return deliveryType; } set { deliveryType = value; NotifyPropertyChanged("deliverytype"); } }
        private string bidtype;
        /// <summary>
        /// 出价方式，1:cpc出价，2:cpm出价，3:ocpc出价}
        /// </summary>
        public string Bidtype { get { return bidtype; } set { bidtype = value; NotifyPropertyChanged("Bidtype"); } }
        private string payMode;
        /// <summary>
        /// 投放方式【1:CPC模式，2:CPM模式[描述:USER COUNT，OCPM]（前端错）】
        /// </summary>
        public string paymode { get { return payMode; } set { payMode = value; NotifyPropertyChanged("paymode"); } }
        private ELinkType linktype;
        /// <summary>
        /// 转化目标类型 16=小程序;
        /// </summary>
        public ELinkType Linktype { get { return linktype; } set { linktype = value; NotifyPropertyChanged("Linktype"); } }
        /// <summary>
        /// Computed from linktype on each read, the same way vsubject is computed from esubject.
        /// </summary>
        public string vlinktype => linktype.GetAttachBinderData();
        private string lpLink;
        /// <summary>
        /// 转化目标页URL，可为空 "http://www.baidu.com"
        /// </summary>
        public string lplink { get { return lpLink; } set { lpLink = value; NotifyPropertyChanged("lplink"); } }
        private string convertName;
        /// <summary>
        /// 转化目标的名称
        /// </summary>
        public string convertname { get { return convertName; } set { convertName = value; NotifyPropertyChanged("convertname"); } }
        private string targetConvert;
        /// <summary>
        /// 获客对象
        /// </summary>
        public string targetconvert { get { return targetConvert; } set { targetConvert = value; NotifyPropertyChanged("targetconvert"); } }
        private string isskipstageone;
        /// <summary>
        /// 是否跳过OCPC冷启动阶段
        /// </summary>
        public string IsSkipStageOne { get { return isskipstageone; } set { isskipstageone = value; NotifyPropertyChanged("IsSkipStageOne"); } }
        private string bid;
        /// <summary>
        /// 出价
        /// </summary>
        public string Bid { get { return bid; } set { bid = value; NotifyPropertyChanged("Bid"); } }
        private string ocpcBid;
        /// <summary>
        /// OCPC出价
        /// </summary>
        public string ocpcbid { get { return ocpcBid; } set { ocpcBid = value; NotifyPropertyChanged("ocpcbid"); } }
        private string optimizeDeepTrans;
        /// <summary>
        /// 转化优化方式
        /// false:关闭，true:启用
        /// </summary>
        public string optimizedeeptrans { get { return optimizeDeepTrans; } set { optimizeDeepTrans = value; NotifyPropertyChanged("optimizedeeptrans"); } }
        private string deepTransType;
        /// <summary>
        /// 转化行为类型
        /// </summary>
        public string deeptranstype { get { return deepTransType; } set { deepTransType = value; NotifyPropertyChanged("deeptranstype"); } }
        private string deepOcpcBid;
        /// <summary>
        /// 深度转化出价
        /// </summary>
        public string deepocpcbid { get { return deepOcpcBid; } set { deepOcpcBid = value; NotifyPropertyChanged("deepocpcbid"); } }
        /// <summary>
        /// AtpFeedId is filled from the CSV "ATP" column. The atp text below is filled by neither
        /// constructor and is only carried over by Copy.
        /// </summary>
        private string atpFeedId;
        public string AtpFeedId { get { return atpFeedId; } set { atpFeedId = value; NotifyPropertyChanged("AtpFeedId"); } }
        private string atpText;
        public string atp { get { return atpText; } set { atpText = value; NotifyPropertyChanged("atp"); } }
        /// <summary>
        /// Neither CSV constructor reads this value; only Copy carries it over from another row.
        /// </summary>
        private string ideaContent;
        /// <summary>
        /// 创意内容
        /// </summary>
        public string ideacontent { get { return ideaContent; } set { ideaContent = value; NotifyPropertyChanged("ideacontent"); } }
        private string mediaPackage;
        /// <summary>
        /// 应用商店的包名
        /// </summary>
        public string MediaPackage { get { return mediaPackage; } set { mediaPackage = value; NotifyPropertyChanged("MediaPackage"); } }
        private string deeplinkonly;
        /// <summary>
        /// 是否只用deeplink
        /// 	true： 只用deeplink(device被忽略)
        /// 	false：除deeplink外，还可以用URL
        /// </summary>
        public string DeepLinkOnly { get { return deeplinkonly; } set { deeplinkonly = value; NotifyPropertyChanged("DeepLinkOnly"); } }
        private string region;
        /// <summary>
        /// 地域定向
        /// e.g."510000,710000" 510000 - 四川省 710000 - 台湾省  
        /// </summary>
        public string Region { get { return region; } set { region = value; NotifyPropertyChanged("Region"); } }
        private string age;
        /// <summary>
        /// 年龄定向
        /// 例:"0,12,16" 0 &lt;= 年龄 &lt; 12;12 &lt;= 年龄 &lt; 16
        /// </summary>
        public string Age { get { return age; } set { age = value; NotifyPropertyChanged("Age"); } }
        private string sex;
        /// <summary>
        /// 性别定向
        /// </summary>
        public string Sex { get { return sex; } set { sex = value; NotifyPropertyChanged("Sex"); } }
        private string lifeStage;
        /// <summary>
        /// 生命阶段定向
        /// 多个生命阶段之间用“；”隔开，取值如下：
        /// 1	准备怀孕
        /// 2	怀孕
        /// 3	宝宝出生
        /// 4	宝宝长大
        /// </summary>
        public string LifeStage { get { return lifeStage; } set { lifeStage = value; NotifyPropertyChanged("LifeStage"); } }
        private string eshopcrowds;
        /// <summary>
        /// eshop存量定向
        /// </summary>
        public string EshopCrowds { get { return eshopcrowds; } set { eshopcrowds = value; NotifyPropertyChanged("EshopCrowds"); } }
        private string education;
        /// <summary>
        /// 教育定向
        /// </summary>
        public string Education { get { return education; } set { education = value; NotifyPropertyChanged("Education"); } }
        private string interests;
        /// <summary>
        /// 兴趣定向Type=0时生效，否则忽略
        /// 更多信息请参见附录:行业兴趣和行为标签列表
        /// </summary>
        public string NewInterests { get { return interests; } set { interests = value; NotifyPropertyChanged("NewInterests"); } }
        private string keywords;
        /// <summary>
        /// 关键词定向Type=1时生效，否则忽略
        /// </summary>
        public string Keywords { get { return keywords; } set { keywords = value; NotifyPropertyChanged("Keywords"); } }
        private string shopCrowd;
        /// <summary>
        /// eshoptype设置由1改为3时，必须填写 shop web eshop定向 web eshop定向 
        /// </summary>
        public string Shopcrowd { get { return shopCrowd; } set { shopCrowd = value; NotifyPropertyChanged("Shopcrowd"); } }
        private string crowd;
        /// <summary>
        /// 自定义人群定向 人群包列表
        /// </summary>
        public string Crowd { get { return crowd; } set { crowd = value; NotifyPropertyChanged("Crowd"); } }
        private string excludecrowd;
        /// <summary>
        /// 排除人群定向 人群包定向 
        /// </summary>
        public string ExcludeCrowd { get { return excludecrowd; } set { excludecrowd = value; NotifyPropertyChanged("ExcludeCrowd"); } }
        private string excludetrans;
        /// <summary>
        /// 排除已转化人群时去过滤设置
        /// </summary>
        public string ExcludeTrans { get { return excludetrans; } set { excludetrans = value; NotifyPropertyChanged("ExcludeTrans"); } }
        private string excludetransfilterTime;
        /// <summary>
        /// 排除转化人群的排除时间设置
        /// </summary>
        public string ExcludeTransFilterTime { get { return excludetransfilterTime; } set { excludetransfilterTime = value; NotifyPropertyChanged("ExcludeTransFilterTime"); } }
        private string device;
        /// <summary>
        /// 设备定向
        /// </summary>
        public string Device { get { return device; } set { device = value; NotifyPropertyChanged("Device"); } }
        private string version;
        /// <summary>
        /// 操作系统定向 操作系统版本定向
        /// </summary>
        public string Version { get { return version; } set { version = value; NotifyPropertyChanged("Version"); } }
        private string app;
        /// <summary>
        /// 应用定向
        /// </summary>
        public string App { get { return app; } set { app = value; NotifyPropertyChanged("App"); } }
        private string network;
        /// <summary>
        /// 网络类型定向 {2g,3g,wifi}
        /// </summary>
        public string Network { get { return network; } set { network = value; NotifyPropertyChanged("Network"); } }
        private string autoexpansion;
        /// <summary>
        /// 程序化创意拓词
        /// 0：不开启
        /// 1：打开开关，2：新建创意时默认保持上次状态不变
        /// </summary>
        public string AutoExpansion { get { return autoexpansion; } set { autoexpansion = value; NotifyPropertyChanged("AutoExpansion"); } }
        private string groupPause;
        /// <summary>
        /// 推广组 计划状态
        /// </summary>
        public string grouppause { get { return groupPause; } set { groupPause = value; NotifyPropertyChanged("grouppause"); } }
        private string ideaName;
        /// <summary>
        /// 创意名称
        /// </summary>
        public string IdeaName { get { return ideaName; } set { ideaName = value; NotifyPropertyChanged("IdeaName"); } }
        private EIdeatype eideatype;
        /// <summary>
        /// 创意样式类型: 1-单图小卡片 7-三图大卡片 2-视频贴片 3-.gif动图卡片 23-开屏卡片 
        /// </summary>
        public EIdeatype ideatype { get { return eideatype; } set { eideatype = value; NotifyPropertyChanged("ideatype"); } }
        public string videatype => ideatype.GetAttachBinderData();
        private string materialStyle;
        /// <summary>
        /// 创意样式
        /// </summary>
        public string Materialstyle { get { return materialStyle; } set { materialStyle = value; NotifyPropertyChanged("Materialstyle"); } }
        private string title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get { return title; } set { title = value; NotifyPropertyChanged("Title"); } }
        private string subTitle;
        /// <summary>
        /// 子标题
        /// </summary>
        public string SubTitle { get { return subTitle; } set { subTitle = value; NotifyPropertyChanged("SubTitle"); } }
        private string image1;
        public string Image1 { get { return image1; } set { image1 = value; NotifyPropertyChanged("Image1"); } }
        private string image2;
        /// <summary>
        /// 加三图样式时需要
        /// </summary>
        public string Image2 { get { return image2; } set { image2 = value; NotifyPropertyChanged("Image2"); } }
        private string image3;
        /// <summary>
        /// 加三图样式时需要
        /// </summary>
        public string Image3 { get { return image3; } set { image3 = value; NotifyPropertyChanged("Image3"); } }
        private string video;
        /// <summary>
        /// 视频地址
        /// </summary>
        public string Video { get { return video; } set { video = value; NotifyPropertyChanged("Video"); } }
        private string kaiping;
        /// <summary>
        /// 开屏图片地址,可选
        /// </summary>
        public string Kaiping { get { return kaiping; } set { kaiping = value; NotifyPropertyChanged("Kaiping"); } }
        private string banner;
        /// <summary>
        /// banner图片地址,可选,FeedType=2,4时有效
        /// </summary>
        public string Banner { get { return banner; } set { banner = value; NotifyPropertyChanged("Banner"); } }
        private string Brand;
        /// <summary>
        /// 品牌名(eShop推广必填)
        /// </summary>
        public string brand { get { return Brand; } set { Brand = value; NotifyPropertyChanged("brand"); } }
        private string userPortrait;
        /// <summary>
        /// 头像URL (eShop推广必填)
        /// </summary>
        public string userportrait { get { return userPortrait; } set { userPortrait = value; NotifyPropertyChanged("userportrait"); } }
        private string Url;
        /// <summary>
        /// 目标 url
        /// </summary>
        public string url { get { return Url; } set { Url = value; NotifyPropertyChanged("url"); } }
        private string downloadUrl;
        /// <summary>
        /// 下载url
        /// </summary>
        public string DownloadUrl { get { return downloadUrl; } set { downloadUrl = value; NotifyPropertyChanged("DownloadUrl"); } }
        private string monitorUrl;
        /// <summary>
        /// 监测URL
        /// </summary>
        public string monitorurl { get { return monitorUrl; } set { monitorUrl = value; NotifyPropertyChanged("monitorurl"); } }
        private string naUrl;
        /// <summary>
        /// 点击外显url
        /// </summary>
        public string naurl { get { return naUrl; } set { naUrl = value; NotifyPropertyChanged("naurl"); } }
        private string exposureUrl;
        /// <summary>
        /// 曝光监测url
        /// </summary>
        public string exposureurl { get { return exposureUrl; } set { exposureUrl = value; NotifyPropertyChanged("exposureurl"); } }
        private string ideaPause;
        /// <summary>
        /// 设置创意暂停使用
        /// </summary>
        public string ideapause { get { return ideaPause; } set { ideaPause = value; NotifyPropertyChanged("ideapause"); } }
        private string uLink;
        /// <summary>
        /// deeplink地址
        /// </summary>
        public string ulink { get { return uLink; } set { uLink = value; NotifyPropertyChanged("ulink"); } }
        private string uLinkScheme;
        /// <summary>
        /// schema跳转地址
        /// </summary>
        public string ulinkscheme { get { return uLinkScheme; } set { uLinkScheme = value; NotifyPropertyChanged("ulinkscheme"); } }
        /// <summary>
        /// Holds an EBachAddState value as an int. The setter also raises "EditVisibility" because
        /// that property is computed from Status.
        /// </summary>
        private int status;
        /// <summary>
        /// 原始模式状态
        /// </summary>
        public int Status { get { return status; } set { status = value; NotifyPropertyChanged("Status"); NotifyPropertyChanged("EditVisibility"); } }

        /// <summary>
        /// Holds the message passed to SetStatus. A successful Verify clears it to an empty string.
        /// </summary>
        private string vstatus;
        /// <summary>
        /// 可视化模式状态
        /// </summary>
        public string VStatus { get { return vstatus; } set { vstatus = value; NotifyPropertyChanged("VStatus"); } }
        /// <summary>
        /// Collapsed only when Status equals EBachAddState.Added. It is visible in every other
        /// state, including the LocalErro state that Verify sets on failure.
        /// </summary>
        public Visibility EditVisibility => Status == (int)EBachAddState.Added ? Visibility.Collapsed : Visibility.Visible;

        //附加的字段
        /// <summary>
        /// 计划
        /// </summary>
        public PlanEdit Plan { get; set; }
        /// <summary>
        /// 推广组
        /// </summary>
        public GroupEdit Group { get; set; }
        /// <summary>
        /// 创意
        /// </summary>
        public List<IdeaEdit> Idea { get; set; } = new List<IdeaEdit>();
        /// <summary>
        /// A public field rather than a property, so it raises no notification. Copy does not carry
        /// it over, so a copied row starts with an empty list.
        /// </summary>
        public List<string> IdeaStyles = new List<string>();
        /// <summary>
        /// 创意
        /// </summary>
        public List<BatchAddRuleIdeaGridItem> IdeaGridItems { get; set; } = new List<BatchAddRuleIdeaGridItem>();
        /// <summary>
        /// Nullable and carried over unchanged by Copy; nothing else in this class reads it.
        /// </summary>
        public int? IdeaTypeVal { get; set; }

        #endregion
        /// <summary>
        /// 初始化（以Csv形式导出时使用到）
        /// </summary>
        public MFastAdd()
        {

        }
        /// <summary>
        /// CsvItems
        /// </summary>
        public MFastAdd(CsvItems _csvItems)
        {
            // Each value is looked up by its exact CSV header text, the same headers the CsvReader
            // constructor uses, so a renamed column must change in both places. Values go to the
            // backing fields, except budget, bgtctltype, schedule, ftypes, brand and url. Those
            // six go through their property setters and so raise change notifications during
            // construction.
            accountId = _csvItems["账户ID*"];
            accountName = _csvItems["账户名*"];
            planName = _csvItems["计划名称*"];
            // The cell is cast to string and matched against the ESubject descriptions by
            // EnumHelper.ParesByDesc. The link type and idea type below use the same description
            // lookup.
            esubject = EnumHelper.ParesByDesc<ESubject>((string)_csvItems["推广目的*"]);
            appName = _csvItems["应用名称（联盟使用）"];
            openUrl = _csvItems["应用下载地址（联盟使用）"];
            appUrl = _csvItems["应用推广Fields.AppUrlApple（联盟使用）"];
            eshopType = _csvItems["eShop类型"];
            budget = _csvItems["预算"];
            // The header "分时折扣" fills bgtctltype, and "投放日程" further down fills schedule. Match
            // columns by header text, not by field name.
            bgtctltype = _csvItems["分时折扣"];
            promoteTime = _csvItems["推广时段"];
            schedule = _csvItems["投放日程"];
            planPause = _csvItems["计划状态"];
            groupName = _csvItems["单元名称*"];
            // The cell is split on ';' into several descriptions, each matched to an EFtype,
            // giving the array that vftypes later joins back with ';'. When the cell's Value is
            // null, null is passed on instead of an array.
            ftypes = EnumHelper.ParesByDesc<EFtype>(_csvItems["流量类型*"].Value?.Split(';'));
            deliveryType = _csvItems["投放方式*"];
            bidtype = _csvItems["出价方式*"];
            payMode = _csvItems["投放类型"];
            linktype = EnumHelper.ParesByDesc<ELinkType>((string)_csvItems["优化转化目标*"]);
            lpLink = _csvItems["营销页*"];
            convertName = _csvItems["转化目标名称"];
            targetConvert = _csvItems["转化目标"];
            isskipstageone = _csvItems["是否跳过OCPC冷启动阶段"];
            bid = _csvItems["出价"];
            ocpcBid = _csvItems["OCPC出价"];
            optimizeDeepTrans = _csvItems["OCPC模式下,转化优化方式"];
            deepTransType = _csvItems["深度转化行为类型"];
            deepOcpcBid = _csvItems["深度转化出价"];
            // The "ATP" column fills atpFeedId. atpText, ideaContent, Status and VStatus are not
            // set by this constructor.
            atpFeedId = _csvItems["ATP"];
            mediaPackage = _csvItems["下载4.0开屏应用商店包名"];
            deeplinkonly = _csvItems["唤醒app开关"];
            region = _csvItems["地域"];
            age = _csvItems["年龄"];
            sex = _csvItems["性别"];
            eshopcrowds = _csvItems["eShop存量定向"];
            lifeStage = _csvItems["生命阶段"];
            education = _csvItems["学历"];
            interests = _csvItems["兴趣"];
            keywords = _csvItems["关键词"];
            shopCrowd = _csvItems["web eshop定向"];
            crowd = _csvItems["人群包列表"];
            // "人群包定向" fills excludecrowd, while "人群包列表" above fills crowd.
            excludecrowd = _csvItems["人群包定向"];
            excludetrans = _csvItems["排除已转化人群"];
            excludetransfilterTime = _csvItems["排除已转化人群的排除时间"];
            device = _csvItems["设备定向"];
            version = _csvItems["操作系统版本定向"];
            app = _csvItems["应用定向"];
            network = _csvItems["网络类型"];
            autoexpansion = _csvItems["开启程序化创意拓词"];
            groupPause = _csvItems["单元状态"];
            ideaName = _csvItems["创意名称"];
            eideatype = EnumHelper.ParesByDesc<EIdeatype>((string)_csvItems["创意样式类型*"]);
            materialStyle = _csvItems["创意样式"];
            title = _csvItems["创意标题*"];
            subTitle = _csvItems["副标题"];
            image1 = _csvItems["创意中的图片1"];
            image2 = _csvItems["创意中的图片2"];
            image3 = _csvItems["创意中的图片3"];
            video = _csvItems["创意中的视频"];
            kaiping = _csvItems["创意中的开屏图片"];
            banner = _csvItems["创意中的Banner图片"];
            brand = _csvItems["品牌"];
            userPortrait = _csvItems["头像"];
            url = _csvItems["推广链接*"];
            naUrl = _csvItems["点击外显*"];
            downloadUrl = _csvItems["下载链接"];
            monitorUrl = _csvItems["监测链接"];
            exposureUrl = _csvItems["曝光监测链接"];
            // The ulkurl and ulkscheme columns later become UlkUrl and UlkScheme on each idea's
            // material in CreateIdea, where empty values are turned into null.
            uLink = _csvItems["ulkurl"];
            uLinkScheme = _csvItems["ulkscheme"];
            campaignType = _csvItems["营销目标*"];
            // "是否使用该创意" fills ideaPause, which CreateIdea turns into each idea's Pause flag
            // through ExportHelper.PauseToBool.
            ideaPause = _csvItems["是否使用该创意"];
        }
        /// <summary>
        /// CsvReader
        /// </summary>
        public MFastAdd(CsvReader reader)
        {
            // All the reads sit in one try block, so an exception from any field stops the reads
            // after it. Those later fields keep their defaults, the error is logged, and the
            // object is still constructed instead of the exception reaching the caller.
            try
            {
                // TryGetField's boolean result is ignored for every field. When a header is absent
                // or its text cannot be converted, the out field gets its type's default, such as
                // 0 for accountId or null for strings, and nothing marks the row as incomplete.
                reader.TryGetField<long>("账户ID*", out accountId);
                reader.TryGetField<string>("账户名*", out accountName);
                reader.TryGetField<string>("计划名称*", out planName);
                // Here ESubject is converted by CsvHelper's own type conversion for the field, not
                // by the description lookup the CsvItems constructor uses, so the cell text must
                // suit that conversion.
                reader.TryGetField<ESubject>("推广目的*", out esubject);
                reader.TryGetField<string>("应用名称（联盟使用）", out appName);
                reader.TryGetField<string>("应用下载地址（联盟使用）", out openUrl);
                reader.TryGetField<string>("应用推广Fields.AppUrlApple（联盟使用）", out appUrl);
                reader.TryGetField<string>("eShop类型", out eshopType);
                // Budget is written to its backing field here, so unlike the CsvItems constructor
                // no notification is raised for it.
                reader.TryGetField<double>("预算", out Budget);
                reader.TryGetField<string>("分时折扣", out bgtCtlType);
                reader.TryGetField<string>("推广时段", out promoteTime);
                reader.TryGetField<string>("投放日程", out scheduleText);
                reader.TryGetField<string>("计划状态", out planPause);
                reader.TryGetField<string>("单元名称*", out groupName);
                // Reading an EFtype[] relies on CsvHelper's conversion for array fields; unlike
                // the CsvItems constructor, no explicit ';' split happens here.
                reader.TryGetField<EFtype[]>("流量类型*", out eftypes);
                reader.TryGetField<string>("投放方式*", out deliveryType);
                reader.TryGetField<string>("出价方式*", out bidtype);
                reader.TryGetField<string>("投放类型", out payMode);
                reader.TryGetField<ELinkType>("优化转化目标*", out linktype);
                reader.TryGetField<string>("营销页*", out lpLink);
                reader.TryGetField<string>("转化目标名称", out convertName);
                reader.TryGetField<string>("转化目标", out targetConvert);
                reader.TryGetField<string>("是否跳过OCPC冷启动阶段", out isskipstageone);
                reader.TryGetField<string>("出价", out bid);
                reader.TryGetField<string>("OCPC出价", out ocpcBid);
                reader.TryGetField<string>("OCPC模式下,转化优化方式", out optimizeDeepTrans);
                reader.TryGetField<string>("深度转化行为类型", out deepTransType);
                reader.TryGetField<string>("深度转化出价", out deepOcpcBid);
                reader.TryGetField<string>("ATP", out atpFeedId);
                reader.TryGetField<string>("下载4.0开屏应用商店包名", out mediaPackage);
                reader.TryGetField<string>("唤醒app开关", out deeplinkonly);
                reader.TryGetField<string>("地域", out region);
                reader.TryGetField<string>("年龄", out age);
                reader.TryGetField<string>("性别", out sex);
                reader.TryGetField<string>("eShop存量定向", out eshopcrowds);
                reader.TryGetField<string>("生命阶段", out lifeStage);
                reader.TryGetField<string>("学历", out education);
                reader.TryGetField<string>("兴趣", out interests);
                reader.TryGetField<string>("关键词", out keywords);
                reader.TryGetField<string>("web eshop定向", out shopCrowd);
                reader.TryGetField<string>("人群包列表", out crowd);
                reader.TryGetField<string>("人群包定向", out excludecrowd);
                reader.TryGetField<string>("排除已转化人群", out excludetrans);
                reader.TryGetField<string>("排除已转化人群的排除时间", out excludetransfilterTime);
                reader.TryGetField<string>("设备定向", out device);
                reader.TryGetField<string>("操作系统版本定向", out version);
                reader.TryGetField<string>("应用定向", out app);
                reader.TryGetField<string>("网络类型", out network);
                reader.TryGetField<string>("开启程序化创意拓词", out autoexpansion);
                reader.TryGetField<string>("单元状态", out groupPause);
                reader.TryGetField<string>("创意名称", out ideaName);
                reader.TryGetField<EIdeatype>("创意样式类型*", out eideatype);
                reader.TryGetField<string>("创意样式", out materialStyle);
                reader.TryGetField<string>("创意标题*", out title);
                reader.TryGetField<string>("副标题", out subTitle);
                reader.TryGetField<string>("创意中的图片1", out image1);
                reader.TryGetField<string>("创意中的图片2", out image2);
                reader.TryGetField<string>("创意中的图片3", out image3);
                reader.TryGetField<string>("创意中的视频", out video);
                reader.TryGetField<string>("创意中的开屏图片", out kaiping);
                reader.TryGetField<string>("创意中的Banner图片", out banner);
                reader.TryGetField<string>("品牌", out Brand);
                reader.TryGetField<string>("头像", out userPortrait);
                reader.TryGetField<string>("推广链接*", out Url);
                reader.TryGetField<string>("点击外显*", out naUrl);
                reader.TryGetField<string>("下载链接", out downloadUrl);
                reader.TryGetField<string>("监测链接", out monitorUrl);
                reader.TryGetField<string>("曝光监测链接", out exposureUrl);
                reader.TryGetField<string>("ulkurl", out uLink);
                reader.TryGetField<string>("ulkscheme", out uLinkScheme);
                reader.TryGetField<string>("营销目标*", out campaignType);
                reader.TryGetField<string>("是否使用该创意", out ideaPause);
            }
            catch (Exception ex)
            {
                // Only logs; the partly filled row is still returned to the caller.
                LogHelper.Logger.Error("构造函数出错", ex);
            }
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public MFastAdd Copy()
        {
            // Builds the new row through the parameterless constructor, so it gets a new key and
            // the default empty lists. Most members go through their setters; bgtCtlType,
            // scheduleText, eftypes, convertName, Brand, ideaName and campaignType are written as
            // fields. eftypes is an array reference, so both rows share one array. Status is
            // copied, but VStatus and OIndex are not. EshopType, MediaPackage, DeepLinkOnly, the
            // targeting strings from Region to AutoExpansion, Materialstyle, Title, SubTitle and
            // the image, video, Kaiping and Banner fields are not copied and stay null.
            var batchadd = new MFastAdd()
            {
                Status = Status,
                AccountId = accountId,
                accountname = accountName,
                // 基本信息
                planname = planname,
                Subject = Subject,
                appname = appname,
                openurl = openurl,
                appurl = appurl,
                budget = budget,
                bgtCtlType = bgtCtlType,
                promotetime = promotetime,
                scheduleText = scheduleText,
                planpause = planpause,
                groupname = groupname,
                eftypes = eftypes,
                deliverytype = deliverytype,
                Bidtype = Bidtype,
                paymode = paymode,
                Linktype = Linktype,
                lplink = lplink,
                convertName = convertname,
                targetconvert = targetconvert,
                IsSkipStageOne = IsSkipStageOne,
                Bid = Bid,
                ocpcbid = ocpcbid,
                optimizedeeptrans = optimizedeeptrans,
                deeptranstype = deeptranstype,
                deepocpcbid = deepocpcbid,
                AtpFeedId = AtpFeedId,
                atp = atp,
                grouppause = grouppause,
                ideatype = ideatype,
                Brand = Brand,
                userportrait = userportrait,
                url = url,
                DownloadUrl = DownloadUrl,
                monitorurl = monitorurl,
                exposureurl = exposureurl,
                ideapause = ideapause,
                ideacontent = ideacontent,
                IdeaTypeVal = IdeaTypeVal,
                ideaName = ideaName,
                campaignType = campaignType
            };
            // Plan and Group are duplicated through their own Copy methods, and a null Plan or
            // Group stays null in the copy.
            batchadd.Plan = Plan?.Copy();
            batchadd.Group = Group?.Copy();
            // When Idea or IdeaGridItems is null, the copy gets null in place of the constructor's
            // empty list. Otherwise each element is copied through its own Copy, with false passed
            // for grid items.
            batchadd.Idea = Idea?.Select(idea => idea.Copy()).ToList();
            batchadd.IdeaGridItems = IdeaGridItems?.Select(idea => idea.Copy(false)).ToList();
            // These three are set through their setters after the initializer. CreateIdea reads
            // naurl's neighbours ulink and ulinkscheme from the row, so a copy without them would
            // build ideas without deeplinks.
            batchadd.naurl = naurl;
            batchadd.ulink = ulink;
            batchadd.ulinkscheme = ulinkscheme;
            return batchadd;
        }
        /// <summary>
        /// 校验数据有效性
        /// </summary>
        public bool Verify(int aSubject, int? aBidtype)
        {
            // Checks run in a fixed order. The first failure sets LocalErro with its message and
            // returns false; reaching the end sets None and returns true. Plan is read without a
            // null test, while a null Group skips every unit check. Verify also changes data: it
            // can zero bids, fill the display Bidtype and clear userportrait. This first check
            // requires app info with a non-empty AppName for any subject other than Application
            // and Store.
            if (aSubject != (int)ESubject.Application && aSubject != (int)ESubject.Store &&
                (Plan.Appinfo == null || string.IsNullOrEmpty(Plan.Appinfo.AppName)))
            {
                this.SetStatus(EBachAddState.LocalErro, "【应用名称】不能为空!");
                return false;
            }
            // Game needs a DocId above 0; both null and 0 fail.
            if (aSubject == (int)ESubject.Game && (Plan.Appinfo.DocId == null || Plan.Appinfo.DocId <= 0))
            {
                this.SetStatus(EBachAddState.LocalErro, "【应用ID】不能为空!");
                return false;
            }
            // App needs a non-empty AppUrl in the app info.
            if (aSubject == (int)ESubject.App && string.IsNullOrEmpty(Plan.Appinfo.AppUrl))
            {
                this.SetStatus(EBachAddState.LocalErro, "【应用URL】不能为空!");
                return false;
            }
            // Budget must be set and either 0 or between 50 and 9999999.99 inclusive. For example,
            // 0 passes as no limit, 49.99 fails, 50 passes and 10000000 fails.
            if (Plan.Budget == null || ((Plan.Budget == 0) || (Plan.Budget >= 50 && Plan.Budget <= 9999999.99)) == false)
            {
                this.SetStatus(EBachAddState.LocalErro, "当前账户出价模式无法设置50元以下或999999元以上预算!!");
                return false;
            }
            // Only a null value fails; any set value passes.
            if (Plan.Bgtctltype == null)
            {
                this.SetStatus(EBachAddState.LocalErro, "【分时折扣】不能为空!");
                return false;
            }
            // The start is compared with today's date at midnight, so a start of today passes even
            // late in the day, and only earlier days fail. An unset start skips this check and the
            // next one.
            if (Plan.StartTime != null && Plan.StartTime < DateTime.Now.Date)
            {
                this.SetStatus(EBachAddState.LocalErro, "【推广开始时间】不能小于当前时间");
                return false;
            }
            // Checked only when both dates are set; equal start and end dates pass.
            if (Plan.EndTime != null && Plan.StartTime != null && Plan.EndTime < Plan.StartTime)
            {
                this.SetStatus(EBachAddState.LocalErro, "【推广开始时间】不能大于【推广结束时间】");
                return false;
            }
            // Only a null schedule fails; its content is not inspected.
            if (Plan.Schedule == null)
            {
                this.SetStatus(EBachAddState.LocalErro, "【投放日程】不能为空!");
                return false;
            }
            // Everything in this block applies only when Group exists; a null Group goes straight
            // to the idea checks.
            if (Group != null)
            {
                // Skipping the cold-start stage forces Bid to 0 before any bid check. This is why
                // the later Bid range and null checks both exempt the skip case.
                if (Group.Ocpc?.IsSkipStageOne != null && Group.Ocpc?.IsSkipStageOne == true)
                {
                    Group.Bid = 0;
                }
                // For PayMode 1, a missing Bid or OcpcBid becomes 0, because an unset nullable
                // value prints as an empty string. Ocpc is non-null inside this branch, since
                // PayMode was read through it. For example, a null OcpcBid becomes 0, passes the
                // later null check, and then fails the 0.30 lower bound.
                if (Group.Ocpc?.PayMode == 1)
                {
                    if (string.IsNullOrWhiteSpace(Group.Bidtype.ToString()))
                    {
                        Group.Bidtype = Group.Bidtype;
                    }
                    if (string.IsNullOrWhiteSpace(Group.Bid.ToString()))
                    {
                        Group.Bid = 0;
                    }
                    if (string.IsNullOrWhiteSpace(Group.Ocpc?.OcpcBid.ToString()))
                    {
                        Group.Ocpc.OcpcBid = 0;
                    }
                }
                // For PayMode 2, Bid is always zeroed, and the later Bid null check is skipped for
                // this mode.
                if (Group.Ocpc?.PayMode == 2)
                {
                    Group.Bidtype = Group.Bidtype;
                    Group.Bid = 0;
                }
                // A blank display bid type is filled from the caller's aBidtype. A null aBidtype
                // leaves it blank.
                if (string.IsNullOrEmpty(Bidtype))
                {
                    Bidtype = ExportHelper.BidtypeToChinese(aBidtype.GetValueOrDefault());
                }
                // An empty or null unit name fails before the traffic type is looked at.
                if (string.IsNullOrEmpty(Group.GroupName))
                {
                    this.SetStatus(EBachAddState.LocalErro, "【单元名称】不能为空!");
                    return false;
                }
                // Only a null Ftypes array fails; an empty array passes.
                if (Group.Ftypes == null)
                {
                    this.SetStatus(EBachAddState.LocalErro, "【流量类型】不能为空!");
                    return false;
                }
                // These test the row's own monitorurl and exposureurl strings, not Group fields.
                // Blank values are allowed; only non-blank ones must satisfy
                // StringHelper.IsHttpHeader. CreateIdea later copies these same strings into each
                // idea's material.
                if (StringHelper.IsHttpHeader(monitorurl) == false && string.IsNullOrWhiteSpace(monitorurl) == false)
                {
                    this.SetStatus(EBachAddState.LocalErro, "监控链接格式错误");
                    return false;
                }
                if (StringHelper.IsHttpHeader(exposureurl) == false && string.IsNullOrWhiteSpace(exposureurl) == false)
                {
                    this.SetStatus(EBachAddState.LocalErro, "曝光监测地址格式错误");
                    return false;
                }
                // Under Application with oCPC, the landing page LpUrl is required. A null Ocpc
                // also fails, since the ?. chain yields null.
                if (aSubject == (int)ESubject.Application)
                {
                    if (aBidtype == (int)EBidType.oCPC)
                    {
                        if (string.IsNullOrEmpty(Group.Ocpc?.LpUrl))
                        {
                            this.SetStatus(EBachAddState.LocalErro, "【落地页】不能为空!");
                            return false;
                        }
                    }
                }
                // For oCPC, PayMode, AppTransId and TransType must all be present, and both ids
                // must be above 0. A null Ocpc fails the first of these. Null ids need their own
                // test because a lifted comparison such as null <= 0 is false.
                if (aBidtype == (int)EBidType.oCPC)
                {
                    if (Group.Ocpc?.PayMode == null)
                    {
                        this.SetStatus(EBachAddState.LocalErro, "【投放类型】不能为空!");
                        return false;
                    }
                    if (Group.Ocpc?.AppTransId == null || Group.Ocpc?.AppTransId <= 0)
                    {
                        this.SetStatus(EBachAddState.LocalErro, "【转化目标链接】不能为空!");
                        return false;
                    }
                    if (Group.Ocpc?.TransType == null || Group.Ocpc?.TransType <= 0)
                    {
                        this.SetStatus(EBachAddState.LocalErro, "【转化目标名称】不能为空!");
                        return false;
                    }
                    // Bid ranges are enforced only when Plan.CampaignType is 1; other campaign
                    // types skip them.
                    if (Plan.CampaignType == 1)
                    {
                        if (Group.Ocpc?.OcpcBid == null)
                        {
                            this.SetStatus(EBachAddState.LocalErro, "【OCPC出价】不能为空!");
                            return false;
                        }
                        // For PayMode 2, OcpcBid must lie between 0.30 and 99999.99 inclusive; for
                        // example, 0.29 fails and 0.30 passes.
                        if (Group.Ocpc?.PayMode == 2 && (Group.Ocpc?.OcpcBid < 0.30 || Group.Ocpc?.OcpcBid > 99999.99))
                        {
                            this.SetStatus(EBachAddState.LocalErro, "【CPM出价】不能小于0.30!");
                            return false;
                        }
                        // For PayMode 1 without the cold-start skip, Bid must be in the same
                        // range. A Bid that was blank and zeroed earlier fails here, because 0 <
                        // 0.30.
                        if (Group.Ocpc?.PayMode == 1 && Group.Ocpc?.IsSkipStageOne != true && (Group.Bid < 0.30 || Group.Bid > 99999.99))
                        {
                            this.SetStatus(EBachAddState.LocalErro, "【出价】不能小于0.30!");
                            return false;
                        }

                        // OcpcBid for PayMode 1 gets the same range. Because a blank OcpcBid was
                        // already set to 0, the null check above never fires for PayMode 1, and
                        // such a value is rejected here instead.
                        if (Group.Ocpc?.PayMode == 1 && (Group.Ocpc?.OcpcBid < 0.30 || Group.Ocpc?.OcpcBid > 99999.99))
                        {
                            this.SetStatus(EBachAddState.LocalErro, "【出价】和【OCPC出价】不能小于0.30!");
                            return false;
                        }
                    }
                    // When OptimizeDeepTrans is true, a DeepTransType above 0 is required whatever
                    // the campaign type.
                    if (Group.Ocpc?.OptimizeDeepTrans == true)
                    {
                        if (Group.Ocpc?.DeepTransType == null || Group.Ocpc?.DeepTransType <= 0)
                        {
                            this.SetStatus(EBachAddState.LocalErro, "【转化行为类型】不能为空!");
                            return false;
                        }
                        if (Plan.CampaignType == 1)
                        {
                            if (Group.Ocpc?.DeepOcpcBid == null)
                            {
                                this.SetStatus(EBachAddState.LocalErro, "【深度转化出价】不能为空!");
                                return false;
                            }
                            // Three conditions share one message: DeepOcpcBid must be between 0.40
                            // and 9999.99 and must not exceed OcpcBid. The last test is a negated
                            // <=, so a null OcpcBid, which makes the comparison false, also fails.
                            // For example, with OcpcBid 0.50, a DeepOcpcBid of 0.60 fails and 0.45
                            // passes.
                            if (Group.Ocpc?.DeepOcpcBid < 0.40 || Group.Ocpc?.DeepOcpcBid > 9999.99 || !(Group.Ocpc?.DeepOcpcBid <= Group.Ocpc?.OcpcBid))
                            {
                                this.SetStatus(EBachAddState.LocalErro, "【深度转化出价】不能小于0.40!");
                                return false;
                            }
                        }
                    }
                }
                // A null Ocpc counts as not PayMode 2, so the Bid null check applies then. The
                // oCPC skip-stage exemption matches the zeroing at the top of this block.
                if (Group.Ocpc?.PayMode != 2)
                {
                    if (Group.Bid == null && !(aBidtype == (int)EBidType.oCPC && Group.Ocpc?.IsSkipStageOne == true))
                    {
                        this.SetStatus(EBachAddState.LocalErro, "【出价】不能为空!");
                        return false;
                    }
                }
                // ATP and audience are alternatives. With an AtpFeedId set, only -1 is rejected
                // and Audience is not checked; without one, Audience must be set.
                if (Group.AtpFeedId != null)
                {
                    if (Group.AtpFeedId == -1)
                    {
                        this.SetStatus(EBachAddState.LocalErro, "【atp】不能为0!");
                        return false;
                    }
                }
                else if (Group.Audience == null)
                {
                    this.SetStatus(EBachAddState.LocalErro, "【audience】不能为空!");
                    return false;
                }
            }

            // The idea checks run only when the row's ideaName is non-empty; an empty name skips
            // them and goes straight to success.
            if (string.IsNullOrEmpty(IdeaName) == false)//选择创意名称时
            {
                if (IdeaGridItems.Count == 0)
                {
                    this.SetStatus(EBachAddState.LocalErro, "【创意内容】不能为空!");
                    return false;
                }
                if (IdeaGridItems.Count > 0 && string.IsNullOrWhiteSpace(IdeaGridItems[0].Image1))//多创意时无法解析，检测第一个创意值
                {
                    this.SetStatus(EBachAddState.LocalErro, "【创意内容】的图片1不能为空!");
                    return false;
                }
                // Grid items are checked in order, and the reported number is 1-based, so a
                // failure in the first item reads "创意内容1".
                for (int i = 0; i < IdeaGridItems.Count; i++)
                {
                    // Items with style value 102 need both Image2 and Image3 on the grid item
                    // itself, and an empty string fails.
                    if (IdeaGridItems[i].Style == 102)
                    {
                        if (string.IsNullOrEmpty(IdeaGridItems[i].Image3) || string.IsNullOrEmpty(IdeaGridItems[i].Image2))
                        {
                            this.SetStatus(EBachAddState.LocalErro, $"创意内容{i + 1}图片3或图片2不能为空!");
                            return false;
                        }
                    }
                    // For these three image idea types, all three image paths in IdeaContent must
                    // be non-null. Empty strings pass here, unlike the IsNullOrEmpty check above.
                    // Failures report the same message as the style check.
                    if (IdeaGridItems[i].IdeaContent.IdeaTypeInt == (int)EIdeatype.Material_Size_Images_Vertical_1080_1620 ||
                        IdeaGridItems[i].IdeaContent.IdeaTypeInt == (int)EIdeatype.Material_Size_Images_Vertical_Unknow ||
                        IdeaGridItems[i].IdeaContent.IdeaTypeInt == (int)EIdeatype.Material_Size_Images_Horizontal_Unknow)
                    {
                        if (IdeaGridItems[i].IdeaContent.Image1Path == null || IdeaGridItems[i].IdeaContent.Image2Path == null || IdeaGridItems[i].IdeaContent.Image3Path == null)
                        {
                            this.SetStatus(EBachAddState.LocalErro, $"创意内容{i + 1}图片3或图片2不能为空!");
                            return false;
                        }
                    }
                }
                // Brand and portrait are read only from the first grid item, and later items are
                // not checked. A null IdeaContent counts as empty.
                if (string.IsNullOrEmpty(IdeaGridItems[0].IdeaContent?.Brand))
                {
                    this.SetStatus(EBachAddState.LocalErro, "【品牌】不能为空!");
                    return false;
                }
                if (string.IsNullOrEmpty(IdeaGridItems[0].IdeaContent?.UserPortrait))
                {
                    // Before failing, the row's userportrait is set to an empty string, so this
                    // failure also changes the displayed value.
                    userportrait = string.Empty;
                    this.SetStatus(EBachAddState.LocalErro, "【账户头像】不能为空!");
                    return false;
                }
                // Application without oCPC needs the first item's Url. A null aBidtype also counts
                // as not oCPC, so it requires the Url too.
                if (aSubject == (int)ESubject.Application)
                {
                    if (aBidtype != (int)EBidType.oCPC)
                    {
                        if (string.IsNullOrEmpty(IdeaGridItems[0].IdeaContent?.Url))
                        {
                            this.SetStatus(EBachAddState.LocalErro, "【推广链接】不能为空!");
                            return false;
                        }
                    }
                }
            }
            // Success resets the state to None and clears any message left by an earlier failed
            // run of Verify.
            this.SetStatus(EBachAddState.None, "");
            return true;
        }
        /// <summary>
        /// 设置上传状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="erroMsg"></param>
        public void SetStatus(EBachAddState status, string erroMsg = "")
        {
            // Status and VStatus are written together inside one delegate handed to
            // InvokeHelper.BeginInvoke at DispatcherPriority.ApplicationIdle. They change only
            // when that delegate runs, so the boolean Verify returns is the result a caller has at
            // once. Setting Status inside it also refreshes EditVisibility.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.Status = (int)status;
                this.VStatus = erroMsg;
            }), null, true, DispatcherPriority.ApplicationIdle);
        }

        public void SetDisabled()
        {
            // Sets the inherited RowIsDisabled flag through the same InvokeHelper path and
            // priority as SetStatus. Nothing in this class clears the flag again.
            InvokeHelper.BeginInvoke(new Action(() => { this.RowIsDisabled = true; }), null, true, DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// 根据创意行生成创意
        /// </summary>
        internal IdeaEdit CreateIdea(long planId, long groupId, KeyValueItem videoItem, Material material, BatchAddRuleIdeaGridItem gridItem)
        {
            // A null grid item gives null, so callers must handle a missing idea. material must be
            // non-null, because its Elements are read directly below. The fields set further down
            // are written on the object returned by MaterialHelper.Copy.
            if (gridItem == null)
            {
                return null;
            }
            // Materialstyle and ShowMt both take gridItem.Style, while the plan and group ids come
            // from the caller.
            var idea = new IdeaEdit()
            {
                PlanId = planId,
                GroupId = groupId,
                Materialstyle = gridItem.Style,
                IdeaName = gridItem.IdeaName,
                Material = MaterialHelper.Copy(material),
                ShowMt = gridItem.Style
            };
            // A video item with a non-empty key sets Videoid through MyConvert.ToLong, with 0L as
            // the fallback argument. Otherwise Videoid keeps whatever the copied material held.
            if (videoItem != null && !string.IsNullOrEmpty(videoItem.Key))
            {
                idea.Material.Videoid = MyConvert.ToLong(videoItem.Key, 0L);
            }
            // The idea type is chosen from the caller's material, not the copy. It is 1 when
            // Elements is non-null, even if empty, and 0 otherwise.
            if (material.Elements != null)
            {
                idea.ideaType = 1;
            }
            else
            {
                idea.ideaType = 0;
            }
            // Monitor and exposure URLs come from the row, the same strings Verify checked. Empty
            // ulink values become null, so the material carries null rather than an empty string.
            idea.Material.MonitorUrl = monitorurl;
            idea.Material.ExposureUrl = exposureurl;
            idea.Material.UlkUrl = string.IsNullOrEmpty(ulink) ? null : ulink;
            idea.Material.UlkScheme = string.IsNullOrEmpty(ulinkscheme) ? null : ulinkscheme;
            // Pause comes from the row's ideapause text through ExportHelper.PauseToBool. Every
            // idea built from this row gets the same row-level values set here.
            idea.Pause = ExportHelper.PauseToBool(ideapause);
            return idea;
        }
    }
}
