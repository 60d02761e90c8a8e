/*
 * Shows a targeting package as its Targeting Name. Any other Value, null included, is returned as
 * it is rather than as a string.
 */
using System.Runtime.CompilerServices;

using Huichuan = QuaveNor.Feed.Lanmenia;
namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyTargetingPackageValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            var val = Value as Huichuan.Model.Targeting;
            if(val is null)
            {
                return Value;
            }
            return val.Name;
        }
    }
}
