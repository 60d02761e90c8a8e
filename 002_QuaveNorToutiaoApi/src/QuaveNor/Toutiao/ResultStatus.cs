namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 接口返回状态
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// 失败
        /// </summary>
        Fail = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 部分成功
        /// </summary>
        PartFail = 2,
        /// <summary>
        /// 数据为空
        /// </summary>
        DataIsEmpty = 3,
        /// <summary>
        /// 系统错误
        /// </summary>
        SysFail = 4,
        /// <summary>
        /// Web错误
        /// </summary>
        WebFail = 5
    }
}
