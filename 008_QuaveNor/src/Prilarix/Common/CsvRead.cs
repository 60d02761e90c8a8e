/*
 * Reads rows lazily from a GBK-encoded delimited file. The first record is treated as a header and
 * fed cell by cell, with its column index, to action to fill a shared Index. Each later row is
 * then turned into T by func using that Index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using CsvReader = LumenWorks.Framework.IO.Csv;

namespace Prilarix.Common
{
    internal class CsvRead
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<T> read<T, Index>(string File, Action<string, int, Index> action, Func<int, string[], Index, T> func, char splitChar = ',') where Index : new()
        {
            int num = 0;
            Index index = new Index();
            System.IO.FileInfo fi = new System.IO.FileInfo(File);
            // An empty file yields nothing, and FileInfo.Length throws for a file that does not
            // exist.
            if (fi.Length <= 0) yield break;
            string[] array = null;
            using (CsvReader.CsvReader csv = new CsvReader.CsvReader(new StreamReader(File, Encoding.GetEncoding("GBK")), false, splitChar))
            {
                csv.ReadNextRecord();
                array = new string[csv.FieldCount];
                csv.CopyCurrentRecordTo(array);
                if (array != null)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        action(array[i], i, index);
                    }
                }


                while (csv.ReadNextRecord())
                {
                    if (csv.FieldCount == 0) continue;
                    else
                    {
                        array = new string[csv.FieldCount];
                        csv.CopyCurrentRecordTo(array);
                    }
                    // num counts every non-empty data row from 1, including rows for which func
                    // returns null and that are then skipped.
                    T _T = func(++num, array, index);
                    if (_T == null)
                        continue;
                    yield return _T;
                }
            }
        }
    }
}
