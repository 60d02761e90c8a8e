/*
 * Row model for a video-material grid: each property holds one field of a video material, and
 * MouseDoubleClickCommand is an optional command that starts as null. The grid reads cell values
 * by column name through GetColumnValue and identifies rows through GetKey, which returns Id.
 */
using Prilarix.ExControl;
using System.Windows;
using System.Windows.Input;

namespace Prilarix.KuaiShou.Client.Controls.Material.Video.Models;

public class MVideoGridItem : ExGridMemItem
{
    //所有Get set都是绑定TimeLineItemgrid 模板的序号，数量要对应

    public ICommand? MouseDoubleClickCommand { get; set; } = null;

    /// <summary>
    /// 账户ID
    /// </summary>
    public long AccId { get; set; }
    /// <summary>
    /// 账户名字
    /// </summary>
    public string AccName { get; set; }

    /// <summary>
    /// 素材ID
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// 素材视频
    /// </summary>
    public string Video { get; set; }

    /// <summary>
    /// 文字
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 宽高
    /// </summary>
    public string WidthHeight { get; set; }
    /// <summary>
    /// 时长
    /// </summary>
    public string Duration { get; set; }
    /// <summary>
    /// 视频格式
    /// </summary>
    public string Format { get; set; }
    public string FilePath { get; set; }
    /// <summary>
    /// Column names match property names via nameof; Video is returned as its stored string, and
    /// Duration and Format are exposed as extra columns. A blank name returns null.
    /// </summary>
    public override object? GetColumnValue(string aColumnName)
    {
        if (string.IsNullOrWhiteSpace(aColumnName))
        {
            return null;
        }
        switch (aColumnName)
        {
            case nameof(Id):
                return Id;
            case nameof(Video):
                return Video;
            case nameof(AccName):
                return AccName;
            case nameof(Name):
                return Name;
            case nameof(WidthHeight):
                return WidthHeight;
            case nameof(Duration):
                return Duration;
            case nameof(Format):
                return Format;
            default:
                break;
        }
        // Unmatched names, including AccId, FilePath and MouseDoubleClickCommand, yield an empty
        // string rather than null.
        return string.Empty;
    }

    /// <summary>
    /// Id doubles as the row key, so two rows with the same Id share a key, and a row whose Id is
    /// unset has a null key.
    /// </summary>
    public override string? GetKey()
    {
        return Id;
    }
}
