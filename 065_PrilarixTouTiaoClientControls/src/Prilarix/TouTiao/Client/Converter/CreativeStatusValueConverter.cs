/*
 * Translates creative audit statuses and review advice codes into Chinese display labels for
 * one-way WPF bindings. Convert runs a chain of exact string comparisons on the value's ToString
 * text and returns the first matching label. Null, empty and unrecognised codes all become a dash.
 * ConvertBack throws NotSupportedException, so a binding that pushes target changes back to the
 * source would fail.
 */
using System;
using System.Windows.Data;

namespace Prilarix.TouTiao.Client.Converter
{
    public class CreativeStatusValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The same dash is one of the two values StringToVisibility maps to Collapsed.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            if (string.Compare(value.ToString(), "AD_CREATIVE_CREATE_STATUS_AUDIT") == 0)
            {
                return "审核通过";
            }
            // This deny code and AUDIT_STATUS_DENY below map to the same label, so the display
            // cannot tell them apart.
            if (string.Compare(value.ToString(), "CREATIVE_AUDIT_STATUS_DENY") == 0)
            {
                return "审核不通过";
            }
            if (string.Compare(value.ToString(), "AUDIT_STATUS_DENY") == 0)
            {
                return "审核不通过";
            }
            // From here on the codes are review advice reasons rather than audit states; branch
            // order does not change the result because each branch tests exact equality and the
            // codes are distinct.
            if (string.Compare(value.ToString(), "CREATIVE_ENTIRETY_ADVISE_BAD") == 0)
            {
                return "效果差";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_IMAGE_BAD") == 0)
            {
                return "图片不清晰";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_IMAGE_NOT_NATURAL") == 0)
            {
                return "图片不自然";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_TEXT_EXAGGERATION") == 0)
            {
                return "文字夸张";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_TEXT_NOT_MATCH_POST") == 0)
            {
                return "朋友圈风格不匹配";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_PROMOTIONRATE_BAD") == 0)
            {
                return "推广效果差";
            }
            if (string.Compare(value.ToString(), "CREATIVE_ADVISE_OTHERS") == 0)
            {
                return "其他";
            }
            // The TEXT_ADVISE codes cover text review advice; a code from this family that is not
            // listed still falls through to the dash instead of showing its raw text.
            if (string.Compare(value.ToString(), "TEXT_ADVISE_SENSITIVE") == 0)
            {
                return "文字敏感";
            }
            if (string.Compare(value.ToString(), "TEXT_ADVISE_LEGAL") == 0)
            {
                return "广告法限制";
            }
            if (string.Compare(value.ToString(), "TEXT_ADVISE_MIS_INTERPRETATION") == 0)
            {
                return "内容未展示完整或有误读";
            }
            if (string.Compare(value.ToString(), "TEXT_ADVISE_NO_SOCIAL_TOPIC") == 0)
            {
                return "文字无社交话题";
            }
            if (string.Compare(value.ToString(), "TEXT_ADVISE_NO_AUTHENTICITY") == 0)
            {
                return "文字真实性存疑";
            }
            if (string.Compare(value.ToString(), "TEXT_ADVISE_NOT_CONVINCING") == 0)
            {
                return "文字描述不可信";
            }
            if (string.Compare(value.ToString(), "TEXT_ADVISE_SUBSCRIBE") == 0)
            {
                return "文字涉诱导关注";
            }
            // Unlike CampaignCreateStatusValueConverter, unmatched input is not echoed back, so a
            // status with no branch here shows only as a dash.
            return "-";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
