using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 分词推荐开关状态
    /// </summary>
    public enum ESegmentrecommendstatus
    {
        /// <summary>开启</summary>
        [AttachBinderData("开启")]
        open,
        /// <summary>关闭</summary>
        [AttachBinderData("关闭")]
        close,

    }

    /// <summary>
    /// The two ways of serving an ad group's ads, with values starting at 1 so that 0 matches no
    /// member.
    /// </summary>
    public enum EShowProb
    {
        /// <summary>
        /// Label shown in the editor is 优选.
        /// </summary>
        [AttachBinderData("优选")]
        Preferred = 1,
        /// <summary>
        /// Label shown in the editor is 轮替.
        /// </summary>
        [AttachBinderData("轮替")]
        Alternate = 2,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        [AttachBinderData("轮替")] Random = Alternate,
    }

    /// <summary>
    /// 复制/剪切/粘贴类型
    /// </summary>
    public enum CopyCutPasteType
    {
        /// <summary>
        /// Zero means nothing is held for pasting and is also the default value of the enum.
        /// </summary>
        None = 0,
        /// <summary>复制</summary>
        Copy = 1,
        /// <summary>剪切</summary>
        Cut = 2,
    }

    /// <summary>
    /// URL设置条件
    /// </summary>
    public enum ESetURLCondition
    {
        /// <summary>
        /// Zero is the default value, so a field that was never set reads as empty.
        /// </summary>
        [AttachBinderData("空")]
        NONE = 0,
        /// <summary>
        /// Values 1 to 12 follow a fixed order; code that stores or compares them by number depends
        /// on it.
        /// </summary>
        [AttachBinderData("计划名称")]
        PlanName = 1,
        /// <summary>
        /// The plan name written out in full pinyin.
        /// </summary>
        [AttachBinderData("计划拼音")]
        PlanAllSpell = 2,
        /// <summary>
        /// The plan name written as pinyin initials.
        /// </summary>
        [AttachBinderData("计划简拼")]
        PlanFirstSpell = 3,
        /// <summary>
        /// The name, full-pinyin and initials forms repeat for groups, keywords and titles.
        /// </summary>
        [AttachBinderData("组名称")]
        GroupName = 4,
        /// <summary>
        /// Same full-pinyin form as for plans, applied to the group name.
        /// </summary>
        [AttachBinderData("组拼音")]
        GroupAllSpell = 5,
        /// <summary>
        /// Same initials form as for plans, applied to the group name.
        /// </summary>
        [AttachBinderData("组简拼")]
        GroupFirstSpell = 6,
        /// <summary>
        /// Takes the keyword text itself.
        /// </summary>
        [AttachBinderData("关键词名称")]
        WordName = 7,
        /// <summary>
        /// The keyword text written out in full pinyin.
        /// </summary>
        [AttachBinderData("关键词拼音")]
        WordAllSpell = 8,
        /// <summary>
        /// The keyword text written as pinyin initials.
        /// </summary>
        [AttachBinderData("关键词简拼")]
        WordFirstSpell = 9,
        /// <summary>
        /// Takes the ad title text itself.
        /// </summary>
        [AttachBinderData("创意标题名称")]
        TitleName = 10,
        /// <summary>
        /// Only full pinyin is offered for titles; there is no initials form.
        /// </summary>
        [AttachBinderData("创意拼音")]
        TitleAllSpell = 11,
        /// <summary>
        /// The user types the value in directly.
        /// </summary>
        [AttachBinderData("自定义")]
        Custom = 12,
    }

    /// <summary>
    /// 跟踪参数拼写方式
    /// </summary>
    public enum ETrackSpellType
    {
        /// <summary>
        /// Zero is the default, so an unset field spells in full pinyin.
        /// </summary>
        [AttachBinderData("全拼")]
        AllSpell = 0,
        /// <summary>
        /// Spells with pinyin initials only.
        /// </summary>
        [AttachBinderData("首拼")]
        FirstSpell = 1,
        /// <summary>
        /// Keeps the text as it is, with no pinyin.
        /// </summary>
        [AttachBinderData("不拼")]
        NoSpell = 2,
        /// <summary>
        /// The user types the value in directly.
        /// </summary>
        [AttachBinderData("自定义")]
        Custom = 3,
        /// <summary>
        /// Placed at 4 and not at 0, so the default value is AllSpell, not NONE.
        /// </summary>
        [AttachBinderData("无")]
        NONE = 4,
        /// <summary>
        /// Uses a value the system provides instead of a spelled one.
        /// </summary>
        [AttachBinderData("系统参数")]
        System = 5,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        无 = 6,
        系统转换码 = 7,
        自定义 = 8,
    }
}
