/*
 * Loads image files from disk into frozen WPF BitmapImage objects. GetImage caches results by url
 * in a static dictionary and uses a lock object per url, so concurrent requests for one url read
 * the file once while requests for different urls proceed in parallel. Decoding runs either
 * through InvokeHelper on the dispatcher or on the calling thread. GetFaviconIcon does the same
 * read and decode without caching or locking. Both return null for empty input, an unreadable file
 * or any exception, and log the error.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Windows.Media.Imaging;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Common
{
    /// <summary>
    /// Sdk的素材处理
    /// </summary>
    internal class SdkMaterialMgr
    {
        /// <summary>
        /// Keyed by url, not by path, so a later call with the same url but a different path
        /// returns the first image. Entries are never removed.
        /// </summary>
        static ConcurrentDictionary<string, BitmapImage> BitmapImageCache = new ConcurrentDictionary<string, BitmapImage>();

        private static ConcurrentDictionary<string, object> lockDict = new ConcurrentDictionary<string, object>();


        internal static BitmapImage? GetImage(string url, string path, bool secondThread = true)
        {
            try
            {
                if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(path))
                    return null;
                if (BitmapImageCache.TryGetValue(url, out var image))
                    return image;

                object locketObj = null;
                // Locking the dictionary itself makes the lookup and the insert a single step, so
                // two threads cannot create different lockers for the same url.
                lock (lockDict)
                {
                    //单个url创造一个locker，防止公用一个locker，同时操作不同url的请求
                    if (!lockDict.TryGetValue(url, out locketObj))
                    {
                        locketObj = new object();
                        lockDict[url] = locketObj;

                    }
                }

                byte[]? bytes = null;

                // The file is read inside the per-url lock, but decoding happens outside it.
                lock (locketObj)
                {
                    //双重校验，防止上个线程已经拿到了图片了
                    if (BitmapImageCache.TryGetValue(url, out image))
                        return image;
                    // Both null and empty results from the read end the call with null before
                    // anything is cached.
                    bytes = FileToBytes200(path);
                }
                if (bytes == null || bytes.Length == 0)
                    return null;

                image = null;
                // With secondThread set, decoding is marshalled through InvokeHelper at Normal
                // dispatcher priority; otherwise it runs on the calling thread.
                if (secondThread)
                InvokeHelper.Invoke(delegate
                {
                    image = BytesToImage(bytes);
                }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                else
                    image = BytesToImage(bytes);


                // A null image from a failed decode is also stored. Later calls then get null
                // straight from the cache and never retry.
                BitmapImageCache[url] = image;
                return image;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("linshi", e);
                return null;
            }

        }

        /// <summary>
        /// Makes up to three attempts and sleeps one second after each failure, so a file that
        /// stays locked blocks the caller for about three seconds before null is returned. The
        /// existence check is repeated on each attempt.
        /// </summary>
        private static byte[]? FileToBytes200(string filePath)
        {
            //防止拿去平面的时候文件被占用
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return null;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                        return null;
                    byte[]? bytes = null;
                    using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        bytes = new byte[(int)fs.Length];
                        fs.Read(bytes, 0, bytes.Length);
                    }
                    return bytes;
                }
                catch (Exception ex)
                {
                    System.Threading.Thread.Sleep(1000);
                    LogHelper.Log.Error("", ex);
                    continue;
                }
            }
            return null;
        }

        private static BitmapImage? BytesToImage(byte[] bytes)
        {
            try
            {
                BitmapImage image;
                using (var stream = new MemoryStream(bytes))
                {
                    image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad reads the whole stream during EndInit, which is what allows the
                    // MemoryStream to be disposed. Freeze makes the image immutable so it can be
                    // used from other threads.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    image.Freeze();
                }
                return image;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
                return null;
            }
        }


        /// <summary>
        /// The url parameter is used directly as a file path for FileToBytes200.
        /// </summary>
        internal static BitmapImage? GetFaviconIcon(string url, bool secondThread = true)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return null;

                var bytes = FileToBytes200(url);
                if (bytes == null || bytes.Length == 0)
                    return null;
                BitmapImage? image = null;
                if (secondThread)
                    InvokeHelper.Invoke(delegate
                    {
                        image = BytesToImage(bytes);
                    }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                else
                    image = BytesToImage(bytes);

                return image;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("linshi", e);
                return null;
            }

        }
    }
}
