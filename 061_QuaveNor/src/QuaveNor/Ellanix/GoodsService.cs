/*
 * Thin client for the goods endpoints: each method posts its argument to one ApiPath through the
 * inherited Request and returns the typed Result as received, always with the LogonAccessToken.
 * The class holds no state and validates nothing, so error handling rests with Request and the
 * caller.
 */
using Prilarix.Common;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace QuaveNor.Ellanix
{
    public class GoodsService : ServiceBase
    {
        /// <summary>
        /// 获取项目商品目录
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<Goods.GoodsListItem>> GetList(Goods.GetList postData)
        {
            return Request<List<Goods.GoodsListItem>>(ApiPath.POST_GoodsList, postData, EAMToken.LogonAccessToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<Goods.ComponsItem>> Coupons(Goods.CouponsRequest postData)
        {
            return Request<List<Goods.ComponsItem>>(ApiPath.POST_Coupons, postData, EAMToken.LogonAccessToken);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<Goods.GoodsTypeResponse>> GoodsType()
        {
            // Sends no request body, so the result depends only on the endpoint and the logon
            // token.
            return Request<List<Goods.GoodsTypeResponse>>(ApiPath.POST_GoodsType, null, EAMToken.LogonAccessToken);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<Goods.GoodsItem>> GoodsByTags(Goods.GoodsByTagsRequest postData)
        {
            return Request<List<Goods.GoodsItem>>(ApiPath.POST_GoodsByTags, postData, EAMToken.LogonAccessToken);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<Goods.AccPerItemResponse>> AccPerByTags(Goods.AccPerByTagsRequest postData)
        {
            return Request<List<Goods.AccPerItemResponse>>(ApiPath.POST_AccPerByTag, postData, EAMToken.LogonAccessToken);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Goods.GoodsPaymentResponse> GoodsPayment(Goods.GoodsPaymentRequest postData)
        {
            // This posts to POST_GoodsPayment and returns a GoodsPaymentResponse; Payment below is
            // a separate call to POST_GoodsPayUrl with its own request and response types.
            return Request<Goods.GoodsPaymentResponse>(ApiPath.POST_GoodsPayment, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 查询商品费用
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Goods.MGoodsAmountInfo> GoodsAmount(Goods.MGoodsAmount postData)
        {
            // Returns the amount info exactly as the backend computes it; the client does no
            // arithmetic on prices.
            return Request<Goods.MGoodsAmountInfo>(ApiPath.POST_GoodsAmount, postData, EAMToken.LogonAccessToken);
        }
        /// <summary>
        /// 支付购买商品
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Goods.PaymentResponse> Payment(Goods.MPayment postData)
        {
            // The MPayment request goes to the pay-URL endpoint, and the PaymentResponse is
            // returned to the caller without changes.
            return Request<Goods.PaymentResponse>(ApiPath.POST_GoodsPayUrl, postData, EAMToken.LogonAccessToken);
        }
    }
}
