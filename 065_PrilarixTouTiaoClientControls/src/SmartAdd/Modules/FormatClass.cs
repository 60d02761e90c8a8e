// Written because 065 BatchAddIdeaList fills its action-text box from FormatClass.GetFormatList() and no
// part holds it. Nothing reads the box back; the list is the Toutiao card button texts
// (ECommerceCardButtonType, key = member, value = its caption): a choice.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    internal static class FormatClass
    {
        internal static List<KeyValueItem> GetFormatList()
        {
            return Enum.GetValues(typeof(ECommerceCardButtonType)).Cast<ECommerceCardButtonType>().Select(a => new KeyValueItem(a.ToString(), a.ToDesc())).ToList();
        }
    }
}
