/*
 * Resizes an image file to a fixed portrait or landscape size and stores it in the account's local
 * material folder, named by its MD5. The image is first written to a temporary JPEG, then hashed,
 * copied to the target folder if not already there, and the temporary file is deleted
 * asynchronously. Any failure is logged and yields null.
 */
using Prilarix.Common;
using QuaveNor;
using log4net;
using EPlatform = Prilarix.Common.EPlatform;
using System;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// 图片公用
    /// </summary>
    public class ImageCommon
    {

        /// <summary>
        /// 调整图片1140*640 或者 640 *1140
        /// </summary>
        /// <param name="file"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static string GetImageFile(string file, int height, int width)
        {
            try
            {
                string mNewFile = null;

                // Portrait is the default. For example, width 800 and height 800 stay at 640x1140.
                int newWidth = 640;
                int newHeight = 1140;
                // Only a strictly wider size switches to landscape. For example, 1920x1080 gives
                // 1140x640.
                if (width > height)
                {
                    newWidth = 1140;
                    newHeight = 640;
                }


                string mPath = Prilarix.Data.V3.Baidufeed.DataManager.Methods.GetUserMaterialPathEvent(EPlatform.百度_原生, SDK.EForderType.账户_本地);
                var mTempImagePath = System.IO.Path.Combine(Config.GetDownMaterialFilePath(EFileType.Image), MyGuid.NewGuid() + ".jpg");
                // The image is scaled to these exact dimensions, and the bitmap is disposed before
                // the temporary file is hashed.
                using (var img = new System.Drawing.Bitmap(file))
                {
                    //-生成一张
                    SDK.MaterialHelper.SaveBitmap(SDK.MaterialHelper.ResizeImage(img, newWidth, newHeight,
                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic), mTempImagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                }

                var mMd5 = MyMD5.GetFileMD5(mTempImagePath);
                // Naming the file by the MD5 of its content means identical output maps to the
                // same file, so an existing copy is kept and reused.
                mNewFile = System.IO.Path.Combine(mPath, mMd5 + ".jpg");
                //复制当前的客户目录
                if (!System.IO.File.Exists(mNewFile))
                    System.IO.File.Copy(mTempImagePath, mNewFile);

                FileManager.AsynDeleteFile(new string[] { mTempImagePath });

                return mNewFile;
            }
            catch (Exception ex)
            {
                // Any error, including an unreadable source file, is logged and the method returns
                // null.
                LogHelper.Error("使用调整图片功能", ex);
            }
            return null;
        }
    }
}
