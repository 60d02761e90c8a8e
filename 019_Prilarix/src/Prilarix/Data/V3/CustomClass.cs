using Newtonsoft.Json;
using Serialization;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.Caching;

namespace Prilarix.Data.V3 {
    [System.Serializable]
    public class AdapterColumnPair {
        /// <summary>
        /// column a
        /// </summary>
        public AdapterSqlColumn ColumnA { set; get; }
        /// <summary>
        /// column b
        /// </summary>
        public AdapterSqlColumn ColumnB { set; get; }

        /// <summary>
        /// 从SqlColumnPair转换到AdapterColumnPair
        /// </summary>
        /// <param name="columnPair"></param>
        public static implicit operator AdapterColumnPair(ColumnPair columnPair) {
            // The columns are carried over through whatever conversion exists from SqlColumn to
            // AdapterSqlColumn; a null pair throws here.
            return new AdapterColumnPair {
                ColumnA = columnPair.ColumnA,
                ColumnB = columnPair.ColumnB
            };
        }

        /// <summary>
        /// 从AdapterColumnPair转换到SqlColumnPair
        /// </summary>
        /// <param name="db"></param>
        public ColumnPair ToColumnPair(Database db) {
            // Both columns must be set, since ToSqlColumn is called on each without a null check.
            return new ColumnPair {
                ColumnA = this.ColumnA.ToSqlColumn(db),
                ColumnB = this.ColumnB.ToSqlColumn(db)
            };
        }
    }

    /// <summary>
    /// Holds the branches of a CASE-WHEN expression: each condition parameter maps to the column
    /// returned when it matches, plus a default.
    /// </summary>
    public class CaseWhen {
        public Dictionary<Parameter, SqlColumn> Thens { set; get; }
        public SqlColumn DefalutValue { set; get; }

        public CaseWhen() {
            // Starts empty so branches can be added without a null check.
            this.Thens = new Dictionary<Parameter, SqlColumn>();
        }

        /// <summary>
        /// 构造结构
        /// </summary>
        /// <param name="DefValue"></param>
        /// <param name="thens"></param>
        public CaseWhen(SqlColumn DefValue, params KeyValuePair<Parameter, SqlColumn>[] thens) {
            this.Thens = new Dictionary<Parameter, SqlColumn>();
            //设置
            for (int m = 0, length = thens.Length; m < length; m++) {
                // The indexer is used rather than Add, so a repeated condition keeps its last
                // value instead of throwing.
                this.Thens[thens[m].Key] = thens[m].Value;
            }
            this.DefalutValue = DefValue;
        }
    }

    /// <summary>
    /// 数据库设置
    /// </summary>
    [System.Serializable]
    public class DBSetting {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sqlType"></param>
        /// <param name="connection"></param>
        public DBSetting(SqlType sqlType, string connection) {
            // Cache defaults: 100 entries, 300 second timeout, 5 second check interval.
            SqlType = sqlType;
            this.Connection = connection;
            this.CacheSize = 100;           //设置缓冲区
            // 300 seconds is the five minutes in the note.
            this.CacheTimeout = 300;        //默认超时设置为5分钟，缓冲区的超时时间
            this.CacheTimeSpan = TimeSpan.FromSeconds(5);
        }

        /// <summary>
        /// SQL类型
        /// </summary>
        public SqlType SqlType { set; get; }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string Connection { set; get; }

        /// <summary>
        /// 缓存大小,设置为0则无缓冲
        /// </summary>
        public int CacheSize { set; get; }

        /// <summary>
        /// 缓存超时时间,仅缓存项被释放时被检查
        /// </summary>
        public int CacheTimeout { set; get; }

        /// <summary>
        /// 缓存时长检查
        /// </summary>
        public TimeSpan CacheTimeSpan { set; get; }
    }

