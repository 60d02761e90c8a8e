/*
 * Shows an interest model as its names, or as "无" when the value is not a UmInterestModel, has
 * null UmInterest, or has none.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyUmInterestValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            UmInterestModel data = Value as UmInterestModel;
            if (data != null && data.UmInterest != null)
            {
                // An empty array gets the same text as a missing one.
                if (data.UmInterest.Length > 0)
                {
                    return data.UmInterestNames;
                }
                else
                {
                    return "无";
                }
            }
            return "无";
        }
    }
}
