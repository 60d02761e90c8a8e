/*
 * Describes a tag table over Table with seven string columns, all required. Each is built once and
 * exposed by a getter.
 */
namespace Prilarix.Data.V3.Huichuan;

public class Tag : Table
{
    /// <summary>
    /// Every column here, including Id, GroupID and PlanID, is typed as string and passed
    /// isNullable: false, so identifiers are stored as text rather than numbers.
    /// </summary>
    private readonly Column id = new Column("Id", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column dataTypes = new Column("DataTypes", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column tags = new Column("Tags", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column localStatus = new Column("LocalStatus", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column repeatStatus = new Column("RepeatStatus", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column groupId = new Column("GroupID", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column planId = new Column("PlanID", Util.GetType<string>(0), 0, isNullable: false);
    /// <summary>
    /// Property names follow the column names, such as GroupID and PlanID, not the camel-case
    /// fields, so use these spellings from calling code.
    /// </summary>
    public           Column Id { get { return id; } }
    public           Column DataTypes { get { return dataTypes; } }
    public           Column Tags { get { return tags; } }
    public           Column LocalStatus { get { return localStatus; } }
    public           Column RepeatStatus { get { return repeatStatus; } }
    public           Column GroupID { get { return groupId; } }
    public           Column PlanID { get { return planId; } }
}
