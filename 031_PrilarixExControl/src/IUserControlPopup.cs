using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 自定义控件
    /// </summary>
    public interface IUserControlPopup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="windowPopup"></param>
        void Initialize(JwWindowPopup windowPopup);

        /// <summary>
        /// 过滤得到结果
        /// </summary>
        IResult ResultFilter();

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="dialogResult"></param>
        void Close(bool dialogResult);
    }
}
