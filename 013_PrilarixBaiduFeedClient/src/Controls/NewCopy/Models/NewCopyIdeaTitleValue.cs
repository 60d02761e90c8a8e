/*
 * Displays a title value: an IdeaTitleModel shows its Title, and any other stored value shows its
 * ToString text.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    /// <summary>
    /// 适用于Name
    /// </summary>
    public class NewCopyIdeaTitleValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (this.Value is IdeaTitleModel title)//视频标题构
            {
                return title.Title;
            }
            else
            {
                // A null Value throws NullReferenceException here.
                return this.Value.ToString();
            }
        }
    }
}
