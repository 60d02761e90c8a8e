// Written because the part lacks the video grid row that VideoControl fills: the members it sets and
// reads, in the form of the client's MImageGridItem; the columns are those of VideoControl.xaml.
using System.Windows.Input;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 素材视频
    /// </summary>
    public class MVideoGridItem : ExGridMemItem
    {
        public long AccId { get; set; }
        public string AccName { get; set; }
        public long Id { get; set; }
        public string Key { get; set; }
        public string Video { get; set; }
        public string Name { get; set; }
        public string Format { get; set; }
        public string WidthHeight { get; set; }
        public string FilePath { get; set; }
        public string AuditState { get; set; }
        public long? VideoSize { get; set; }
        public string Uri { get; set; }
        public ICommand MouseDoubleClickCommand { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName)) { return null; }
            switch (aColumnName)
            {
                case "视频名称": return Name;
                case "账户": return AccName;
                case "尺寸": return WidthHeight;
                case "大小": return VideoSize;
                case "格式": return Format;
                case "审核状态": return AuditState;
                default: return string.Empty;
            }
        }

        public override string GetKey() { return AccId + "_" + Id; }
    }
}
