/*
 * Maps a campaign type code to a Chinese display label for one-way WPF bindings by comparing the
 * value's ToString text against five known codes in turn.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace Prilarix.TouTiao.Client.Converter
{
    public class CampaignTypeValueConverter : IValueConverter
    {
        /// <summary>
        /// Implemented explicitly, so it can only be called through an IValueConverter reference,
        /// which is how WPF bindings invoke it.
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null and empty values show as the same dash placeholder that any unknown code gets.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            // string.Compare without options is case-sensitive, so "aggressive" matches no branch
            // and yields the dash.
            if (string.Compare(value.ToString(),"AGGRESSIVE") == 0)
            {
                return "激进";
            }
            if (string.Compare(value.ToString(), "NORISK") == 0)
            {
                return "趋势";
            }
            if (string.Compare(value.ToString(), "NEWS") == 0)
            {
                return "资讯流";
            }
            if (string.Compare(value.ToString(), "LUP_DPA") == 0)
            {
                return "号包";
            }
            if (string.Compare(value.ToString(), "ACTIVITY_PAGE") == 0)
            {
                return "活动页";
            }
            return "-";
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
