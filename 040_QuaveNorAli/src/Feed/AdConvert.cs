/*
 * Typed requests and replies for the conversion-type and SDK endpoints, sent through
 * AliGateway.ApiClient. Each Post looks up the endpoint name in AliApi.MethodNames by an
 * _Aliv3MethodNames key and wraps its argument in that class's Model, or in an empty object for
 * the SDK list call. It then returns the gateway's Result<Data>, typed to the nested Data class.
 * Calls are static and keep no state, so they can be made in any order. AdConvertType and SdkType
 * serve both as add inputs and as list outputs, so a change to their properties affects both
 * directions.
 */
using System;
using QuaveNor;
using AliGateway;

namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// Nested classes each wrap one API method. Each has one Post overload per credential kind:
    /// Auth goes through PostJsonSourceless and AuthVelsalix through PostJsonCore, and both send the
    /// same body to the same method name.
    /// </summary>
    public class AdConvert
    {
        #region addAdconvert 12-新增转化类型
        /// <summary>
        /// Takes an array of conversion types, so several can be submitted in one request.
        /// </summary>
        public class AddAdconvert
        {
            /// <summary>
            /// 12-新增转化类型Auth
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="datas"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, AdConvertType[] datas)
            {
                // The array is placed in the Model without any null or length check, so whatever
                // the caller passes is what the gateway receives.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliApi.MethodNames[_Aliv3MethodNames.addAdconvert]
                                                             , new Model() { adConvertTypes = datas }
                                                       );
            }
            /// <summary>
            /// 12-新增转化类型Header
            /// </summary>
            /// <param name="header"></param>
            /// <param name="datas"></param>
            /// <returns></returns>
            public static Result<Data> Post(AuthVelsalix header, AdConvertType[] datas)
            {
                // The method key and body are built exactly as in the Auth overload, and only the
                // credential type and gateway entry point differ. Keep both overloads in step when
                // the body changes.
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliApi.MethodNames[_Aliv3MethodNames.addAdconvert]
                                                             , new Model() { adConvertTypes = datas }
                                                       );
            }

            /// <summary>
            /// Puts the array under the adConvertTypes property rather than sending it as a bare
            /// array at the top level.
            /// </summary>
            [Serializable]
            public class Model
            {
                public AdConvertType[] adConvertTypes { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// The code returns the ids as an array and makes no link between their positions
                /// and the input array.
                /// </summary>
                public long[] adConvertIds { get; set; }
            }
        }
        #endregion

        #region addSdk 14-新增转化type
        /// <summary>
        /// Unlike AddAdconvert, this sends a single SdkType per request, not an array.
        /// </summary>
        public class AddSdk
        {
            /// <summary>
            /// 14-新增转化type
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="data"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, SdkType data)
            {
                // As with AddAdconvert, data goes into the Model unchecked, including a null
                // value.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliApi.MethodNames[_Aliv3MethodNames.addSdk]
                                                             , new Model() { sdkType = data }
                                                       );
            }
            /// <summary>
            /// Same body and method key as the Auth overload above.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, SdkType data)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliApi.MethodNames[_Aliv3MethodNames.addSdk]
                                                             , new Model() { sdkType = data }
                                                       );
            }

            /// <summary>
            /// Puts the single SdkType under the sdkType property.
            /// </summary>
            [Serializable]
            public class Model
            {
                public SdkType sdkType { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// This is a plain long rather than long?, so a reply without an id cannot be told
                /// apart from an id of 0 by this type alone.
                /// </summary>
                public long sdkId { get; set; }
            }
        }
        #endregion

        #region Obj
        /// <summary>
        /// Every member except index is nullable, so unset values can stay null. Index is a plain
        /// int and is always present, reading 0 when the caller never sets it.
        /// </summary>
        [Serializable]
        public class AdConvertType
        {
            /// <summary>
            /// 第几个转化类型，从0开始
            /// </summary>
            public int index { get; set; }
            /// <summary>
            /// 创建转化类型时不填
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 转化类型名称，小于50个中文字符
            /// </summary>
            public String name { get; set; }
            /// <summary>
            /// 投放平台ios，android，h5
            /// </summary>
            public String platform { get; set; }
            /// <summary>
            /// 应用id，当filterType为S_AD_CONVERT_APP_LIST时必填
            /// </summary>
            public long? appId { get; set; }
            /// <summary>
            /// 包名，当platform为android时必填
            /// </summary>
            public String packageName { get; set; }
            /// <summary>
            /// 下载url，falt=0时必填
            /// </summary>
            public String downloadUrl { get; set; }
            /// <summary>
            /// 转化类型，0购买转化，1激活转化，2次留转化，3模拟经营转化，4达人，5直聘，6应用下载注册，7h5页面注册，8表单提交，9电话激活，10应用下载，11游戏、12直接成交,13,表单提交有效，14站内信有效，15，淘宝下载激活,16，游戏内学习，17，购买转化（商品信息）
            /// </summary>
            public int? convertType { get; set; }
            /// <summary>
            /// 反馈接口Url，当calltype1或1086时必填
            /// </summary>
            public String feedbackUrl { get; set; }
            /// <summary>
            /// deeplink转化链接，platform为h5时必填
            /// </summary>
            public String callbackUrl { get; set; }
            /// <summary>
            /// 转化归因方式，1、归因标记模式2、ROI 计算模式；转化数据处理建议使用归因标记模式
            /// </summary>
            public int? trackMode { get; set; }
            /// <summary>
            /// 若计划设置为手动转化，转化类型不支持深度转化，则该字段不传 0-表单提交有效（对应契约为13）  1-电话激活（对应契约为9） 2-站内信有效（对应契约为14）
            /// </summary>
            public int? deepConvertType { get; set; }
            /// <summary>
            /// 行业接入状态，可选择 直接创建like or 已完成接入 = 1 3状态只能有限制修改 1不能修改
            /// </summary>
            public int? connectState { get; set; }
        }

        /// <summary>
        /// Used as the input of AddSdk and as the element type of ListSdk.Data, so fields filled by
        /// the server on listing, such as id, are left null by callers when adding.
        /// </summary>
        [Serializable]
        public class SdkType
        {
            /// <summary>
            /// 新增不填修改填
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 应用APPKEY，选填
            /// </summary>
            public String appName { get; set; }
            /// <summary>
            /// 应用名，选填
            /// </summary>
            public String appNameCn { get; set; }
            /// <summary>
            /// 应用包名，iOS上架应用使用Apple ID。H5(M页面URL的域名，含http或https)；微信小程序原始id（gh_xxxxxxxx）；快手小程序原始id（ks_xxxxxxxx）；抖音小程序原始id（tt_xxxxxxxx）
            /// </summary>
            public String packageName { get; set; }
            /// <summary>
            /// 接入状态：0-接入WEB API（超时时间为30分钟）；1-接入，但尚未完成跑通，开始跑通；2-跑通全流程；3-跑通全流程但不再发送数据（超时时间为30分钟，超时后终端回传均为无效回传）
            /// </summary>
            public int? connectState { get; set; }
            /// <summary>
            /// 当前授权账户ID。更新SDK时需要正确传输云图账户id
            /// </summary>
            public long? accountId { get; set; }
            /// <summary>
            /// 标识SDK是否属于当前授权账户（2020-09-08&ndash;i逻辑废弃，&ldquo;owner&rdquo;传任意值服务端操作都无效
            /// </summary>
            public bool? owner { get; set; }
        }
        #endregion

        #region listSdk 15-获取转化type类型列表
        /// <summary>
        /// Has no Model class, because this call takes no arguments beyond the credentials.
        /// </summary>
        public class ListSdk
        {
            /// <summary>
            /// 15-获取转化type类型列表
            /// </summary>
            /// <param name="auth"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth)
            {
                // The body is a bare new Object(), which has no properties, so no filter fields
                // are sent. The result depends only on the endpoint and the credentials.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliApi.MethodNames[_Aliv3MethodNames.listSdk]
                                                             , new Object()
                                                       );
            }
            /// <summary>
            /// 15-获取转化type类型列表
            /// </summary>
            /// <param name="header"></param>
            /// <returns></returns>
            public static Result<Data> Post(AuthVelsalix header)
            {
                // Sends the same empty body as the Auth overload.
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliApi.MethodNames[_Aliv3MethodNames.listSdk]
                                                             , new Object()
                                                       );
            }

            /// <summary>
            /// Lists entries of the same SdkType shape that AddSdk sends.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// sdkType列表
                /// </summary>
                public SdkType[] sdkTypes { get; set; }
            }
        }
        #endregion

        #region listAdconvert 16-获取转化type类型列表
        /// <summary>
        /// Lists conversion types filtered by a single trackMode value. For example, Post(auth, 1)
        /// sends a Model with trackMode 1.
        /// </summary>
        public class ListAdconvert
        {
            /// <summary>
            /// 16-获取转化type类型列表
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="data"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, int data)
            {
                // The int is passed through without a range check, so any value, including 0 or a
                // negative one, reaches the gateway unchanged.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliApi.MethodNames[_Aliv3MethodNames.listAdconvert]
                                                             , new Model() { trackMode = data }
                                                       );
            }
            /// <summary>
            /// 16-获取转化type类型列表
            /// </summary>
            /// <param name="header"></param>
            /// <param name="data"></param>
            /// <returns></returns>
            public static Result<Data> Post(AuthVelsalix header, int data)
            {
                // Builds the same Model from the same int as the Auth overload.
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliApi.MethodNames[_Aliv3MethodNames.listAdconvert]
                                                             , new Model() { trackMode = data }
                                                       );
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// A plain int rather than int?, so the field always carries the value the caller
                /// passed.
                /// </summary>
                public int trackMode { get; set; }
            }

            /// <summary>
            /// Returns the same AdConvertType shape that AddAdconvert sends, so listed entries can
            /// be compared with what was submitted.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 转换列表
                /// </summary>
                public AdConvertType[] adConvertTypes { get; set; }
            }
        }
        #endregion
    }
}
