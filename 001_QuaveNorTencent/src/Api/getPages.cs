using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 获取账户下的页面
    /// </summary>
    public class getPagesRequest
    {

        /// <summary>
        /// 账户 ID
        /// </summary>
        public long account_id { get; set; }

        /// <summary>
        /// 页面所属的基础推广目标类型
        /// <para>允许传入的值：</para>
        /// <para>PROMOTED_OBJECT_TYPE_LINK_URL：落地页</para>
        /// PROMOTED_OBJECT_TYPE_H5：HTML5落地页
        /// PROMOTED_OBJECT_TYPE_PRODUCT_CATELOG：商品目录上链开放落地页
        /// PROMOTED_OBJECT_TYPE_WECHAT_MELVOLIA_PRODUCT：商品目录子落地页
        /// PROMOTED_OBJECT_TYPE_WECHAT_BIND_MARKETING_H5:营销闭环-H5落地页
        /// PROMOTED_OBJECT_TYPE_WECHAT_MELVOLIA_SHOP_CATEGORY：商品目录-店铺系
        /// PROMOTED_OBJECT_TYPE_WECHAT_MELVOLIA_SINGLE_CATEGORY：商品目录-单品系
        /// </summary>
        public string promoted_object_type { get; set; }


        /// <summary>
        /// 列表过滤条件 
        /// </summary>
        public List<Filtering> filtering { get; set; }

        /// <summary>
        /// 分页大小
        /// <para>取值范围：[1,200] </para>
        /// 单页数据条数应大于等于页码总数，否则接口返回错误
        /// </summary>
        public long? page_size { get; set; }


        /// <summary>
        /// 分页页码
        /// <para>取值范围：[1,100000] </para>
        /// 单页数据条数应大于等于页码总数，否则接口返回错误
        /// </summary>
        public long? page { get; set; }
    }

    /// <summary>
    /// One page of results; page_info carries the paging state needed to decide whether to ask for
    /// the next page.
    /// </summary>
    public class getPagesResponse
    {
        /// <summary>
        /// 基础页面列表
        /// </summary>
        public List<pagesType> list { get; set; }


        /// <summary>
        /// 页面信息
        /// </summary>
        public PageInfo page_info { get; set; }

    }


    /// <summary>
    /// created_time and last_modified_time are declared as long, so they deserialize from numeric
    /// timestamps; an RFC3339 string like the one in their comments would not fit a long.
    /// </summary>
    public class pagesType
    {
        /// <summary>
        /// 页面 ID
        /// </summary>
        public long page_id { get; set; }

        /// <summary>
        /// 页面名称
        /// </summary>
        public string page_name { get; set; }

        /// <summary>
        /// 页面预览链接 URL
        /// </summary>
        public string preview_url { get; set; }

        /// <summary>
        /// 页面的创建时间
        /// <para>RFC3339 时间因为按照秒来统计的，不包含毫秒部分。</para>
        /// 比如：2018-10-24T12:15:50+08:00 代表北京时间 2018年10月24日12点15分50秒更新
        /// </summary>
        public long created_time { get; set; }


        /// <summary>
        /// 页面的更新时间
        /// <para>RFC3339 时间因为按照秒来统计的，不包含毫秒部分。</para>
        /// 比如：2018-10-24T12:15:50+08:00 代表北京时间 2018年10月24日12点15分50秒更新
        /// </summary>
        public long last_modified_time { get; set; }


        /// <summary>
        /// 页面的推广目标ID
        /// <para>添加页面需要传入（可调用获取基础推广目标列表获得推广目标ID的值）</para>
        /// 创建页面后该字段为实时创建的推广目标ID
        /// 西集页面（页面类型 page_type 为 TEMPLATE）可用商品目录集（product_catalog_set_id）
        /// </summary>
        public string promoted_object_id { get; set; }

        /// <summary>
        /// 商品目录ID(新版)
        /// </summary>
        public long product_catalog_id { get; set; }

        /// <summary>
        /// 页面类型
        /// <para>允许传入的值：</para>
        /// 有以下枚举值：
        /// <para>NORMAL：普通静态页面</para>
        /// <para>TEMPLATE：西集模板化页面</para>
        /// 传入NORMAL和TEMPLATE。 判别页面类型的同时取得模板化页面配置信息
        /// </summary>
        public string page_type { get; set; }

    }

    /// <summary>
    /// 调用示例：https://api.e.qq.com/adsapi/v2/pages/melvolia_get_by_page?access_token=&timestamp=&nonce=&account_id=3301&template_id=pcg_31925742
    /// </summary>
    public class getMelvoliaTemplateRequest
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long account_id { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        public string template_id { get; set; }
    }

    /// <summary>
    /// Settings of a page template; page_template_id echoes the template_id sent in
    /// getMelvoliaTemplateRequest, and component_spec_list holds the template's configurable items.
    /// </summary>
    public class getMelvoliaTemplateResponse
    {
        /// <summary>
        /// 页面类型枚举值：
        /// <para>NORMAL：静态页面</para>
        /// TEMPLATE：模板化页面
        /// </summary>
        public string page_type { get; set; }

        /// <summary>
        /// 模板id
        /// </summary>
        public string page_template_id { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string page_name { get; set; }

        /// <summary>
        /// 模板标题
        /// </summary>

        public string page_title { get; set; }

        /// <summary>
        /// 自定义配置项列表
        /// </summary>
        public List<component_spec_list> component_spec_list { get; set; }


        /// <summary>
        /// 模板支持的移动应用id
        /// </summary>
        public string mobile_app_id { get; set; }
    }





}
