using System.Collections.Generic;
using log4net;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class Site
        {
            /// <summary>
            /// 站点名称
            /// </summary>
            public string name { get { return nameValue; } set { nameValue = value; } }
            /// <summary>
            /// 状态，没有上线的站点只有 本账号/上级用户 可见，上线并通过审核的站点对所有用户可见。 
            /// PREVIEW（审核中）
            /// APPROVED（审核通过）
            /// REJECTED（审核拒绝）
            /// OFFLINE（下线（运营人员可以操作）
            /// </summary>
            public string status { get { return siteCategory; } set { siteCategory = value; } }
            /// <summary>
            /// 站点类型 
            /// normal（普通站点）
            /// ecommerce（商品橱窗）
            /// autoresponder（自动回复）
            /// recommendation（智能推荐）
            /// interact（点击跳转）
            /// funny（趣味站点）
            /// </summary>
            public string siteType { get { return siteStatusText; } set { siteStatusText = value; } }
            /// <summary>
            /// 站点预览缩略图
            /// </summary>
            public string thumbnail { get { return siteExtra; } set { siteExtra = value; } }
        }
        /// <summary>
        /// 获取获取客资电话通
        /// </summary>
        public class ToolsClueSmartPhoneGetReq{
            /// <summary>
            /// 推广账户ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 	当前页数，默认1，从1开始计数
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 返回列表长度，默认10，页面容量（最小10，最大100）
            /// </summary>
            public int? page_size { get; set; }
        }
        /// <summary>
        /// One page of call-tracking phones. adv_key comes back once per response rather than per
        /// entry. page_info describes the paging for the page and page_size sent in the request.
        /// </summary>
        public class ToolsClueSmartPhoneGetRsp {
            /// <summary>
            /// 广告主的key
            /// </summary>
            public string adv_key { get; set; }
            /// <summary>
            /// 页码信息
            /// </summary>
            public  PageInfo  page_info { get; set; }
            /// <summary>
            /// 内容列表
            /// </summary>
            public List<Phone> list { get; set; }
        }
        /// <summary>
        /// One call-tracking phone entry. instance_id is the form's id, while phone_id is the
        /// phone's own instance id, so the two must not be swapped when joining phones to forms.
        /// create_time is kept as text rather than parsed into a date.
        /// </summary>
        public class Phone {
            /// <summary>
            /// 表单ID
            /// </summary>
            public long instance_id { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 客资电话通号码
            /// </summary>
            public int call_display { get; set; }
            /// <summary>
            /// 客资电话通 instance_id
            /// </summary>
            public long phone_id { get; set; }

            /// <summary>
            /// 客资电话通号码
            /// </summary>
            public long phone_number { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public string create_time { get; set; }
        }
        #region 获取表单
        /// <summary>
        /// Filter for the form list query. The paging and filter fields are nullable so that a
        /// caller can leave them unset. A plain 0 would be a real value: is_del 0 means "not
        /// deleted", and paging counts from 1. start_time and end_time are plain strings in
        /// YYYY-MM-DD form and filter on modification time, not creation time. page_size is
        /// documented as 10 to 100, but nothing here checks that range.
        /// </summary>
        public class ToolsClueFormGetReq {
            /// <summary>
            /// 推广账户 id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 当前页数，默认 1，从 1 开始计数
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 返回列表长度，默认 10，页面容量（最小 10，最大 100）
            /// </summary>
            public int? page_size { get; set; }
            /// <summary>
            /// 起始时间，按修改时间（格式 YYYY-MM-DD）
            /// </summary>
            public string start_time { get; set; }
            /// <summary>
            ///  结束时间，按修改时间（格式 YYYY-MM-DD）
            /// </summary>
            public string end_time { get; set; }
            /// <summary>
            /// 表单 id
            /// </summary>
            public long? instance_id { get; set; }
            /// <summary>
            /// 表单名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 是否已删除，0 为未删除，1 为已删除
            /// </summary>
            public int? is_del { get; set; }
            /// <summary>
            /// 表单类型 
            /// NORMAL_FORM（普通表单）
            /// LOCAL_FORM（头部表单）
            /// </summary>
            public string form_type { get; set; }
        }
        /// <summary>
        /// One page of forms, using the same page_info shape as the phone list. Callers step
        /// through pages by raising page until page_info shows the last one.
        /// </summary>
        public class ToolsClueFormGetRsp {
            /// <summary>
            /// 页码信息
            /// </summary>
            public  PageInfo  page_info { get; set; }
            /// <summary>
            /// 内容列表
            /// </summary>
            public List<Form> list { get; set; }
        }
        /// <summary>
        /// One row of the form list. is_del, enable_layer and contain_phone are 0/1 flags held as
        /// nullable ints, so null is distinct from 0 and marks a flag that was not present. version
        /// is a long, kept apart from instance_id.
        /// </summary>
        public class Form {
            /// <summary>
            /// 推广账户 id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 表单 id
            /// </summary>
            public long instance_id { get; set; }
            /// <summary>
            /// 表单名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 版本号
            /// </summary>
            public long version { get; set; }
            /// <summary>
            /// 是否已删除，0 为未删除，1 为已删除
            /// </summary>
            public int? is_del { get; set; }
            /// <summary>
            /// 是否启用展示层 , 0 为不启用，1 为启用
            /// </summary>
            public int? enable_layer { get; set; }
            /// <summary>
            /// 表单类型 ,
            /// NORMAL_FORM(普通表单）
            /// LOCAL_FORM（头部表单）
            /// </summary>
            public string form_type { get; set; }
            /// <summary>
            /// 是否包含客资电话通 ,
            /// 0 为不包含，1 为包含
            /// </summary>
            public int? contain_phone { get; set; }
            /// <summary>
            /// 落地页 URL （目前仅用作展示）
            /// </summary>
            public string lighting_page_url { get; set; }
            /// <summary>
            /// 创建时间（格式 YYYY-MM-DD HH:MM:SS）
            /// </summary>
            public string create_time { get; set; }
        }
        #endregion
        #region 获取表单详情
        /// <summary>
        /// 获取表单详情
        /// </summary>
        public class ToolsClueFormDetailReq {
            /// <summary>
            /// 推广账户 id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 表单 id
            /// </summary>
            public long instance_id { get; set; }
        }
        /// <summary>
        /// Detail of a single form, looked up by advertiser_id and instance_id. The length limits
        /// in the member comments (title 6 to 16 characters, submit text up to 35, subtitle up to
        /// 30) are stated for the service, and this type does not enforce them. For instance_id,
        /// the limit of 20 can only mean a digit count, since the value is held as a long.
        /// </summary>
        public class ToolsClueFormDetailRsp {
            /// <summary>
            ///  推广账户id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 表单id，最大长度20
            /// </summary>
            public long instance_id { get; set; }
            /// <summary>
            /// 表单名称，最大长度20
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 表单标题，6~16字符
            /// </summary>
            public string title { get; set; }
            /// <summary>
            /// 提交按钮文案，最大长度 35 字符
            /// </summary>
            public string submit_text { get; set; }
            /// <summary>
            /// 	副标题，最大长度 30 字符
            /// </summary>
            public string sub_title { get; set; }
            /// <summary>
            /// 表单要素列表
            /// </summary>
            public List<Element> elements { get; set; }
        }
        #endregion
    }
}
