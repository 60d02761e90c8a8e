/*
 * Empty class with only a public parameterless constructor and no state.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    public class NewCopyField
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewCopyField()
        {
        }
    }
}
