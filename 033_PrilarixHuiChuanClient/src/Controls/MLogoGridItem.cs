/*
 * Row model for a grid of logo images, which exposes its properties to the grid by column name and
 * identifies each row by its Id.
 */
using Prilarix.ExControl;
using System.Windows.Media.Imaging;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class MLogoGridItem : ExGridMemItem
    {
        
        public long AccId { get; set; }
        
        public string AccName { get; set; }

        
        public long Id { get; set; }

        public BitmapImage Logo { get; set; }

        /// <summary>
        /// Matches the column name exactly and case-sensitively. Null or whitespace gives null,
        /// while any unlisted name gives an empty string, so AccId and FilePath never come back
        /// through this method.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }

            if (aColumnName == "Id")
            {
                return this.Id;
            }
            else if (aColumnName == "AccName")
            {
                return this.AccName;
            }
            else if (aColumnName == "Logo")
            {
                return this.Logo;
            }
            else if (aColumnName == "Name")
            {
                return this.Name;
            }
            else if (aColumnName == "WidthHeight")
            {
                return this.WidthHeight;
            }

            return string.Empty;
        }

        /// <summary>
        /// 创意名称
        /// </summary>
        
        public string Name { get; set; }

        /// <summary>
        /// 宽高
        /// </summary>
        public string WidthHeight { get; set; }
        
        public string FilePath { get; set; }
        
        /// <summary>
        /// Key is Id as text, so Id 42 gives "42", and two rows with the same Id share one key.
        /// </summary>
        public override string GetKey()
        {
            return this.Id.ToString();
        }
    }
}
