/*
 * Displays the stored value, for example an int, as its ToString text; a null Value throws
 * NullReferenceException.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    /// <summary>
    /// 文本值 文本空 适用于值为int类型的数据
    /// </summary>
    public class NewCopyTextValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            return this.Value.ToString();
        }
    }
}