    /// <summary>
    /// 数据库集合
    /// </summary>
    public class DatabaseCollection {
        /// <summary>
        /// 数据库池字典
        /// </summary>
        private readonly Dictionary<string, Database> _databases;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DatabaseCollection() {
            // Names are lowered on both read and write, so "Main" and "main" reach the same entry.
            this._databases = new Dictionary<string, Database>();
        }

        /// <summary>
        /// 获取或设置数据库连接实例
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Database this[string name] {
            // A null or unknown name returns null instead of throwing.
            get {
                if (name == null) {
                    return null;
                }
                Database m;
                // Reads take no lock while writes do, so a read running alongside a write is not
                // guarded.
                if (this._databases.TryGetValue(name.ToLower(), out m)) {
                    return m;
                }
                return null;
            }
            set {
                // A null name throws here, unlike in the getter.
                lock (this._databases) {
                    // Setting an existing name replaces its database.
                    this._databases[name.ToLower()] = value;
                }
            }
        }

        /// <summary>
        /// 是否包含该名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool Contains(string name) {
            // A null name is reported as absent instead of throwing.
            return name != null && this._databases.ContainsKey(name.ToLower());
        }
    }

    /// <summary>
    /// 参数数组
    /// </summary>
    public class ParameterArray : IEnumerable<Parameter>, System.IDisposable {
        /// <summary>
        /// 集合
        /// </summary>
        private readonly List<Parameter> _lists;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ParameterArray() {
            this._lists = new List<Parameter>();
        }

        /// <summary>
        /// Empties the array, so one instance can build the next row (DataMethods.45).
        /// </summary>
        public void Clear() {
            this._lists.Clear();
        }

        /// <summary> The end of a using block (029 BCrownCommonKey's word edits): empties the array, as Clear. </summary>
        public void Dispose() => Clear();
        #endregion

        #region 操作方法
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, bool? value, bool igronNull = false) {
            // Each Add overload follows the same rule: a value adds column == value; null adds
            // column == NULL unless igronNull is true, in which case nothing is added and Count
            // stays the same.
            if (value != null) {
                this._lists.Add(column == (Value)value.Value);
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, int? value, bool igronNull = false) {
            if (value != null) {
                this._lists.Add(column == (Value)value.Value);
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, Enum value, bool igronNull = false) {
            if (value != null) {
                // The enum is boxed and unboxed as int, so an enum whose underlying type is not
                // int throws InvalidCastException here.
                this._lists.Add(column == (Value)((int)(object)value));
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, long? value, bool igronNull = false) {
            if (value != null) {
                this._lists.Add(column == (Value)value.Value);
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, double? value, bool igronNull = false) {
            if (value != null) {
                this._lists.Add(column == (Value)value.Value);
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, DateTime? value, bool igronNull = false) {
            if (value != null) {
                this._lists.Add(column == (Value)value.Value);
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        // Add(sqlColumn, text, false) (027 BIdea's restore loops over SqlColumns): the column it names.
        public void Add(SqlColumn column, string value, bool igronNull = false) => Add(column.Column, value, igronNull);

        // Add(sqlColumn, number, isRequestCol: false) (032 BSEMSeniorIosApp.EditWorkers's word edits, the local editor tag): the
        // column it names; the flag hands on as the third argument, so calls that pass it by position keep their meaning.
        public void Add(SqlColumn column, int? value, bool isRequestCol) => Add(column.Column, value, isRequestCol);

        public void Add(Column column, string value, bool igronNull = false) {
            if (value != null) {
                this._lists.Add(column == (Value)value);
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, int[] value, bool igronNull = false) {
            if (value != null) {
                // Arrays are stored as JSON text in one column, not expanded into several
                // parameters.
                this._lists.Add(column == JsonHelper.SerializeToJson(value, ""));
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, string[] value, bool igronNull = false) {
            if (value != null) {
                this._lists.Add(column == JsonHelper.SerializeToJson(value, ""));
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="igronNull">是否不添加空值</param>
        public void Add(Column column, DataReaderValue value, bool igronNull = false) {
            // A cell read from a row (_para.Add(column, _reader[column])): its value as it stands,
            // and an empty cell as the other overloads take null.
            if (value.Value != null && !(value.Value is DBNull)) {
                this._lists.Add(column == (Value)value);
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }

        public void Add(Column column, object value, bool igronNull = false) {
            // Any other object is stored as JSON text; a string passed as object still takes the
            // string overload only when its static type is string.
            if (value != null) {
                this._lists.Add(column == JsonHelper.SerializeToJson(value, ""));
            } else {
                if (!igronNull) {
                    this._lists.Add(column == Value.Null);
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds a condition written as column == value, as the collection initializers
        /// "new ParameterArray { t.Day == day, ... }" do (the pair form { t.Day, day } takes the
        /// typed Add overloads above).
        /// </summary>
        public void Add(Parameter parameter) {
            this._lists.Add(parameter);
        }

        /// <summary> parameters.Parameter(column, value) (029 BCrownStyle.WordEditCommon): adds it and returns the array. </summary>
        public ParameterArray Parameter(Column column, object value) {
            Add(column, value);
            return this;
        }

        /// <summary>
        /// Add(name, value) (027 BGroup.WordContent's { "Id", groupId }, { column.Name, value }): the value under the
        /// column's name; TableSetExtensions.Update binds the name to the updated table's column.
        /// </summary>
        public void Add(string name, object value) {
            this._lists.Add(new Parameter(name, new Value(value)));
        }

        public IEnumerator<Parameter> GetEnumerator() {
            return this._lists.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this._lists.GetEnumerator();
        }

        #region 获取计数和转换
        /// <summary>
        /// 数量
        /// </summary>
        public int Count {
            get {
                return this._lists.Count;
            }
        }

        /// <summary>
        /// 注意
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Parameter this[int index] {
            get {
                return this._lists[index];
            }
        }

        /// <summary>
        /// 转换到数组
        /// </summary>
        /// <returns></returns>
        /// <summary> A new array of the parameters (027 BIdea's word edits: Sets = set.GetNewArray()), as ToArray. </summary>
        public Parameter[] GetNewArray() => ToArray();

        public Parameter[] ToArray() {
            return this._lists.ToArray();
        }

        /// <summary>
        /// Adds the given parameters after the ones already set, as 032 BGroup.2 adds a copied
        /// group's fields.
        /// </summary>
        public void AddRange(IEnumerable<Parameter> parameters) {
            if (parameters != null) this._lists.AddRange(parameters);
        }

        /// <summary>
        /// Adds column == value as the typed Add does, placed at the given position (032 BComponentStructDescription.2
        /// writes Add(0, column, value[, igronNull]) for its editor updates). A string passed as object is stored as text.
        /// </summary>
        public void Add(int index, Column column, object value, bool igronNull = false) {
            int count = this._lists.Count;
            if (value is string text) this.Add(column, text, igronNull); else this.Add(column, value, igronNull);
            this.MoveAdded(count, index);
        }

        public void Add(int index, Column column, int? value, bool igronNull = false) {
            int count = this._lists.Count;
            this.Add(column, value, igronNull);
            this.MoveAdded(count, index);
        }

        public void Add(int index, Column column, string value, bool igronNull = false) {
            int count = this._lists.Count;
            this.Add(column, value, igronNull);
            this.MoveAdded(count, index);
        }

        private void MoveAdded(int count, int index) {
            if (this._lists.Count > count) {
                Parameter added = this._lists[count];
                this._lists.RemoveAt(count);
                this._lists.Insert(index, added);
            }
        }

        /// <summary>
        /// 转换到可操作的参数
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator Parameters(ParameterArray value) {
            // A null array passes a null parameter list on to Parameters instead of an empty one.
            return new Parameters(value?.ToArray());
        }
        #endregion
    }
}
