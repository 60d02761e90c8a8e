/*
 * Builds combo-box items for an image sort choice, one per EImageSort value, keyed by the numeric
 * value as text, with Value from GetAttachBinderData.
 */
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Common.Extensions;

namespace Prilarix.ExControl
{
    public class ImageCondition
    {
        public static List<JwComboBoxItem> SortSource()
        {
            List<JwComboBoxItem> sorts = new List<JwComboBoxItem>();
            foreach(int value in Enum.GetValues(typeof(EImageSort)))
            {
                sorts.Add(new JwComboBoxItem { Key = value.ToString(), Value = ((EImageSort)value).GetAttachBinderData() });
            }
            return sorts;
        }
    }
}
