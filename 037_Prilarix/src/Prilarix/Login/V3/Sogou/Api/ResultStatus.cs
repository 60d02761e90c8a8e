namespace Prilarix.Login.V3.Sogou.Api
{
    /// <summary>
    /// 取词服务器返回状态
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// 全部查询成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 部分查询成功
        /// </summary>
        SuccessWithFailures = 1,
        /// <summary>
        /// 全部查询失败
        /// </summary>
        Failure = 2,
        /// <summary>
        /// 系统错误
        /// </summary>
        SystemFailure = 3
    }
}
