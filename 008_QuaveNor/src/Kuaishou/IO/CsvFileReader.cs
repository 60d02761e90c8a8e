/*
 * Lazily reads a delimited text file with a header row, tab-separated and GB2312 by default, and
 * yields one object per record. Each header name is first passed with its column position to
 * action, which fills a shared TIndex. Then func builds each row's object from the row's values
 * and that same index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CsvReader = LumenWorks.Framework.IO.Csv;

namespace QuaveNor.Kuaishou.IO
{
	internal class CsvFileReader
	{
		private const string NoDataHeader = "<no-data-header>";

		/// <summary>
		/// Nothing is opened until enumeration starts, and the reader is disposed when enumeration
		/// finishes or is disposed early.
		/// </summary>
		internal static IEnumerable<T> ReadCsv<T, TIndex>(string file, Action<string, int, TIndex> action, Func<int, string[], TIndex, T> func, char splitChar = '\t', string encoding = "GB2312") where TIndex : new()
		{
			int rowIndex = 0;
			string[] headers = null;
			TIndex index = new TIndex();
			using (CsvReader.CsvReader csv = new CsvReader.CsvReader(new StreamReader(file, Encoding.GetEncoding(encoding)), true, splitChar))
			{
				headers = csv.GetFieldHeaders();
				if (headers != null)
				{
					// A sole header equal to NoDataHeader marks an empty report, so nothing is
					// yielded.
					if (headers.Length == 1 && headers[0] == NoDataHeader)
					{
						yield break;
					}

					for (int i = 0; i < headers.Length; i++)
					{
						action(headers[i], i, index);
					}
				}

				while (csv.ReadNextRecord())
				{
					if (csv.FieldCount == 0)
					{
						continue;
					}

					string[] values = new string[csv.FieldCount];
					csv.CopyCurrentRecordTo(values);
					// Row numbers start at 1 and skip records with no fields. A row for which func
					// returns null still uses up a number.
					rowIndex++;
					T item = func(rowIndex, values, index);
					if (item == null)
					{
						continue;
					}

					yield return item;
				}
			}
		}
	}
}
