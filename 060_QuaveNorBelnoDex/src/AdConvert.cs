using System;
using QuaveNor.v3;
using App.Api;

namespace QuaveNor.BelnoDex
{
    /// <summary>
    /// 转化目标
    /// </summary>
    public class AdConvert
    {
        /// <summary>
        /// Each nested operation class pairs a Post overload per credential kind with its own
        /// request Model and response Data, so callers name the operation by class.
        /// </summary>
        public class AddAdconvert
        {
            /// <summary>
            /// 增加转化目标
            /// 该接口用于添加多个转化目标。
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="datas"></param>
            public static Result<Data> Post(Auth auth, AdConvertType[] datas)
            {
                // Wraps the array in Model so the body is an object with an adConvertTypes field
                // rather than a bare array; the server reads the field name, so renaming the
                // property changes the wire format.
                return ApiClient.PostWithAuthGzip<Data>(auth, Enums.AdConvert_AddAdconvert, new Model { adConvertTypes = datas });
            }

            public static Result<Data> Post(AuthVelsalix header, AdConvertType[] datas)
            {
                // Same endpoint as the Auth overload, sent through the AuthVelsalix path; keep both
                // overloads on the same Enums value and body shape so the two credential kinds
                // behave alike.
                return ApiClient.PostGzipResultAlt<Data>(header, Enums.AdConvert_AddAdconvert, new Model { adConvertTypes = datas });
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// 需要添加的转化目标
                /// </summary>
                public AdConvertType[] adConvertTypes { get; set; }
            }

            /// <summary>
            /// Data.adConvertIds holds the ids the server assigns to the added targets.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// adConvertIds
                /// </summary>
                public long[] adConvertIds { get; set; }
            }
        }

        public class AddSdk
        {
            /// <summary>
            /// 增加SDK应用
            /// 该接口用于添加SDK应用。
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="data"></param>
            public static Result<Data> Post(Auth auth, SdkType data)
            {
                // A single SdkType is wrapped under sdkType; unlike AddAdconvert, only one app is
                // added per call.
                return ApiClient.PostWithAuthGzip<Data>(auth, Enums.AdConvert_AddSdk, new Model { sdkType = data });
            }

