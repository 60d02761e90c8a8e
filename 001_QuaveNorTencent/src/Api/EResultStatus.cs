namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Result of a call. Zero is success, negatives are unknown, and codes from 100 up are local
    /// failures raised before or instead of a server reply.
    /// </summary>
    public enum EResultStatus
    {
        /// <summary>
        /// Minus one keeps the unknown state apart from the default value of zero, which means
        /// Success.
        /// </summary>
        UnKnow = -1, 
        Success = 0, 
        PartialSuccess = 1,
        Fail = 2,
        SystemFail = 3,

        #region 本地错误

        /// <summary>
        /// 空数据
        /// </summary>
        DataIsEmpty = 100,

        /// <summary>
        /// 网络异常
        /// </summary>
        WebException = 101,

        /// <summary>
        /// 本地异常
        /// </summary>
        LocalFail = 102

        #endregion
    }
}
