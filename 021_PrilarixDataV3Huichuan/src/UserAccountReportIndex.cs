/*
 * Describes a report index table over Table with an integer platform id, string account and type
 * columns, and four DateTime columns. The using directive supplies DateTime for those columns.
 */
using System;

namespace Prilarix.Data.V3.Huichuan;

public class UserAccountReportIndex : Table
{
    /// <summary>
    /// PlatId is the only integer column and is left at the constructor defaults, while AccountId
    /// and Rtype are required strings.
    /// </summary>
    private readonly Column platId = new Column("PlatId", Util.GetType<int>(0));
    private readonly Column accountId = new Column("AccountId", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column rtype = new Column("Rtype", Util.GetType<string>(0), 0, isNullable: false);
    /// <summary>
    /// ReportStart, ReportEnd and UpdateTime are required DateTime columns, all passed isNullable:
    /// false.
    /// </summary>
    private readonly Column reportStart = new Column("ReportStart", Util.GetType<DateTime>(0), 0, isNullable: false);
    private readonly Column reportEnd = new Column("ReportEnd", Util.GetType<DateTime>(0), 0, isNullable: false);
    private readonly Column updateTime = new Column("UpdateTime", Util.GetType<DateTime>(0), 0, isNullable: false);
    /// <summary>
    /// CreateTime alone passes -1 as the third argument and isNullable: true, so a row may leave it
    /// empty.
    /// </summary>
    private readonly Column createTime = new Column("CreateTime", Util.GetType<DateTime>(0), -1, isNullable: true);
    public           Column PlatId { get { return platId; } }
    public           Column AccountId { get { return accountId; } }
    public           Column Rtype { get { return rtype; } }
    public           Column ReportStart { get { return reportStart; } }
    public           Column ReportEnd { get { return reportEnd; } }
    public           Column UpdateTime { get { return updateTime; } }
    public           Column CreateTime { get { return createTime; } }
}
