// Written because the part lacks the video grid row that VideoControl fills: the members it sets and
// reads, the key and column values the grid asks for (the two columns of VideoControl.xaml).
using System.Windows.Input;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls.Material.Video
{
    /// <summary>
    /// 素材视频
    /// </summary>
    public class MVideoGridItem : ExGridMemItem
    {
        public long AccId { get; set; }
        public string AccName { get; set; }
        public string Id { get; set; }
        public string Video { get; set; }
        public string Name { get; set; }
        public string Format { get; set; }
        public string WidthHeight { get; set; }
        public string VideoUri { get; set; }
        public ICommand MouseDoubleClickCommand { get; set; }

        /// <summary>
        /// One row per account and video id.
        /// </summary>
        public override string GetKey()
        {
            return AccId + "_" + Id;
        }

        /// <summary>
        /// Maps a grid column header to the value shown; unknown headers give an empty string.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "视频":
                    return Video;
                case "视频格式":
                    return Format;
                case "名称":
                    return Name;
                case "账户":
                    return AccName;
                case "尺寸":
                    return WidthHeight;
                default:
                    return string.Empty;
            }
        }
    }
}
