using System;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 落地页创建请求
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 落地页 id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 落地页名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 落地页组件数据描述，json 格式，每个元素为一个落地页组件，详细定义见组件参数
        /// </summary>
        public CompsInfo[] Comps { get; set; }

        /// <summary>
        /// 落地页 url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 业务类型，1 表示 H5 落地页
        /// </summary>
        public int BizType { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

    }

    /// <summary>
    /// 页面组件数据描述
    /// </summary>
    public class CompsInfo
    {
        /// <summary>
        /// 组件 id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 组件类型，1 表示图片组件，以下组件以代码块形式展示，请参考组件 JSON
        /// 示例：https://ad.e.kuaishou.com/rest/doc/resources/ad_page/comp_temp.txt    
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 组件表意名称
        /// 用于说明当前组件是做什么用的，一般需要配置成中文描述
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 组件数据，能够自定义组件的更多属性
        /// </summary>
        public CompsProps Props { get; set; }
    }

    /// <summary>
    /// 组件数据
    /// </summary>
    public class CompsProps
    {
        /// <summary>
        /// 跳转微信小程序的 appId
        /// </summary>
        public long? appId { get; set; }
    }
}
