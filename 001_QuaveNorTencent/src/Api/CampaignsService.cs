using Prilarix.Common;
using QuaveNor.Tencent;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Each public method posts to one campaign endpoint, built as apiurl plus that endpoint's path
    /// constant, and returns the wrapped Result from base.Invoke.
    /// </summary>
    public class CampaignsService : serviceBaisc
    {

        /// <summary>
        /// 广告系列典型运营场景流程如下：
        /// 第一步：登录接口获取accessToken;
        /// 第二步：广告系列创建，通过“广告系列api”创建广告系列;
        /// 第三步：广告组创建，通过“广告组api”创建广告组;
        /// 第四步：推广中心创建，通过“推广中心api” 创建广告或者创意;        
        /// </summary>
        /// <param name="header"></param>
        /// <param name="addCampaign"></param>
        /// <returns></returns>
        public Result<CampaignType_updateRsp> Campaigns_add(AuthHeader header, CampaignType_add addCampaign)
        {
            // Create shares the update response type, so the returned campaign_id is the ID the
            // platform assigned to the new campaign.
            return base.Invoke<CampaignType_updateRsp>(header, apiurl + CampaignsService_CampaignsAdd, addCampaign);
        }

        /// <summary>
        /// campaigns/update
        /// 
        /// 广告系列更新接口
        /// </summary>
        /// <param name="header"></param>
        /// <param name="updateCampaign"></param>
        /// <returns></returns>
        public Result<CampaignType_updateRsp> Campaigns_update(AuthHeader header, CampaignType_update updateCampaign)
        {
            // The whole object is sent, so a daily_budget or speed_mode left null is passed on as
            // null rather than read from the existing campaign here.
            return base.Invoke<CampaignType_updateRsp>(header, apiurl + CampaignsService_CampaignsUpdate, updateCampaign);
        }


        /// <summary>
        /// campaigns/get
        /// 广告系列拉取接口
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public Result<CampaignType_getInfo> Campaigns_get(AuthHeader header, CampaignTypeGetInfoRequest postData)
        {
            // Unlike the other calls, the payload here is a query string built by ParsePostData
            // rather than a request object.
            return base.Invoke<CampaignType_getInfo>(header, apiurl + CampaignsService_CampaignsGet, ParsePostData(postData));
        }

        /// <summary>
        /// Removes one campaign per call. The response object only echoes the campaign_id.
        /// </summary>
        public Result<delete> Campaigns_delete(AuthHeader header, CampaignType_delete campaignType_Delete)
        {
            // The delete request carries a single campaign_id, so deleting several campaigns takes
            // one call each.
            return base.Invoke<delete>(header, apiurl + CampaignsService_CampaignsDelete, campaignType_Delete);
        }
        

        /// <summary>
        /// Builds the query string for campaigns/get. account_id always comes first and carries the
        /// leading "?", so every later parameter can start with "&amp;". For example, account 123
        /// with page 2 gives "?account_id=123&amp;page=2&amp;fields=[...]".
        /// </summary>
        private string ParsePostData(CampaignTypeGetInfoRequest o)
        {
            // Starts empty so the result holds only the query part, with no path.
            string url = string.Empty;
            // accountId is a non-nullable long and is always sent. Left unset, it goes out as 0.
            url = url + "?account_id=" + o.accountId;
            // Null means the parameter is omitted, so the server default applies. A bool is
            // written in lowercase, "true" or "false".
            if (o.is_deleted != null)
            {
                url = url + "&is_deleted=" + (o.is_deleted.Value ? "true" : "false");
            }
            // page and page_size are omitted when null. Any set value is passed through unchecked,
            // including 0 or negative numbers.
            if (o.page != null)
            {
                url = url + "&page=" + o.page;
            }
            if (o.page_size != null)
            {
                url = url + "&page_size=" + o.page_size;
            }
            // A null or empty filter list is left out entirely, never sent as "[]". The list is
            // serialized to JSON and appended URL encoded.
            if (o.filtering != null && o.filtering.Count > 0)
            {
                // The JSON text is escaped before it goes into the query, so characters in filter
                // values such as "&" or "#" stay part of the filtering value.
                url = url + "&filtering=" + System.Uri.EscapeDataString(MyJson.SerializeObject(o.filtering));
            }
            // The field list is fixed and always sent, whatever the caller sets. It matches the
            // properties of CampaignType_get one for one, so a property added there also needs its
            // constant added here, or the response will leave it at its default.
            url = url + "&fields=" + MyJson.SerializeObject(new List<string> { Campaign_id, Campaign_name, Configured_status, Campaign_type, Promoted_object_type, Daily_budget, Budget_reach_date, Created_time, Last_modified_time, Speed_mode, Is_deleted });
            return url;
        }
        /// <summary>
        /// campaigns/add 创建广告系列
        /// </summary>
        public class CampaignType_add {
            /// <summary>
            /// 必填 接入方账户ID
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 必填 广告系列名称，20Bytes，一个汉字占3个字节
            /// </summary>
            public string campaign_name { get; set; }
            /// <summary>
            /// 必填 广告系列类型，可选值为：
            /// 
            /// TRADITION：常规推广
            /// 
            /// VIDEO_EVENT：视频推广产品（仅视频推广产品用户可用）
            /// 
            /// SNS_MOBILE_APP_INSTALL：社交产品导流安装
            /// 
            /// SNS_WATER_FLOW_CAPSULE：原生胶囊
            /// 
            /// SNS_VIDEO_PREFIX_AD：原生视频贴片
            /// 
            /// CPC_GRIDS_ADS：CPC广告（仅CPC广告部门用户可用）
            /// 
            /// TW_AD_2：腾讯新闻广告
            /// </summary>
            public string campaign_type { get; set; }
            /// <summary>
            /// 必填 推广目的类型，可选值为：
            /// 
            /// PROMOTE_APPLICATION_DOWNLOAD：应用下载或使用推广
            /// 
            /// PROMOTE_WEBSITE_VISIT：网页或应用跳转推广
            /// 
            /// PROMOTE_WECHAT_FAN_GROWTH：公众号粉丝数量增长
            /// 
            /// PROMOTE_BRAND_VISIT：应用跳转
            /// 
            /// DIRECT_AD_VIDEO_EVENT：线索收集
            /// 
            /// PROMOTE_PRODUCT_ORDER：商品订单
            /// </summary>
            public string promoted_object_type { get; set; }
            /// <summary>
            /// 可选 日预算。（其中，aMember自助整合精准直连操作方式的日预算设置可参考投放前平台公告《关于自助投广告日消耗变化的通知https://guanggao.qq.com/knowledge/KnowledgeDetail.html?QECET=130556")。
            /// 
            /// 以分为单位，即“human rmb * 100”，N位小数，N=*，其中不包含百，千，万连接词。正整数。下同。
            /// </summary>
            public long? daily_budget { get; set; }
            /// <summary>
            /// 必填 广告系列设置状态，可选值为：
            /// 
            /// AD_STATUS_NORMAL：有效
            /// 
            /// AD_STATUS_SUSPEND：暂停
            /// 
            /// 即如下关系：
            /// 
            /// 字段属于广告组时，以代投平台上的广告组状态选项此参数填写说明一致；
            /// 
            /// 字段属于广告时，以代投平台上的广告状态选项此参数填写说明一致。
            /// 注意：目前只支持将广告暂停状态，不支持将已暂停的广告组或广告激活成功。
            /// </summary>
            public string configured_status { get; set; }
            /// <summary>
            /// 可选 投放速度模式（已提供该能力的客户会有相应通知，4月1日前可能不开放该能力，开放后将在account/update接口部分账户开放默认为SPEED_MODE_STANDARD，选值范围如下：
            /// SPEED_MODE_FAST：快速，系统会在日预算内尽可能多发价稍高的流量，获取更快的投放速度
            /// 
            /// SPEED_MODE_STANDARD：标准，系统会将日预算均匀分配到全天，获取比较均匀的投放速度
            /// 
            /// 仅标准账户，媒体代理商预置账户支持本字段操作
            /// </summary>
            public string speed_mode { get; set; }
        }
        /// <summary>
        /// campaigns/update 1.3.4 更新广告系列 返回值
        /// </summary>
        public class CampaignType_updateRsp { 
            /// <summary>
            /// 广告系列ID
            /// </summary>
            public long campaign_id { get; set; }
        }
        /// <summary>
        /// campaigns/update 1.3.4 更新广告系列
        /// </summary>
        public class CampaignType_update {
            /// <summary>
            /// 必填 账户ID
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 必填 广告系列ID
            /// </summary>
            public long campaign_id { get; set; }
            /// <summary>
            /// 必填 广告系列名称，20Bytes，一个汉字占3个字节
            /// </summary>
            public string campaign_name { get; set; }
            /// <summary>
            /// 必填 广告系列类型，可选值为：
            /// 
            /// TRADITION：常规推广
            /// 
            /// VIDEO_EVENT：视频推广产品（仅视频推广产品用户可用）
            /// 
            /// SNS_MOBILE_APP_INSTALL：社交产品导流安装
            /// 
            /// SNS_WATER_FLOW_CAPSULE：原生胶囊
            /// 
            /// SNS_VIDEO_PREFIX_AD：原生视频贴片
            /// 
            /// CPC_GRIDS_ADS：CPC广告（仅CPC广告部门用户可用）
            /// 
            /// TW_AD_2：腾讯新闻广告
            /// </summary>
            public string campaign_type { get; set; }
            /// <summary>
            /// 可选 日预算。（其中，aMember自助整合精准直连操作方式的日预算设置可参考投放前平台公告《关于自助投广告日消耗变化的通知https://guanggao.qq.com/knowledge/KnowledgeDetail.html?QECET=130556")。
            /// 
            /// 以分为单位，即“human rmb * 100”，N位小数，N=*，其中不包含百，千，万连接词。正整数。下同。
            /// </summary>
            public long? daily_budget { get; set; }
            /// <summary>
            /// 必填 广告系列设置状态，可选值为：
            /// 
            /// AD_STATUS_NORMAL：有效
            /// 
            /// AD_STATUS_SUSPEND：暂停
            /// 
            /// 即如下关系：
            /// 
            /// 字段属于广告组时，以代投平台上的广告组状态选项此参数填写说明一致；
            /// 
            /// 字段属于广告时，以代投平台上的广告状态选项此参数填写说明一致。
            /// 注意：目前只支持将广告暂停状态，不支持将已暂停的广告组或广告激活成功。
            /// </summary>
            public string configured_status { get; set; }
            /// <summary>
            /// 可选 投放速度模式（已提供该能力的客户会有相应通知，4月1日前可能不开放该能力，开放后将在account/update接口部分账户开放默认为SPEED_MODE_STANDARD，选值范围如下：
            /// SPEED_MODE_FAST：快速，系统会在日预算内尽可能多发价稍高的流量，获取更快的投放速度
            /// 
            /// SPEED_MODE_STANDARD：标准，系统会将日预算均匀分配到全天，获取比较均匀的投放速度
            /// 
            /// 仅标准账户，媒体代理商预置账户支持本字段操作
            /// </summary>
            public string speed_mode { get; set; }
        }
        /// <summary>
        /// campaigns/get 0 常量字段
        /// </summary>
        public class CampaignTypeGetInfoRequest { 
            /// <summary>
            /// 必填
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 可选
            /// </summary>
            public bool? is_deleted { get; set; }
            /// <summary>
            /// 可选
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 可选
            /// </summary>
            public int? page_size { get; set; }
            /// <summary>
            /// 可选
            /// </summary>
            public List<Filtering> filtering { get; set; }
        }
        /// <summary>
        /// campaigns/get 0 返回值体
        /// </summary>
        public class CampaignType_getInfo {
            /// <summary>
            /// 标准分页丿返回列表对象 字段为:campaign_id,campaign_name,configured_status,campaign_type,promoted_object_type,daily_budget,budget_reach_date,created_time,last_modified_time,speed_mode,is_deleted
            /// </summary>
            public List<CampaignType_get> list { get; set; }
            /// <summary>
            /// 标准分页丿分页信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// One row of the campaigns/get list. The numeric and bool properties are non-nullable, so
        /// any field absent from the response deserializes to 0 or false.
        /// </summary>
        public class CampaignType_get
        {
            /// <summary>
            /// 广告系列ID
            /// </summary>
            public long campaign_id { get; set; }
            /// <summary>
            /// campaign_name
            /// </summary>
            public string campaign_name { get; set; }
            /// <summary>
            /// 广告系列设置状态，可选值为：
            /// AD_STATUS_NORMAL：有效
            /// 
            /// AD_STATUS_SUSPEND：暂停
            /// </summary>
            public string configured_status { get; set; }
            /// <summary>
            /// 广告系列类型，可选值为：
            /// 
            /// TRADITION：常规推广
            /// 
            /// VIDEO_EVENT：视频推广产品（仅视频推广产品用户可用）
            /// 
            /// SNS_MOBILE_APP_INSTALL：社交产品导流安装
            /// 
            /// SNS_WATER_FLOW_CAPSULE：原生胶囊
            /// 
            /// SNS_VIDEO_PREFIX_AD：原生视频贴片
            /// 
            /// CPC_GRIDS_ADS：CPC广告（仅CPC广告部门用户可用）
            /// 
            /// TW_AD_2：腾讯新闻广告
            /// </summary>
            public string campaign_type { get; set; }
            /// <summary>
            /// 推广目的类型，可选值为：
            /// 
            /// PROMOTE_APPLICATION_DOWNLOAD：应用下载或使用推广
            /// 
            /// PROMOTE_WEBSITE_VISIT：网页或应用跳转推广
            /// 
            /// PROMOTE_WECHAT_FAN_GROWTH：公众号粉丝数量增长
            /// 
            /// PROMOTE_BRAND_VISIT：应用跳转
            /// 
            /// DIRECT_AD_VIDEO_EVENT：线索收集
            /// 
            /// PROMOTE_PRODUCT_ORDER：商品订单
            /// </summary>
            public string promoted_object_type { get; set; }
            /// <summary>
            /// 日预算。（其中，aMember自助整合精准直连操作方式的日预算设置可参考投放前平台公告《关于自助投广告日消耗变化的通知https://guanggao.qq.com/knowledge/KnowledgeDetail.html?QECET=130556")。
            /// 以分为单位，即“human rmb * 100”，N位小数，N=*，其中不包含百，千，万连接词。正整数。下同。
            /// </summary>
            public long daily_budget { get; set; }
            /// <summary>
            /// 预算计算到达时间，每日预算类型返回2999688000的默认值
            /// </summary>
            public long budget_reach_date { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public long created_time { get; set; }
            /// <summary>
            /// 最后修改时间
            /// </summary>
            public long last_modified_time { get; set; }
            /// <summary>
            /// 投放速度模式（已提供该能力的客户会有相应通知，4月1日前可能不开放该能力，开放后将在account/update接口部分账户开放默认为SPEED_MODE_STANDARD，选值范围如下：
            /// 
            /// SPEED_MODE_FAST：快速，系统会在日预算内尽可能多发价稍高的流量，获取更快的投放速度
            /// 
            /// SPEED_MODE_STANDARD：标准，系统会将日预算均匀分配到全天，获取比较均匀的投放速度
            /// 
            /// 仅标准账户，媒体代理商预置账户支持本字段操作
            /// </summary>
            public string speed_mode { get; set; }
            /// <summary>
            /// 是否已删除
            /// </summary>
            public bool is_deleted { get; set; }
        }
        /// <summary>
        /// Request body for campaigns/delete. Both IDs are required, and only one campaign_id fits
        /// per request.
        /// </summary>
        public class CampaignType_delete
        {
            /// <summary>
            /// 必填 账户ID
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 必填 广告系列ID，暂不支持批量操作
            /// </summary>
            public long campaign_id { get; set; }
        }
        /// <summary>
        /// Response body for campaigns/delete, holding the ID of the campaign that was removed.
        /// </summary>
        public class delete
        {
            /// <summary>
            /// 广告系列ID
            /// </summary>
            public long campaign_id { get; set; }
        }
    }
}
