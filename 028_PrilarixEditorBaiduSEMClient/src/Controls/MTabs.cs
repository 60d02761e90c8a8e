using System.Windows.Media;

namespace Prilarix.Editor.BaiduSEM.Client.Controls;

/// <summary>
/// Display settings for one editor tab; every property is an auto-property with no validation.
/// </summary>
public class MTabs
{
    /// <summary>
    ///TAB背景色
    /// </summary>
    public Brush TabFill { get; set; }

    /// <summary>
    /// 说明
    /// </summary>
    public string TabDesc { get; set; }

    /// <summary>
    /// 是否显示说明
    /// </summary>
    public bool IsShowDesc { get; set; }

    /// <summary>
    /// Account name has no default, so it stays null until assigned.
    /// </summary>
    public string AccName { get; set; }
}
