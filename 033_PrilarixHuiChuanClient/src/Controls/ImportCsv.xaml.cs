using CsvHelper;
using Prilarix.Control;
using Prilarix.HuiChuan.ImportExport;
using Prilarix.HuiChuan.ImportExport.Import;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The CSV side of ImportSelect (no part holds it; written from ImportSelect's calls): a file
    /// path, and the file's headers that the platform's import columns know.
    /// </summary>
    public partial class ImportCsv : UserControl
    {
        public Func<Prilarix.Common.EPlatform> GetPlatformType;
        private List<string> _Headers = new List<string>();

        public ImportCsv()
        {
            InitializeComponent();
            button_Path.Click += button_Path_Click;
        }

        private void button_Path_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog() { Filter = "CSV|*.csv" };
            if (dialog.ShowDialog() != true) return;
            JwTextBox_Path.Text = dialog.FileName;
            UpdateColumnSource();
        }

        /// <summary> Rereads the headers of the chosen file. </summary>
        public void UpdateColumnSource()
        {
            _Headers = ReadHeaders(GetPath());
        }

        public string GetPath()
        {
            string path = "";
            InvokeHelper.Invoke(() => { path = JwTextBox_Path.Text.Trim(); });
            return path;
        }

        /// <summary> The file's headers that the platform imports, each mapped to itself; null when none. </summary>
        public Dictionary<string, string> GetCsvColumns()
        {
            var known = ImportColumnSource.GetColumns(GetPlatformType?.Invoke() ?? Prilarix.Common.EPlatform.HuiChuan);
            var columns = new Dictionary<string, string>();
            foreach (var header in _Headers)
            {
                if (known.ContainsKey(header)) columns[header] = header;
            }
            return columns.Count > 0 ? columns : null;
        }

        internal static List<string> ReadHeaders(string path)
        {
            var headers = new List<string>();
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return headers;
            using (var streamReader = new StreamReader(path, Prilarix.Common.FileHelper.GetFileType(path)))
            using (var reader = new CsvReader(streamReader, CSVConfig.GetConfig()))
            {
                if (reader.Read() && reader.ReadHeader())
                {
                    foreach (var header in reader.HeaderRecord) headers.Add(header.Trim());
                }
            }
            return headers;
        }
    }
}
