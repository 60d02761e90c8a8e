// Written from its caller (JwLoadingSpinner.SpinnerIcon, default Spinner): the icon a loading spinner turns.
namespace App.Media.Extensions
{
    /// <summary>
    /// 加载动画图标
    /// </summary>
    public enum FontAwesomeIcon
    {
        None = 0,
        Spinner,
    }
}
