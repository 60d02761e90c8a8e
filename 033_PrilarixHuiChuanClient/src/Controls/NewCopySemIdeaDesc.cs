/*
 * Shows an SEM idea's description as the Desctext of its IdeaEdit content, or otherwise as the
 * string form of Value.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopySemIdeaDesc : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (Value is QuaveNor.Feed.Lanmenia.Model.IdeaEdit data)
            {
                return data.Content.Desctext;
            }
            return Value.ToString();
        }
    }
}
