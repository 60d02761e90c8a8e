 /*
  * Wraps the search-promotion ad group operations (get, add, update, delete) as HTTP POST calls.
  * Each public method puts its AuthHeader and a request body into a PostData and fills the body's
  * properties. It then posts post.Data() to the URL that BuildUrl makes from the operation name,
  * passing 3 as the last argument to HttpPoster.PostWithRetry. The nested request classes give the
  * body shapes, AdgroupType carries one ad group in both directions, and the two enums name the
  * requestable fields and the query modes.
  */
 using System;
using System.Collections.Generic;
using Transport;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// 搜索推广-推广组
    /// </summary>
    public class AdgroupService:serviceBaisc
    {
        #region===========================获取推广组信息(GetAdGroup)；

        /// <summary>
        /// 批量获取推广组详细信息,如果选择按推广组查询,每次最多可返回2万条推广组数据,选择按计划选择, 每次最多可返回2000个计划下的所有推广组数据
        /// </summary>
        /// <param name="ids">指定推广组id/计划id,选择按推广组查询,数组大小最大10000;选择按计划查询,数组大小最大1,若字段不填，返回结果中的id字段为空</param>
        /// <param name="idType">3是按计划查询,5是按推广组查询</param>
        /// <param name="adgroupFields"></param>
        /// <returns></returns>
        public Result<AdgroupType> getAdgroup(AuthHeader header, long[] ids, GetAdgroupIdType idType, params AdgroupFields[] adgroupFields)
        {
            // The header and body travel in one PostData, and every body property is set before
            // post.Data() is read in the final call.
            var post = new PostData<getAdgroupRequest>(header);
            // Because adgroupFields is a params array, a call that names no fields passes an empty
            // array. An explicit null is accepted too, and both cases request every field.
            if (adgroupFields == null||adgroupFields.Length==0)
            {
                // GetNames gives all 14 member names of AdgroupFields in declaration order, so the
                // list starts "adgroupId", "campaignId", "adgroupName".
                post.body.adgroupFields = System.Enum.GetNames(typeof(AdgroupFields));
            }else{
                // The caller's order is kept and duplicates are copied as given.
                string[] arr = new string[adgroupFields.Length];
                for(var index=0;index<arr.Length;index++){
                    // Enum ToString yields the member name, so AdgroupFields.maxPrice becomes
                    // "maxPrice". A cast value that matches no member would yield its number as
                    // text.
                    arr[index] =adgroupFields[index].ToString();
                }
                post.body.adgroupFields = arr;
            }

            // ids and idType are passed through unchecked, so the size limits in the doc comment
            // are enforced only by the remote service.
            post.body.ids = ids;
            post.body.idType = idType;
            // The operation name "GetAdGroup" selects the endpoint, and the typed Result comes
            // back straight from PostWithRetry.
            return HttpPoster.PostWithRetry<AdgroupType>(BuildUrl("GetAdGroup", ""), post.Data(), 3);
        }

        /// <summary>
        /// Request body for GetAdGroup. Its property names are the keys the body is built from.
        /// </summary>
        [Serializable]
        public class getAdgroupRequest
        {
            /// <summary>
            /// 不同结构网站字段支持范围不同
            /// </summary>
            public string[] adgroupFields { get; set; }
            /// <summary>
            /// 指定推广组id/计划id,选择按推广组查询,数组大小最大10000;选择按计划查询,数组大小最大1,若字段不填，返回结果中的id字段为空
            /// </summary>
            public long[] ids { get; set; }
            /// <summary>
            /// 3是按计划查询,5是按推广组查询
            /// </summary>
            public GetAdgroupIdType idType { get; set; }
        }

        /// <summary>
        /// Describes a response holding a list of AdgroupType, while getAdgroup itself returns
        /// Result&lt;AdgroupType&gt;.
        /// </summary>
        [Serializable]
        public class getAdgroupResponse
        {
            public List<AdgroupType> adgroupTypes { get; set; }
        }

        #endregion

        #region==========================添加推广组(AddAdGroup)；

        /// <summary>
        /// 批量添加推广组，一次最多可添加1000个推广组
        /// </summary>
        /// <param name="header"></param>
        /// <returns>添加成功的推广组列表，每个推广组可包含关键词及创意的批量添加结果，与请求参数对应</returns>
        public Result<AdgroupType> addAdgroup(AuthHeader header, AdgroupType[] adgroupTypes)
        {
            var post = new PostData<addAdgroupRequest>(header);
            post.body.adgroupTypes = adgroupTypes;
            // The array is set on the body as given, including null or more than the 1000 items
            // the service allows.
            return HttpPoster.PostWithRetry<AdgroupType>(BuildUrl("AddAdGroup", ""), post.Data(), 3);
        }

        /// <summary>
        /// Request body for AddAdGroup, holding the ad groups to create.
        /// </summary>
        [Serializable]
        public class addAdgroupRequest
        {
            /// <summary>
            /// 待添加推广组数组,最大1000
            /// </summary>
            public AdgroupType[] adgroupTypes { get; set; }
        }

        [Serializable]
        public class addAdgroupResponse
        {
            public List<AdgroupType> adgroupTypes { get; set; }
        }

        #endregion

        #region=======================更新推广组(UpdateAdGroup)；

        /// <summary>
        /// 批量更新推广组,部分字段比如campaignId不支持修改,maxPrice字段必须进行填充.每次最多可更新推广组数量为100
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroupTypes"></param>
        /// <returns></returns>
        public Result<AdgroupType> updateAdgroup(AuthHeader header, AdgroupType[] adgroupTypes)
        {
            var post = new PostData<updateAdgroupRequest>(header);         
            post.body.adgroupTypes = adgroupTypes;
            // Same path as addAdgroup, differing only in the operation name and the body type.
            return HttpPoster.PostWithRetry<AdgroupType>(BuildUrl("UpdateAdGroup", ""), post.Data(), 3);
        
        }

        /// <summary>
        /// Request body for UpdateAdGroup, holding at most 100 ad groups per the service rule
        /// above.
        /// </summary>
        [Serializable]
        public class updateAdgroupRequest
        {
            /// <summary>
            /// 待更新推广组数组,最大100
            /// </summary>
            public AdgroupType[] adgroupTypes { get; set; }
        }

        [Serializable]
        public class updateAdgroupResponse
        {
            public List<AdgroupType> adgroupTypes { get; set; }
        }

        #endregion

        #region========================删除推广组(DeleteAdGroup)；

        /// <summary>
        /// 批量删除推广组，一次最多可删除1000个推广组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgroupIds"></param>
        /// <returns></returns>
        public Result<object> deleteAdgroup(AuthHeader header, long[] adgroupIds)
        {
            var post = new PostData<deleteAdgroupRequest>(header);
            post.body.adgroupIds = adgroupIds;
            // Typed as object because the call reads back no ad group data.
            return HttpPoster.PostWithRetry<object>(BuildUrl("DeleteAdGroup", ""), post.Data(), 3);

        }

        /// <summary>
        /// Request body for DeleteAdGroup, carrying only ids.
        /// </summary>
        [Serializable]
        public class deleteAdgroupRequest
        {
            /// <summary>
            /// 待删除推广组id数组,最大1000
            /// </summary>
            public long[] adgroupIds { get; set; }
        }

        #endregion

        #region==================响应数据结构

        /// <summary>
        /// Used as input to add and update and as the result type of get, add and update. The
        /// nullable properties can be left unset, but campaignId is a plain long, so an unset value
        /// is 0.
        /// </summary>
        [Serializable]
        public class AdgroupType
        {    
            ///<summary>推广组类型</summary>
            public int? adType { get; set; }
            ///<summary>推广组ID</summary>
            public long? adgroupId { get; set; }
            ///<summary>推广组所属的计划ID</summary>
            public long campaignId { get; set; }
            ///<summary>推广组名称</summary>
            public string adgroupName { get; set; }
            ///<summary>最大出价</summary>
            public double? maxPrice { get; set; }
            ///<summary>否定关键词列表</summary>
            public string[] negativeWords { get; set; }
            ///<summary>否定关键词列表</summary>
            public string[] exactNegativeWords { get; set; }
            ///<summary>暂停状态</summary>
            public bool? pause { get; set; }
            ///<summary>推广组状态</summary>
            public int? status { get; set; }
            ///<summary>移动出价比例</summary>
            public double? priceRatio { get; set; }
            ///<summary>web出价比例</summary>
            public double? pcPriceRatio { get; set; }
            ///<summary>精确匹配偏移价格系数</summary>
            public double? accuPriceFactor { get; set; }
            ///<summary>短语匹配偏移价格系数</summary>
            public double? wordPriceFactor { get; set; }
            ///<summary>广泛匹配偏移价格系数 </summary>
            public double? widePriceFactor { get; set; }
            ///<summary>匹配方式偏移价格状态 </summary>
            public int? matchPriceStatus { get; set; }
        
        }

       
        /// <summary>
        /// Member names are sent as field-name strings, so renaming a member changes the requested
        /// field. Declaration order sets the order of the default full list.
        /// </summary>
        public enum AdgroupFields
        {
            /// <summary>推广组ID,选择按计划查询时， 请求参数中id为计划id,但返回结果的id字段返回为空，在请求结果返回的adgroupId为推广组id</summary>
            adgroupId,
            /// <summary>推广组所属的计划ID</summary>
            campaignId,
            /// <summary>推广组名称</summary>
            adgroupName,
            /// <summary>暂停状态,true暂停,false启用</summary>
            pause,
            /// <summary>最大出价</summary>
            maxPrice,
            /// <summary>否定关键词列表</summary>
            negativeWords,
            /// <summary>短语否定词</summary>
            exactNegativeWords,
            /// <summary>推广组状态，1-有效 5-推广组暂停  7-推广组预算暂停  10-推广组待激活  100-推广组已删除  110-推广组账户暂停  111-推广组账户余额不足 3-推广组含审核不通过创意 4-推广组含待审核创意  和状态专用创意  其他-推广组无效 </summary>
            status,
            /// <summary>精确匹配偏移价格系数</summary>
            accuPriceFactor,
            /// <summary>短语匹配偏移价格系数</summary>
            wordPriceFactor,
            /// <summary>广泛匹配偏移价格系数</summary>
            widePriceFactor,
            /// <summary>匹配方式偏移价格状态 ,0,关闭匹配价格调整开关,出价不随匹配方式变化，此时对应出价系数必须置为1， 1，开启匹配方式，出价随匹配方式变化，此时对应出价系数不可以置为1  </summary>
            matchPriceStatus,
            /// <summary>移动出价比例</summary>
            priceRatio,
            /// <summary>web出价比例</summary>
            pcPriceRatio
        }

        /// <summary>
        /// Each member has an explicit number, so reordering or adding members does not change
        /// existing values.
        /// </summary>
        public enum GetAdgroupIdType:int
        {
            /// <summary>按推广组进行查询</summary>
            Adgroup = 5,
            /// <summary>按计划进行查询</summary>
            Campaign = 3,
            // 008 Baidu.Group.List's id type; next number after the largest
            BY_ACCOUNT_ID = 6,
        }


        #endregion
    }
}
