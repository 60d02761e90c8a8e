/*
 * Wraps the remote order-conversion queries. Each method builds a request body, wraps it with the
 * AuthHeader in a PostData, and posts it through HuichuanApi.PostWithRetry with the same fixed 3,
 * false, true, 0 arguments used elsewhere. Orders can be fetched directly by id or by a date
 * range. The date query can also return only ids, which can then be passed to getOrderByOrderId.
 */
using WebApiClient;

namespace QuaveNor.Lanmenia.Api
{
   public class GoodsOrderService : serviceBaisc
    {
        /// <summary>
        /// 广告主根据订单id查询订单转化数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="orderIds">	订单Id集合</param>
        /// <returns></returns>
        public Result<Model.GoodsOrderService.GoodsOrderInfo> getOrderByOrderId(AuthHeader header, int[] orderIds)
        {
            // Order ids are ints here, unlike the long ids of the ad-group calls. The reply is a
            // GoodsOrderInfo.
            return WebApiClient.HuichuanApi.PostWithRetry<Model.GoodsOrderService.GoodsOrderInfo, Model.GoodsOrderService.GoodsOrderRequest>(header, BuildUrl(getOrderByOrderIdInterfaceURL, ""),
                new PostData<Model.GoodsOrderService.GoodsOrderRequest>(header, new Model.GoodsOrderService.GoodsOrderRequest { orderIds = orderIds }), 3, false, true, 0);
        }
        /// <summary>
        /// 获取某个时间点区间内的订单信息,最近一个月内的数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="startDate">	查询起始日期 2018-07-03</param>
        /// <param name="endDate">查询结束日期 2018-07-03</param>
        /// <returns></returns>
        public Result<Model.GoodsOrderService.GoodsOrderInfo> getAllOrder(AuthHeader header,string startDate,string endDate)
        {
            // The date strings are forwarded exactly as given; this method does no parsing or
            // format check.
            var req = new Model.GoodsOrderService.GoodsOrderDateInfo
            {
                startDate=startDate,
                endDate=endDate
            };
            // Only the path and the reply type separate this call from getAllOrderId, which posts
            // the same date body.
            return WebApiClient.HuichuanApi.PostWithRetry<Model.GoodsOrderService.GoodsOrderInfo, Model.GoodsOrderService.GoodsOrderDateInfo>(header, BuildUrl(getAllOrderInterfaceURL, ""),
                new PostData<Model.GoodsOrderService.GoodsOrderDateInfo>(header, req), 3, false, true, 0);
        }
        /// <summary>
        /// 获取某个时间点区间内的订单ID,最近一个月内的数据
        /// </summary>
        /// <param name="header"></param>
        /// <param name="startDate">	查询起始日期 2018-07-03</param>
        /// <param name="endDate">查询结束日期 2018-07-03</param>
        /// <returns></returns>
        public Result<Model.GoodsOrderService.GoodsOrderRequest> getAllOrderId(AuthHeader header, string startDate, string endDate)
        {
            // Builds the same date body as getAllOrder.
            var req = new Model.GoodsOrderService.GoodsOrderDateInfo
            {
                startDate = startDate,
                endDate = endDate
            };
            // The reply is typed GoodsOrderRequest, whose orderIds field can be passed straight to
            // getOrderByOrderId.
            return WebApiClient.HuichuanApi.PostWithRetry<Model.GoodsOrderService.GoodsOrderRequest, Model.GoodsOrderService.GoodsOrderDateInfo>(header, BuildUrl(getAllOrderIdInterfaceURL, ""),
                new PostData<Model.GoodsOrderService.GoodsOrderDateInfo>(header, req), 3, false, true, 0);
        }
    }
}
