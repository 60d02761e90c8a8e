namespace Prilarix.Login.V3.Xiaolu.Api {
    /// <summary>
    /// 返回状态
    /// </summary>
    public enum ResutStatus {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 部分成功
        /// </summary>
        SuccessWithFailure = 1,

        /// <summary>
        /// 失败
        /// </summary>
        Failure = 2,

        /// <summary>
        /// 代码异常
        /// </summary>
        SystemFailure = 3,

        /// <summary>
        /// 逻辑错误
        /// </summary>
        SoftFailure = 4,

        /// <summary>
        /// 接口异常
        /// </summary>
        WebFailure = 5,

        /// <summary>
        /// 用户取消
        /// </summary>
        UserCancel = 6
    }
}
