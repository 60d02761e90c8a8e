using QuaveNor.Tencent.Api;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// Groups the add, get and update operations for channel packages. Each nested class holds its
    /// own request Model and response Data.
    /// </summary>
    public class AndroidUnionChannelPackages
    {
        /// <summary>
        /// 创建渠道包别名：支持创建 64 位长度的渠道包别名，用于自定义标识某个渠道包。
        /// ## 字段说明  
        /// account_id(必填): eg. 0.  
        /// android_union_app_id(必填): eg. 0.  
        /// customized_channel_id(必填): eg. "customized_channel_id".  
        /// ## 代码  
        /// var model = new AndroidUnionChannelPackages.Add.Model()  
        /// {  
        ///     account_id = 0,  
        ///     android_union_app_id = 0,  
        ///     customized_channel_id = "customized_channel_id",  
        /// };  
        /// var res = AndroidUnionChannelPackages.Add.Post(Env.Token, model);  
        /// Console.WriteLine(res.value.app_android_channel_package_id);  
        /// </summary>
        public class Add
        {
            /// <summary>
            /// Overload for a generic login. It converts the login and then delegates to the
            /// AuthTencent overload.
            /// </summary>
            public static Result<AndroidUnionChannelPackages.Add.Data> Post(Auth auth, AndroidUnionChannelPackages.Add.Model model)
            {
                var p = default(QuaveNor.AuthTencent);
                // Converts the generic login to the platform login. Only a successful conversion
                // reaches the request; otherwise the caller gets a token-failure result and no
                // request is made.
                if (auth.TryAuthTencent(out p))
                {
                    return Post(p, model);
                }
                else
                {
                    // The failure result carries the Add.Data type parameter, so callers handle it
                    // the same way as a normal response.
                    return Config.AuthTokenFail<AndroidUnionChannelPackages.Add.Data>();
                }
            }

            /// <summary>
            /// Overload for a platform login. It calls the add endpoint directly with no login
            /// check.
            /// </summary>
            public static Result<AndroidUnionChannelPackages.Add.Data> Post(QuaveNor.AuthTencent header, AndroidUnionChannelPackages.Add.Model model)
            {
                // The model is sent as the POST body. Null fields such as package_name may be left
                // out or sent, depending on how TencentRequest serializes them.
                return TencentRequest.HttpPostArtificial<Add.Data>(header, "/app/androidUnionChannelPackages/add", model);
            }

            #region model
            [Serializable]
            public class Model//创建渠道包别名：支持创建 64 位长度的渠道包别名，用于自定义标识某个渠道包。
            {
                /// <summary>
                /// App 开发商账号 ID。
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 安卓联运页面的 ID。
                /// </summary>
                public long? android_union_app_id { get; set; }
                /// <summary>
                /// 渠道包名称。
                /// </summary>
                public string package_name { get; set; }
                /// <summary>
                /// 原包打包地址。
                /// </summary>
                public string package_origin_url { get; set; }
                /// <summary>
                /// 渠道 ID。
                /// </summary>
                public string customized_channel_id { get; set; }
            }
            #endregion
            #region data
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 渠道包 ID。
                /// </summary>
                public string app_android_channel_package_id { get; set; }
                /// <summary>
                /// 渠道包名称。
                /// </summary>
                public string package_name { get; set; }
                /// <summary>
                /// 可用状态：
                /// - enabled：可用。
                /// - disabled：已停用。
                /// </summary>
                public string package_status { get; set; }
            }
            #endregion
        }

        #region 获取渠道包列表：支持获取联运页面下的所有渠道包列表，并显示渠道包的渠道 ID。
        /// <summary>
        /// 获取渠道包列表：支持获取联运页面下的所有渠道包列表，并显示渠道包的渠道 ID。
        /// ## 字段说明  
        /// account_id(必填): 101.  
        /// android_union_app_id(必填): 554.  
        /// filtering(非必填): eg. .  
        /// page(非必填): 1.  
        /// page_size(非必填): 10.  
        /// fields(非必填): eg. .  
        /// ## 代码  
        /// var model = new AndroidUnionChannelPackages.Get.Model()  
        /// {  
        ///     account_id = 101,  
        ///     android_union_app_id = 554,  
        ///     filtering = new Filtering[]{new Filtering()  
        ///     {  
        ///         key = "app_name",  
        ///         comparison_operator = "CO_EXACT_MATCH",  
        ///         value = "示例应用",  
        ///     }},  
        ///     page = 1,  
        ///     page_size = 10,  
        ///     fields = new string[]{ 
        ///     "channel_package_id",  
        ///     "package_name",  
        ///     "version_code",  
        ///     "version_name",  
        ///     "created_time",  
        ///     "last_modified_time",  
        ///     "system_status",  
        ///     "system_message",  
        ///     "customized_channel_id", 
        ///     },  
        /// };  
        /// var res = AndroidUnionChannelPackages.Get.Post(Env.Token, model);  
        /// foreach (var item in res.value.list)  
        /// {  
        ///     Console.WriteLine(item.channel_package_id);  
        ///     Console.WriteLine(item.package_name);  
        ///     Console.WriteLine(item.version_code);  
        ///     Console.WriteLine(item.version_name);  
        ///     Console.WriteLine(item.created_time);  
        ///     Console.WriteLine(item.last_modified_time);  
        ///     Console.WriteLine(item.system_status);  
        ///     Console.WriteLine(item.system_message);  
        ///     Console.WriteLine(item.customized_channel_id);  
        /// }  
        /// </summary>
        #endregion
        public class Get
        {
            /// <summary>
            /// Unlike Add and Update, this overload passes the generic Auth straight to
            /// HttpGetArtificial. There is no TryAuthTencent check here, so a bad login is not
            /// turned into AuthTokenFail in this method.
            /// </summary>
            public static Result<AndroidUnionChannelPackages.Get.Data> Post(Auth auth, AndroidUnionChannelPackages.Get.Model model)
            {
                // Get sends its model as query parameters on an HTTP GET, not as a POST body, even
                // though the method is named Post.
                return TencentRequest.HttpGetArtificial<Get.Data>(auth, "/app/androidUnionChannelPackages/get", BuildQuery(model).ToQueryString(""));
            }

            /// <summary>
            /// Builds the same query as the Auth overload, but takes the platform login directly.
            /// </summary>
            public static Result<AndroidUnionChannelPackages.Get.Data> Post(QuaveNor.AuthTencent header, AndroidUnionChannelPackages.Get.Model model)
            {
                return TencentRequest.HttpGetArtificial<Get.Data>(header, "/app/androidUnionChannelPackages/get", BuildQuery(model).ToQueryString(""));
            }

            #region Query
            /// <summary>
            /// Builds the query string for Get. Ids, page and page_size are always set, even when
            /// null, so what a null becomes in the query is left to UrlQuerys. Filtering and fields
            /// are added only when non-empty.
            /// </summary>
            private static UrlQuerys BuildQuery(Get.Model o)
            {
                var urlQuerys = new UrlQuerys();
                // The cast to object boxes the nullable. A null account_id therefore stays null in
                // the map rather than becoming 0.
                urlQuerys["account_id"] = o.account_id;
                urlQuerys["android_union_app_id"] = o.android_union_app_id;
                // A null or empty filtering array leaves the key out entirely rather than sending
                // "[]". The array is sent as JSON text inside one query value.
                if (o.filtering != null && o.filtering.Length > 0)
                {
                    urlQuerys["filtering"] = MyJson.SerializeObject(o.filtering);
                }
                // Page and page_size are always sent, even when null. The Model comments give
                // their documented ranges and defaults.
                urlQuerys["page"] = o.page;
                urlQuerys["page_size"] = o.page_size;
                // Fields is handled like filtering: skipped when null or empty, otherwise
                // serialized as a JSON array in a single query value. For example, two names
                // become ["package_name","version_code"].
                if (o.fields != null && o.fields.Length > 0)
                {
                    urlQuerys["fields"] = MyJson.SerializeObject(o.fields);
                }
                return urlQuerys;
            }
            #endregion

            #region model
            [Serializable]
            public class Model
            {
                /// <summary>
                /// App 开发商账号 ID。
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 联运页面 ID。
                /// </summary>
                public int? android_union_app_id { get; set; }
                /// <summary>
                /// 过滤表达式：按渠道包名称（app_name）过滤。
                /// </summary>
                public Filtering[] filtering { get; set; }
                /// <summary>
                /// 数据分页起始页，取值范围：[1,1000]，默认值：1。
                /// </summary>
                public int? page { get; set; }
                /// <summary>
                /// 每页返回的数据量，取值范围：[1,100]，默认值：10。
                /// </summary>
                public int? page_size { get; set; }
                /// <summary>
                /// 自定义返回字段列表。
                /// </summary>
                public string[] fields { get; set; }
            }
            #endregion
            #region data
            /// <summary>
            /// Holds one page of results: the list of items plus the paging information.
            /// </summary>
            [Serializable]
            public class Data//列表接口返回数据
            {
                /// <summary>
                /// 数据列表。
                /// </summary>
                public List<LData> list { get; set; }
                /// <summary>
                /// 分页信息。
                /// </summary>
                public PageInfo page_info { get; set; }
            }

            [Serializable]
            public class LData
            {
                /// <summary>
                /// 联运页面 ID。
                /// </summary>
                public long? android_union_app_id { get; set; }
                /// <summary>
                /// 渠道包名称。
                /// </summary>
                public string package_name { get; set; }
                /// <summary>
                /// 渠道包 ID。
                /// </summary>
                public long? channel_package_id { get; set; }
                /// <summary>
                /// 渠道包内安装包的版本号，版本号以>4 个十进制数来表示，范围 0 到 2100000000。
                /// </summary>
                public int? version_code { get; set; }
                /// <summary>
                /// 渠道包内安装包的版本名称。
                /// </summary>
                public string version_name { get; set; }
                /// <summary>
                /// 渠道包的创建时间。
                /// </summary>
                public int? created_time { get; set; }
                /// <summary>
                /// 渠道包的最近修改时间。
                /// </summary>
                public int? last_modified_time { get; set; }
                /// <summary>
                /// 可用状态：
                /// - enabled: 可用。
                /// - disabled: 已停用。
                /// </summary>
                public string system_status { get; set; }
                /// <summary>
                /// 渠道包状态信息。此字段在正常情况下为空。当渠道包由于某些原因被禁用时，此字段中会指明具体的禁用原因。
                /// </summary>
                public string system_message { get; set; }
                /// <summary>
                /// 渠道 ID。
                /// </summary>
                public string customized_channel_id { get; set; }
            }
            #endregion
        }

        /// <summary>
        /// Changes a package's channel settings. The Auth overload checks the login, and the
        /// AuthTencent overload sends the request.
        /// </summary>
        public class Update
        {
            /// <summary>
            /// 设置渠道包：仅限官方渠道 CP 使用。
            /// ## 字段说明  
            /// account_id(必填): 0.  
            /// android_union_app_id(必填): 0.  
            /// app_android_channel_package_id(非必填): 0.  
            /// ## 代码  
            /// var model = new AndroidUnionChannelPackages.Update.Model()  
            /// {  
            ///     account_id = 0,  
            ///     android_union_app_id = 0,  
            ///     app_android_channel_package_id = "0",  
            /// };  
            /// var res = AndroidUnionChannelPackages.Update.Post(Env.Token, model);  
            /// Console.WriteLine(res.value.task_id);  
            /// </summary>
            public static Result<AndroidUnionChannelPackages.Update.Data> Post(Auth auth, AndroidUnionChannelPackages.Update.Model model)
            {
                var p = default(QuaveNor.AuthTencent);
                // Same login check as Add: a login that cannot become AuthTencent returns a token
                // failure and sends nothing.
                if (auth.TryAuthTencent(out p))
                {
                    return Post(p, model);
                }
                else
                {
                    return Config.AuthTokenFail<AndroidUnionChannelPackages.Update.Data>();
                }
            }

            public static Result<AndroidUnionChannelPackages.Update.Data> Post(QuaveNor.AuthTencent header, AndroidUnionChannelPackages.Update.Model model)
            {
                // The response returns a task_id rather than the updated package.
                return TencentRequest.HttpPostArtificial<Update.Data>(header, "/app/androidUnionChannelPackages/update", model);
            }

            #region model
            [Serializable]
            public class Model//设置渠道包：仅限官方渠道 CP 使用。
            {/// <summary>
                /// App 开发商账号 ID。
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 联运页面 ID。
                /// </summary>
                public long? android_union_app_id { get; set; }
                /// <summary>
                /// 渠道包 ID。
                /// </summary>
                public string app_android_channel_package_id { get; set; }
            }
            #endregion
            #region data
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 任务 ID。
                /// </summary>
                public long? task_id { get; set; }
            }
            #endregion
        }
    }
}
