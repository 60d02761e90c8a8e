// The account day report's names that no part holds, written from AccountDayReport: its message
// (UI.Notify), its texts (ConstString), its cost column's converter (Converter.DoubleConverter); its export
// popup (ProgressWindow.Work) stands beside the client's other ProgressWindow forms.
using System;
using System.Globalization;
using System.Windows.Data;
using Prilarix.Control;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    internal static class UI
    {
        // A message with its title, OK only (the bool is the cancel button), in the client's message box.
        internal static void Notify(string aTitle, string aText, bool aShowCancel) => JwMessageBox.Show(aText, aTitle, aShowCancel);
    }

    internal static class ConstString
    {
        // Texts chosen: nothing shows them.
        internal const string Export = "导出";
        internal const string GridSelectNone = "请选择要导出的数据";
        internal const string ExportTitle = "导出";
    }
}

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report.Converter
{
    /// <summary>
    /// A double cell shown with two decimals (the report's cost columns); anything else is shown as it is.
    /// </summary>
    public class DoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is double d ? d.ToString("0.00") : value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
