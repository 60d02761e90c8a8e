/*
 * Shows an industry value as the Descript text of the IdeaTagItem held in Value.
 */
using QuaveNor.Feed.Lanmenia;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyIdeaIndustryValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            var data = Value as IdeaTagItem;
            return data.Descript;
        }
    }
}
