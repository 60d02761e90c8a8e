/*
 * Enlarges images whose width or height is below 540 pixels by the smallest whole-number factor
 * that brings both sides to at least 540. The result is saved as JPEG into an imgTemp folder under
 * Config.TempFilePath, named by the file's MD5. It is then copied over the original, and the
 * temporary copy is deleted. Exceptions are logged rather than thrown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Prilarix.Common;
using QuaveNor;
using Pnm1i8LPjC4JakAmOJ.XJJhoOMLEvD5LNIxV8;

namespace Prilarix.KuaiShou.Client.Common
{

    public class ImageSizeHelper
    {
        static string GetTempPath()
        {
            var path = Path.Combine(Config.TempFilePath, "imgTemp");

            return path;
        }
        /// <summary>
        /// 图片大小调整
        /// </summary>
        /// <param name="originBmp"></param>
        /// <param name="reSizeImagePath"></param>
        /// <param name="iSize"></param>
        /// <param name="format"></param>
        public static void ImageSized(Bitmap originBmp, string reSizeImagePath, int iSize, ImageFormat format)
        {
            try
            {
             
                //重新设置尺寸
                int rWidht = originBmp.Width * iSize;
                int rHeight = originBmp.Height * iSize;
                Bitmap newBitmap = new Bitmap(rWidht, rHeight);
                Graphics g = Graphics.FromImage(newBitmap);
                g.InterpolationMode = InterpolationMode.High;   //设置插入模式
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;   //质量高
                g.CompositingQuality = CompositingQuality.HighQuality;                  //合成质量高

                g.SmoothingMode = SmoothingMode.AntiAlias; //消除锯齿
                g.DrawImage(originBmp, new Rectangle(0, 0, rWidht, rHeight), new Rectangle(0, 0, originBmp.Width, originBmp.Height), GraphicsUnit.Pixel);
        
                //保存图片
                newBitmap.Save(reSizeImagePath, format);

                g.Dispose();
                newBitmap.Dispose();
                originBmp.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.Error("图片重设尺寸报错", ex);
            }

        }

        static public void ImageSizeCheck(string imagePath)
        {

            try
            {
                Bitmap tb = new Bitmap(imagePath);
                int width = tb.Width;
                int heigth = tb.Height;

                // Example: a 300×200 image gives t=2 → 600×400, which is still too short, then t=3
                // → 900×600, so it is scaled by 3.
                if (width < 540 || heigth < 540)
                {
                    var t = 1;
                    var newWidth = width;
                    var newHeigth = heigth;

                    while (newWidth < 540 || newHeigth < 540)
                    {
                        t++;

                        newWidth = width * t;
                        newHeigth = heigth * t;
                    }

                    var md5 = MyMD5.GetFileMD5(imagePath);

                    // The temporary name keeps the original extension, but ImageSized always
                    // writes JPEG data.
                    var reSudImagePath = System.IO.Path.Combine(GetTempPath(), md5) + Path.GetExtension(imagePath);

                    //调整大小
                    ImageSized(tb,
                        reSudImagePath
                        , t, ImageFormat.Jpeg);
                    // ImageSized has already disposed tb. Disposing releases the lock
                    // Bitmap(string) holds on imagePath, which lets this copy overwrite the file.
                    File.Copy(reSudImagePath, imagePath, true);
                    if (File.Exists(reSudImagePath))
                    {
                        File.Delete(reSudImagePath);
                    }


                }
                else
                {
                    // Images that are already large enough stay unchanged; only the bitmap is
                    // released.
                    tb.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("图片重设尺寸报错", ex);
            }
        }





    }
}
