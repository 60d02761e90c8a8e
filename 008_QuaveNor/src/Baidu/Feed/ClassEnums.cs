using System.ComponentModel;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// Values are stored as int, so changing a number breaks existing stored values.
    /// </summary>
    public enum EMpType : int
    {
        /// <summary>
        /// 0 is also default(EMpType), so an unset field reads as Target.
        /// </summary>
        Target = 0,//定向
        Shield = 1,//屏蔽
        // 013 ModuleMedia/TargetCreateControl/NewTargetCreateControl: the custom package of the targeting
        // (bind type 1) and shielding (bind type 2) logic under the names they give it.
        媒体媒体包 = Target,
        DtList = Target,
        白名单定向包 = Target,
        版位媒体包 = Shield,
        UaList = Shield,
        黑名单定向包 = Shield,
        // 013 BatchAddPublishItem's library packages (the ones it offers for the targeting logic) (alias, a choice).
        MpTypeLib = Target,
    }

    /// <summary>
    /// The codes have gaps (4, then 11, 20, 23, 24) because they are read and written as raw ints;
    /// do not renumber them.
    /// </summary>
    public enum EPlanStatus : int
    {
        /// <summary>
        /// 启用
        /// </summary>
        Enable = 0,
        /// <summary>
        /// 计划暂停
        /// </summary>
        PauseSchedule = 1,
        /// <summary>
        /// 暂停
        /// </summary>
        Pause = 2,
        /// <summary>
        /// 计划预算不足
        /// </summary>
        PlanOutOfBudget = 3,
        /// <summary>
        /// 待激活
        /// </summary>
        WaitActivation = 4,
        /// <summary>
        /// 账户预算不足
        /// </summary>
        AccountOutOfBudget = 11,
        /// <summary>
        /// 账户余额不足
        /// </summary>
        BalanceInsuff = 20,
        /// <summary>
        /// 封停
        /// </summary>
        Ban = 23,
        /// <summary>
        /// 应用下架暂停
        /// </summary>
        AppOffLine = 24
    }

    /// <summary>
    /// 优化目标
    /// </summary>
    public enum EOptTarget : int
    {
        /// <summary>
        /// 点击
        /// </summary>
        Click = 1,
        /// <summary>
        /// 展示
        /// </summary>
        Show = 2,
        /// <summary>
        /// 转化
        /// </summary>
        Conv = 3,
        /// <summary>
        /// 点击(CPC)
        /// </summary>
        eCpc = 5,
    }

    /// <summary>
    /// Code 3 is absent; an int 3 still casts to this enum but matches no named member.
    /// </summary>
    public enum ECrowdType : int
    {
        /// <summary>
        /// Apple
        /// Identifier For Advertisers
        /// 原始输入格式如示例：
        /// AEBE52E7-03EE-455A-B3C4-E57283966239
        /// 不区分大小写。
        /// </summary>
        [Description("Apple Identifier For Advertisers")]
        IDFA=1,
        /// <summary>
        /// 手机设备号，格式为Android specification规定的15位或14位数字，暂不支持IMEI md5人群包
        /// </summary>
        [Description("手机设备号,格式为15位或14位数字")]
        IMEI=2,
        /// <summary>
        /// 加密后的手机号，格式为32位大写md5字符串，暂不支持未加密的人群包
        /// </summary>
        [Description("加密后的手机号，格式为32位大写md5字符串")]
        PhoneNumberMD5=4,
        /// <summary>
        /// IDFA md5加密
        /// </summary>
        [Description("IDFA md5加密")]
        IDFAMD5=5,
        /// <summary>
        /// IMEIMD5加密
        /// </summary>
        [Description("IMEIMD5加密")]
        IMEIMD5=6,
    }

    /// <summary>
    /// Unset fields default to 0, which is not a defined status.
    /// </summary>
    public enum ECrowdStatus : int
    {
        /// <summary>
        /// 正在计算，暂时无法使用
        /// </summary>
        InCal=1,
        /// <summary>
        /// 计算完成，可以使用
        /// </summary>
        Effective=2,
        /// <summary>
        /// 计算失败，暂时无法使用
        /// </summary>
        UnEffective=3
    }

    /// <summary>
    /// 移动端链接类型
    /// </summary>
    public enum EObjectiveType : int 
    {
        /// <summary>
        /// 网页链接
        /// </summary>
        Net=1,
        /// <summary>
        /// iOS原生应用
        /// </summary>
        IOSApp=2,
        /// <summary>
        /// Android原生应用
        /// </summary>
        AndroidApp=3,
        // 013 BatchAddStrategyList's lead subject (the one whose link groups it shows): the web-link
        // subject that lead pages run under (an alias, a choice).
        EObjectiveTypeLead=Net
    }

    /// <summary>
    /// 0 is Mobile, so an unset value reads as Mobile.
    /// </summary>
    public enum EFlowType : int 
    {
        /// <summary>
        /// An unset value reads as Mobile because it is 0.
        /// </summary>
        Mobile=0,
        Computer=1
    }
}
