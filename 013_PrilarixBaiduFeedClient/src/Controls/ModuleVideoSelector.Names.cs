using System;
using System.Collections.Concurrent;
using System.IO;
using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The names ModuleVideoSelector uses that no part holds, kept inside the screen.
    public partial class ModuleVideoSelector
    {
        // Its text table: each key answers the hidden-string placeholder ("#" + key).
        private static class LanguageHelper
        {
            internal static readonly Lookup Language = new Lookup();

            internal sealed class Lookup
            {
                public string this[string key] => "#" + key;
            }
        }

        // Its error log.
        private static class ApplicationModel
        {
            internal static class ModelLocator
            {
                internal static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ModuleVideoSelector));
            }
        }

        // The video names the user gave (by video URI) and the thumbnails of the recent videos.
        private static class VideoCache
        {
            internal static readonly ConcurrentDictionary<string, string> m_VideoInfoCacheDic = new ConcurrentDictionary<string, string>();

            // The thumbnail image file, read whole so that the file is not held open.
            internal static BitmapImage GetThumbnail(string path)
            {
                if (!File.Exists(path))
                    return null;
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.UriSource = new Uri(Path.GetFullPath(path));
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
