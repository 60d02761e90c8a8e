using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    public partial class AdcreativesService
    {
        /// <summary>
        /// 获取程序化创意入参
        /// </summary>
        public class AdcreativeTypeGet
        {
            /// <summary>账户Id</summary>
            public long accountId { get; set; }

            /// <summary>是否包含被删除的目标</summary>
            public bool? is_deleted { get; set; }

            /// <summary>页数</summary>
            public int? page { get; set; }

            /// <summary>页面大小</summary>
            public int? page_size { get; set; }

            /// <summary>营销目标筛选 - 链接页类型与本身的推广对象是否兼容</summary>
            public bool? link_page_type_compatible { get; set; }

            /// <summary>过滤条件告诉，详见调用示例，条件：ADCREATIVE_ID CAMPAIGN_ID ADGROUP_ID</summary>
            public List<Filtering> filtering { get; set; }
        }


        /// <summary>
        /// 获取程序化创意基本类型
        /// </summary>
        public partial class AdcreativeType_get
        {
            /// <summary>广告系列 ID</summary>
            public long campaign_id { get; set; }

            /// <summary>创意ID</summary>
            public long adcreative_id { get; set; }

            /// <summary>创意元素类型名称</summary>
            public string adcreative_name { get; set; }

            /// <summary>程序化创意模板ID</summary>
            public long? adcreative_template_id { get; set; }

            /// <summary>创意元素</summary>
            public getAdcreativeTemplatesResponse adcreative_elements { get; set; }
          

            /// <summary>链接页类型</summary>
            public string link_page_type { get; set; }

            /// <summary>链接文案类型</summary>
            public string link_name_type { get; set; }


            /// <summary>推广目的 - 链接页配置</summary>
            public linkPageSpec link_page_spec { get; set; }
        }

    }
}
