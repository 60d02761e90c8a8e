/*
 * Holds a query result as a header map plus a list of value rows, and reads cells by row number
 * and column name. SetHeader must run before any read by name, since every by-name indexer goes
 * through Fields. Add appends rows whose value order matches those header positions. Read and
 * GetEnumerator hand each row out as a DataReaderItem that shares Fields and the row's own array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class DataReader
    {
        public DataFields Fields { get; set; }
        public int Count => Datas.Count;

        public List<DataReaderValue[]> Datas { get; set; } = new List<DataReaderValue[]>();

        /// <summary>
        /// 设置标头
        /// </summary>
        /// <param name="headers"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHeader(params string[] headers)
        {
            // This replaces any earlier header map rather than merging with it, and rows already
            // added keep their old value order.
            Fields = new DataFields(headers.Length);
            for (int i = 0; i < headers.Length; i++)
            {
                Fields.SetIndex(headers[i], i);
            }
        }

        /// <summary>
        /// 一行数据的内容
        /// </summary>
        /// <param name="values"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(DataReaderValue[] values)
        {
            // The array is stored as given, without checking its length against Fields.
            Datas.Add(values);
        }

        /// <summary>
        /// 索引器，用于以字段名称访问第一行数据
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public DataReaderValue this[Column column]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[column.Name];
            }
        }

        /// <summary>
        /// 索引器，用于以字段名称访问第一行数据
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public DataReaderValue this[string header]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An empty result answers Null here instead of letting Datas[0] throw.
                if (Count == 0)
                {
                    return DataReaderValue.Null;
                }
                return this[0, header];
            }
        }

        /// <summary>
        /// 索引器，用于以字段名称访问指定行数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public DataReaderValue this[int row, Column column]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[row, column.Name];
            }
        }

        /// <summary>
        /// 索引器，用于以字段名称访问指定行数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public DataReaderValue this[int row, string header]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int index = Fields.GetIndex(header);
                // An unknown column name gives Null rather than an exception. A row outside
                // 0..Count-1 still throws from the list indexer, and so does a row array shorter
                // than the header.
                if (index == -1)
                {
                    return DataReaderValue.Null;
                }
                return Datas[row][index];
            }
        }

        /// <summary>
        /// 使用foreach进行遍历的方式读取
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<DataReaderItem> Read()
        {
            for (int rowindex = 0; rowindex < Datas.Count; rowindex++)
            {
                // The item wraps the same array, not a copy, so setting a cell through it changes
                // Datas.
                yield return new DataReaderItem(Fields, Datas[rowindex]);
            }
        }

        // foreach straight over the reader (033 LeftGuideControl), handing on to Read.
        public IEnumerator<DataReaderItem> GetEnumerator() => Read().GetEnumerator();
    }
}
