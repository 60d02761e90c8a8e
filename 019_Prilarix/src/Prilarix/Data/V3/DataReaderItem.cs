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
    }
}
