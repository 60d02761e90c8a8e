namespace Prilarix.Login.Interface
{
    /// <summary>
    /// 窗体关闭事件
    /// </summary>
    public interface IWindow
    {
        /// <summary>
        /// 隐藏窗体
        /// </summary>
        void ToHide(bool aLoginResult);

        /// <summary>
        /// 关闭窗口
        /// </summary>
        void ToClose(bool aLoginResult);
    }
}
