/*
 * Streams a delimited file lazily as typed records: each header name goes to one callback that
 * fills a shared state object, then each non-empty row, numbered from 1, goes to another callback
 * whose non-null results are yielded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CsvReader = LumenWorks.Framework.IO.Csv;
using j2t7m43cTDWuqdpUTSZ;

namespace CsvImport
{
	internal class CsvFileReader
	{
		internal static IEnumerable<T> ReadRecords<T, Index>(
            string file,
            Action<string, int, Index> headerAction,
            Func<int, string[], Index, T> recordFunc,
            char splitChar = ',')
            where Index : new()
        {
            var index = 0;
            string[] fieldsHeader = null;
            var index2 = new Index();


            using (var csvReader = new CsvReader.CsvReader(new System.IO.StreamReader(file, Encoding.GetEncoding(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(308686))), true, splitChar))
            {
                fieldsHeader = csvReader.GetFieldHeaders();

                if (null != fieldsHeader)
                {
                    for (var i = 0; i < fieldsHeader.Length; i++)
                    {
                        headerAction(fieldsHeader[i], i, index2);
                    }
                }
                // Since this is an iterator, the file is opened only when enumeration starts and
                // is closed when it ends or is disposed.
                while (csvReader.ReadNextRecord())
                {
                    if (0 == csvReader.FieldCount)
                    {
                        continue;
                    }

                    var array = new string[csvReader.FieldCount];

                    csvReader.CopyCurrentRecordTo(array);

                    // Empty rows skip the increment, so numbering counts only rows passed on; a
                    // null result drops the row.
                    var item = recordFunc(++index, array, index2);
                    if (null != item)
                        yield return item;
                }
            }
        }
	}
}
