/*
 * Group-level report row that extends BasicReport and implements IGroupReport, so it can be
 * handled as a group report; it links the group to its plan and account by id and carries the
 * group name.
 */
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class GroupReport : BasicReport, QuaveNor.Model.IGroupReport
  {
    private long planId;
    public long PlanId
    {
      get
      {
        return planId;
      }
      set
      {
        planId = value;
      }
    }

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
    /// No defaults are set; PlanId, AccountId and GroupId start at 0 and GroupName at null.
    /// </summary>
    public GroupReport()
    {
    }

  }
}
