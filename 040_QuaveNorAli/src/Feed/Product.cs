using System;
using Prilarix.Common;
using System.Web;
using QuaveNor;

namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// Product相关API
    /// </summary>
    public class Product
    {
        #region feed.product.updateProductOnOrOffline 修改线上或线下状态
        /// <summary>
        /// 修改线上或线下状态
        /// </summary>
        public class UpdateProductOnOrOffline
        {
            /// <summary>
            /// 修改线上或线下状态
            /// </summary>
            /// <param name="auth">公共参数访问令牌</param>
            /// <param name="feedId">Feed ID</param>
            /// <param name="outerIds">商品外部ID</param>
            /// <param name="online">线上状态</param>
            /// <returns>返回API响应数据（业务结果数据）</returns>
            public static Result<object> Post(Auth auth, int feedId, string[] outerIds, bool online)
            {
                // The Auth overload goes through PostJsonSourceless. The AuthVelsalix overload below
                // goes through PostJsonCore. Both send the same model to the same API constant, so
                // they differ only in how the request is authorized and sent.
                var body = new Model { feedId = feedId, online = online, outerIds = outerIds };
                var result = AliGateway.ApiClient.PostJsonSourceless<object>(auth, StaticConfig.API_PRODUCT_UPDATE_PRODUCT_ON_OR_OFFLINE, body);
                return result;
            }
            /// <summary>
            /// 修改线上或线下状态
            /// </summary>
            /// <param name="header">神马公共参数访问令牌</param>
            /// <param name="feedId">Feed ID</param>
            /// <param name="outerIds">商品外部ID</param>
            /// <param name="online">线上状态</param>
            /// <returns>返回API响应数据（业务结果数据）</returns>
            public static Result<object> Post(AuthVelsalix header, int feedId, string[] outerIds, bool online)
            {
                // Same body as the Auth overload. Only the header type and the gateway method
                // change.
                var body = new Model { feedId = feedId, online = online, outerIds = outerIds };
                var result = AliGateway.ApiClient.PostJsonCore<object>(header, StaticConfig.API_PRODUCT_UPDATE_PRODUCT_ON_OR_OFFLINE, body);
                return result;
            }

            /// <summary>
            /// 修改线上或线下状态模型
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// true puts the listed products online, and false takes them offline. One call
                /// applies one state to every ID in outerIds.
                /// </summary>
                private bool _online;
                /// <summary>
                /// 线上状态
                /// </summary>
                public bool online
                {
                    get
                    {
                        return _online;
                    }
                    set
                    {
                        _online = value;
                    }
                }

                private int _feedId;
                /// <summary>
                /// Feed ID
                /// </summary>
                public int feedId
                {
                    get
                    {
                        return _feedId;
                    }
                    set
                    {
                        _feedId = value;
                    }
                }

                /// <summary>
                /// The products' own external IDs, not the platform's internal IDs. The array is
                /// sent as given, with no check for empty or duplicate entries.
                /// </summary>
                private string[] _outerIds;
                /// <summary>
                /// 商品外部ID
                /// </summary>
                public string[] outerIds
                {
                    get
                    {
                        return _outerIds;
                    }
                    set
                    {
                        _outerIds = value;
                    }
                }
            }
        }
        #endregion
    }
}
