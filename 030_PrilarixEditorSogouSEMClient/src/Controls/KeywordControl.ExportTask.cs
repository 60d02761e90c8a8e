// The export route KeywordControl.InitEvents's Command_Export names and no part held: the status proxy that runs
// an export with a step callback (EditorSem.statusProxy.ExportTask, CustomProgress), the selected rows of
// the grid for the chosen columns (ExportKeyword), the report path and its CSV writer (ReportFilePath,
// ReportCSV.CreateReport), and the notice (WPFMessageBox). Written from that caller in the form of
// GroupControl's export: the work runs under the client's progress popup, the rows come from the grid's
// cache (GetDataRow), and the file is written with CsvHelper in the system code page. They stand in the
// namespaces the caller reaches them through (QuaveNor.v3 is imported by that piece alone).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Client.Controls;
using Prilarix.ExControl;

namespace QuaveNor.v3
{
    /// <summary> A step of a running export: its text and detail. </summary>
    public delegate void CustomProgress(string aText, string aDetail);

    public static class EditorSem
    {
        public static readonly EditorStatusProxy statusProxy = new EditorStatusProxy();
    }

    public class EditorStatusProxy
    {
        /// <summary> Runs the export work under the progress popup; each step the work reports is shown as the popup's text. </summary>
        public void ExportTask(string aTitle, string aTip, Action<CustomProgress> aWork, Window aOwner)
        {
            var progress = new Prilarix.Common.Progress(aTitle);
            Prilarix.Editor.SogouSEM.Client.Controls.Progress.CustomProgress.Run(progress, aTitle, aTip, p =>
            {
                try
                {
                    aWork?.Invoke((text, detail) => p.SetTip(text));
                }
                catch (Exception ex)
                {
                    Prilarix.Editor.SogouSEM.LogHelper.Logger.Error(aTitle, ex);
                }
                p.Close();
            }, aOwner);
        }
    }

    public static class ReportCSV
    {
        /// <summary> Writes the report's rows (the first holds the titles) to its file. </summary>
        public static void CreateReport(Prilarix.Editor.SogouSEM.Client.Controls.Report.V3.Sem.ReportFilePath aReport)
        {
            string fileName = aReport.FilePath;
            if (aReport.CheckRepeat && File.Exists(fileName))
            {
                fileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName), Path.GetExtension(fileName));
            }
            using (var stream = new FileStream(fileName, FileMode.Create))
            using (var writer = new StreamWriter(stream, Encoding.Default))
            using (var csv = new CsvHelper.CsvWriter(writer, new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)))
            {
                foreach (var row in aReport.Rows.OfType<ExportRowItem>())
                {
                    foreach (var cell in row.Cells)
                    {
                        csv.WriteField(cell ?? string.Empty);
                    }
                    csv.NextRecord();
                }
            }
        }
    }

    public static class KeywordExportExtensions
    {
        /// <summary> The selected rows of the grid for the columns given, after a title row. </summary>
        public static List<PlanItem> ExportKeyword(this ExGridData aGrid, List<ExGridDataColumn> aColumns)
        {
            var rows = new List<PlanItem> { new ExportRowItem(aColumns.Select(c => c.ColumnTitle).ToArray()) };
            var keys = aGrid.GetSelectedKeys();
            if (keys == null || keys.Count == 0)
            {
                return rows;
            }
            foreach (DataReaderItem item in aGrid.GetDataRow(keys.ToArray()))
            {
                rows.Add(new ExportRowItem(aColumns.Select(c => item[c.Column].Value?.ToString() ?? string.Empty).ToArray()));
            }
            return rows;
        }
    }

    /// <summary> One row of an export: its cells as written. </summary>
    public class ExportRowItem : PlanItem
    {
        public ExportRowItem(string[] aCells)
        {
            Cells = aCells;
        }

        public string[] Cells { get; }
    }
}

namespace Prilarix.Editor.SogouSEM.Client.Controls.Report.V3.Sem
{
    /// <summary> The file a report goes to and its rows; CheckRepeat numbers the name when the file is there. </summary>
    public class ReportFilePath
    {
        public ReportFilePath(string aFilePath, List<PlanItem> aRows)
        {
            FilePath = aFilePath;
            Rows = aRows ?? new List<PlanItem>();
        }

        public string FilePath { get; }

        public List<PlanItem> Rows { get; }

        public bool CheckRepeat { get; set; } = true;
    }
}

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary> The notice with a title that KeywordControl shows (JwMessageBox's form). </summary>
    internal static class WPFMessageBox
    {
        internal static MessageBoxResult Show(string aText, string aTitle, bool aShowCancel) =>
            Prilarix.Control.JwMessageBox.Show(aText, aTitle, aShowCancel);
    }
}
