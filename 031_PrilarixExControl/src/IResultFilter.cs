namespace Prilarix.ExControl
{
    /// <summary>
    /// 结果过滤器
    /// </summary>
    public interface IResultFilter<T>
    {
        /// <summary>
        /// 最终获取 Result for T 结果
        /// </summary>
        Result<T> Result { get; }

        /// <summary>
        /// 获取最终值
        /// </summary>
        Result<T> GetValue();

        /// <summary>
        /// 设置最终值
        /// </summary>
        /// <param name="data"></param>
        void SetValue(T data);
    }
}
