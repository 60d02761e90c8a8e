/*
 * Turns a request Model into query parameters and sends it through Config.Get, with overloads for
 * an Auth or an AuthTencent credential. Both Post methods share ToQueryString, so the parameters
 * are built the same way whichever credential is used. Required fields are always added, and
 * optional ones only when they carry a value.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent
{
    public partial class LocalEstimatedamount
    {
        /// <summary>
        /// 本地推-获取预估资金量
        /// </summary>
        public partial class Get
        {
            /// <summary>
            /// 本地推-获取预估资金量
            /// </summary>
            public static Result<Data> Post(Auth auth, Model model)
            {
                // The inner ToQueryString is this class's private builder, and the outer call is
                // the UrlQuerys method that renders the collected parameters as the string passed
                // to Config.Get.
                return Config.Get<Data>(auth, ApiUrl(), ToQueryString(model).ToQueryString());
            }
            /// <summary>
            /// 本地推-获取预估资金量
            /// </summary>
            public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                return Config.Get<Data>(header, ApiUrl(), ToQueryString(model).ToQueryString());
            }

            /// <summary>
            /// Optional strings are skipped when null or empty, nullable numbers when null, and
            /// arrays when null or of length zero, so an unset field sends no key at all.
            /// </summary>
            private static UrlQuerys ToQueryString(Model model)
            {
                var query = new UrlQuerys();
                //1.添加必填字段
                //账户 ID，该 ID 是广告主的账户 ID。可以通过查询公开信息的接口获取。

                query["account_id"] = model.account_id;
                query["city_level"] = model.city_level;
                query["package_level"] = model.package_level;
                // poi_list goes out as one JSON text value rather than repeated keys.
                query["poi_list"] = MyJson.SerializeObject(model.poi_list);

                //2.添加非必填字段
                if (!string.IsNullOrEmpty(model.optimization_goal))
                {
                    query["optimization_goal"] = model.optimization_goal;
                }
                if (model.radius != null)
                {
                    query["radius"] = model.radius;
                }
                if (model.age != null && model.age.Length > 0)
                {
                    query["age"] = model.age;
                }
                if (model.gender != null && model.gender.Length > 0)
                {
                    query["gender"] = model.gender;
                }
                if (!string.IsNullOrEmpty(model.begin_time))
                {
                    query["begin_time"] = model.begin_time;
                }
                if (!string.IsNullOrEmpty(model.end_time))
                {
                    query["end_time"] = model.end_time;
                }
                if (model.budget != null)
                {
                    query["budget"] = model.budget;
                }
                if (!string.IsNullOrEmpty(model.local_business_mode))
                {
                    query["local_business_mode"] = model.local_business_mode;
                }
                if (model.fields != null)
                {
                    // Unlike the arrays above, an empty fields array is still sent, serialized as
                    // JSON with nulls omitted.
                    query["fields"] = MyJson.SerializeObjectIgnoreNull(model.fields);
                }

                return query;
            }
        }
    }
}
