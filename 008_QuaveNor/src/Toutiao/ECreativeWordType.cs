namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 创意词类型
    /// </summary>
    public enum ECreativeWordType
    {
        /// <summary>
        /// 关键字
        /// </summary>
        [AttachBinderData("关键字")]
        KEYWORD = 0,

        /// <summary>
        /// 地域
        /// </summary>
        [AttachBinderData("地域")]
        REGION = 1,

        /// <summary>
        /// 年龄
        /// </summary>
        [AttachBinderData("年龄")]
        AGE = 2,

        /// <summary>
        /// 星期
        /// </summary>
        [AttachBinderData("星期")]
        WEEK = 3,

        /// <summary>
        /// 日期
        /// </summary>
        [AttachBinderData("日期")]
        DATE = 4,

        /// <summary>
        /// 设备
        /// </summary>
        [AttachBinderData("设备")]
        DEVICE = 5,

        /// <summary>
        /// 省份
        /// </summary>
        [AttachBinderData("省份")]
        PROVINCE = 6,

        /// <summary>
        /// 网络
        /// </summary>
        [AttachBinderData("网络")]
        NETWORK = 7,

        /// <summary>
        /// 饭点
        /// </summary>
        [AttachBinderData("饭点")]
        RICE = 8,

        /// <summary>
        /// 运营商
        /// </summary>
        [AttachBinderData("运营商")]
        CARRIER = 9,
    }
}
