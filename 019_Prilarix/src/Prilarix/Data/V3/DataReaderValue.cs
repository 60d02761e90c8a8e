using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// A struct, so assigning or passing it copies the wrapper. The wrapped value is copied only if
    /// it is itself a value type.
    /// </summary>
    [Serializable()]
    public struct DataReaderValue
    {
        /// <summary>
        /// Shared wrapper around null. Equals treats it as equal to any other empty wrapper.
        /// </summary>
        public static DataReaderValue Null = new DataReaderValue(null);
        public object Value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReaderValue(object value)
        {
            Value = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Gives null rather than an empty string when nothing is wrapped, so callers must
            // allow for null.
            return Value?.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // The hash is taken from the text form, so values that compare equal always hash
            // alike. An empty wrapper hashes to 0.
            return ToString()?.GetHashCode() ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj is DataReaderValue)
            {
                var o = (DataReaderValue)obj;
                // Two empty wrappers count as equal, and one empty and one filled never do.
                // Otherwise the boxed values' own Equals decides, so the same number stored under
                // different types, such as an int 1 and a long 1, does not compare equal.
                return this.Value == null && o.Value == null ? true : this.Value == null || o.Value == null ? false : Value.Equals(o.Value);
            }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator string(DataReaderValue value) { return MyConvert.ToString(value.Value); }

        // A cell set from a value (item[Sem.IdeaEditor.LocalStatus] = (short)status; item[column] = text).
        public static implicit operator DataReaderValue(string value) { return new DataReaderValue(value); }
        public static implicit operator DataReaderValue(Int16 value) { return new DataReaderValue(value); }
        public static implicit operator DataReaderValue(Int32 value) { return new DataReaderValue(value); }
        public static implicit operator DataReaderValue(Int64 value) { return new DataReaderValue(value); }

        /// <summary> The cell as an int or a long (AsInt, ObjToInt, ObjToLng: 027's Bll), as ToInt/ToInt64. </summary>
        public int AsInt() => ToInt();
        public int ObjToInt() => ToInt();
        /// <summary> The cell as an int, the given default when it does not convert (033 SEMSeniorNebulaBannerItem's form). </summary>
        public int MyToInt(int defaultValue) => MyConvert.ToInt(Value, defaultValue);
        public long ObjToLng() => ToInt64();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Int16(DataReaderValue value) { return MyConvert.ToShort(value.Value,(Int16)0); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Int16?(DataReaderValue value) { return MyConvert.ToNullableShort(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Int32(DataReaderValue value) { return MyConvert.ToInt(value.Value,0); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Int32?(DataReaderValue value) { return MyConvert.ToNullableInt(value.Value); }
        /// <summary> The value as a nullable int, in the method form 038 BPlan reads it. </summary>
        public int? ToNullableInt() => MyConvert.ToNullableInt(Value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Int64(DataReaderValue value) { return  MyConvert.ToLong(value.Value,0L); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Int64?(DataReaderValue value) { return MyConvert.ToNullableLong(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator double(DataReaderValue value) { return  MyConvert.ToDouble(value.Value,0D); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator double?(DataReaderValue value) { return MyConvert.ToNullableDouble(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator decimal(DataReaderValue value) { return MyConvert.ToDecimal(value.Value,0L); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator decimal?(DataReaderValue value) { return  MyConvert.ToNullableDecimal(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator bool(DataReaderValue value) { return  MyConvert.ToBool(value.Value,false); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator bool?(DataReaderValue value) { return MyConvert.ToNullableBool(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator DateTime(DataReaderValue value) { return MyConvert.ToDateTime(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator DateTime?(DataReaderValue value) { return MyConvert.ToNullableDateTime(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator byte(DataReaderValue value) { return  MyConvert.ToByte(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator byte?(DataReaderValue value) { return  MyConvert.ToNullableByte(value.Value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator float(DataReaderValue value) { return  MyConvert.ToFloat(value.Value,0f); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator float?(DataReaderValue value) { return MyConvert.ToNullableFloat(value.Value); }
        /// <summary>
        /// row[column].ToInt() as QuaveNor.DataMethods reads a number column: defaultValue when the
        /// value is empty or not a number.
        /// </summary>
        public int ToInt(int defaultValue = 0) { return MyConvert.ToInt(Value, defaultValue); }
        /// <summary> row[column].IsNullOrWhiteSpace() (029 BCrownStyle.AddParameter): whether the cell holds no text. </summary>
        public bool IsNullOrWhiteSpace() { return string.IsNullOrWhiteSpace(ToString()); }
        /// <summary>
        /// row[column].ToInt64(0) as 032's BGroup.RestoreGroup reads an id column: defaultValue when
        /// the value is empty or not a number.
        /// </summary>
        public long ToInt64(long defaultValue = 0) { return MyConvert.ToLong(Value, defaultValue); }
        /// <summary>
        /// The same read under the names the Sogou SEM editor (029 Bll, 030 screens) calls:
        /// row[column].ToLong(0) and row[column].toLong().
        /// </summary>
        public long ToLong(long defaultValue = 0) { return MyConvert.ToLong(Value, defaultValue); }
        public long toLong() { return MyConvert.ToLong(Value, 0L); }
        /// <summary>
        /// row[column] == null as the Baidu SEM screens and Bll test a cell: true when the wrapper is
        /// empty (or holds DBNull). Only null and DBNull convert to the right-hand side, so no other
        /// comparison changes.
        /// </summary>
        public static bool operator ==(DataReaderValue value, DBNull empty) { return value.Value == null || value.Value is DBNull; }
        public static bool operator !=(DataReaderValue value, DBNull empty) { return !(value == empty); }

    }
}
