/*
 * Declares an idea-type enum inside the export helper: three Program and Custom pairs, where only
 * the Custom members carry a text label.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using log4net;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 导出助手
    /// </summary>
    public partial class ExportHelper
    {
        public enum EIdeaType
        {
            /// <summary>
            /// No explicit values are given, so the members number 0 to 5 in this order, and
            /// reordering them changes those numbers.
            /// </summary>
            Program,
            [AttachBinderData("自定义创意")]
            Custom,
            Program1,
            [AttachBinderData("自定义创意1")]
            Custom1,
            Program2,
            [AttachBinderData("自定义创意2")]
            Custom2
        }
    }
}
