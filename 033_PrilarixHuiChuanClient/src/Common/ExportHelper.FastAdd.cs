// ExportHelper.GetFastAdd(fileName), the form FastAdd.xaml.cs calls beside ExportHelper.FastAddIdeas's grid form: the rows of a
// fast-add CSV file (MFastAdd's CsvReader form, read as 013's MFastAdd.GetList reads its template: system code page,
// header row, one row per line).
using System.Collections.Generic;
using System.IO;
using System.Text;
using CsvHelper;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        public static List<MFastAdd> GetFastAdd(string fileName)
        {
            var items = new List<MFastAdd>();
            using (var sr = new StreamReader(fileName, Encoding.Default))
            using (var csv = new CsvReader(sr, CSVConfig.GetConfig()))
            {
                csv.Read();
                csv.ReadHeader();
                while (csv.Read())
                    items.Add(new MFastAdd(csv));
            }
            return items;
        }
    }
}
