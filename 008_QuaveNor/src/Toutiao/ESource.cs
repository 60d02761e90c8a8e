using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 人群包类型
    /// 与API可能差别
    /// </summary>
    public enum ESource
    {
        /// <summary>
        /// 上传
        /// </summary>
        [AttachBinderDataAttribute("上传")]
        CUSTOM_AUDIENCE_TYPE_UPLOAD = 0,
        /// <summary>
        /// 扩展
        /// </summary>
        [AttachBinderDataAttribute("扩展")]
        CUSTOM_AUDIENCE_TYPE_EXTEND = 1,
        /// <summary>
        /// 运算
        /// </summary>
        [AttachBinderDataAttribute("运算")]
        CUSTOM_AUDIENCE_TYPE_OPERATE = 2,
        /// <summary>
        /// 规则
        /// </summary>
        [AttachBinderDataAttribute("规则")]
        CUSTOM_AUDIENCE_TYPE_RULE = 3,
        /// <summary>
        /// 文件数据源上传
        /// </summary>
        [AttachBinderDataAttribute("文件数据源上传")]
        CUSTOM_AUDIENCE_TYPE_DATA_SOURCE = 4,
        /// <summary>
        /// 第三方数据规则
        /// </summary>
        [AttachBinderDataAttribute("第三方数据规则")]
        CUSTOM_AUDIENCE_TYPE_THIRD_PARTY = 5,
        /// <summary>
        /// 品牌DMP规则包
        /// </summary>
        [AttachBinderDataAttribute("品牌DMP规则包")]
        CUSTOM_AUDIENCE_TYPE_BRAND = 6,
        /// <summary>
        /// 好友扩展
        /// </summary>
        [AttachBinderDataAttribute("好友扩展")]
        CUSTOM_AUDIENCE_TYPE_FRIEND = 7,
        /// <summary>
        /// 运营主题
        /// </summary>
        [AttachBinderDataAttribute("运营主题")]
        CUSTOM_AUDIENCE_TYPE_THEME = 8,
        /// <summary>
        /// 金融数据
        /// </summary>
        [AttachBinderDataAttribute("金融数据")]
        CUSTOM_AUDIENCE_TYPE_FINANCE = 9,
        /// <summary>
        /// pack_rule运算
        /// </summary>
        [AttachBinderDataAttribute("pack_rule运算")]
        CUSTOM_AUDIENCE_TYPE_PACK_RULE = 10,
        /// <summary>
        /// 一键拓展
        /// </summary>
        [AttachBinderDataAttribute("一键拓展")]
        CUSTOM_AUDIENCE_TYPE_ONE_KEY = 11,
        /// <summary>
        /// 抖+粉丝合并包
        /// </summary>
        [AttachBinderDataAttribute("抖+粉丝合并包")]
        CUSTOM_AUDIENCE_TYPE_DOU_PLUS = 12
    };
}
