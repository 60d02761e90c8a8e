/*
 * Holds one image record for display in a grid: account id and name, numeric id, loaded bitmap,
 * image name, size text and file path. Overriding the base class's GetColumnValue and GetKey lets
 * each column be read by its name and each row be keyed by its numeric id as text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class MImageGridItem : ExGridMemItem
    {
        #region 属性

        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 公司名
        /// </summary>
        public string AccName { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        
        /// <summary>
        /// 图片
        /// </summary>
        public BitmapImage Image { get; set; }

        /// <summary>
        /// 图片名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 宽度高度
        /// </summary>
        public string WidthHeight { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 获取列的值
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <returns></returns>
        public override object GetColumnValue(string aColumnName)
        {
            // A null, empty or whitespace column name returns null, which differs from the empty
            // string returned for unknown names.
            if (string.IsNullOrWhiteSpace(aColumnName)) { return null; }
            // Matching is exact and case-sensitive against property names, so "id" falls through
            // to the empty string.
            if (aColumnName == nameof(Id)) { return Id; }
            if (aColumnName == nameof(AccName)) { return AccName; }
            if (aColumnName == nameof(Image)) { return Image; }
            if (aColumnName == nameof(Name)) { return Name; }
            if (aColumnName == nameof(WidthHeight)) { return WidthHeight; }
            // AccId and FilePath have no column here, so asking for them gives an empty string,
            // like any unknown name.
            return string.Empty;
        }

        /// <summary>
        /// 获取唯一键值
        /// </summary>
        /// <returns></returns>
        public override string GetKey() { return Id.ToString(); }

        #endregion

    }

}
