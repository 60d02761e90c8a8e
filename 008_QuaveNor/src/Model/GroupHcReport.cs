/*
 * Group-level report row on top of BasicHcReport, carrying the owning account id plus the group's
 * id and name.
 */
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class GroupHcReport : BasicHcReport
  {
    private long accountId;
    public long AccountId
    {
      get
      {
        return accountId;
      }
      set
      {
        accountId = value;
      }
    }

    private long groupId;
    public long GroupId
    {
      get
      {
        return groupId;
      }
      set
      {
        groupId = value;
      }
    }

    private string groupName;
    public string GroupName
    {
      get
      {
        return groupName;
      }
      set
      {
        groupName = value;
      }
    }

    /// <summary>
    /// Sets no defaults, so both ids start at 0 and GroupName at null until assigned.
    /// </summary>
    public GroupHcReport()
    {
    }

  }
}
