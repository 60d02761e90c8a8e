namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 请求返回结果枚举
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// 请求失败
        /// </summary>
        Fail=0,
        /// <summary>
        /// 请求成功
        /// </summary>
        Success=1,
        /// <summary>
        /// 部分失败
        /// </summary>
        PartFail =2,
        /// <summary>
        /// 数据为空
        /// </summary>
        DataIsEmpty =3,
        /// <summary>
        /// 系统繁忙
        /// </summary>
        SysFail=4,
        /// <summary>
        /// 网络繁忙，请稍后再试
        /// </summary>
        WebFail=5,
        // The names 008's BasicApiBaiduFeed switches on, as aliases of the values above: a failed
        // result with failures (FAIL) is PartFail, an unknown one Fail, an empty answer (JSONError)
        // DataIsEmpty.
        SUCCESS = Success,
        FAIL = PartFail,
        Unknown = Fail,
        SystemError = SysFail,
        JSONError = DataIsEmpty,
        WebError = WebFail
    }

}
