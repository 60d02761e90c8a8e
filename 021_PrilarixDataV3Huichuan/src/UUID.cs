/*
 * Describes a table over Table holding five string identifier columns for plan, group, keyword,
 * idea and component.
 */
namespace Prilarix.Data.V3.Huichuan;

public class UUID : Table
{
    /// <summary>
    /// All five columns take the constructor defaults with no isNullable argument, so a row may
    /// fill any subset of them.
    /// </summary>
    private readonly Column planUuid = new Column("PlanUUID", Util.GetType<string>(0));
    private readonly Column groupUuid = new Column("GroupUUID", Util.GetType<string>(0));
    private readonly Column keywordUuid = new Column("KeywordUUID", Util.GetType<string>(0));
    private readonly Column ideaUuid = new Column("IdeaUUID", Util.GetType<string>(0));
    private readonly Column componentUuid = new Column("ComponentUUID", Util.GetType<string>(0));
    public           Column PlanUUID { get { return planUuid; } }
    public           Column GroupUUID { get { return groupUuid; } }
    public           Column KeywordUUID { get { return keywordUuid; } }
    public           Column IdeaUUID { get { return ideaUuid; } }
    public           Column ComponentUUID { get { return componentUuid; } }
}
