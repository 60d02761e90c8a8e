/*
 * Shows a plain text value as the string form of Value.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyTextValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            return Value.ToString();
        }
    }
}
