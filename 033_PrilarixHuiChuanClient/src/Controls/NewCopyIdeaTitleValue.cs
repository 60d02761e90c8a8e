/*
 * Shows a title value as its IdeaTitleModel's Title, or otherwise as the string form of Value.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyIdeaTitleValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (Value is IdeaTitleModel data)
            {
                return data.Title;
            }
            return Value.ToString();
        }
    }
}
