using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.Interface
{
    /// <summary>
    /// Result is get-only. GetValue returns a Result&lt;T&gt;, while SetValue takes a bare T.
    /// </summary>
    public interface IResultFilter<T>
    {
        /// <summary>
        /// 获取控件结果
        /// </summary>
        Result<T> Result { get; }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        Result<T> GetValue();

        /// <summary>
        /// 通知外部数据
        /// </summary>
        /// <param name="data"></param>
        void SetValue(T data);
    }
}
