/*
 * Shows a string-array value with every item followed by a full-width comma, so ["a","b"] gives
 * "a，b，". An empty array gives "", and any other Value gives "无".
 */
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyWordValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            string val = "";
            if (Value is string[] items)
            {
                foreach (var item in items)
                {
                    val += $"{item}，";
                }
                return val;
            }
            return "无";
        }
    }
}
