namespace QuaveNor.Ali
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 部分成功:有的成功，有的失败
        /// </summary>
        SuccessWithFailures,

        /// <summary>
        /// 失败
        /// </summary>
        Failure,

        /// <summary>
        /// 系统异常
        /// </summary>
        SystemFailure,

        /// <summary>
        /// The call gave no result; Return maps it to Fail. The code names no value for it: it is
        /// numbered after the last member.
        /// </summary>
        NoResult = 4
    }
}
