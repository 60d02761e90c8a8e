using Prilarix.ExControl;
using System.Windows.Input;

namespace Prilarix.QianChuan.Client.Controls.Material.Video
{
    /// <summary>
    /// 素材视频 (a row of VideoControl's grid; written from VideoControl, in the form of MImageGridItem)
    /// </summary>
    public class MVideoGridItem : ExGridMemItem
    {
        public ICommand MouseDoubleClickCommand { get; set; }
        public long AccId { get; set; }
        public string AccName { get; set; }
        public string Id { get; set; }
        public string Video { get; set; }
        public string Name { get; set; }
        public string Format { get; set; }
        public string WidthHeight { get; set; }
        public string VideoUri { get; set; }

        /// <summary>
        /// Maps a grid column header to the value shown; null or blank headers return null, unknown
        /// headers an empty string.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }

            switch (aColumnName)
            {
                case "素材id":
                    return this.Id;
                case "名称":
                    return this.Name;
                case "格式":
                    return this.Format;
                case "宽*高":
                    return this.WidthHeight;
                case "账户名":
                    return this.AccName;
                default:
                    return string.Empty;
            }
        }

        public override string GetKey()
        {
            return Id;
        }
    }
}
