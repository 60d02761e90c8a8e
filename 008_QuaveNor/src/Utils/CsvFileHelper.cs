/*
 * Reads a delimited text file lazily with the LumenWorks CSV reader, tab-separated and GB2312 by
 * default. Each header name and its column position go to action, which can record column indexes
 * in a fresh Index object. Each later record is handed to func with its 1-based number, the field
 * values and that Index, and null results are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CsvReader = LumenWorks.Framework.IO.Csv;

namespace QuaveNor.Utils {
    internal class CsvFileHelper
    {
        #region 导出文件
        internal static IEnumerable<T> ReadCsv<T, Index>(string file, Action<string, int, Index> action, Func<int, string[], Index, T> func, char splitChar = '\t', string encoding = "GB2312") where Index : new()
        {
            int num2 = 0;
            string[] array = null;
            Index index = new Index();
            // Because this is an iterator, the file is opened only when enumeration begins and is
            // closed when enumeration ends or the enumerator is disposed.
            using (CsvReader.CsvReader csvReader = new CsvReader.CsvReader(new StreamReader(file, Encoding.GetEncoding(encoding)), true, splitChar))
            {
                array = csvReader.GetFieldHeaders();
                if (array != null)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        action(array[i], i, index);
                    }
                }
                while (csvReader.ReadNextRecord())
                {
                    if (csvReader.FieldCount != 0)
                    {
                        string[] array2 = new string[csvReader.FieldCount];
                        csvReader.CopyCurrentRecordTo(array2);
                        T item = func(++num2, array2, index);
                        if (item != null)
                        {
                            yield return item;
                        }
                    }
                }
            }
            yield break;
        }
        #endregion
    }
}
