/*
 * Shows a logo value as its IdeaLogoModel's local file path, or otherwise as the string form of
 * Value.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyIdeaLogoValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (Value is IdeaLogoModel data)
            {
                return data.LocalPath;
            }
            return Value.ToString();
        }
    }
}
