/*
 * A one-way WPF value converter that turns a campaign create-status into display text, showing the
 * delete status as "-" and passing other values through as strings.
 */
using System;
using System.Windows.Data;

namespace Prilarix.TouTiao.Client.Converter
{
    internal class CampaignCreateStatusValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value is shown as the placeholder "-".
            if (value == null)
            {
                return "-";
            }
            // The comparison is case-sensitive, so only this exact spelling is masked.
            if (string.Compare(value.ToString(), "AD_CAMPAIGN_CREATE_STATUS_DELETE") == 0)
            {
                return "-";
            }
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings can use this converter.
            throw new NotSupportedException();
        }
    }
}
