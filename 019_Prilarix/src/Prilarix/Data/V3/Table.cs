using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    public partial class Table : TableSelf
    {
        private readonly Dictionary<string, Column> mColumns = new Dictionary<string, Column>();
        // Columns made for Column fields still null when Table() runs, with their field: a
        // constructor of the class may assign the field afterwards, which drops the stand-in.
        private readonly Dictionary<Column, System.Reflection.FieldInfo> mPlaceholders = new Dictionary<Column, System.Reflection.FieldInfo>();

        private readonly Dictionary<string, long> objInsertedTimeStamp = new Dictionary<string, long>();
        private readonly Dictionary<string, long> objUpdatedTimeStamp = new Dictionary<string, long>();
        private readonly Dictionary<string, long> objDeletedTimeStamp = new Dictionary<string, long>();

        private bool mDeferred;
        private Database mDatabase;
        private Command mCommandTemplate;
        private DBKey[] mKeys;
        private int mUniqueId;
        private string mBaseName;
        private string mRawTableName;
        private string mRawTitle;
        private string mRawAsName;
        private TableIndex[] mIndexes;
        private List<TableRelation> mRelations;

        /// <summary>
        /// 현재 실행 명령 상태
        /// </summary>
        public SelectState SelectState { get; protected set; }


        /// <summary>
        /// 수정함수가 실행되면 발생(이력관리 용도로..)
        /// </summary>
        public event CommandExecutedEvent Executed;
        /// <summary>
        /// Records, per database, when this table last had rows inserted, updated or deleted. The
        /// key is dbIndex.ToString(), so two indexes with the same text share one entry. The times
        /// are DateTime.Now ticks, which are local time, not UTC.
        /// </summary>
        public void FunExecuted(DBIndex dbIndex, CommandMethod method, int row)
        {
            switch (method)
            {
                case CommandMethod.Insert:
                case CommandMethod.InsertOrIgnore:
                case CommandMethod.InsertSelect:
                case CommandMethod.InsertIgnoreNull:
                case CommandMethod.InsertAutoID:
                    lock (objInsertedTimeStamp) { objInsertedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
                    break;
                case CommandMethod.Update:
                case CommandMethod.UpdateIgnoreNull:
                    lock (objUpdatedTimeStamp) { objUpdatedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
                    break;
                case CommandMethod.InsertOrReplace:
                case CommandMethod.InsertOrUpdate:
                    lock (objInsertedTimeStamp) { objInsertedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
                    lock (objUpdatedTimeStamp) { objUpdatedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
                    break;
                case CommandMethod.Delete:
                    lock (objDeletedTimeStamp) { objDeletedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
                    break;
            }
            // Only the insert, update and delete kinds listed above stamp a time, but Executed is
            // raised for every method passed in, with the affected row count.
            Executed?.Invoke(method, this, row);
        }
        /// <summary>
        /// 테이블 수정 시각 초기화
        /// </summary>
        public void ResetUpdateTimeStamp(DBIndex dbIndex)
        {
            // Sets all three times to now, so anything comparing against an earlier reading sees
            // the table as changed.
            lock (objUpdatedTimeStamp) { objUpdatedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
            lock (objInsertedTimeStamp) { objInsertedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
            lock (objDeletedTimeStamp) { objDeletedTimeStamp[dbIndex.ToString()] = DateTime.Now.Ticks; }
        }
        public long GetInsertedTimeStamp(DBIndex dbIndex)
        {
            // Returns 0 when nothing was ever recorded for this database.
            lock (objInsertedTimeStamp)
            {
                objInsertedTimeStamp.TryGetValue(dbIndex.ToString(), out var time);
                return time;
            }
        }
        public long GetUpdatedTimeStamp(DBIndex dbIndex)
        {
            lock (objUpdatedTimeStamp)
            {
                objUpdatedTimeStamp.TryGetValue(dbIndex.ToString(), out var time);
                return time;
            }
        }
        public long GetDeletedTimeStamp(DBIndex dbIndex)
        {
            lock (objDeletedTimeStamp)
            {
                objDeletedTimeStamp.TryGetValue(dbIndex.ToString(), out var time);
                return time;
            }
        }
        public virtual SelectState OnSelect(DBIndex dbIndex) => SelectState = SelectState.Success;

        /// <summary>
        /// The title starts empty and there are no keys, so the table matches every database.
        /// </summary>
        public Table(string name)
        {
            SetDeferred(false);
            SetBaseName(name);
            SetRawTableName(name);
            SetRawTitle(string.Empty);
            SetKeys(new DBKey[] { });
            SetIndexes(new TableIndex[] { });
            SetRelations(new List<TableRelation> { });
            CreateUnassignedColumns(name == null);
        }
        /// <summary>
        /// The table is not deferred and starts with no indexes and no relations. The given keys
        /// limit which databases the table applies to, and an empty list means all of them.
        /// </summary>
        public Table(string name, string title, params DBKey[] dbKeys)
        {
            SetDeferred(false);
            SetBaseName(name);
            SetRawTableName(name);
            SetRawTitle(title);
            SetKeys(dbKeys);
            SetIndexes(new TableIndex[] { });
            SetRelations(new List<TableRelation> { });
            CreateUnassignedColumns(name == null);
        }

        /// <summary>
        /// The form the platform table classes call (they declare no constructor and leave their
        /// read-only Column fields unassigned): see <see cref="Table(string, string, DBKey[])"/> with no name.
        /// </summary>
        protected Table() : this((string)null, string.Empty) { }

        /// <summary>
        /// The form of the tables that name their store and table first (022 Tables_Group.cs:
        /// base(KuaiShou.DataCenter, "kwai_group")): the store's key limits the table to that database.
        /// </summary>
        protected Table(DBKey dbKey, string name) : this(name, string.Empty, dbKey) { }

        /// <summary>
        /// End time given to a row with no end date (SQL Server's largest date), so it sorts as never ending.
        /// </summary>
        protected static readonly DateTime dtMax = System.Data.SqlTypes.SqlDateTime.MaxValue.Value;

        /// <summary>
        /// Most rows one insert command of this table takes, as its table class sets it; 0 is no limit.
        /// </summary>
        public int InsertMax { get; protected set; }

        /// <summary>
        /// The columns holding when a row was inserted, updated and deleted, and whether it is deleted
        /// (022 Tables_Group.cs); the table's own change times stay those of FunExecuted.
        /// </summary>
        protected Column AddInsertedTimeStamp(string columnName) => Create(columnName, string.Empty, DataType.Datetime);
        protected Column AddUpdatedTimeStamp(string columnName) => Create(columnName, string.Empty, DataType.Datetime);
        protected Column AddDeletedTimeStamp(string columnName) => Create(columnName, string.Empty, DataType.Datetime);
        protected Column AddDeletedFlag(string columnName) => Create(columnName, string.Empty, DataType.Int32);
        /// <summary>
        /// Those columns, where the table class adds them (022 Tables_Group.cs), and its remark.
        /// </summary>
        public Column InsertTime { get; protected set; }
        public Column DeleteTime { get; protected set; }
        public Column Deleted { get; protected set; }
        public Column Remark { get; protected set; }

        /// <summary>
        /// A copy of the table (Sem.PlanEditor.Clone(), 027 BPlan's copy between accounts), whose
        /// WhatIF and JoinReferences are its own: the copy shares the columns of this table.
        /// </summary>
        internal Table CloneTable()
        {
            var copy = (Table)MemberwiseClone();
            copy.joinReferences = new List<Table>(joinReferences);
            return copy;
        }

        /// <summary> As the copying callers set them (_Plan.WhatIF = false; _Plan.JoinReferences.Clear()). </summary>
        public bool WhatIF { get; set; }

        private List<Table> joinReferences = new List<Table>();

        public List<Table> JoinReferences => joinReferences;

        /// <summary>
        /// With no name (the platform table classes, which declare no constructor), the table takes
        /// its class's name, and each Column field still null in a class that declares no
        /// constructor of its own is created under its property's name (the field name without
        /// '_', first letter upper-case; an auto-property's own name). A base table that creates
        /// its columns in its constructor keeps doing so.
        /// </summary>
        private void CreateUnassignedColumns(bool unnamed)
        {
            if (unnamed)
            {
                SetBaseName(GetType().Name);
                SetRawTableName(GetType().Name);
            }
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
            for (var type = GetType(); type != typeof(Table); type = type.BaseType)
            {
                var hasConstructor = Array.Exists(type.GetConstructors(flags), c => c.GetParameters().Length > 0);
                foreach (var field in type.GetFields(flags))
                {
                    if (field.FieldType != typeof(Column)) continue;
                    var column = (Column)field.GetValue(this);
                    if (column is null && (!unnamed || hasConstructor)) continue;
                    if (!(column is null) && !(column.Table is null)) continue;
                    var name = field.Name.StartsWith("<") ? field.Name.Substring(1, field.Name.IndexOf('>') - 1) : field.Name.TrimStart('_');
                    name = char.ToUpperInvariant(name[0]) + name.Substring(1);
                    if (column is null)
                    {
                        column = Create(name, string.Empty, DataType.None);
                        field.SetValue(this, column);
                        lock (mColumns) mPlaceholders[column] = field;
                        continue;
                    }
                    // A column written in a field initializer ("new Column(...)", Column.Define):
                    // it joins the table under its own name, or its property's name when it has none.
                    if (string.IsNullOrEmpty(column.Name)) column.ColumnName = name;
                    AddColumn(column);
                }
            }
        }

        /// <summary>
        /// Adds a column made outside <see cref="Create(string, string, DataType, DBKey[])"/> (a
        /// "new Column(...)" of the table class) to this table. A name already present keeps its
        /// first column.
        /// </summary>
        protected internal Column AddColumn(Column column)
        {
            lock (mColumns)
            {
                if (column.Table is null) column.Table = this;
                var key = column.Name.ToLower();
                if (!mColumns.TryGetValue(key, out var present) || mPlaceholders.ContainsKey(present)) mColumns[key] = column;
                return column;
            }
        }

        /// <summary>
        /// Drops the columns made for null Column fields (see CreateUnassignedColumns) whose field
        /// the class's constructor has since given a column of its own.
        /// </summary>
        private void DropReplacedPlaceholders()
        {
            if (mPlaceholders.Count == 0) return;
            lock (mColumns)
            {
                foreach (var item in new List<KeyValuePair<Column, System.Reflection.FieldInfo>>(mPlaceholders))
                {
                    if (ReferenceEquals(item.Value.GetValue(this), item.Key)) continue;
                    mPlaceholders.Remove(item.Key);
                    var key = item.Key.Name.ToLower();
                    if (mColumns.TryGetValue(key, out var present) && ReferenceEquals(present, item.Key)) mColumns.Remove(key);
                }
            }
        }

        /// <summary>
        /// Appends a column of no declared type; allowNull false marks it NOT NULL.
        /// </summary>
        protected Column AppendItem(string columnName, bool allowNull = true) => Create(columnName, string.Empty, DataType.None, !allowNull);

        internal bool IsDeferred() => mDeferred;
        internal void SetDeferred(bool value) => mDeferred = value;
        internal Database GetDatabase() => mDatabase;
        internal void SetDatabase(Database value) => mDatabase = value;
        internal Command GetCommandTemplate() => mCommandTemplate;
        internal void SetCommandTemplate(Command value) => mCommandTemplate = value;
        internal DBKey[] GetKeys() => mKeys;
        internal void SetKeys(DBKey[] value) => mKeys = value;
        internal int GetUniqueId() => mUniqueId;
        internal void SetUniqueId(int value)
        {
            mUniqueId = value;
            // The alias is rebuilt on every call, so changing the unique id always replaces any
            // alias set earlier.
            SetRawAsName(StringTable.StringTable.dfCOQ7hNWU(2246) + UniqueKey.Coding(mUniqueId));
        }
        internal string GetBaseName() => mBaseName;
        private void SetBaseName(string value) => mBaseName = value;
        internal string GetRawTableName() => mRawTableName;
        internal void SetRawTableName(string value) => mRawTableName = value;
        internal string GetRawTitle() => mRawTitle;
        internal void SetRawTitle(string value) => mRawTitle = value;
        internal string GetRawAsName() => mRawAsName;
        internal void SetRawAsName(string value) => mRawAsName = value;
        internal string GetFullTableName()
        {
            // With an alias, the name is the table name, a separator and the alias. Without one,
            // it is the bare table name.
            if (!string.IsNullOrEmpty(GetRawAsName())) return GetRawTableName() + StringTable.StringTable.dfCOQ7hNWU(1044) + GetRawAsName();
            return GetRawTableName();
        }
        public TablePrimaryKey PrimaryKeys { get; internal set; }
        internal TableIndex[] GetIndexes() => mIndexes;
        internal void SetIndexes(TableIndex[] value) => mIndexes = value;
        internal List<TableRelation> GetRelations() => mRelations;
        internal void SetRelations(List<TableRelation> value) => mRelations = value;


        internal string GetQualifiedName(int o)
        {
            // A value of 1 or less gives the raw name without the alias. Anything higher gives the
            // aliased form.
            if (o <= 1) return GetRawTableName();
            return GetFullTableName();
        }
        internal bool MatchesKeys(DBKey o)
        {
            // A table with no keys belongs to every database. Otherwise any one key containing the
            // index is enough.
            if (GetKeys() == null || GetKeys().Length == 0) return true;
            for (int i = 0; i < GetKeys().Length; i++)
            {
                if(GetKeys()[i].Contains(o))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 테이블 생성
        /// </summary>
        /// <param name="dbIndex">고유키</param>
        public bool TableInit(DBIndex dbIndex)
        {
            // Returns false both when the table is not meant for this database and when no SQL
            // manager exists for its SQL type.
            if (!MatchesKeys(dbIndex)) return false;
            var result = SqlGeneration.SqlTextBuilder.ManagerFor(dbIndex.SQLType)?.InitTable(dbIndex, this);
            return result ?? false;
        }
        /// <summary>
        /// 테이블 삭제
        /// </summary>
        /// <param name="dbIndex">고유키</param>
        public bool TableDelete(DBIndex dbIndex)
        {
            // Same rule as TableInit: false when the keys do not match or no manager exists for
            // the SQL type.
            if (!MatchesKeys(dbIndex)) return false;
            var result = SqlGeneration.SqlTextBuilder.ManagerFor(dbIndex.SQLType)?.DropTable(dbIndex, this);
            return result ?? false;
        }
        /// <summary>
        /// 테이블 이름
        /// </summary>
        public string GetTableName() => GetRawTableName();
        /// <summary>
        /// 데이터베이스 이름
        /// </summary>
        public string GetDatabaseName() => GetDatabase()?.Name;
        /// <summary>
        /// 테이블 간략 설명
        /// </summary>
        public string GetTableTitle() => GetRawTitle();
        /// <summary>
        /// 테이블 별칭
        /// </summary>
        public string GetTableAsName() => GetRawAsName();
        /// <summary>
        /// 테이블에서 컬럼을 가져온다
        /// </summary>
        /// <param name="columnName">컬럼명</param>
        public Column this[string columnName]
        {
            get
            {
                // Column names are stored lower-cased, so lookups ignore case.
                DropReplacedPlaceholders();
                if (mColumns.TryGetValue(columnName.ToLower(), out var column)) return column;
                // When a command template is set, an unknown name is not rejected. A column with
                // an empty title and DataType.None is created and kept in the table from then on.
                if (GetCommandTemplate() != null) return Create(columnName, "", DataType.None);
                return null;
            }
        }
        /// <summary>
        /// 컬럼을 생성합니다.
        /// </summary>
        /// <param name="columnName">컬럼명</param>
        /// <param name="columnTitle">컬럼 간략 설명</param>
        /// <param name="columnType">컬럼 타입</param>
        /// <param name="dbKeys">DB 인덱스</param>
        public Column Create(string columnName, string columnTitle, DataType columnType, params DBKey[] dbKeys) => Create(columnName, columnTitle, columnType, -1, -1, false, dbKeys);
        public Column Create(string columnName, string columnTitle, DataType columnType, bool notNull, params DBKey[] dbKeys) => Create(columnName, columnTitle, columnType, -1, -1, notNull, dbKeys);
        public Column Create(string columnName, string columnTitle, DataType columnType, int size, params DBKey[] dbKeys) => Create(columnName, columnTitle, columnType, size, -1, false, dbKeys);
        public Column Create(string columnName, string columnTitle, DataType columnType, int size, bool notNull, params DBKey[] dbKeys) => Create(columnName, columnTitle, columnType, size, -1, notNull, dbKeys);
        public Column Create(string columnName, string columnTitle, DataType columnType, int size, int precision, bool notNull, params DBKey[] dbKeys)
        {
            lock (mColumns)
            {
                // Creation is idempotent by lower-cased name. If the column already exists it is
                // returned unchanged, and the title, type, size, precision, notNull and keys given
                // here are ignored.
                var o = columnName.ToLower();
                if (mColumns.TryGetValue(o, out var col)) return col;
                return mColumns[o] = new Column(this, columnName, columnTitle, columnType, notNull, size, precision, dbKeys);
            }
        }
        /// <summary>
        /// 컬럼들을 가져온다.
        /// </summary>
        public Column[] GetColumns()
        {
            // The order follows the dictionary's enumeration, not any column position.
            DropReplacedPlaceholders();
            var result = new Column[mColumns.Values.Count];
            int i = 0;
            foreach (var o in mColumns.Values)
            {
                result[i] = o;
                i++;
            }
            return result;
        }
        public SqlColumn[] GetSqlColumns()
        {
            DropReplacedPlaceholders();
            var result = new SqlColumn[mColumns.Values.Count];
            int i = 0;
            foreach (var o in mColumns.Values)
            {
                result[i] = o;
                i++;
            }
            return result;
        }
        /// <summary>
        /// 프라이머리키
        /// </summary>
        public void SetPrimaryKey(params ColumnSort[] items) => PrimaryKeys = new TablePrimaryKey(PrimaryKey.Fail, items);
        public void SetPrimaryKey(PrimaryKey type, params ColumnSort[] items) => PrimaryKeys = new TablePrimaryKey(type, items);
        /// <summary>
        /// Index 설정
        /// </summary>
        public void SetIndexs(params TableIndex[] indices) => SetIndexes(indices);
        /// <summary>
        /// Appends to the current indexes instead of replacing them, and always stores a new array.
        /// </summary>
        public void AddIndexs(params TableIndex[] indices)
        {
            var l = new List<TableIndex>();
            l.AddRange(GetIndexes());
            l.AddRange(indices);
            SetIndexes(l.ToArray());
        }
        public Command Select(params SqlColumn[] columns)
        {
            for (int i = 0; i < columns.Length; i++) if (columns[i]?.Column is Column c) c.Ordinal = i;
            return new Command(CommandMethod.Select, this, columns);
        }
        public Command SelectIndex(params SqlColumn[] columns) => new Command(CommandMethod.SelectIndex, this, columns);
        public Command SelectCount() => new Command(CommandMethod.SelectCount, this);
        public Command SelectCount(WhereBuilder where) => new Command(CommandMethod.SelectCount, this, null, null, where);
        public Command InsertAutoID(params Parameter[] parameters) => new Command(CommandMethod.InsertAutoID, this) { Parameters = new[] { new Parameters(parameters) } };
        public Command Insert(params Parameter[] parameters) => Insert(new[] { new Parameters(parameters) });
        public Command Insert(params Parameters[] parameters) => new Command(CommandMethod.Insert, this) { Parameters = parameters };
        public Command InsertIgnoreNull(params Parameters[] parameters) => new Command(CommandMethod.InsertIgnoreNull, this) {Parameters = parameters};
        public Command InsertOrIgnore(params Parameter[] parameters) => InsertOrIgnore(new[] { new Parameters(parameters) });
        public Command InsertOrIgnore(params Parameters[] parameters) => new Command(CommandMethod.InsertOrIgnore, this) { Parameters = parameters };
        public Command InsertOrReplace(params Parameter[] parameter) => InsertOrReplace(new[] { new Parameters(parameter) });
        public Command InsertOrReplace(params Parameters[] parameters) => new Command(CommandMethod.InsertOrReplace, this) { Parameters = parameters };
        public Command InsertOrUpdate(params Parameter[] parameter) => InsertOrUpdate(new[] { new Parameters(parameter) });
        public Command InsertOrUpdate(params Parameters[] parameters) => new Command(CommandMethod.InsertOrUpdate, this) { Parameters = parameters };
        public Command InsertSelect(DBIndex dbIndex, Column[] columns, Command selectCommand) => InsertSelect(Array.ConvertAll(columns, c => (SqlColumn)c), selectCommand).On(OwnIndex(dbIndex));
        public Command InsertSelect(SqlColumn[] columns, Command selectCommand)
        {
            // The select becomes the only union command, and it supplies the rows to insert into
            // the given columns.
            var com = new Command(CommandMethod.InsertSelect, this, columns);
            com.SetUnionCommands(selectCommand == null ? new Command[0] : new Command[] { selectCommand });
            return com;
        }
        /// <summary>
        /// The form the SEM statistics write: the target columns one by one and the select that
        /// supplies their rows last, InsertSelect(t.Device, t.Day, ..., select). A plain Column
        /// counts as its SqlColumn. With no select last (021 DataMethods), the select is given
        /// after, by .From(select).
        /// </summary>
        public Command InsertSelect(params object[] columnsThenSelect)
        {
            if (columnsThenSelect == null || columnsThenSelect.Length == 0)
                throw new ArgumentException("InsertSelect takes the target columns and then the select command.", nameof(columnsThenSelect));
            var selectCommand = columnsThenSelect[columnsThenSelect.Length - 1] as Command;
            var columns = new SqlColumn[columnsThenSelect.Length - (selectCommand == null ? 0 : 1)];
            for (int i = 0; i < columns.Length; i++)
                columns[i] = columnsThenSelect[i] is Column column ? column : (SqlColumn)columnsThenSelect[i];
            return InsertSelect(columns, selectCommand);
        }
        /// <summary>
        /// With no where clause, the command is built for all rows.
        /// </summary>
        public Command Update(params Parameter[] parameters) => Update(parameters, null);
        public Command Update(Parameters parameters, WhereBuilder where) => new Command(CommandMethod.Update, this, null, null, where) { Parameters = new[] { parameters } };
        /// <summary>
        /// UpdatePart(sets, where, values) (029 BGroup.WordEdit): the update of the given columns where the condition holds, each
        /// "$Name$" placeholder of the condition (column["$Name$"]) taking the value of the parameter named Name.
        /// </summary>
        public Command UpdatePart(Parameter[] sets, Parameter where, params Parameter[] values)
        {
            Value[] bound = Array.ConvertAll(where.Values, v =>
            {
                foreach (Parameter p in values)
                    if (((Value)("$" + p.Name + "$")).ToString() == v.ToString()) return p.Value;
                return v;
            });
            return Update(new Parameters(sets), new Parameter(where.Column, where.Oper, bound));
        }

        public Command UpdateIgnoreNull(params Parameter[] parameters) => UpdateIgnoreNull(parameters, null);
        public Command UpdateIgnoreNull(Parameters parameters,WhereBuilder where = null) => new Command(CommandMethod.UpdateIgnoreNull, this, null, null, where) { Parameters = new[] { parameters } };
        public Command Delete(WhereBuilder where) => new Command(CommandMethod.Delete, this, null, null, where);
        /// <summary>
        /// Has no where clause, so it targets every row of the table.
        /// </summary>
        public Command Delete() => new Command(CommandMethod.Delete, this);
        // The older call shape (QuaveNor.DataMethods): the database index first, the command then runs
        // on it with no argument. An index of another database (the caller's platform database) is
        // taken over with its space, platform and account for this table's database.
        private DBIndex OwnIndex(DBIndex dbIndex) => dbIndex == null || GetDatabase() == null || dbIndex.Name == GetDatabase().Name ? dbIndex : GetDatabase().GetDBIndex(dbIndex.Space, dbIndex.Plat, dbIndex.ID, dbIndex.ReadOnly);
        public Command Insert(DBIndex dbIndex, params Parameter[][] rows) => Insert(Array.ConvertAll(rows, r => new Parameters(r))).On(OwnIndex(dbIndex));
        public Command Insert(DBIndex dbIndex, IEnumerable<Parameter[]> rows) => Insert(dbIndex, new List<Parameter[]>(rows).ToArray());
        // InsertIgnore of the older call shape: rows whose keys already stand in the table are skipped.
        public Command InsertIgnore(DBIndex dbIndex, params Parameter[][] rows) => InsertOrIgnore(Array.ConvertAll(rows, r => new Parameters(r))).On(OwnIndex(dbIndex));
        public Command InsertIgnore(DBIndex dbIndex, IEnumerable<Parameter[]> rows) => InsertIgnore(dbIndex, new List<Parameter[]>(rows).ToArray());
        public Command Update(DBIndex dbIndex, Parameter[] parameters, WhereBuilder where) => Update(new Parameters(parameters), where).On(OwnIndex(dbIndex));
        /// <summary> The form 029 BIdea's insert word edit calls (values, condition, database): the update above. </summary>
        public Command Update(ParameterArray parameters, WhereBuilder where, DBIndex dbIndex) => Update(dbIndex, parameters.ToArray(), where);
        public Command Delete(DBIndex dbIndex, WhereBuilder where) => Delete(where).On(OwnIndex(dbIndex));
        public Command Select(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder where = null, Sort sort = null, Limit limit = null) => new Command(CommandMethod.Select, this, columns, null, where, sort, limit).On(OwnIndex(dbIndex));
        public Command Select(DBIndex dbIndex, Column[] columns, WhereBuilder where = null, Sort sort = null, Limit limit = null) => Select(dbIndex, Array.ConvertAll(columns, c => (SqlColumn)c), where, sort, limit);
        // Select(index, column, column, ...) (033 UpdateConvert): every row of the named columns.
        public Command Select(DBIndex dbIndex, params Column[] columns) => Select(dbIndex, columns, null);
        public Command Select(DBIndex dbIndex, Column[] columns, JoinTable[] joins, WhereBuilder where, Sort sort = null, Limit limit = null) => new Command(CommandMethod.Select, this, Array.ConvertAll(columns, c => (SqlColumn)c), new List<JoinTable>(joins ?? new JoinTable[0]), where, sort, limit).On(OwnIndex(dbIndex));
        // The same select as QuaveNor.DataMethods also writes it: the joins ahead of the columns, or one join.
        public Command Select(DBIndex dbIndex, JoinTable[] joins, Column[] columns, WhereBuilder where, Sort sort = null, Limit limit = null) => Select(dbIndex, columns, joins, where, sort, limit);
        public Command Select(DBIndex dbIndex, Column[] columns, JoinTable join, WhereBuilder where, Sort sort = null, Limit limit = null) => Select(dbIndex, columns, new[] { join }, where, sort, limit);
        public Command SelectUnion(SqlColumn[] columns, params Command[] selectCommand) 
        { 
            var com = new Command(CommandMethod.SelectUnion, this, columns);
            com.SetUnionCommands(selectCommand);
            return com;
        }

        /// <summary>
        /// 테이블 셋팅 정보 정리하여 출력
        /// </summary>
        public List<MColumn> GetInfo(DBIndex dbIndex)
        {
            // Returns null when no server is available. The columns are read from the live
            // database, not from this definition.
            return Operation.Server?.GetColumns(dbIndex, GetRawTableName());
        }
    }
}
