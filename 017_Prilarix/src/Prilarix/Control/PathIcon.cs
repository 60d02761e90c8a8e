// Written from its callers (JwButton/JwButtonToggle.SpinnerIcon, default Loading): the path icon a busy button shows.
namespace Prilarix.Control
{
    /// <summary>
    /// 按钮加载图标
    /// </summary>
    public enum PathIcon
    {
        None = 0,
        Loading,
    }
}
