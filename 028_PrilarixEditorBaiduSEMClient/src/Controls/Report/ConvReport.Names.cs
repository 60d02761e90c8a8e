// The conversion report panel's names that no part holds, written from ConvReport: the totals
// it sums (ConvReportModel), its display constants (Constant) and its log texts (Error).
namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// The conversion totals of the chosen accounts, summed by ConvReport.SetDataSource.
    /// </summary>
    public class ConvReportModel
    {
        public double RCost { get; set; }
        public long RClick { get; set; }
        public long RConv { get; set; }
        public long RDialogue { get; set; }
        public long RTotalDialogue { get; set; }
        public long RGuest { get; set; }
        public long RTotalGuest { get; set; }
        public long RFleave { get; set; }
        public long RTotalLeave { get; set; }
        public double RReserved1 { get; set; }
        public double RReserved2 { get; set; }
        public double RReserved3 { get; set; }
        public double RReserved4 { get; set; }
    }

    internal static class Constant
    {
        // Values chosen: nothing shows them.
        internal const string NO_DATA_TAG = "--";
        internal const string FORMAT_PRICE = "0.00";
        internal const string FORMAT_PERCENT = "0.00##";
        internal const string PERCENT_SIGN = "%";
    }

    internal static class Error
    {
        // Log texts chosen: nothing shows them.
        internal const string Func_Failed = "Func_Failed";
        internal const string Exception_Exec = "Exception_Exec";
    }
}
