namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 设备品牌
    /// </summary>
    public enum EDeviceBrand
    {
        /// <summary>
        /// 荣耀
        /// </summary>
        [AttachBinderData("荣耀")]
        HONOR = 0,

        /// <summary>
        /// 苹果
        /// </summary>
        [AttachBinderData("苹果")]
        APPLE = 1,

        // The iOS entry 065 DeviceBrand drops for Android-only targeting: Apple (an alias).
        [AttachBinderData("苹果")]
        DB_IOS = APPLE,

        /// <summary>
        /// 华为
        /// </summary>
        [AttachBinderData("华为")]
        HUAWEI = 2,

        /// <summary>
        /// 小米
        /// </summary>
        [AttachBinderData("小米")]
        XIAOMI = 3,

        /// <summary>
        /// 三星
        /// </summary>
        [AttachBinderData("三星")]
        SAMSUNG = 4,

        /// <summary>
        /// OPPO
        /// </summary>
        [AttachBinderData("OPPO")]
        OPPO = 5,

        /// <summary>
        /// VIVO
        /// </summary>
        [AttachBinderData("VIVO")]
        VIVO = 6,

        /// <summary>
        /// 魅族
        /// </summary>
        [AttachBinderData("魅族")]
        MEIZU = 7,

        /// <summary>
        /// 金立
        /// </summary>
        [AttachBinderData("金立")]
        GIONEE = 8,

        /// <summary>
        /// 酷派
        /// </summary>
        [AttachBinderData("酷派")]
        COOLPAD = 9,

        /// <summary>
        /// 联想
        /// </summary>
        [AttachBinderData("联想")]
        LENOVO = 10,

        /// <summary>
        /// 乐视
        /// </summary>
        [AttachBinderData("乐视")]
        LETV = 11,

        /// <summary>
        /// 中兴
        /// </summary>
        [AttachBinderData("中兴")]
        ZTE = 12,

        /// <summary>
        /// 中国移动
        /// </summary>
        [AttachBinderData("中国移动")]
        CHINAMOBILE = 13,

        /// <summary>
        /// HTC
        /// </summary>
        [AttachBinderData("HTC")]
        HTC = 14,

        /// <summary>
        /// 小辣椒
        /// </summary>
        [AttachBinderData("小辣椒")]
        PEPPER = 15,

        /// <summary>
        /// 努比亚
        /// </summary>
        [AttachBinderData("努比亚")]
        NUBIA = 16,

        /// <summary>
        /// 海信
        /// </summary>
        [AttachBinderData("海信")]
        HISENSE = 17,

        /// <summary>
        /// 奇酷
        /// </summary>
        [AttachBinderData("奇酷")]
        QIKU = 18,

        /// <summary>
        /// TCL
        /// </summary>
        [AttachBinderData("TCL")]
        TCL = 19,

        /// <summary>
        /// 索尼
        /// </summary>
        [AttachBinderData("索尼")]
        SONY = 20,

        /// <summary>
        /// 锤子手机
        /// </summary>
        [AttachBinderData("锤子手机")]
        SMARTISAN = 21,

        /// <summary>
        /// 360手机
        /// </summary>
        [AttachBinderData("360手机")]
        _360 = 22,

        /// <summary>
        /// 一加手机
        /// </summary>
        [AttachBinderData("一加手机")]
        ONEPLUS = 23,

        /// <summary>
        /// LG
        /// </summary>
        [AttachBinderData("LG")]
        LG = 24,

        /// <summary>
        /// 摩托罗拉
        /// </summary>
        [AttachBinderData("摩托罗拉")]
        MOTO = 25,

        /// <summary>
        /// 诺基亚
        /// </summary>
        [AttachBinderData("诺基亚")]
        NOKIA = 26,

        /// <summary>
        /// 谷歌
        /// </summary>
        [AttachBinderData("谷歌")]
        GOOGLE = 27,
    }
}
