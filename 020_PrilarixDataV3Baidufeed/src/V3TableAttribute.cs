using System;

namespace JW
{
    /// <summary>
    /// Describes a Baidu feed table class: its description and its schema as JSON (description,
    /// primary key and fields with their types), and the report tables it feeds. Nothing reads it
    /// at run time; the table's columns are the class's own. Written from its callers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class V3TableAttribute : Attribute
    {
        public string Desc { get; set; }

        public string Json { get; set; }

        public string Reports { get; set; }
    }

    /// <summary>
    /// The report a report table is joined with: its table (Type) and the join as JSON (the two
    /// tables, their key columns and the relation).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class V3ReportAttribute : Attribute
    {
        public string Type { get; set; }

        public string Sql { get; set; }
    }

    /// <summary>
    /// Describes a report statistics table: its schema as JSON, the two report tables it joins and
    /// how (see <see cref="V3TableAttribute"/>).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class V3TableReportAttribute : Attribute
    {
        public string Desc { get; set; }

        public string DescLast { get; set; }

        public string Json { get; set; }
    }

    /// <summary>
    /// The columns and time range over which a report statistics table is computed, and the SQL
    /// comparison that selects its rows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class V3TableReportStatisAttribute : Attribute
    {
        public string Columns { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public string SqlCompare { get; set; }
    }

    /// <summary>
    /// A sub report of a report statistics table: the table it reads and the columns it joins on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class V3TableReportSubAttribute : Attribute
    {
        public string DescLast { get; set; }

        public string Table { get; set; }

        public string Sql { get; set; }
    }
}
