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
            Paras = new ParameterArray();
        }

        /// <summary> The values a row edit sets on this row (029 BGroup.WordEdit passes it by ref to its row helpers, then updates with it). </summary>
        public ParameterArray Paras;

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
            // item[key] = value: the row's cell of that column takes the value (027's Bll marks a
            // row before it writes it back); a key the row lacks is passed over, as the getter
            // answers Null for it.
            set
            {
                var index = Header.GetIndex(key);
                if (index != -1)
                {
                    this.Data[index] = value;
                }
            }
        }
        // reader.ToString(column): the cell's text, as the implicit string of the cell gives it (028 Target Region reads a column so).
        public string ToString(SqlColumn column) => this[column];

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
            set
            {
                this[column.Name] = value;
            }
        }

        /// <summary> Whether the column's cell is empty (null or DBNull), as a data record asks (item.IsDBNull(GroupEditor.Repeat)). </summary>
        public bool IsDBNull(Column column) => this[column].Value == null || this[column].Value is System.DBNull;

        /// <summary> The column's cell as a long or an int (item.GetLong(IdeaList.PlanId)), as DataReaderValue converts it. </summary>
        public long GetLong(Column column) => this[column];

        public int GetInt(Column column) => this[column];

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

        /// <summary>
        /// The column's cell as T (item.GetValue&lt;long&gt;(HuiChuan.KeywordList.GroupId)), as
        /// <see cref="Get{T}(string)"/> converts the cell of the column's name.
        /// </summary>
        public T GetValue<T>(Column column) => Get<T>(column.Name);
        // rows.Get<string>(IdeaEditor.LocalStatus) (027 BIdea.UrlEdit): the same as GetValue<T>(column).
        public T Get<T>(Column column) => Get<T>(column.Name);

        /// <summary>
        /// The column's raw cell (MyConvert.ToInt(a.GetValue(GroupEditor.DeliveryMode), 0)), null when
        /// the row has no such column.
        /// </summary>
        public object GetValue(Column column) => this[column].Value;

        /// <summary>
        /// The column's cell as T, or defaultValue when the cell is null or missing
        /// (a.GetValue(PlanList.GroupId, ""), a.GetValue(PlanEditor.PlanId, 0L)).
        /// </summary>
        public T GetValue<T>(Column column, T defaultValue)
        {
            object value = this[column].Value;
            return value == null || value is System.DBNull ? defaultValue : Get<T>(column.Name);
        }

        /// <summary> The column's cell as text, a number or a long, as DataReaderValue converts it. </summary>
        public string AsString(Column column) => this[column];

        public int AsInt32(Column column) => this[column];

        public long AsInt64(Column column) => this[column];

        /// <summary> The index-th selected column's cell as a long, an int or text (item.GetInt64(0), as a
        /// data record reads by position; 029 BKeyword), as DataReaderValue converts it. </summary>
        public long GetInt64(int index) => data[index];

        public int GetInt32(int index) => data[index];

        /// <summary> item.GetInt32(column.Name) (029 BCrownStyle.AddParameter's URL parameters): the named cell as an int. </summary>
        public int GetInt32(string key) => this[key];

        /// <summary>
        /// item.WhereStringEqual(key, text) (029 BCrownStyle.AddParameter): the named cell, or empty text where it holds that text
        /// (a default parameter written back as no parameter).
        /// </summary>
        public object WhereStringEqual(string key, string text) => (string)this[key] == text ? string.Empty : (string)this[key];

        /// <summary> item.GetInt64(column.Name) and item.KeyExists(key) (029 BCrownStyle's word edits): the named cell as a
        /// long, and whether the row holds that key. </summary>
        public long GetInt64(string key) => this[key];

        public bool KeyExists(string key) => Header.GetIndex(key) != -1;

        public string GetString(int index) => data[index];
        // e.GetString(IdeaEditor.LocalStatus) (027 BIdea's restore): the column's cell as text.
        public string GetString(Column column) => this[column];
        /// <summary> row.Value(column): the column's cell, as 032 BGroup.2 reads its rows. </summary>
        public DataReaderValue Value(Column column) => this[column];
        /// <summary> The index-th selected column's cell as an int, null when it is empty (032 BPlan.8 reads a delivery mode so). </summary>
        public int? GetNullableInt(int index) => data[index];

        /// <summary>
        /// The row as a new T (r.GetItem&lt;ImageMd5Info&gt;(out ParameterError error)): each selected
        /// column sets the writable property of T with the same name (case ignored, so MD5 fills
        /// Md5), converted as Get&lt;T&gt; converts; a column with no such property is skipped. A
        /// cell that does not convert leaves its property at its default and is named in error;
        /// error is null when every matched cell was set.
        /// </summary>
        public T GetItem<T>(out ParameterError error) where T : new()
        {
            error = null;
            T item = new T();
            object boxed = item;
            if (Header == null) return item;
            var flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase;
            foreach (string name in Header.Names)
            {
                var property = typeof(T).GetProperty(name, flags);
                if (property == null || !property.CanWrite) continue;
                object value = this[name].Value;
                if (value == null || value is System.DBNull) continue;
                try
                {
                    System.Type type = System.Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    if (!type.IsInstanceOfType(value))
                    {
                        value = type.IsEnum ? System.Enum.ToObject(type, System.Convert.ToInt64(value)) : System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    property.SetValue(boxed, value);
                }
                catch (System.Exception e) when (e is System.InvalidCastException || e is System.FormatException || e is System.OverflowException || e is System.ArgumentException)
                {
                    error = error ?? new ParameterError();
                    error.Names.Add(name);
                }
            }
            return (T)boxed;
        }
    }

    /// <summary>
    /// The columns whose cells DataReaderItem.GetItem could not put into the item's properties.
    /// </summary>
    public class ParameterError
    {
        public System.Collections.Generic.List<string> Names { get; } = new System.Collections.Generic.List<string>();
    }
}
