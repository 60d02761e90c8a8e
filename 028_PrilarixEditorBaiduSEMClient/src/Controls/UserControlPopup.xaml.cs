using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 执行结果状态
    /// </summary>
    public enum ResultState
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 失败
        /// </summary>
        Fail,
        /// <summary>
        /// 部分成功
        /// </summary>
        PartialFail,
        /// <summary>
        /// 取消
        /// </summary>
        Cancel,
        // 028 Controls/UploadMaterialToAcc (a finished upload: the same state as Success)
        Succeed = Success,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        OK = Success,
        // 028 SearchWordReport_Day names the finished run so.
        Successed = Success,
    }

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
        /// 执行过程中的错误包含了验证错误
        /// </summary>
        ResultFail[] Fails { get; }
    }

    /// <summary>
    /// 过滤器结果接口
    /// </summary>
    public interface IResultFilter<T>
    {
        /// <summary>
        /// 结果集
        /// </summary>
        Result<T> Result { get; }

        /// <summary>
        /// 请求数据
        /// </summary>
        Result<T> GetValue();

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        void SetValue(T data);
    }

    /// <summary>
    /// 弹出框内容区域的接口
    /// </summary>
    public interface IUserControlPopup
    {
        /// <summary>
        /// 初始化操作
        /// </summary>
        /// <param name="windowPopup"></param>
        void Initialize(JwWindowPopup windowPopup);

        /// <summary>
        /// 过滤器结果
        /// </summary>
        /// <returns></returns>
        IResult ResultFilter();

        /// <summary>
        /// 在执行底部确认管理前被调用
        /// </summary>
        /// <param name="dialogResult"></param>
        void Close(bool dialogResult);
    }
}
