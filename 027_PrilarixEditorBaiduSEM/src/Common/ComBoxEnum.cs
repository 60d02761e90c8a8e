namespace Prilarix.Editor.BaiduSEM.Common
{
    using Prilarix.Common;
    /// <summary>
    /// 出价偏好
    /// </summary>
    public enum EBidPrefer
    {
        /// <summary>计算机设备优先</summary>
        [AttachBinderData("计算机设备优先")]
        PC = 1,
        /// <summary>移动设备优先</summary>
        [AttachBinderData("移动设备优先")]
        Mobile = 2,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        快思考 = 3,
        精打细算 = 4,
    }

    /// <summary>
    /// Values are bit flags that can be combined, with IOS = 1, Android = 2 and Other = 4, so
    /// combined members are their OR.
    /// </summary>
    public enum EAdPlatformOS
    {
        /// <summary>苹果系统</summary>
        [AttachBinderData("IOS")]
        IOS = 1,
        /// <summary>安卓系统</summary>
        [AttachBinderData("Android")]
        Android = 2,

        /// <summary>
        /// Declared before IOS_Android, but members are matched by value, not by position.
        /// </summary>
        [AttachBinderData("其他")]
        Other = 4,
        /// <summary>苹果系统|安卓系统</summary>
        [AttachBinderData("IOS/Android")]
        IOS_Android = 3,
        /// <summary>
        /// IOS | Other gives 1 | 4 = 5.
        /// </summary>
        [AttachBinderData("IOS/其他")]
        IOS_Other = 5,
        /// <summary>
        /// Android | Other gives 2 | 4 = 6.
        /// </summary>
        [AttachBinderData("Android/其他")]
        Android_Other = 6,
        /// <summary>
        /// All three flags set gives 1 | 2 | 4 = 7.
        /// </summary>
        [AttachBinderData("IOS/Android/其他")]
        IOS_Android_Other = 7
    }

    /// <summary>
    /// 设备偏好
    /// </summary>
    public enum EDevicePreference
    {
        /// <summary>全部设备</summary>
        [AttachBinderData("全部设备")]
        integration,
        /// <summary>移动设备优先</summary>
        [AttachBinderData("移动设备优先")]
        mobile
    }

    /// <summary>
    /// 关键词属性-关键种类
    /// </summary>
    public enum EAdtype
    {
        /// <summary>普通词</summary>
        [AttachBinderData("关键词")]
        Ordinary = 0,
        /// <summary>定向推广词</summary>
        [AttachBinderData("网址")]
        Directional = 6,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        [AttachBinderData("关键词")] BaiduWeb = Ordinary,
    }

    /// <summary>
    /// 关键词属性-匹配模式
    /// </summary>
    public enum EKeyWordMatchType
    {
        /// <summary>精确匹配</summary>
        [AttachBinderData("精确匹配")]
        Accurate = 1,
        /// <summary>短语匹配</summary>
        [AttachBinderData("短语匹配")]
        Phrase = 2,
        /// <summary>智能匹配</summary>
        [AttachBinderData("智能匹配")]
        Intelligent = 3,
    }

    /// <summary>
    /// 计划推广状态
    /// </summary>
    public enum EPause
    {
        /// <summary>启用</summary>
        [AttachBinderData("启用")]
        enable,
        /// <summary>暂停</summary>
        [AttachBinderData("暂停")]
        pause,
        // Bll/BIndustryUrlEditor (EPause.No) and Bll/BPlan.WordEdit (EPause.Start): not paused.
        [AttachBinderData("启用")]
        No = enable,
        [AttachBinderData("启用")]
        Start = enable,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        [AttachBinderData("启用")] Active = enable,
        PausePC = 3,
        PausePCAndPhone = 4,
        [AttachBinderData("暂停")] Paused = pause,
        [AttachBinderData("启用")] Run = enable,
        [AttachBinderData("启用")] Running = enable,
        [AttachBinderData("启用")] RunningEffective = enable,
    }

}
