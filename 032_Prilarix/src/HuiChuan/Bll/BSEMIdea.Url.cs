using System;
using System.Runtime.CompilerServices;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMIdea.InsertHelpers.cs (out on hidden names): the link clean-up BSEMIdea.ParaWorkers calls.
    public partial class BSEMIdea
    {
        /// <summary>
        /// Removes the tracking-prefixed items and empty items from the query part of a link,
        /// keeping any tail marker. A link with no query, or an empty one, is returned without that
        /// tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string StripEmptyUrlParams(string text)
        {
            string oldAddUrl = text;
            string ionlyMark = string.Empty;
            string msg = "";
            if (oldAddUrl.Contains(StringResources.StringLookup.GetMessage(10418)))
            {
                int index = oldAddUrl.IndexOf(StringResources.StringLookup.GetMessage(10418));
                ionlyMark = oldAddUrl.Substring(index);
                oldAddUrl = oldAddUrl.Substring(0, index);
            }

            int num1 = oldAddUrl.IndexOf(StringResources.StringLookup.GetMessage(9854));
            if (num1 == -1)
            {
                num1 = oldAddUrl.IndexOf(StringResources.StringLookup.GetMessage(10280));
            }

            if (num1 == -1)
            {
                msg = oldAddUrl;
                return msg;
            }

            string temp3 = oldAddUrl.Substring(num1 + 1);
            if (string.IsNullOrEmpty(temp3))
            {
                msg = oldAddUrl;
                return msg;
            }

            // This prefix stops before the separator, unlike in the injection method. The
            // separator is added again only when some items remain, so a query that ends up empty
            // leaves a bare base link.
            string temp1 = oldAddUrl.Substring(0, num1);
            string[] temp2 = temp3.Split('&');
            string temp4 = string.Empty;
            for (int i = 0; i < temp2.Length; i++)
            {
                if (!temp2[i].StartsWith(StringResources.StringLookup.GetMessage(27176)) && !string.IsNullOrEmpty(temp2[i]))
                {
                    temp4 += temp2[i];
                    temp4 += StringResources.StringLookup.GetMessage(27186);
                }
            }

            if (temp4.Length > 0)
            {
                int index = temp4.Length - 1;
                temp4 = temp4.Substring(0, index);
            }

            if (string.IsNullOrEmpty(temp4))
            {
                msg = temp1;
            }
            else
            {
                // The first separator is always used when rebuilding, even when the input used the
                // fallback separator.
                msg = temp1 + StringResources.StringLookup.GetMessage(9854) + temp4;
            }

            if (!string.IsNullOrEmpty(ionlyMark))
            {
                msg += ionlyMark;
            }

            return msg;
        }
    }
}
