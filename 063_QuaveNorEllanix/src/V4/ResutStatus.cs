namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 请求结果状态
    /// </summary>
    public enum ResutStatus
    {

        /// <summary>
        /// 处理成功
        /// </summary>
        Success = 0,

        /// <summary>处理成功（Account 读作 EResultStatus.Succeed，Download 读作 EResultStatus.OK，Organization 读作 EResult.Ok）</summary>
        Succeed = Success,
        OK = Success,
        Ok = Success,
        // 013 ImageControl's name for the same state.
        请求成功 = Success,

        /// <summary>
        /// 处理成功，但有失败项
        /// </summary>
        SuccessWithFailure = 1,

        /// <summary>
        /// 处理失败
        /// </summary>
        Failure = 2,

        /// <summary>
        /// 系统错误或者是Http非200
        /// </summary>
        SystemFailure = 3,

        /// <summary>
        /// 软件内部错误
        /// </summary>
        SoftFailure = 4,

        /// <summary>
        /// 网络错误
        /// </summary>
        WebFailure = 5,

        /// <summary>
        /// 用户取消
        /// </summary>
        UserCancel = 6,

        /// <summary>028 ApplyForATrial's success of a trial request (new number)</summary>
        SuccessWithContent = 7
    }
}