            public static Result<Data> Post(AuthVelsalix header, SdkType data)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, Enums.AdConvert_AddSdk, new Model { sdkType = data });
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// 需要添加的SDK应用
                /// </summary>
                public SdkType sdkType { get; set; }
            }

            /// <summary>
            /// sdkId is a non-nullable long, so it reads 0 when the response carries no id.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// sdkId
                /// </summary>
                public long sdkId { get; set; }
            }
        }

        /// <summary>
        /// 转化目标结构
        /// </summary>
        [Serializable]
        public class AdConvertType
        {
            /// <summary>
            /// 转化目标列表中的行数
            /// </summary>
            public int index { get; set; }
            /// <summary>
            /// 转化目标ID
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 转化目标名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 转化目标平台
            /// </summary>
            public string platform { get; set; }
            /// <summary>
            /// 转化目标对应appid
            /// </summary>
            public long? appId { get; set; }
            /// <summary>
            /// 转化目标对应packageName
            /// </summary>
            public string packageName { get; set; }
            /// <summary>
            /// 转化目标对应下载地址
            /// </summary>
            public string downloadUrl { get; set; }
            /// <summary>
            /// 转化目标类型
            /// 1应用下载
            /// 2落地页
            /// 3注册
            /// 4激活
            /// </summary>
            public int? convertType { get; set; }
            /// <summary>
            /// 用户反馈地址
            /// </summary>
            public string feedbackUrl { get; set; }
            /// <summary>
            /// 回调URL
            /// </summary>
            public string callbackUrl { get; set; }
            /// <summary>
            /// 0：无上报
            /// 1：api上报
            /// 2：sdk上报
            /// </summary>
            public int? trackMode { get; set; }
            /// <summary>
            /// 深度转化类型- 2： 表单
            /// </summary>
            public int? deepConvertType { get; set; }
            /// <summary>
            /// roiAmount
            /// </summary>
            public int? roiAmount { get; set; }
            /// <summary>
            /// 连接状态
            /// </summary>
            public int? connectState { get; set; }
            /// <summary>
            /// 创建日期
            /// </summary>
            public string createTime { get; set; }
            /// <summary>
            /// 转化链ID
            /// </summary>
            public long convertChainId { get; set; }
            /// <summary>
            /// 转化链名称
            /// </summary>
            public string convertChainName { get; set; }
            /// <summary>
            /// appId的字符串形式
            /// </summary>
            public string appIdStr { get; set; }
            /// <summary>
            /// passedConvertTypes
            /// </summary>
            public ConvertType[] passedConvertTypes { get; set; }
            /// <summary>
            /// 数据来源
            /// </summary>
            public int trackTarget { get; set; } = 1;
            /// <summary>
            /// 辅助类型
            /// </summary>
            public int secondaryType { get; set; } = 0;
        }

        /// <summary>
        /// Shared by AddSdk as the request item and by ListSdk as the result item; id is nullable
        /// so it can be left out when adding.
        /// </summary>
        [Serializable]
        public class SdkType
        {
            /// <summary>
            /// sdkId
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 英文名
            /// </summary>
            public string appName { get; set; }
            /// <summary>
            /// 中文名
            /// </summary>
            public string appNameCn { get; set; }
            /// <summary>
            /// packageName
            /// </summary>
            public string packageName { get; set; }
            /// <summary>
            /// accountId
            /// </summary>
            public string accountId { get; set; }
        }

        /// <summary>
        /// Carries only nullable members, so any field left unset stays null instead of taking a
        /// default value.
        /// </summary>
        [Serializable]
        public class ObjectiveRequest
        {
            public int? objectiveType { get; set; }
            public long? appId { get; set; }
            public string packageName { get; set; }
            public int? deliveryMode { get; set; }
            public long? userId { get; set; }
            public string[] targetUrl { get; set; }
            public bool? wlMoving { get; set; }
        }

        /// <summary>
        /// 转化链类型
        /// </summary>
        public class ValidConvertChainType
        {
            /// <summary>
            /// 回传方式编码
            /// </summary>
            public int trackMethod { get; set; }
            /// <summary>
            /// 回传方式名称
            /// </summary>
            public string trackMethodName { get; set; }
            /// <summary>
            /// 转化链
            /// </summary>
            public ConvertChainInfoType[] convertChainInfoTypes { get; set; }
        }

        /// <summary>
        /// Returns full AdConvertType records, the same type used when adding, so server-filled
        /// fields such as id and createTime appear only in list results.
        /// </summary>
        public class ListAdconvert
        {
            /// <summary>
            /// 获取转化目标列表
            /// 该接口用于获取多个转化目标列表。
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="data"></param>
            public static Result<Data> Post(Auth auth, int data)
            {
                // The int argument is sent as trackMode, the report mode filter; Model.trackMode
                // is a non-nullable int, so a value is always sent, with 0 when the caller passes
                // 0.
                return ApiClient.PostWithAuthGzip<Data>(auth, Enums.AdConvert_ListAdconvert, new Model { trackMode = data });
            }

            public static Result<Data> Post(AuthVelsalix header, int data)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, Enums.AdConvert_ListAdconvert, new Model { trackMode = data });
            }

            /// <summary>
            /// Unlike AdConvertType.trackMode, this one is non-nullable, so the filter cannot be
            /// left out.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 上报方式
                /// </summary>
                public int trackMode { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// adConvertTypes
                /// </summary>
                public AdConvertType[] adConvertTypes { get; set; }
            }
        }

        public class ListSdk
        {
            /// <summary>
            /// 获取SDK应用列表
            /// 该接口用于获取多个SDK应用。
            /// </summary>
            /// <param name="auth"></param>
            public static Result<Data> Post(Auth auth)
            {
                // The body is an empty object, not null, so the request still carries a JSON body
                // with no fields; the list takes no filter.
                return ApiClient.PostWithAuthGzip<Data>(auth, Enums.AdConvert_ListSdk, new object());
            }

            public static Result<Data> Post(AuthVelsalix header)
            {
                // Same empty-object body as the Auth overload, sent through the AuthVelsalix path.
                return ApiClient.PostGzipResultAlt<Data>(header, Enums.AdConvert_ListSdk, new object());
            }

            /// <summary>
            /// Both a single sdkId and an sdkTypes array are declared; either may be absent from a
            /// response, leaving 0 or null.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// sdkId
                /// </summary>
                public long sdkId { get; set; }
                /// <summary>
                /// sdkTypes
                /// </summary>
                public SdkType[] sdkTypes { get; set; }
            }
        }
    }
}
