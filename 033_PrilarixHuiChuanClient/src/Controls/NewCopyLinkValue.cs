/*
 * Shows a link value as the site name when SiteId is positive, and otherwise as LinkUrl. A Value
 * that isn't a LinkModel, null included, gives "无".
 */
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyLinkValue : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (Value is LinkModel data)
            {
                if (data.SiteId > 0)
                {
                    return data.SiteName;
                }
                else
                {
                    return data.LinkUrl;
                }
            }
            return "无";
        }
    }
}
