using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CsvHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class MFastAdd
    {
        /// <summary>
        /// 013 FastAdd.NameBatch's check after a row's account is repaired: the row's own plan subject and
        /// group bid type, as FastAdd's other callers pass them.
        /// </summary>
        public bool Verify() => Verify(Plan.Subject.Value, Group.Bidtype.Value);

        /// <summary>The row's place in its import file (FastAdd keeps rows in this order).</summary>
        public int Idx { get; set; }

        /// <summary>FastAdd.FastBatchAdd's creative of a row's idea item: CreateIdea, as the batch add builds it.</summary>
        internal QuaveNor.Model.IdeaBfEdit ToIdeaEdit(long planId, long groupId, Prilarix.Common.KeyValueItem videoItem, QuaveNor.Baidu.Feed.Model.Material material, BatchAddRuleIdeaGridItem gridItem)
            => CreateIdea(planId, groupId, videoItem, material, gridItem);

        /// <summary>FastAdd.Result's mark on a row whose ideas a match replaces.</summary>
        public bool changeIdea { get; set; }

        /// <summary>FastAdd.Ulink's edit-cell visibility: the row's edit visibility.</summary>
        public System.Windows.Visibility FastAdd_State => EditVisibility;

        /// <summary>
        /// 013 FastAdd.Result's import of a fast-add CSV file: the rows read as ExportHelper.SmartImportFile reads
        /// them (system code page, header row, one MFastAdd per row); start is called once the
        /// file is open, progress with the percentage of rows read.
        /// </summary>
        public static List<MFastAdd> GetList(string aFilePath, Action start, Action<int> progress)
        {
            var items = new List<MFastAdd>();
            int total = Math.Max(File.ReadAllLines(aFilePath, Encoding.Default).Length - 1, 1);
            using (var sr = new StreamReader(aFilePath, Encoding.Default))
            using (var csv = new CsvReader(sr, CultureInfo.InvariantCulture, false))
            {
                start?.Invoke();
                csv.Read();
                csv.ReadHeader();
                while (csv.Read())
                {
                    items.Add(new MFastAdd(csv) { Idx = items.Count + 1 });
                    progress?.Invoke(Math.Min(100, items.Count * 100 / total));
                }
            }
            return items;
        }
    }
}
