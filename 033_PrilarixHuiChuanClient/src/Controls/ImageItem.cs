/*
 * Wraps one grid data row that describes an uploaded image and exposes its columns as typed
 * properties. The item key is the id from the first key column, read as a long with 0 passed as
 * the fallback. Name and size return "" when their column is null, width and height use 0 as the
 * fallback, and the image URL stays null when it is absent.
 */
using MyFile = QuaveNor.Lanmenia.MyFile;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.ExControl;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ImageItem : ExGridDataItem
    {
        public override string GetKey()
        {
            return this.id.ToString();
        }

        public long id
        {
            get
            {
                return MyConvert.ToLong(Key[0].Value, 0);
            }
        }

        public string name
        {
            get
            {
                object name = this[FeedHuiChuan.Material_UploadImage.Name];
                if (name == null)
                    return "";
                return name.ToString();
            }
        }

        public int width
        {
            get
            {
                return MyConvert.ToInt(this[FeedHuiChuan.Material_UploadImage.Width], 0);
            }
        }

        public int height
        {
            get
            {
                return MyConvert.ToInt(this[FeedHuiChuan.Material_UploadImage.Height], 0);
            }
        }

        public string size
        {
            get
            {
                object size = this[FeedHuiChuan.Material_UploadImage.Size];
                if (size == null)
                    return "";
                return MyFile.GetSizeText(Convert.ToDouble(size));
            }
        }

        public string hcimageurl
        {
            get
            {
                object url = this[FeedHuiChuan.Material_UploadImage.HcImageUrl];
                // Unlike name and size, this returns null rather than "" when the column is
                // missing.
                return url?.ToString();
            }
        }
    }
}
