/*
 * Supplies the separator options for the combo box and turns a chosen ESplit value into the
 * character used to split text.
 */
using Prilarix.Common.Extensions;

using Prilarix.Control;

using System;
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    public class CommonDataSouce
    {
        /// <summary>
        /// Builds one item per ESplit value, with the enum's attached text as content and its
        /// integer value as the key string.
        /// </summary>
        public  static List<JwComboBoxItem> GetSplitSource()
        {
            List<JwComboBoxItem> Tmp_List = new List<JwComboBoxItem>();
            foreach (var item in Enum.GetValues(typeof(ESplit)))
            {
                JwComboBoxItem Tmp_Para = new JwComboBoxItem
                {
                    Content = ((ESplit)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                Tmp_List.Add(Tmp_Para);
            }

            return Tmp_List;
        }
        /// <summary>
        /// Maps CComma to the full-width comma and EComma to the ASCII comma; Tab and any other
        /// value fall back to the tab character.
        /// </summary>
        public static char GetSpltType(ESplit aType)
        {
            switch (aType)
            {
                case ESplit.Tab:
                    return '\t';
                case ESplit.CComma:
                    return '，';
                case ESplit.EComma:
                    return ',';
                default:
                    return '\t';
            }
        }
    }
}
