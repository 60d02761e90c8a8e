/*
 * Turns C# values into the SQL literal text that query-building code places into commands. Value
 * holds that text, fixed when the value is converted and read back through the string conversion,
 * the + operators, ToString or GetText2; null text stands for SQL NULL. Implicit operators send
 * each source type to the object constructor or to a quoting helper: strings, dates and
 * JSON-serialized arrays are quoted, and numbers are written in invariant culture. ValueLike
 * escapes text for use inside a LIKE pattern and adds no quotes.
 */
using System;
using System.Globalization;
using Prilarix.Data.V3;
using Serialization;

namespace Prilarix.Data.V3
{
    public struct Value
    {
        /// <summary>
        /// The default struct has null text, so Null, null inputs and empty nullables all compare
        /// equal and report GetIsNull as true.
        /// </summary>
        private static readonly Value NULL = new Value();

        /// <summary>
        /// The finished literal, with quotes included for strings, dates and arrays; null means SQL
        /// NULL.
        /// </summary>
        private string m_text;

        private static string GetText(string value, bool like)
        {
            // With like set, each quote is doubled, so O'Brien becomes 'O''Brien'; with like false
            // the text is wrapped as it is, which the integer and double array conversions use.
            return "'" + (like ? value.Replace("'", "''") : value) + "'";
        }

        private static string GetText(DateTime value)
        {
            return "'" + value.ToString(ENVIRONMENT.DB_QUERYDATE) + "'";
        }

        private static Value GetOriginalByDateTime(DateTime value)
        {
            return new Value(GetText(value));
        }

        private static Value GetOriginalByArray(Array value, bool like)
        {
            // A null array gives Null, not quoted JSON.
            return value != null ? new Value(GetText(JsonHelper.SerializeToJson(value, ""), like)) : NULL;
        }

        private Value(string value)
        {
            // Stores the text exactly as given with no quoting, which lets Original pass raw SQL
            // through.
            m_text = value;
        }

        internal string GetText2()
        {
            return m_text;
        }

