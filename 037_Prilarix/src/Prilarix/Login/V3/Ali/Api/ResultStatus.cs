namespace Prilarix.Login.V3.Ali.Api
{
    /// <summary>
    /// 取词服务器返回状态
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// 全部查询成功
        /// </summary>
        Success =0,
        /// <summary>
        /// 部分查询成功
        /// </summary>
        SuccessWithFailures=1,
        /// <summary>
        /// 全部查询失败
        /// </summary>
        Failure =2,
        /// <summary>
        /// 系统错误
        /// </summary>
        SystemFailure=3,
        /// <summary>
        /// 未设置: a result whose outcome is not set yet (038 ResultModel starts so); the code shows
        /// no value, so it takes one outside the server's codes.
        /// </summary>
        NONE = -1
    }
}
