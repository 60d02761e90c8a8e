/*
 * Contract for a JwWindowPopup-hosted user control that receives its popup, returns an IResult,
 * and closes with a dialog flag.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public delegate object MyDelegate(object sender, params object[] parameters);
    public interface IUserControlPopup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="windowPopup"></param>
        void Initialize(Prilarix.Control.JwWindowPopup windowPopup);
        IResult ResultFilter();
        void Close(bool dialogResult);

    }
}
