// The cell converters of PlanControl's region, province and audience columns (written from its
// GetColumn, which hands them to ExGridDataColumn as 030's PlatformConverter is handed): the stored
// list of codes (a JSON array or a comma list) shows as the region names, joined by ",", looked up
// on the platform that BuildRegionJsonWhere turns region names into codes with; the audience list
// shows its ids, joined the same way.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Data;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public class RegionConverter : IValueConverter
    {
        internal static string[] Codes(object value) =>
            value == null ? new string[0] : Regex.Matches(value.ToString(), @"-?\d+").Cast<Match>().Select(m => m.Value).ToArray();

        internal static string RegionNames(object value) =>
            string.Join(",", Codes(value).Select(c => RegionManager.GetRegion(EPlatform.XIAOLU, int.Parse(c))?.Name ?? c));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => RegionNames(value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ProvinceConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => RegionConverter.RegionNames(value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class AudienceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => string.Join(",", RegionConverter.Codes(value));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
