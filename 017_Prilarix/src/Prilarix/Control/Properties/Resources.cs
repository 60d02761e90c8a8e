// Stand-in for the library's generated resource class (Properties/Resources.resx is not in the first commit).
// The message-box icons are blank placeholders; GetFontText is the library's hidden-text lookup: its table is
// absent here, so it decodes nothing and gives an empty text.
using System.Drawing;

namespace Prilarix.Control.Properties
{
    internal class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(1, 1);
        }

        internal static Bitmap OK { get { return Blank(); } }

        internal static Bitmap Question { get { return Blank(); } }

        internal static Bitmap Error { get { return Blank(); } }

        internal static Bitmap Warning { get { return Blank(); } }

        internal static Bitmap Information { get { return Blank(); } }

        /// <summary>
        /// 隐藏文本查找：文本表不在此处，不做解码，返回空文本
        /// </summary>
        internal static string GetFontText(string aKey, int aKind)
        {
            return string.Empty;
        }
    }
}
