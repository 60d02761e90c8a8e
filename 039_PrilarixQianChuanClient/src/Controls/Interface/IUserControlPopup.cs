using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls.Interface
{
    /// <summary>
    /// 内部窗体控件接口
    /// </summary>
    public interface IUserControlPopup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="windowPopup">内部窗体容器</param>
        void Initialize(JwWindowPopup windowPopup);

        /// <summary>
        /// 通知外部数据
        /// </summary>
        IResult ResultFilter();

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="dialogResult">
        /// true 关闭窗体并发送 true
        /// false 关闭窗体并发送 false
        /// </param>
        void Close(bool dialogResult);

    }
}
