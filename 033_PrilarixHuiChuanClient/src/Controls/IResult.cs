using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// State can be set so the popup host can record Cancel without a result object of its own.
    /// Fails lists the failure details when State is Fail or PartialFail.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// 获取结果状态
        /// </summary>
        ResultState State { get; set; }
        /// <summary>
        /// 失败
        /// </summary>
        ResultFail[] Fails { get; }
    }
    /// <summary>
    /// The Result property and GetValue() both return Result&lt;T&gt;; SetValue loads data into the
    /// filter for editing.
    /// </summary>
    public interface IResultFilter<T>
    {
        /// <summary>
        /// 获取结果
        /// </summary>
        Result<T> Result { get; }
        /// <summary>
        /// 获取结果值
        /// </summary>
        Result<T> GetValue();
        /// <summary>
        /// Puts data into the control, the reverse of GetValue.
        /// </summary>
        void SetValue(T data);
    }
}
