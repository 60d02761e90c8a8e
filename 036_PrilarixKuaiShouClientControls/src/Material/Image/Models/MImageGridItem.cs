/*
 * Row model for an image-material grid: each property holds one field of a material, the grid
 * reads cell values by column name through GetColumnValue, and it identifies rows through GetKey.
 */
using Prilarix.ExControl;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Prilarix.KuaiShou.Client.Controls.Material.Image.Models;

public class MImageGridItem : ExGridMemItem
{
    //所有Get set都是绑定TimeLineItemgrid 模板的序号，数量要对应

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
    /// 素材图片
    /// </summary>
    public BitmapImage? Image { get; set; }

    /// <summary>
    /// 文字
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 宽高
    /// </summary>
    public string WidthHeight { get; set; }
    public string FilePath { get; set; }
    /// <summary>
    /// Column names are the property names via nameof, so renaming a property changes the column
    /// name it answers to.
    /// </summary>
    public override object? GetColumnValue(string aColumnName)
    {
        // A null, empty or whitespace column name returns null.
        if (string.IsNullOrWhiteSpace(aColumnName))
        {
            return null;
        }
        switch (aColumnName)
        {
            case nameof(Id):
                return Id;
            case nameof(AccName):
                return AccName;
            case nameof(Image):
                return this.Image;
            case nameof(Name):
                return Name;
            case nameof(WidthHeight):
                return WidthHeight;
            default:
                break;
        }
        // Any other name, including AccId and FilePath, returns an empty string rather than null.
        return string.Empty;
    }

    /// <summary>
    /// Rows are keyed by Id, which is null until it is assigned.
    /// </summary>
    public override string? GetKey()
    {
        return Id;
    }
}
