namespace QuaveNor.Feed.Kuaishou
{
    // Written from their callers, the 036 KuaiShou client screens (group/target/hosting editors, batch
    // add) and 035: the enums they name under QuaveNor.Feed.Kuaishou and no part declares. Only the members
    // the screens use. The screens cast numbers from their option lists (KeyValueItem.Tag, selected keys)
    // and from stored models onto these, so the numbers are the members' order; the one number the code
    // shows is the app platform (ModulePlatform compares MAppItem.Platform with (int)Android and (int)IOS,
    // the platform's 1 and 2 with 0 for no limit). A member whose name says the same thing as another is
    // an alias of it.

    /// <summary>
    /// 投放平台（应用平台 / 版位平台）
    /// </summary>
    public enum EPlatType
    {
        None = 0,
        Android = 1,
        IOS = 2,
        App = 3,
        CLIENT = 4,
        CSJ = 5,
        KuaiShou = 6,
        KwaiForward = 7,
        Other = 8,
        PCAuto = 9,
        PCOther = 10,
        Wechat = 11,
        API = 12,
        AndroidV4 = 13,
        // 不限：全部平台
        All = None,
        全平台 = None,
        双平台 = None,
        DEFAULT = None,
        iOS = IOS,
        安卓 = Android,
        仅Android = Android,
        安卓应用 = Android,
    }

    /// <summary>
    /// 投放范围 / 场景
    /// </summary>
    public enum EScope
    {
        Default = 0,
        Auto = 1,
        Alliance = 2,
        Companion = 3,
        Deliver = 4,
        Dynamic = 5,
        GoldenSevenPreferred = 6,
        Media = 7,
        NonmarketingTarget = 8,
        Normal = 9,
        Ocpx = 10,
        PLATFORM = 11,
        ProductBrand = 12,
        Stat = 13,
        UnitCreative = 14,
        UnitTarget = 15,
        专属投放 = 16,
        内容全域推广 = 17,
        单个创建 = 18,
        购物袋推广 = 19,
        跨站推广 = 20,
        初始化 = Default,
        常规投放 = Normal,
        // 联盟媒体
        UnionMedia = Alliance,
    }

    /// <summary>
    /// 投放速度
    /// </summary>
    public enum ESpeed
    {
        初始化 = 0,
        JiJi = 1,
        Standard = 2,
        SLOW = 3,
        BasicSpeed = 4,
        Today09Hour24 = 5,
        // 均匀投放
        SmoothBudgetPacing = Standard,
        均匀投放 = Standard,
    }

    /// <summary>
    /// 出价方式
    /// </summary>
    public enum EBidType
    {
        Bid = 0,
        CPM = 1,
        CPA = 2,
        OCPC = 3,
        Oc = 4,
        AppActive = 5,
        AppHide = 6,
    }

    /// <summary>
    /// 行为意向词查询方式
    /// </summary>
    public enum EQueryType
    {
        Keyword = 0,
        App = 1,
        adInsight = 2,
        BY_APP_NAME = App,
    }

    /// <summary>
    /// 过滤已转化人群：the screens only cast the stored level and the selected key onto it.
    /// </summary>
    public enum EFilterConverted
    {
    }

    /// <summary>
    /// 商业兴趣类型
    /// </summary>
    public enum EBusinessInterestType
    {
        Unlimited = 0,
        AllGoods = 1,
        AppointGoods = 2,
    }
}
