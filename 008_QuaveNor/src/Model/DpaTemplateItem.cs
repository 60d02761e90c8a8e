using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 获取到的模板列表实体
    /// </summary>
    public class DpaTemplateItem
    {
        /// <summary>
        /// 模板Id
        /// </summary>
        public int TemplateId { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 模板类型 1 电商卡片 2 电商卡片-落地页 3 电商视频-通投广告 4 电商视频-落地页 5 电商卡片-粉条
        /// </summary>
        public Toutiao.EMaterialType1 TemplateMode { get; set; }

        /// <summary>
        /// 1 商品零售/服装配饰等 2 工业/农业/能源等 3 本地生活/房产建材等 4 文化/娱乐/体育等 5 交通/运输/仓储等 6 美容/家居/生活服务等 7 公共服务等 8 旅游/餐饮等 9 教育/培训等
        /// </summary>
        public int? Industry { get; set; }

        /// <summary>
        /// 是否是行业模板 false 为否 true 为是 不传以通用模板处理
        /// </summary>
        public bool? IsPublic { get; set; }

        /// <summary>
        /// 模板数据列表
        /// </summary>
        public List<TemplateData> TemplateDataList { get; set; }
    }

    /// <summary>
    /// 模板数据对象
    /// </summary>
    public class TemplateData
    {
        /// <summary>
        /// 模板跳转链接
        /// </summary>
        public string WebUrl { get; set; }

        /// <summary>
        /// 模板预览图链接
        /// </summary>
        public string TemplateImageUrl { get; set; }
    }
}
