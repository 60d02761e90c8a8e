using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public struct DataReaderItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReaderItem(DataFields header, DataReaderValue[] data)
        {
            _header = header;
            this.data = data;
        }

        private readonly DataFields _header;

        public DataFields Header => _header;

        private readonly DataReaderValue[] data;

        public DataReaderValue[] Data => data;

        /// <summary>
        /// The raw value of the index-th selected column, as a row of object[] gives it (row[0]).
        /// </summary>
        public object this[int index] => data[index].Value;

        public DataReaderValue this[string key]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unknown keys return DataReaderValue.Null instead of throwing.
                var index = Header.GetIndex(key);
                if (index == -1)
                {
                    return DataReaderValue.Null;
                }
                return this.Data[index];
            }
        }
        public DataReaderValue this[SqlColumn column]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An alias takes precedence over the column name because the result column is
                // labelled by its alias.
                if (string.IsNullOrEmpty(column.AsName))
                {
                    return this[column.Name];
                }
                return this[column.AsName];
            }
        }
        public DataReaderValue this[Column column]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this[column.Name];
            }
        }

        /// <summary>
        /// The cell of the named column as T (r.Get&lt;long&gt;(ImagesMd5.Id.ColumnName)): a null or
        /// missing cell gives default(T), an enum takes the cell's number, anything else is
        /// converted to T (or to the type a Nullable T wraps).
        /// </summary>
        public T Get<T>(string key)
        {
            object value = this[key].Value;
            if (value == null || value is System.DBNull) return default(T);
            if (value is T typed) return typed;
            System.Type type = System.Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum) return (T)System.Enum.ToObject(type, System.Convert.ToInt64(value));
            return (T)System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary> The column's cell as text, a number or a long, as DataReaderValue converts it. </summary>
        public string AsString(Column column) => this[column];

        public int AsInt32(Column column) => this[column];

        public long AsInt64(Column column) => this[column];
    }
}
