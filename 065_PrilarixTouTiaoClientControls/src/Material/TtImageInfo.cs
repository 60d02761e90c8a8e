/*
 * Describes one image in the local material store and builds its paths: FolderPath resolves,
 * creates and caches a "material" folder under the application base directory, and FilePath names
 * a file inside it.
 */
using System.IO;
namespace Prilarix.TouTiao.Client.Controls.Material

{
    public class TtImageInfo
    {
        private static string _path = null;
        public static string FolderPath()
        {
            if (!string.IsNullOrEmpty(_path)) {
                return _path;
            }
            // The path is cached here, so later calls skip the folder check.
            _path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "material");
            DirectoryInfo di = new DirectoryInfo(_path);
            if (!di.Exists) {
                di.Create();
            }
            return _path;
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public static string FilePath(string md5, string ext)
        {
            // ext is appended as given and must carry its own dot; "ab12" and ".jpg" give
            // material\ab12.jpg.
            return System.IO.Path.Combine(FolderPath(), md5 + ext);
        }

        public string Id { get; set; }

        public string Md5 { get; set; }

        public string Extension { get; set; }

        public string Title { get; set; }

        public string TtUrl { get; set; }

        /// <summary>
        /// ellanix Url
        /// </summary>
        public string Path { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

    }

}
