using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// A feed ad group's settings. Every value field is nullable and the array, string and object
    /// fields may be null, so one instance can carry only the settings being changed. Unlike the
    /// request types below, this class is not marked Serializable.
    /// </summary>
    public class GroupBfInfo
    {        

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 推广组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 样式类型，可同时选择多个
        /// </summary>
        public int[] Ftypes { get; set; }
        /// <summary>
        /// 物料类型，可同时选择多个
        /// </summary>
        public int[] Producttypes { get; set; }
        /// <summary>
        /// 推广组状态暂停/启用
        /// </summary>
        public bool? Pause { get; set; }
        /// <summary>
        /// 推广组状态
        /// </summary>
        public int? Status { get; set; }
        /// <summary>
        /// 受众类型
        /// </summary>
        public AudienceType Audience { get; set; }
        /// <summary>
        /// 出价方式
        /// </summary>
        public int? Bidtype { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public double? Bid { get; set; }
        /// <summary>
        /// OCPC优化类型
        /// </summary>
        public OCPCType Ocpc { get; set; }
        /// <summary>
        /// 自动优化设置
        /// </summary>
        public AutoOptType AutoOpt { get; set; }
        /// <summary>
        /// 同计划下ATP资讯信息流的推广组ID
        /// </summary>
        public long? AtpFeedId { get; set; }

        /// <summary>
        /// OCPC优化转化目标的URL，最大长度为1024
        /// </summary>
        public string OptOcpcUrl { get; set; }

        // The delivery type 020 DataMethods writes into the Group table.
        public int? DeliveryType { get; set; }
    }
    /// <summary>
    /// 推广组id列表下载请求参数
    /// </summary>
    [Serializable]
    public class GroupList
    {
        /// <summary>
        /// 请指定需要下载的推广组ID或者计划IDs
        /// </summary>
        public long[] Ids { get; set; }
        /// <summary>
        /// ID类型，请指定为：计划id：plan以及推广组id：group
        /// </summary>
        public EIdType IdType { get; set; }
        /// <summary>
        /// 需要指定第几页，页号从1开始
        /// </summary>
        public int? Page { get; set; }
        /// <summary>
        /// 指定分页大小，取值范围为[1, 100000]
        /// </summary>
        public int? PageSize { get; set; }
        /// <summary>
        /// 需要在结果中返回的字段列表
        /// </summary>
        public List<string> Fields { get; set; }

        /// <summary>
        /// Only IdType gets a value here, and it is Group, so a request built without further setup
        /// treats Ids as ad group ids. To list by plan, set IdType explicitly. Page, PageSize and
        /// Fields stay null.
        /// </summary>
        public GroupList()
        {
            IdType = EIdType.Group;
        }
    }

    /// <summary>
    /// 推广组id列表下载请求参数
    /// </summary>
    [Serializable]
    public class GroupKsList
    {
        /// <summary>
        ///  推广单元或者计划ID 取值范围:[1,9223372036854775807]
        /// </summary>
        public long[] Ids { get; set; }
        /// <summary>
        /// 计划ID 取值范围:[1,9223372036854775807]  ids指定推广单元ID时，优先使用推广单元ID进行过滤。
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// ID 类型 取值：cp（计划ID） group（推广单元ID） onlyCp（计划ID,返回结果仅有计划维度） ideaSimple（创意相关）
        /// </summary>
        public EIdType IdType { get; set; }
        /// <summary>
        /// 指定第几页 非必填 默认为1 表示第1页
        /// </summary>
        public int? Page { get; set; }
        /// <summary>
        /// 指定分页大小 非必填 取值范围 [1, 100000] 默认为10000
        /// </summary>
        public int? PageSize { get; set; }
        /// <summary>
        /// Only IdType gets a value here, and it is Group, so a new request filters by ad group ids
        /// unless the caller switches it. The other settings stay null, which lets the serializer
        /// leave them out so that the platform defaults of page 1 and size 10000 apply.
        /// </summary>
        public GroupKsList()
        {
            IdType = EIdType.Group;
        }
    }
    
}
