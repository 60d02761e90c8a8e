using System;
using QuaveNor;
using QuaveNor.Model;
using App.Api;
namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 新增推广计划
        /// </summary>
        public class AddCampaign
        {

            /// <summary>
            /// 新增推广计划
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="campaignTypes"></param>
            /// <returns></returns>
            public static Result<Campaign.AddCampaign.Data> Post(Auth auth, Campaign.CampaignType[] campaignTypes)
            {
                // Sends the campaign types wrapped in Model, so the body carries a single
                // campaignTypes property rather than a bare array. The request goes out
                // gzip-compressed with the Auth credentials, and any failure comes back inside the
                // Result rather than being thrown here.
                return ApiClient.PostWithAuthGzip<Campaign.AddCampaign.Data>(auth, "campaign/setting/add", new Model { campaignTypes = campaignTypes }); ;
            }
            /// <summary>
            /// Overload for the alternate credential type. It uses the same endpoint and request
            /// shape as the Auth overload but goes through PostGzipResultAlt, so the request is
            /// built and the result is read by a different client path. Keep the endpoint string in
            /// step with the one above.
            /// </summary>
            public static Result<Campaign.AddCampaign.Data> Post(AuthVelsalix header, Campaign.CampaignType[] campaignTypes)
            {
                return ApiClient.PostGzipResultAlt<Campaign.AddCampaign.Data>(header, "campaign/setting/add", new Model { campaignTypes = campaignTypes });
            }

            /// <summary>
            /// 新增推广计划请求model
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// This property name is the wire field name, so renaming it changes the request
                /// body sent to campaign/setting/add.
                /// </summary>
                public Campaign.CampaignType[] campaignTypes { get; set; }
            }

            /// <summary>
            /// Response payload for an add request. The property names must match the response
            /// fields, or they stay null after deserialization.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广计划ID列表
                /// </summary> 
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 推广计划ID索引
                /// </summary>
                public Campaign.IdIndex[] idIndices { get; set; }

            }
        }

        /// <summary>
        /// Links one ad group to the campaign settings given in full. This is the
        /// CampaignType-based counterpart of AdGroupCampaignNew.
        /// </summary>
        [Serializable]
        public class AdGroupCampaign
        {
            /// <summary>
            /// 推广组ID
            /// </summary> 
            public long adGroupId { set; get; }
            /// <summary>
            /// 设定推广计划信息
            /// </summary>
            public CampaignType[] campaignTypes { get; set; }
        }

        /// <summary>
        /// Same shape as AdGroupCampaign, but it carries CampaignTypeNew items, so the two classes
        /// serialize different campaign element types.
        /// </summary>
        [Serializable]
        public class AdGroupCampaignNew
        {
            /// <summary>
            /// 推广组ID
            /// </summary> 
            public long adGroupId { set; get; }
            /// <summary>
            /// 设定推广计划信息
            /// </summary>
            public CampaignTypeNew[] campaignTypes { get; set; }
        }
        /// <summary>
        /// Links one ad group to campaigns by id only, with no campaign settings.
        /// </summary>
        [Serializable]
        public class AdGroupCampaignId
        {
            /// <summary>
            /// 推广组ID
            /// </summary> 
            public long adGroupId { set; get; }
            /// <summary>
            /// 推广计划ID列表
            /// </summary>
            public long[] campaignIds { get; set; }
        }


        /// <summary>
        /// 转化目标param
        /// </summary>
        [Serializable]
        public class Objective
        {
            /// <summary>
            /// 网站推广地址
            /// </summary>
            public string targetUrl { get; set; }

            /// <summary>
            /// 调起地址
            /// </summary>
            public string schemeUrl { get; set; }

            /// <summary>
            /// 站点ID
            /// </summary>
            public long? siteId { get; set; }

            /// <summary>
            /// 应用唯一标识
            /// </summary>
            public long? appKey { get; set; }

            /// <summary>
            /// 应用包名key
            /// </summary>
            public long? packageKey { get; set; }

            /// <summary>
            /// 应用名称
            /// </summary>
            public string appName { get; set; }

            /// <summary>
            /// 转化类型
            /// </summary>
            public int? convertType { get; set; }

            /// <summary>
            /// 转化ID
            /// </summary>
            public long? adConvertId { get; set; }

            /// <summary>
            /// 深度转化类型
            /// </summary>
            public int? deepConvertType { get; set; }

            /// <summary>
            /// 应用下载地址
            /// </summary>
            public string downloadUrl { get; set; }

            /// <summary>
            /// 应用包名
            /// </summary>
            public string packageName { get; set; }

            /// <summary>
            /// 应用版本
            /// </summary>
            public string versionName { get; set; }

            /// <summary>
            /// 开发者名称
            /// </summary>
            public string developer { get; set; }

            /// <summary>
            /// 应用权限
            /// </summary>
            public string permission { get; set; }

            /// <summary>
            /// 隐私政策
            /// </summary>
            public string privacy { get; set; }

            /// <summary>
            /// 更新时间
            /// </summary>
            public string updateTime { get; set; }

            /// <summary>
            /// 应用Logo地址
            /// </summary>
            public string appLogo { get; set; }

            /// <summary>
            /// 落地页自定义参数
            /// </summary>
            public string trackingparamsH1 { get; set; }

            /// <summary>
            /// 系列ID
            /// </summary>
            public long? seriesId { get; set; }

            /// <summary>
            /// 商品URL地址
            /// </summary>
            public string goodsUrl { get; set; }

            /// <summary>
            /// 商品ID
            /// </summary>
            public long? goodsId { get; set; }

            /// <summary>
            /// 店铺ID
            /// </summary>
            public long? shopId { get; set; }

            /// <summary>
            /// Unlike the other members, this carries no doc comment. It holds a list of UrlType
            /// entries rather than the single targetUrl string.
            /// </summary>
            public UrlType[] groupTargetUrl { get; set; }
        }


        /// <summary>
        /// 转化目标param
        /// </summary>
        public partial class ObjectiveNew
        {
            /// <summary>
            /// Backing fields for members that are not declared in this part of the partial class.
            /// The public targetUrl through updateTime properties do not use them.
            /// </summary>
            private string appLogoValue;
            private string trackingParamsH1Value;
            private long? seriesIdValue;
            private string goodsUrlValue;
            private long? goodsIdValue;
            private long? shopIdValue;
            /// <summary>
            /// Holds Campaign.UrlType values, the same element type as Objective.groupTargetUrl.
            /// </summary>
            private Campaign.UrlType[] groupTargetUrlValue;

            /// <summary>
            /// 网站推广地址
            /// </summary>
            public string targetUrl { get; set; }

            /// <summary>
            /// 调起地址
            /// </summary>
            public string schemeUrl { get; set; }

            /// <summary>
            /// 站点ID
            /// </summary>
            public long? siteId { get; set; }

            /// <summary>
            /// 应用唯一标识
            /// </summary>
            public long? appKey { get; set; }

            /// <summary>
            /// 应用包名key
            /// </summary>
            public long? packageKey { get; set; }

            /// <summary>
            /// 应用名称
            /// </summary>
            public string appName { get; set; }

            /// <summary>
            /// 应用下载地址
            /// </summary>
            public string downloadUrl { get; set; }

            /// <summary>
            /// 应用包名
            /// </summary>
            public string packageName { get; set; }

            /// <summary>
            /// 应用版本
            /// </summary>
            public string versionName { get; set; }

            /// <summary>
            /// 开发者名称
            /// </summary>
            public string developer { get; set; }

            /// <summary>
            /// 应用权限
            /// </summary>
            public string permission { get; set; }

            /// <summary>
            /// 隐私政策
            /// </summary>
            public string privacy { get; set; }

            /// <summary>
            /// 更新时间
            /// </summary>
            public string updateTime { get; set; }
        }
    }
}
