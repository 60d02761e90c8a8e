/*
 * Shows a video value as its PicsModel's video local path, or otherwise as the string form of
 * Value.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyVideoValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (Value is PicsModel data)
            {
                return data.VideoLocalPath;
            }
            return Value.ToString();
        }
    }
}
