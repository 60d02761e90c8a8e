/*
 * Wraps three gateway endpoints that read goods orders, either by date range or by order id. Each
 * nested request class pairs two static Post overloads with a request Model and a response Data
 * type. Each overload posts its Model to a fixed Api endpoint and returns the gateway's
 * Result<Data> without further processing. One way to fetch orders is to call GetAllOrderId for a
 * date range and pass its ids to GetOrderByOrderId. GetAllOrder returns the full GoodsOrderType
 * records directly.
 */
using System;
using AliGateway;

namespace QuaveNor.Ali.Feed
{
    public class GoodsOrder
    {
        [Serializable]
        public class GoodsOrderType
        {
            /// <summary>
            /// Every property is nullable, so a caller can tell a value missing from the response
            /// apart from 0 or false.
            /// </summary>
            public long? orderId { get; set; }
            public string goodsName { get; set; }
            public string pageName { get; set; }
            public string campaignName { get; set; }
            public string adgroupName { get; set; }
            public string creativeTitle { get; set; }
            public string orderDetail { get; set; }
            public int? goodsNum { get; set; }
            /// <summary>
            /// The price is kept as text. It is never parsed here, so callers convert it
            /// themselves.
            /// </summary>
            public string totalPrice { get; set; }
            public string customerName { get; set; }
            public string idCard { get; set; }
            public string phone { get; set; }
            public string province { get; set; }
            public string city { get; set; }
            public string address { get; set; }
            public string ip { get; set; }
            /// <summary>
            /// The creation time is also a plain string, with no date parsing in this class.
            /// </summary>
            public string createTime { get; set; }
            public int? status { get; set; }
            public string expressName { get; set; }
            public string expressNo { get; set; }
            public string orderMessage { get; set; }
            public string remark { get; set; }
            public long? campaignId { get; set; }
            public long? adgroupId { get; set; }
            public long? creativeId { get; set; }
            public bool? isRisk { get; set; }
        }

        public class GetAllOrder
        {
            /// <summary>
            /// The Auth overload goes through PostJsonSourceless and the AuthVelsalix overload
            /// through PostJsonCore; the two overloads differ only in that call and send the same
            /// Model.
            /// </summary>
            public static Result<Data> Post(Auth auth, string startDate, string endDate)
            {
                // Both dates go into the request exactly as given, with no format or order check.
                // Their format must already match what the endpoint expects.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, Api.GetAllOrder, new Model
                {
                    startDate = startDate,
                    endDate = endDate,
                });
            }

            public static Result<Data> Post(AuthVelsalix header, string startDate, string endDate)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, Api.GetAllOrder, new Model
                {
                    startDate = startDate,
                    endDate = endDate,
                });
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// The range bounds are strings, not DateTime, so the caller decides how they are
                /// formatted.
                /// </summary>
                public string startDate { get; set; }
                public string endDate { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// The order records are returned in the shape the endpoint sends. Nothing is
                /// filtered or sorted here.
                /// </summary>
                public GoodsOrderType[] goodsOrderTypes { get; set; }
            }
        }

        public class GetAllOrderId
        {
            public static Result<Data> Post(Auth auth, string startDate, string endDate)
            {
                // Takes the same date-range Model as GetAllOrder but returns only ids. The Auth
                // and AuthVelsalix overloads differ in the same way as in GetAllOrder.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, Api.GetAllOrderId, new Model
                {
                    startDate = startDate,
                    endDate = endDate,
                });
            }

            public static Result<Data> Post(AuthVelsalix header, string startDate, string endDate)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, Api.GetAllOrderId, new Model
                {
                    startDate = startDate,
                    endDate = endDate,
                });
            }

            [Serializable]
            public class Model
            {
                public string startDate { get; set; }
                public string endDate { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// These int ids have the same type as the orderIds input of GetOrderByOrderId, so
                /// they can be passed to it as they are.
                /// </summary>
                public int[] orderIds { get; set; }
            }
        }

        public class GetOrderByOrderId
        {
            public static Result<Data> Post(Auth auth, int[] orderIds)
            {
                // The id array is sent as given. Nothing here checks it for null, emptiness or
                // duplicates.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, Api.GetOrderByOrderId, new Model
                {
                    orderIds = orderIds,
                });
            }

            public static Result<Data> Post(AuthVelsalix header, int[] orderIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, Api.GetOrderByOrderId, new Model
                {
                    orderIds = orderIds,
                });
            }

            [Serializable]
            public class Model
            {
                public int[] orderIds { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// Has the same shape as GetAllOrder.Data, but is a separate class, so each
                /// response type can change on its own.
                /// </summary>
                public GoodsOrderType[] goodsOrderTypes { get; set; }
            }
        }
    }
}
