/*
 * Loads WPF BitmapImages either from a file on disk, through a raw byte read, or from a URI.
 * LoadImageFile chains ConvertImage2Byte, which retries the read, with ConvertByte2Image, which
 * decodes the bytes; GetBitmapImage and GetImage are aliases for it. Each public path logs
 * failures and returns null rather than throwing, so callers must null-check.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    public class ImageHelper
    {
        #region ConvertImage2Byte
        /// <summary>
        /// Image轉成Byte
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertImage2Byte(string aImageFile)
        {
            // A missing path or file returns null at once, without any retry delay.
            if (string.IsNullOrEmpty(aImageFile) || !File.Exists(aImageFile))
                return null;

            // Up to three attempts. After each failure it waits one second before logging, so a
            // read that fails every time blocks about three seconds before returning null.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    // Rechecked on each attempt, since the file may be deleted between retries.
                    if (string.IsNullOrEmpty(aImageFile) || !File.Exists(aImageFile))
                        return null;

                    byte[] aData = null;
                    // FileShare.ReadWrite lets the read open a file that another process still has
                    // open for writing.
                    using (FileStream aStream = new FileStream(aImageFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        aData = new byte[aStream.Length];
                        aStream.Read(aData, 0, aData.Length);
                    }
                    return aData;
                }
                catch (Exception ex)
                {
                    System.Threading.Thread.Sleep(1000);
                    Logging.LogHolder.Control.Error("ConvertImage2Byte", ex);
                }
            }
            return null;
        }
        #endregion

        #region ConvertByte2Image
        /// <summary>
        /// Byte轉Image
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BitmapImage ConvertByte2Image(byte[] aByte, int? decodeWPixelWidth = null, int? decodeWPixelHeight = null)
        {
            try
            {
                BitmapImage aImage = null;
                using (MemoryStream stream = new MemoryStream(aByte))
                {
                    aImage = new BitmapImage();
                    aImage.BeginInit();
                    // OnLoad decodes all pixels during EndInit, so the image stays valid after the
                    // MemoryStream is disposed at the end of the using block.
                    aImage.CacheOption = BitmapCacheOption.OnLoad;

                    // Setting only one decode dimension lets WPF scale the other to keep the
                    // aspect ratio. Decoding at a smaller size also reduces memory.
                    if (decodeWPixelWidth != null)
                        aImage.DecodePixelWidth = (int)decodeWPixelWidth;

                    if (decodeWPixelHeight != null)
                        aImage.DecodePixelHeight = (int)decodeWPixelHeight;

                    aImage.StreamSource = stream;
                    aImage.EndInit();
                    // Freezing makes the image read-only so it can be used from threads other than
                    // the one that created it.
                    aImage.Freeze();
                }

                return aImage;
            }
            catch (Exception ex)
            {
                // A null or undecodable byte array lands here and yields null.
                Logging.LogHolder.Control.Error("ConvertByte2Image", ex);
                return null;
            }
        }
        #endregion
        #region LoadImageFile
        /// <summary>
        /// 讀取圖片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 036 ContentModule_ImageSelector's name for LoadImageFile.
        public static BitmapImage GetBitmapImage(string aImageFile) => LoadImageFile(aImageFile);

        // 065 ModuleImageSelector's name for LoadImageFile (BitmapExt.GetImage).
        public static BitmapImage GetImage(string aImageFile) => LoadImageFile(aImageFile);

        /// <summary>
        /// The two aliases above forward here without decode sizes, so they always load at full
        /// resolution.
        /// </summary>
        public static BitmapImage LoadImageFile(string aImageFile, int? decodeWPixelWidth = null, int? decodeWPixelHeight = null)
        {
            try
            {
                if (string.IsNullOrEmpty(aImageFile))
                    return null;

                var aImageData = ImageHelper.ConvertImage2Byte(aImageFile);
                // A zero-length file is treated like a missing one and yields null without any
                // decode attempt.
                if (aImageData == null || aImageData.Length == 0)
                    return null;

                return ImageHelper.ConvertByte2Image(aImageData, decodeWPixelWidth, decodeWPixelHeight);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("LoadImageFile", ex);
                return null;
            }
        }
        #endregion
        #region LoadImageResource
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BitmapImage LoadImageResource(string aPath, bool aInvoke = true)
        {
            try
            {
                if (string.IsNullOrEmpty(aPath))
                    return null;

                BitmapImage _image = null;

                // With aInvoke, the image is built in the callback given to
                // InvokeHelper.InvokeOnCheck, which assigns the captured local returned below.
                // This overload does not freeze the image.
                if (aInvoke)
                    InvokeHelper.InvokeOnCheck(null, () =>
                    {
                        _image = new BitmapImage(new Uri(aPath));
                    });
                else
                    _image = new BitmapImage(new Uri(aPath));

                return _image;
            }
            catch (Exception ex)
            {
                // Both overloads log failures under the same tag and return null.
                Logging.LogHolder.Control.Error("BitmapImage1", ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BitmapImage LoadImageResource(string aPath, int? decodeWPixelWidth, int? decodeWPixelHeight)
        {
            try
            {
                if (string.IsNullOrEmpty(aPath))
                    return null;

                BitmapImage _image = null;

                // Unlike the other overload, construction always goes through
                // InvokeHelper.InvokeOnCheck, and the result is frozen after decoding at the
                // requested size.
                InvokeHelper.InvokeOnCheck(null, () =>
                {
                    _image = new BitmapImage();
                    _image.BeginInit();
                    _image.UriSource = new Uri(aPath);
                    if (decodeWPixelWidth != null)
                        _image.DecodePixelWidth = (int)decodeWPixelWidth;

                    if (decodeWPixelHeight != null)
                        _image.DecodePixelHeight = (int)decodeWPixelHeight;

                    _image.EndInit();
                    _image.Freeze();
                }, "", 0);

                return _image;
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("BitmapImage1", ex);
                return null;
            }
        }
        #endregion
    }
}
