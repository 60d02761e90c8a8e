using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Keyword
{
    /// <summary>
    /// 关键词错误
    /// </summary>
    public class Error
    {
        /// <summary>
        /// 错误位置
        /// </summary>
        public int posion { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public long errorCode { get; set; }

    }
}
