namespace Prilarix.ExControl
{
    /// <summary>
    /// 结果接口
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// 状态
        /// </summary>
        ResultState State { get; set; }

        /// <summary>
        /// 失败检查集
        /// </summary>
        ResultFail[] Fails { get; }
    }
}
