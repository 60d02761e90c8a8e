/*
 * Wraps goods, coupon, product-type and payment calls in typed methods. Each internal method hands
 * its own name, taken with nameof, and its request object to the inherited Send. It types the call
 * to the response it expects and returns that Result unchanged. The class adds no fields of its
 * own.
 */
using System.Collections.Generic;
using static QuaveNor.Goods;
using QuaveNor.Ellanix;

namespace QuaveNor.Service {
    /// <summary>
    /// 货品管理
    /// </summary>
    class GoodsService : BaseTokenService {
        /// <summary>
        /// 查询货品分页列表
        /// </summary>
        /// <param name="searchRequest"></param>
        /// <returns></returns>
        internal Result<List<GoodsListItem>> List(GetList searchRequest) {
            // nameof(List) yields the string "List", so renaming this method also changes the
            // operation name handed to Send.
            return Send<List<GoodsListItem>>(nameof(List), searchRequest);
        }
        /// <summary>
        /// 代金券列表
        /// </summary>
        internal Result<List<ComponsItem>> Coupons(CouponsRequest request) {
            return Send<List<ComponsItem>>(nameof(Coupons), request);
        }

        /// <summary>
        /// 获取 产品编码
        /// </summary>
        /// <returns></returns>
        internal Result<List<GoodsTypeResponse>> GoodsType() {
            // GoodsType takes no parameters, so null is passed as the request.
            return Send<List<GoodsTypeResponse>>(nameof(GoodsType), null);
        }

        /// <summary>
        /// 获取 产品
        /// </summary>
        /// <returns></returns>
        internal Result<List<GoodsItem>> GoodsByTags(GoodsByTagsRequest request) {
            return Send<List<GoodsItem>>(nameof(GoodsByTags), request);
        }

        /// <summary>
        /// 获取 账户产品
        /// </summary>
        /// <returns></returns>
        internal Result<List<AccPerItemResponse>> AccPerByTags(AccPerByTagsRequest request) {
            return Send<List<AccPerItemResponse>>(nameof(AccPerByTags), request);
        }

        /// <summary>
        /// 获取 货品费用
        /// </summary>
        /// <param name="goodsPaymentRequest"></param>
        /// <returns></returns>
        internal Result<GoodsPaymentResponse> GoodsPayment(GoodsPaymentRequest goodsPaymentRequest) {
            return Send<GoodsPaymentResponse>(nameof(GoodsPayment), goodsPaymentRequest);
        }

        /// <summary>
        /// 获取 生成支付信息（批量货品）
        /// </summary>
        internal Result<MGoodsAmountInfo> MGoodsAmount(MGoodsAmount request) {
            // The request type MGoodsAmount shares this method's name; nameof gives the string
            // "MGoodsAmount" either way.
            return Send<MGoodsAmountInfo>(nameof(MGoodsAmount), request);
        }

        /// <summary>
        /// 支付 平台扣点
        /// </summary>
        internal Result<PaymentResponse> Payment(MPayment request) {
            // The operation name sent is "Payment", the method's name, not the request type's name
            // MPayment.
            return Send<PaymentResponse>(nameof(Payment), request);
        }
    }
}
