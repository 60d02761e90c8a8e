/*
 * Holds one line of a download report: title, content, description and the brush used to colour
 * its text. It has no change notification, so values changed after a view has read them are not
 * pushed to WPF bindings.
 */
using System.Windows.Media;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Model
{
    public class DownloadReportDetailItemModel
    {
        private string _Title;
        private string _Content;
        private string _Desc;
        /// <summary>
        /// Null until set; whatever renders the item must cope with no brush.
        /// </summary>
        private SolidColorBrush _TextColor;

        #region 属性内部类

        /// <summary>
        /// 标题
        /// </summary>
        public string Title

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Title = value; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Content;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Content = value; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Desc

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Desc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Desc = value; }
        }
        /// <summary>
        /// Stores the brush instance it is given, so the same brush object may be shared by several
        /// items.
        /// </summary>
        public SolidColorBrush TextColor

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _TextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _TextColor = value; }
        }
        #endregion

    }
}
