using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 计划拒绝数据
    /// </summary>
    public class AdReject
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? AdId { get; set; }

        /// <summary>
        /// 拒绝原因。可能为一个或多个，包括：
        /// 黄赌毒：黄赌毒类非法/敏感（黄赌毒为敏感字段）
        /// 公众人物：公众人物涉及
        /// 虚假夸大：存在虚假夸大内容
        /// 医药器械：医药器械相关高危内容
        /// 竞品互推：互推/竞品相关
        /// 生命财产：涉及个人生命财产安全风险
        /// 微信/支付宝：微信/支付宝相关
        /// 恶意软件：恶意软件(APP专用)
        /// APP跳转：落地页跳转问题(APP专用)
        /// 原创保护：侵犯原创权利或侵犯商标权利
        /// APP下载安全问题：APP下载安全问题(APP专用)
        /// 百科：需精简为百科站点简介
        /// 内容：投放内容必须是简体中文
        /// 标题：标题需为新闻形式
        /// 封面：视频封面需设置为非特殊情况或与素材内容一致
        /// 视频：视频是非第3方外链（如爱奇艺，自媒体，秒拍等视频站点）
        /// 按钮：需添加外跳行动按钮
        /// VTR：需优化VTR广告VTR内容
        /// 色情：色情、低俗、擦边球、恶心信息、媚俗类信息
        /// 就业虚假：招聘信息虚假、夸大、违反国家劳动法
        /// 交友不当：婚恋交友信息虚假、夸大
        /// 虚假欺诈：虚假欺骗
        /// 色情：低俗热舞、色情擦边
        /// 丑化：丑化抹黑
        /// 暴力：暴力血腥、令人不适
        /// 不雅：着装不雅
        /// 低俗擦边：低俗擦边
        /// 伦理敏感：伦理敏感
        /// 匿名举报：匿名举报
        /// 盗版站点：盗版站点
        /// 引人恐慌：引人恐慌
        /// 诱惑传播：虚假传播诈骗、谣言激发，引发受众行为盲从、不当传播行为
        /// 敏感话题：敏感话题/争议言论
        /// 用户口碑：损害用户网媒平台口碑
        /// 网站问题：网站问题（网站安全、风险、搜索降权等各类平台判定为风险站点/帐户、不可信站点）
        /// 恶意劫持：引导下载恶意插件、微信二维码劫持、强制下载（针对app类）
        /// </summary>
        public List<RejectData> RejectData { get; set; }
    }

    /// <summary>
    /// 拒绝内容
    /// </summary>
    public class RejectData
    {
        /// <summary>
        /// 拒绝项目
        /// </summary>
        public string RejectItem { get; set; }

        /// <summary>
        /// 拒绝原因
        /// </summary>
        public string RejectReason { get; set; }
    }


    /// <summary>
    /// 创意拒绝数据
    /// </summary>
    public class CreativeReject
    {
        /// <summary>
        /// 创意标识
        /// </summary>
        public long? CreativeId { get; set; }

        /// <summary>
        /// 拒绝原因
        /// </summary>
        public List<RejectData> RejectData { get; set; }

        /// <summary>
        /// 素材拒绝数据
        /// </summary>
        public List<MaterialReject> MaterialReject { get; set; }
    }


    /// <summary>
    /// 素材拒绝数据
    /// </summary>
    public class MaterialReject
    {
        /// <summary>
        /// 素材类型
        /// </summary>
        public int? MaterialType { get; set; }

        /// <summary>
        /// 素材图片标签名。
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 图片ID。
        /// </summary>
        public List<string> ImageId { get; set; }

        /// <summary>
        /// 视频素材ID。
        /// </summary>
        public string VideoId { get; set; }

        /// <summary>
        /// 创意创建时间格式例如：2019-06-30 19:38:59。
        /// </summary>
        public string CreativeCreateTime { get; set; }

        /// <summary>
        /// 创意修改时间格式例如：2019-06-30 19:38:59。
        /// </summary>
        public string CreativeModifyTime { get; set; }

        /// <summary>
        /// 拒绝原因。
        /// </summary>
        public string RejectReason { get; set; }
    }
}
