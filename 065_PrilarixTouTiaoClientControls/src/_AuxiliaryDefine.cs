/*
 * Declares the shared enums and small interfaces that the client controls use to name distribution
 * levels, local material and report kinds, smart-add landing types, batch-copy edit types, fields
 * and statuses, and device brands. Many members carry an AttachBinderData attribute holding a
 * Chinese display label, so a binder can show that label instead of the member name. The
 * interfaces describe a control that exposes an image item, a copyable value tied to a platform,
 * an account and a material, and a filter that stores a T and returns it wrapped in a Result.
 */
using System;

using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Model;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 投放级别
    /// </summary>
    public enum EDistributionLevel
    {
        /// <summary>
        /// 计划
        /// </summary>
        Plan,

        /// <summary>
        /// 组
        /// </summary>
        Strategy,

        /// <summary>
        /// 定向
        /// </summary>
        Audience,

        /// <summary>
        /// 行为兴趣标签
        /// </summary>
        TagList,

        /// <summary>
        /// 创意
        /// </summary>
        Idea,

        // SmartAddImportTemplate's level for a whole project (numbered after the largest: a choice).
        Project = 5
    }

    public enum ETextWithWordPackageType
    {
        Default,
        Rich
    }

    public interface IImageControl
    {
        ModuleIdeaContentNew.ImageItem ImageItem { get; }
    }

    /// <summary>
    /// ValueChanged passes the sender itself, so a handler can read Value, Plat, AccountId and
    /// MaterialId from its one argument. GetValueView returns an object separate from Value.
    /// </summary>
    public interface INewCopyValue
    {
        object GetValueView();

        object Value { get; set; }

        EPlatform Plat { get; set; }

        long AccountId { get; set; }

        long MaterialId { get; set; }

        event Action<INewCopyValue> ValueChanged;
    }

    /// <summary>
    /// Entity kinds use 1–6 and report kinds 11–18, so for Account, Group, Plan, Idea and Keyword
    /// the report is the entity value plus 10 (Plan 3 gives PlanReport 13). The search-word, region
    /// and live-room reports have no entity counterpart. No member is 0, so
    /// default(ELocalMateriayType) names no member.
    /// </summary>
    public enum ELocalMateriayType
    {
        [AttachBinderData("账户")]
        Account = 1,
        [AttachBinderData("推广组")]
        Group = 2,
        [AttachBinderData("推广计划")]
        Plan = 3,
        [AttachBinderData("创意")]
        Idea = 4,
        [AttachBinderData("程序化创意")]
        ProceduralIdea = 5,
        [AttachBinderData("关键词")]
        Keyword = 6,

        [AttachBinderData("账户报告")]
        AccountReport = 11,
        [AttachBinderData("推广组报告")]
        GroupReport = 12,
        [AttachBinderData("推广计划报告")]
        PlanReport = 13,
        [AttachBinderData("创意报告")]
        IdeaReport = 14,
        [AttachBinderData("关键词报告")]
        KeywordReport = 15,
        [AttachBinderData("搜索词报告")]
        SearchwordReport = 16,
        [AttachBinderData("地域报告")]
        RegionReport = 17,
        [AttachBinderData("直播间报告")]
        LiveRoomReport = 18,

    }

    /// <summary>
    /// 智能跳转类型（上线即创建）
    /// </summary>
    public enum ESmartddLanding
    {
        /// <summary>
        /// Only 0–10 carry an AttachBinderData label. OpenPage, XiaoChengXu and
        /// IntelligendOrientation have none, so a lookup of their display text finds no attribute.
        /// </summary>
        [AttachBinderData("销售线索收集")]
        LINK = 0,
        [AttachBinderData("应用推广Android")]
        Android = 1,
        [AttachBinderData("应用推广IOS")]
        IOS = 2,
        [AttachBinderData("快应用")]
        QUICK_APP = 3,
        [AttachBinderData("商品目录推广")]
        DPA = 4,
        [AttachBinderData("商品推广（鲁班）")]
        GOODS = 5,
        [AttachBinderData("门店推广")]
        STORE = 6,
        [AttachBinderData("抖音号推广")]
        AWEME = 7,
        [AttachBinderData("电商店铺推广")]
        SHOP = 8,
        [AttachBinderData("直播间推广")]
        LIVE = 9,
        [AttachBinderData("头条文章推广")]
        ARTICAL = 10,

        // 065 SmartAdd's page-open, mini-program and smart-targeting landings (numbered after the largest: a choice).
        OpenPage = 11,
        XiaoChengXu = 12,
        IntelligendOrientation = 13,
    }

    #region 批量复制

    /// <summary>
    /// 复制编辑类型
    /// </summary>
    public enum ENewCopyEditType
    {
        /// <summary>
        /// Members are numbered implicitly from Default = 0 to HorizontalCover = 14. The numbers do
        /// not line up with ENewCopyField's members of the same name (BigPic is 3 here and 300007
        /// there), so the two enums match only by name, not by cast.
        /// </summary>
        Default,
        IdeaLogo,
        Switch,
        //单图
        BigPic,
        //小图
        SmallPic,
        //三小图组图
        ThreePic,
        //三动态组图
        Gif,
        //竖版图片
        VerticalPic,
        //竖版视频
        VerticalVideo,
        //竖版视频封面
        VerticalCover,
        //横版视频
        HorizontalVideo,
        //横版视频封面
        HorizontalCover
    }

    /// <summary>
    /// The leading digit groups members by level: 1 is Group, 2 Plan, 3 Idea, 4 Keyword and 5
    /// SEMIdea. The member ending in 00001 names the level itself, and the later numbers are its
    /// fields. For example, Price is 400002, and 400002 / 100000 gives 4, the same as Keyword.
    /// </summary>
    public enum ENewCopyField
    {
        [AttachBinderData("推广组")]
        Group = 100001,
        Plan = 200001,
        Idea = 300001,
        Keyword = 400001,
        SEMIdea = 500001,

        Android = 200002,
        IOS = 200003,
        DownloadUrl = 200004,
        Convert = 200005,
        DeepBidType = 200006,
        Industry = 200007,

        IdeaLogo = 200008,
        TargetingPackage = 200009,

        Audiences = 200010,
        AudiencesExcept = 200011,
        TargetingInterest = 200012,
        TargetingWord = 200013,
        UmInterest = 200014,

        Component = 300002,
        WebUrl = 300003,
        ExternalUrl = 300004,
        HorizontalVideo = 300005,
        HorizontalCover = 300006,

        /// <summary>
        /// 大图
        /// </summary>
        BigPic = 300007,

        /// <summary>
        /// 小图
        /// </summary>
        SmallPic = 300008,

        /// <summary>
        /// 3小图
        /// </summary>
        ThreePic = 300009,

        /// <summary>
        /// 3动态组图
        /// </summary>
        Gif = 300010,

        /// <summary>
        /// 竖版图片
        /// </summary>
        VerticalPic = 300011,


        Price = 400002,

        KeywordTargetUrl = 400003,

        MatchType = 400004,


        Desc = 500002,

        ShowUrl = 500003,

        SEMIdeaTargetUrl = 500004,

        ShowMode = 500005,
        // ModuleNewCopy names these (numbered after the largest: a choice).
        None = 500006,
        SwitchItem = 500007,
        PlanName = 500008,
        GroupName = 500009,
    }


    /// <summary>
    /// Unknown is 0, so a field left at its default reads as Unknown, which is also NotPublish.
    /// Because the two names share one value, ToString may return either of them.
    /// </summary>
    public enum ENewCopyPublishStatus
    {
        Unknown,
        Success,
        Fail,
        // ModuleNewCopy's name for a node not published yet: the state it is built with.
        NotPublish = Unknown,
    }

    /// <summary>
    /// Unknown is 0, so a match status that has not been set compares equal to Unknown.
    /// </summary>
    public enum ENewCopyMatchStatus
    {
        Unknown,
        Success,
        Warn,
        Fail,
    }

    #endregion End 批量复制

    /// <summary>
    /// Apple and Android are equal to IOS and ANDROID and carry the same labels, so either spelling
    /// parses to the same value.
    /// </summary>
    public enum EDeviceBrandType
    {
        [AttachBinderData("默认")]
        NONE,
        [AttachBinderData("ANDROID")]
        ANDROID,
        [AttachBinderData("IOS")]
        IOS,
        // 065 SmartAddTarget's names (aliases).
        [AttachBinderData("IOS")]
        Apple = IOS,
        [AttachBinderData("ANDROID")]
        Android = ANDROID,
    }

    namespace Models
    {
        /// <summary>
        /// None is 0, so a status that has not been set reads as None.
        /// </summary>
        public enum ECopyLocalStatus
        {
            None,
            Sucessed,
            Warn,
            Falied
        }
    }

    namespace Interface
    {
        /// <summary>
        /// SetValue takes a bare T, while both the Result property and GetValue return it wrapped
        /// as Result&lt;T&gt;.
        /// </summary>
        public interface IResultFilter<T>
        {
            Models.Result<T> Result { get; }

            Models.Result<T> GetValue();

            void SetValue(T data);            
        }
    }

}
