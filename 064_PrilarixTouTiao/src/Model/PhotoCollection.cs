/*
 * Keeps an observable list of Photo objects loaded from a folder or from an explicit list of file
 * paths. Setting Path or Directory, or constructing with a DirectoryInfo, triggers Refresh, which
 * clears the list and loads every .jpg, .jpeg and .png file. Setting FileNames clears the list and
 * loads just the given paths. Every load goes through the private Add(string), which builds a
 * Photo and logs failures instead of throwing.
 */
namespace Prilarix.TouTiao.Model
{
    using log4net;
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    /// <summary>
    /// 图片的ObservableCollection对象,通过路径创建/更新
    /// </summary>
    public class PhotoCollection : ObservableCollection<Photo>
    {
        /// <summary>
        /// 文件夹对象
        /// </summary>
        private DirectoryInfo _directory;
        /// <summary>
        /// 文件夹路径
        /// </summary>
        public string Path { get => _directory.FullName; set { _directory = new DirectoryInfo(value); this.Refresh(); } }
        /// <summary>
        /// 文件夹对象
        /// </summary>
        public DirectoryInfo Directory { get => _directory; set { _directory = value; this.Refresh(); } }
        /// <summary>
        /// 要加载的图片路径
        /// </summary>
        public string[] FileNames
        {
            set
            {
                // The list is emptied first, so the new paths replace any photos loaded earlier.
                this.Clear();
                foreach (var o in value)
                {
                    this.Add(o);
                }
            }
        }

        /// <summary>
        /// 创建PhotoCollection对象
        /// </summary>
        public PhotoCollection() { }

        /// <summary>
        /// 创建PhotoCollection对象
        /// </summary>
        /// <param name="directory">文件夹对象</param>
        public PhotoCollection(DirectoryInfo directory)
        {
            this._directory = directory;
            this.Refresh();
        }
        /// <summary>
        /// 刷新当前对象
        /// </summary>
        private void Refresh()
        {
            this.Clear();
            try
            {
                // Files are added in groups by pattern: all .jpg first, then .jpeg, then .png,
                // each group in the order GetFiles returns.
                foreach (FileInfo fileInfo in _directory.GetFiles("*.jpg"))
                {
                    Add(fileInfo.FullName);
                }
                foreach (FileInfo fileInfo in _directory.GetFiles("*.jpeg"))
                {
                    Add(fileInfo.FullName);
                }
                foreach (FileInfo fileInfo in _directory.GetFiles("*.png"))
                {
                    Add(fileInfo.FullName);
                }
            }
            catch (DirectoryNotFoundException)
            {
                // A missing folder is created and the list stays empty, so the exception does not
                // reach the caller.
                _directory.Create();
            }
        }
        /// <summary>
        /// 将图片转化为Photo对象
        /// </summary>
        /// <param name="o"></param>
        private void Add(string o)
        {
            // One unreadable or invalid file is logged and skipped here, while the rest of the
            // folder still loads.
            try
            {
                var photo = new Photo(o);
                this.Add(photo);
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger("LoadPhoto");
                logger.Error("处理文件错误", ex);
            }
        }
    }
}
