// ExportHelper's row writer for ExportSelectedData (the class-level fields its callback push reads, push,
// GetMateriayTypeFromTitle) and ExGridDataHelper.CreateThreads (ExportByFlow), which hands on to it.
// push writes each selected row as a CSV record, starting a numbered file every `count` rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CsvHelper;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        static List<ExGridDataColumn> _ColumnsList;
        static ExGridData datagrid;
        static Func<DataReaderItem, SqlColumn, object> getExportConvertValue;
        static CustomProgress progress;
        static FileInfo fileInfo;
        static string fileName;
        static string filePath;
        static ELocalMateriayType _MateriayType;
        static long allCount;
        static long sucessCount;
        static long progressCount;
        static long fileCount;
        static long count;
        static string _fileName;
        static FileStream _FileStream;
        static StreamWriter _StreamWriter;
        static CsvWriter _CsvWriter;

        static ELocalMateriayType GetMateriayTypeFromTitle(string title)
        {
            return TableNameTypes != null && title != null && TableNameTypes.TryGetValue(title, out var type) ? type : default(ELocalMateriayType);
        }

        static bool push(DataReaderItem item)
        {
            if (_CsvWriter == null || progressCount % count == 0)
            {
                _CsvWriter?.Dispose();
                _StreamWriter?.Dispose();
                _FileStream?.Dispose();
                fileCount++;
                _fileName = fileCount == 1 ? fileInfo.FullName : Path.Combine(filePath, FullfileNameAttachNum(filePath, fileName, fileInfo.Extension));
                _FileStream = new FileStream(_fileName, FileMode.Create);
                _StreamWriter = new StreamWriter(_FileStream, Encoding.Default);
                _CsvWriter = new CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false);
                foreach (var column in _ColumnsList)
                    _CsvWriter.WriteField(column.ColumnTitle);
                _CsvWriter.NextRecord();
            }
            progressCount++;
            foreach (var col in _ColumnsList)
            {
                var column = col.Column ?? Column.To(col.ColumnName).As(col.ColumnName);
                object value = getExportConvertValue?.Invoke(item, column);
                if (value == null)
                    _CsvWriter.WriteField(string.Empty);
                else
                    _CsvWriter.WriteField<object>(value);
            }
            _CsvWriter.NextRecord();
            sucessCount++;
            progress.ReportProgress(progressCount, allCount, sucessCount);
            return true;
        }

        internal static void ExportSelected(ExGridData grid, string title, string fileFullName, List<ExGridDataColumn> columns, CustomProgress customProgress, Func<DataReaderItem, SqlColumn, object> convertValue)
        {
            ExportSelectedData(grid, title, fileFullName, columns, customProgress, convertValue);
        }
    }
}

namespace Prilarix.ExControl
{
    public partial class ExGridDataHelper
    {
        public static void CreateThreads(ExGridData dataGrid, string fileName, string title, List<ExGridDataColumn> columns, CustomProgress progress, Func<DataReaderItem, SqlColumn, object> convertValue, Command selectCommand)
        {
            Prilarix.HuiChuan.Client.Common.ExportHelper.ExportSelected(dataGrid, title, fileName, columns, progress, convertValue);
        }
    }
}
