/*
 * ModuleLogoItem is a grid row for one brand logo. It stores the logo id and name, the image, the
 * owning account's id and name, and an image path. The grid reads these by column name through
 * GetColumnValue, and LogoId alone serves as the row key.
 */
using Prilarix.ExControl;
using System.Windows.Media.Imaging;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 
    /// </summary>
    public class ModuleLogoItem : ExGridMemItem
    {
        private long _LogoId;

        public long LogoId
        {
            get { return _LogoId; }
            set { _LogoId = value; }
        }

        private string _LogoName;

        public string LogoName
        {
            get { return _LogoName; }
            set { _LogoName = value; }
        }

        private BitmapImage _Image;

        /// <summary>
        /// 品牌标识
        /// </summary>
        public BitmapImage Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        private string _AccName;

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccName
        {
            get { return _AccName; }
            set { _AccName = value; }
        }

        private string _ImagePath;

        /// <summary>
        /// ImagePath has no column mapping in GetColumnValue, so the grid never reads it by column
        /// name.
        /// </summary>
        public string ImagePath
        {
            get { return _ImagePath; }
            set { _ImagePath = value; }
        }

        private long _AccId;

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccId
        {
            get { return _AccId; }
            set { _AccId = value; }
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <returns></returns>
        public override object GetColumnValue(string aColumnName)
        {
            // 品牌ID
            if (aColumnName == "Id")
            {
                // The grid's "Id" column maps to LogoId, since the item has no property named Id.
                return LogoId;
            }
            // 品牌名称
            else if (aColumnName == "LogoName")
            {
                return LogoName;
            }
            // 
            else if (aColumnName == "Image")
            {
                return Image;
            }
            // 
            else if (aColumnName == "AccName")
            {
                return AccName;
            }
            // 账户ID
            else if (aColumnName == "AccId")
            {
                return AccId;
            }
            // Any other column name, including "ImagePath", yields null.
            return null;
        }

        /// <summary>
        /// 主键
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // The key holds the logo id only, so LogoId 123 gives "123" whatever the account.
            return LogoId.ToString();
        }
    }
}
