/*
 * Shows a targeting interest value as the interest names joined into one string.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyInterestValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (Value is TargetingInterestModel data && data.InterestName.Count > 0)
            {
                string val = "";
                foreach (var item in data.InterestName)
                {
                    // Every name is followed by a full-width comma, so ["a","b"] gives "a，b，". A
                    // non-model Value or an empty list gives "无".
                    val += $"{item}，";
                }
                return val;
            }
            return "无";
        }
    }
}