        public Value(object value)
        {
            // DBNull counts as null, so a value read from a data row maps to SQL NULL.
            if (value == null || value is DBNull)
            {
                m_text = null;
            }
            else
            {
                Array array = value as Array;
                if (array != null)
                {
                    // Arrays become JSON text, then are quoted with quote doubling like any
                    // string.
                    m_text = GetText(JsonHelper.SerializeToJson(array, ""), true);
                }
                else if (value is string)
                {
                    m_text = GetText((string)value, true);
                }
                else if (value is DateTime)
                {
                    DateTime dateTime = (DateTime)value;
                    m_text = GetText(dateTime);
                }
                else if (value is Between)
                {
                    // A Between writes its own text.
                    m_text = ((Between)value).GetText();
                }
                else
                {
                    // Numbers and all other types use invariant culture, so 1.5 stays "1.5" even
                    // under a culture that writes "1,5".
                    m_text = Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
        }

        public static Value Null
        {
            get
            {
                return NULL;
            }
        }

        public static Value Original(string value)
        {
            // Kept unquoted and unescaped; the caller supplies a complete SQL fragment.
            return new Value(value);
        }

        public static Value New(object value)
        {
            return new Value(value);
        }

        // Value.String(text) (033 ComponentGoodsHologramControl's status search): a text value, as New gives it.
        public static Value String(string value) => New(value);

        // + 연산자
        public static string operator +(string value, Value value2)
        {
            // Joins the literal text directly; a Null value adds nothing, since C# concatenates a
            // null string as empty.
            return value + value2.m_text;
        }

        public static string operator +(Value value, string value2)
        {
            return value.m_text + value2;
        }

        // 기본 자료형
        public static implicit operator Value(Boolean value)
        {
            // true is written as 1 and false as 0.
            return new Value(Convert.ToInt32(value).ToString());
        }

        public static implicit operator Value(Boolean? value)
        {
            // An empty nullable gives Null; otherwise the inner value goes through its
            // non-nullable conversion, and the other nullable operators below work the same way.
            return value.HasValue ? value.Value : NULL;
        }

        // A byte value (032 BSEMSeniorArticleDetails.AddNew writes (byte)EState.Enable): the same as the other integers.
        public static implicit operator Value(Byte value)
        {
            // Boxed into the object constructor, it reaches the invariant Convert.ToString branch.
            return new Value(value);
        }

        public static implicit operator Value(Int16 value)
        {
            return new Value(value);
        }

        public static implicit operator Value(UInt16 value)
        {
            return new Value(value);
        }

        public static implicit operator Value(Int16? value)
        {
            return value.HasValue ? value.Value : NULL;
        }

        public static implicit operator Value(Int32 value)
        {
            return new Value(value);
        }

        public static implicit operator Value(UInt32 value)
        {
            return new Value(value);
        }

        public static implicit operator Value(Int32? value)
        {
            return value.HasValue ? value.Value : NULL;
        }

        public static implicit operator Value(Int64 value)
        {
            return new Value(value);
        }

        public static implicit operator Value(UInt64 value)
        {
            return new Value(value);
        }

        public static implicit operator Value(Int64? value)
        {
            return value.HasValue ? value.Value : NULL;
        }

        public static implicit operator Value(Decimal value)
        {
            return new Value(value);
        }

        public static implicit operator Value(Decimal? value)
        {
            return value.HasValue ? value.Value : NULL;
        }

        public static implicit operator Value(Double value)
        {
            return new Value(value);
        }

        public static implicit operator Value(Double? value)
        {
            return value.HasValue ? value.Value : NULL;
        }

        public static implicit operator Value(Single value)
        {
            return new Value(value);
        }

        public static implicit operator Value(Single? value)
        {
            return value.HasValue ? value.Value : NULL;
        }

        public static implicit operator Value(DateTime value)
        {
            // Dates are formatted with ENVIRONMENT.DB_QUERYDATE and then quoted.
            return GetOriginalByDateTime(value);
        }

        public static implicit operator Value(DateTime? value)
        {
            return value.HasValue ? value.Value : NULL;
        }

        public static implicit operator Value(string value)
        {
            // Matches New for strings: null gives Null, and any other text is quoted with quote
            // doubling.
            return value != null ?new Value(GetText(value, true)): NULL;
        }

        public static implicit operator Value(string[] value)
        {
            return GetOriginalByArray(value, true);
        }

        public static implicit operator Value(Int32[] value)
        {
            // Integer, long and double arrays are quoted without quote doubling.
            return GetOriginalByArray(value, false);
        }

        public static implicit operator Value(Int64[] value)
        {
            return GetOriginalByArray(value, false);
        }

        public static implicit operator Value(Double[] value)
        {
            return GetOriginalByArray(value, false);
        }

        /// <summary> An enum member as the number it stands for (column == EKeywordListType.Plan, 029 BKeyword.Paste). </summary>
        public static implicit operator Value(Enum value)
        {
            // ChangeType turns the member into a boxed number of the underlying type, so the
            // object constructor writes 2 rather than the member's name.
            return value == null ? NULL : new Value(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())));
        }

        public static implicit operator Value(Array value)
        {
            return GetOriginalByArray(value, true);
        }

        /// <summary>
        /// A value read from a row, as the Bll compares a column with it (column == row[column]).
        /// </summary>
        public static implicit operator Value(DataReaderValue value)
        {
            return new Value(value.Value);
        }

        public static implicit operator string(Value value)
        {
            // Returns null for a Null value.
            return value.m_text;
        }

        /// <summary> This value as a SQL column (a literal). </summary>
        public SqlColumn ToValue() => Column.ToValue(this);

        public bool GetIsNull()
        {
            return m_text == null;
        }

        public override string ToString()
        {
            return m_text;
        }

        public override int GetHashCode()
        {
            // Null text hashes to 0, which keeps hashing consistent with Equals treating two null
            // texts as equal.
            return m_text == null ? 0 : m_text.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Value))
            {
                return false;
            }
            Value value = (Value)obj;
            // Equality compares only the literal text, so New(1) and Original("1") are equal.
            return m_text == value.m_text;
        }
    }

    /// <summary>
    /// Escapes text for a LIKE pattern; the caller adds the quotes and any wildcards around it.
    /// </summary>
    public struct ValueLike
    {
        private string m_text;

        public ValueLike(string value)
        {
            if (value != null)
            {
                // Quotes are doubled and _ and % are bracketed so they match literally: 50%_a'b
                // becomes 50[%][_]a''b.
                m_text = value.Replace("'", "''").Replace("_", "[_]").Replace("%", "[%]");
            }
            else
            {
                // Null becomes an empty string, not null, so a ValueLike never stands for SQL
                // NULL.
                m_text = "";
            }
        }

        public static implicit operator ValueLike(string value)
        {
            return new ValueLike(value);
        }

        public static implicit operator string(ValueLike value)
        {
            return value.m_text;
        }

        public override string ToString()
        {
            return m_text;
        }
    }
}
