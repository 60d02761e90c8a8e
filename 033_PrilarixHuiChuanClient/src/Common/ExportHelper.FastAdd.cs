// ExportHelper.GetFastAdd in the two forms FastAdd.xaml.cs calls: the rows of the local grid's checked items
// (their accounts) and the rows of a fast-add CSV file (MFastAdd's CsvReader form, read as
// 013's MFastAdd.GetList reads its template: system code page, header row, one row per line).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Client.Common
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ExportHelper
    {
        // The checked rows' accounts, as formatListFromGroupData (ExportHelper.4, out: another SDK version's Idea) starts
        // each row; its plan and idea columns come with that piece.
        public static List<MFastAdd> GetFastAdd(ELocalMateriayType type, ExGridData datagrid)
        {
            var list = new List<MFastAdd>();
            foreach (var item in datagrid.GetDataRow(datagrid.GetSelectedKeys().ToArray()))
                list.Add(new MFastAdd { AccountId = ((long)item[HuiChuan.Account.AccountId]).ToString(), AccName = (string)item[HuiChuan.Account.AccountName] });
            return list;
        }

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
