/*
 * Request operation names with no explicit values, so authorize is zero and the rest follow in
 * order.
 */
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 请求方式
    /// </summary>
    public enum EMethodType
    {
        authorize,
        token,
        wechat_bind,
        add,
        update,
        get,
        delete,
    }
}
