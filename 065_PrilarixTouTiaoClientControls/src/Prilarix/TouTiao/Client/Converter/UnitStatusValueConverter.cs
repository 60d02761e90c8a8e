/*
 * Maps unit and creative status codes to Chinese labels for one-way WPF bindings, mixing audit
 * states, delivery states and some review advice codes. Convert compares the value's ToString text
 * against each code in order and returns the first match. Null, empty and unknown values show as a
 * dash, and ConvertBack throws NotSupportedException.
 */
using System;
using System.Windows.Data;

namespace Prilarix.TouTiao.Client.Converter
{
    public class UnitStatusValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            // The first four branches and several advice branches repeat
            // CreativeStatusValueConverter's mappings, so a label changed there does not carry
            // over here.
            if (string.Compare(value.ToString(), "AD_CREATIVE_CREATE_STATUS_AUDIT") == 0)
            {
                return "审核通过";
            }
            if (string.Compare(value.ToString(), "CREATIVE_AUDIT_STATUS_DENY") == 0)
            {
                return "审核不通过";
            }
            if (string.Compare(value.ToString(), "AUDIT_STATUS_DENY") == 0)
            {
                return "审核不通过";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ENTIRETY_ADVISE_BAD") == 0)
            {
                return "效果差";
            }
            // These AD_CREATIVE_CREATE_STATUS_ codes are not listed in
            // CreativeStatusValueConverter, so a status bound through that converter shows a dash
            // for them.
            if (string.Compare(value.ToString(), "AD_CREATIVE_CREATE_STATUS_NO_SCHEDULE") == 0)
            {
                return "超预算";
            }
            if (string.Compare(value.ToString(), "AD_CREATIVE_CREATE_STATUS_AUDIT_ING") == 0)
            {
                return "审核中";
            }
            if (string.Compare(value.ToString(), "AD_CREATIVE_CREATE_STATUS_LIMIT_STATUS_DELETE|") == 0)
            {
                return "投放中";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_TEXT_EXAGGERATION") == 0)
            {
                return "文字夸张";
            }
            if (string.Compare(value.ToString(), "AD_CREATIVE_CREATE_STATUS_NO_TIME") == 0)
            {
                return "非投放时间";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_PROMOTIONRATE_BAD") == 0)
            {
                return "推广效果差";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_OTHERS") == 0)
            {
                return "其他";
            }
            // DISABLED is tested last; since the codes are distinct, its position only affects how
            // many comparisons run before it matches.
            if (string.Compare(value.ToString(), "AD_CREATIVE_CREATE_STATUS_DISABLED") == 0)
            {
                return "暂停中";
            }
            return "-";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
