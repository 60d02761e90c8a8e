/*
 * Loads image files into frozen WPF BitmapImage objects, either cached under a caller-supplied key
 * or decoded fresh on each call. GetBitmapImage first checks a static key-to-image cache. It then
 * reads the file while holding a per-key lock object kept in a second dictionary, decodes the
 * bytes outside that lock (by default through InvokeHelper.Invoke), and caches only a successful
 * result. ChangeBitmapImage follows the same read-and-decode path without touching either
 * dictionary. Both use ReadFileAllBytes, which retries failed reads, and GetImageByByte, which
 * freezes the decoded image; every failure is logged and returns null.
 */
using Prilarix.Baidu.Feed.Client.Common;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Common
{
    internal partial class ImageHelper
    {
        /// <summary>
        /// The cache is keyed by uniqueKey alone, so a second call with the same key but a
        /// different filePath returns the image already stored.
        /// </summary>
        private static ConcurrentDictionary<string, BitmapImage> DIC_BITMAP_CACHE = new ConcurrentDictionary<string, BitmapImage>();
        /// <summary>
        /// Holds one lock object per key; this code only adds entries and never replaces them, so
        /// all callers for a key lock the same object.
        /// </summary>
        private static ConcurrentDictionary<string, object> DIC_LOCK_CACHE = new ConcurrentDictionary<string, object>();

        internal static BitmapImage GetBitmapImage(string uniqueKey, string filePath, bool IsInvokeMain = true)
        {
            try
            {
                BitmapImage _image;
                byte[] _byte;
                if (string.IsNullOrEmpty(uniqueKey) || string.IsNullOrEmpty(filePath))
                {
                    return null;
                }
                if (DIC_BITMAP_CACHE.TryGetValue(uniqueKey, out _image))
                {
                    return _image;
                }
                object lockObj = null;
                // Locking the dictionary makes the lookup-then-insert step atomic, so two threads
                // asking for a new key cannot end up with different lock objects.
                lock (DIC_LOCK_CACHE)
                {
                    if (!DIC_LOCK_CACHE.TryGetValue(uniqueKey, out lockObj))
                    {
                        lockObj = new object();
                        DIC_LOCK_CACHE[uniqueKey] = lockObj;
                    }
                }

                lock (lockObj)
                {
                    // This second check runs after the key lock is acquired, because another
                    // caller may have stored the image while this one waited. Only the file read
                    // is guarded by the key lock, not the decode.
                    if (DIC_BITMAP_CACHE.TryGetValue(uniqueKey, out _image))
                    {
                        return _image;
                    }
                    _byte = ReadFileAllBytes(filePath);
                }
                // A missing, unreadable or empty file returns null and caches nothing, so a later
                // call reads the file again.
                if (_byte == null || _byte.Length == 0)
                {
                    return null;
                }
                //解决WPF在线程调用后,该线程销毁就无法访问创建的image

                _image = null;
                //放主线程
                if (IsInvokeMain)
                    InvokeHelper.Invoke(() => { _image = GetImageByByte(_byte); });
                else
                    _image = GetImageByByte(_byte);
                // Stored outside the key lock, and only when decoding succeeded, so a later call
                // tries again.
                if (_image != null)
                    DIC_BITMAP_CACHE[uniqueKey] = _image;

                return _image;
            }
            catch (Exception ex)
            {
                LogHelper.Error("GetBitmapImage", ex);
                return null;
            }
        }

        private static byte[] ReadFileAllBytes(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return null;
            }
            // Makes up to three attempts and sleeps one second after each exception; after the
            // third failure it returns null.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    // Checked again on every attempt, because the file may have been removed
                    // during the pause.
                    if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                    {
                        return null;
                    }
                    byte[] _byte = null;
                    using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        _byte = new byte[(int)fs.Length];
                        fs.Read(_byte, 0, _byte.Length);
                    }
                    return _byte;
                }
                catch (Exception ex)
                {
                    System.Threading.Thread.Sleep(1000);
                    LogHelper.Error("ReadFileAllBytes", ex);
                }
            }
            return null;
        }

        private static BitmapImage GetImageByByte(byte[] byteData)
        {
            try
            {
                BitmapImage image;
                using (var mStream = new MemoryStream(byteData))
                {
                    image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad decodes the whole image during EndInit, so the bitmap no longer needs
                    // the MemoryStream after the using block disposes it.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = mStream;
                    image.EndInit();
                    image.Freeze(); // 解决WPF在线程调用后,该线程销毁就无法访问创建的image
                }
                return image;
            }
            catch (Exception ex)
            {
                LogHelper.Error("GetImageByByte", ex);
                return null;
            }
        }

        /// <summary>
        /// Reads and decodes the file on every call, and neither reads nor writes the key cache or
        /// the lock dictionary.
        /// </summary>
        internal static BitmapImage ChangeBitmapImage(string filePath, bool isInvokeMain = true)
        {
            try
            {
                BitmapImage _image;
                byte[] _byte;
                if (string.IsNullOrEmpty(filePath))
                {
                    return null;
                }
                _byte = ReadFileAllBytes(filePath);
                if (_byte == null || _byte.Length == 0)
                {
                    return null;
                }
                //解决WPF在线程调用后,该线程销毁就无法访问创建的image
                _image = null;
                //放主线程
                if (isInvokeMain)
                    InvokeHelper.Invoke(() => { _image = GetImageByByte(_byte); });
                else
                    _image = GetImageByByte(_byte);

                return _image;
            }
            catch (Exception ex)
            {
                // Errors are logged under the same name that GetBitmapImage uses.
                LogHelper.Error("GetBitmapImage", ex);
                return null;
            }
        }
    }
}
