/*
 * Decides whether an image picker item fits one of the allowed sizes. GetImageIsShow holds the
 * rule, and the four other methods just forward to it.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.ExControl.Controls.ExSelector;
using System.IO;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public class ImageFilterHelper
    {
        /// <summary>
        /// Returns true on the first entry whose width and height equal the image's. A null or
        /// empty size list returns false, and any exception is logged and also gives false.
        /// </summary>
        internal static bool GetImageIsShow(ExImageSelectorItem aImageItem, List<Size> aSize)
        {
            try
            {
                if (aSize == null || aSize.Count == 0)
                {
                    return false;
                }
                foreach (var item in aSize)
                {
                    if (aImageItem.Width == item.Width && aImageItem.Height == item.Height)
                    {
                        // A 290x145 match counts only for a .gif file. For any other extension the
                        // loop stops here and false is returned, without checking the remaining
                        // sizes.
                        if (item.Width == 290 && item.Height == 145 && Path.GetExtension(aImageItem.Image) != ".gif")
                        {
                            break;
                        }
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {

                Tracert.Log4.Error("判读图片类型是否匹配出现错误", ex);
                return false;
            }

        }

        /// <summary>
        /// The size filter under the names the image pickers of the crown screens set (IsImageCanShow):
        /// the same as GetImageIsShow.
        /// </summary>
        internal static bool IsImageCanShow(ExImageSelectorItem aImageItem, List<Size> aSize) => GetImageIsShow(aImageItem, aSize);
        internal static bool ImageCanShow(ExImageSelectorItem aImageItem, List<Size> aSize) => GetImageIsShow(aImageItem, aSize);
        internal static bool TouliuImageFilter(ExImageSelectorItem aImageItem, List<Size> aSize) => GetImageIsShow(aImageItem, aSize);
        internal static bool IsImageValid(ExImageSelectorItem aImageItem, List<Size> aSize) => GetImageIsShow(aImageItem, aSize);
    }
}
