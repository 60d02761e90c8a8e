/*
 * A grid row for one image file. It holds the account, ids, name, size text and path, and maps
 * column header text to those values for the grid.
 */
using Prilarix.ExControl;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client.Controls.Material.Image.Models
{
    /// <summary>
    /// 素材图片
    /// </summary>
    public class MImageGridItem : ExGridMemItem
    {       
        public long AccId { get; set; }
        public string AccName { get; set; }       
        public string Id { get; set; }       
        public long MaterialId { get; set; }        
        /// <summary>The Image column's name, as GetColumnValue reads it.</summary>
        public const string PROP_Image = nameof(Image);
        public string Image { get; set; }      
        public string Name { get; set; }                       
        public string WidthHeight { get; set; }       
        public string FilePath { get; set; }

        /// <summary>
        /// Matches the exact header text. Blank or whitespace names give null, and unknown names
        /// give an empty string. FilePath and AccId have no column here. MaterialId comes back as a
        /// boxed long.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }

            switch (aColumnName)
            {
                case "素材id":
                    return this.Id;

                case MImageGridItem.PROP_Image:
                    return this.Image;

                case "名称":
                    return this.Name;
                case "宽*高":
                    return this.WidthHeight;
                case "账户名":
                    return this.AccName;
                case "MaterialId":
                    return this.MaterialId;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The row key is the image Id, so rows with the same Id share a key.
        /// </summary>
        public override string GetKey()
        {
            return Id;
        }
    }
}
