/*
 * Wraps four endpoints for targeting templates: list, save, update and delete. Each method builds
 * a URL from its own fixed path, wraps the request object in PostData and sends it through
 * KuaishouHttpClient.PostWithRetry. The reply comes back typed inside a Result. Calls are
 * independent of each other. create and update share one request type, and create, update and
 * delete all read the reply as templateInfo.
 */
using System;
using System.Collections.Generic;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API
{
    public class TargertService : serviceBasic
    {
        #region 客户端

        /// <summary>
        /// 细分定向模板列表接口
        /// </summary>
        public Result<listResponse> list(AuthHeader header, listRequest req)
        {
            // retry and rce are passed unchanged to PostWithRetry. Each method declares its own
            // copies, so changing the policy for one endpoint means editing only that method's
            // constants.
            const int retry = 3;
            const bool rce = false;

            // Only the path differs between the four methods. The other BuildUrl arguments are the
            // same string-table entries and the same empty string in each method.
            var url = this.BuildUrl("/rest/openapi/v1/add_cpt/template/list", Resources.StringTable.GetString(3296), "", Resources.StringTable.GetString(1620));
            var post = new PostData<listRequest>(req);
            // The first type argument decides how the reply is read: listResponse here and
            // templateInfo in the other three methods. The Result is returned as is, with no
            // further checks in this method.
            var ret = KuaishouHttpClient.PostWithRetry<listResponse, listRequest>(header, url, post, Resources.StringTable.GetString(1032), retry, rce);
            return ret;
        }

        /// <summary>
        /// 细分定向模板列表接口
        /// </summary>
        [Serializable]
        public class listRequest
        {
            public long advertiser_id {get; set; }

            /// <summary>
            /// page and page_size are nullable, so a caller can leave them unset. This code
            /// supplies no default when they are null.
            /// </summary>
            public Nullable<int> page {get; set; }

            public Nullable<int> page_size {get; set; }
        }


        /// <summary>
        /// 细分定向模板列表接口
        /// </summary>
        public class listResponse
        {
            public int total_count {get; set; }

            /// <summary>
            /// details has no initializer and stays null until it is set, so check it for null
            /// before iterating.
            /// </summary>
            public List<templateInfo> details {get; set; }
        }

        /// <summary>
        /// 细分定向模板列表接口
        /// </summary>
        public class templateInfo
        {
            public int template_id {get; set; }

            public string template_name {get; set; }

            public string create_time {get; set; }

            public string updateTime {get; set; }

            public UnitService.Target target {get; set; }

            public int unit_count {get; set; }

            public UnitService.BehaviorInterest behavior_interest {get; set; }

            public Nullable<bool> auto_target {get; set; }
        }
        #endregion
        #region 服务端

        /// <summary>
        /// 细分定向模板创建接口
        /// </summary>
        public Result<templateInfo> create(AuthHeader header, createOrUpdateRequest req)
        {
            const int retry = 3;
            const bool rce = false;

            var url = this.BuildUrl("/rest/openapi/v1/add_cpt/template/save", Resources.StringTable.GetString(3296), "", Resources.StringTable.GetString(1620));
            var post = new PostData<createOrUpdateRequest>(req);
            var ret = KuaishouHttpClient.PostWithRetry<templateInfo, createOrUpdateRequest>(header, url, post, Resources.StringTable.GetString(1032), retry, rce);
            return ret;
        }

        /// <summary>
        /// 细分定向模板修改接口
        /// </summary>
        public Result<templateInfo> update(AuthHeader header, createOrUpdateRequest req)
        {
            const int retry = 3;
            const bool rce = false;

            var url = this.BuildUrl("/rest/openapi/v1/add_cpt/template/update", Resources.StringTable.GetString(3296), "", Resources.StringTable.GetString(1620));
            var post = new PostData<createOrUpdateRequest>(req);
            var ret = KuaishouHttpClient.PostWithRetry<templateInfo, createOrUpdateRequest>(header, url, post, Resources.StringTable.GetString(1032), retry, rce);
            return ret;
        }

        /// <summary>
        /// 细分定向模板创建接口
        /// </summary>
        [Serializable]
        public class createOrUpdateRequest
        {
            public long advertiser_id {get; set; }

            /// <summary>
            /// This is nullable because create and update post the same type. create can leave it
            /// null, while the update path can carry an id.
            /// </summary>
            public Nullable<long> template_id {get; set; }

            public string template_name {get; set; }

            public UnitService.Target target {get; set; }

            public UnitService.BehaviorInterest behavior_interest {get; set; }
        }
        /// <summary>
        /// 细分定向模板删除接口
        /// </summary>
        public Result<templateInfo> delete(AuthHeader header, deleteRequest req)
        {
            const int retry = 3;
            const bool rce = false;

            var url = this.BuildUrl("/rest/openapi/v1/add_cpt/template/delete", Resources.StringTable.GetString(3296), "", Resources.StringTable.GetString(1620));
            var post = new PostData<deleteRequest>(req);
            // delete reads its reply as templateInfo, the same as create and update.
            var ret = KuaishouHttpClient.PostWithRetry<templateInfo, deleteRequest>(header, url, post, Resources.StringTable.GetString(1032), retry, rce);
            return ret;
        }

        /// <summary>
        /// 细分定向模板删除接口
        /// </summary>
        [Serializable]
        public class deleteRequest
        {
            public long advertiser_id {get; set; }

            /// <summary>
            /// Unlike createOrUpdateRequest, this id is not nullable. A delete request always
            /// carries a value, which is 0 if the caller never sets it.
            /// </summary>
            public long template_id {get; set; }
        }
        #endregion
    }
}
