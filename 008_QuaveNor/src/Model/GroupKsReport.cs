/*
 * Group-level report row on top of BasicKsReport that identifies both the group and the plan it
 * sits under, each by id and name; unlike GroupHcReport and GroupTtReport it carries no account
 * id.
 */
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class GroupKsReport : BasicKsReport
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

    private string planName;
    public string PlanName
    {
      get
      {
        return planName;
      }
      set
      {
        planName = value;
      }
    }

    /// <summary>
    /// Sets no defaults: both ids start at 0 and both names at null.
    /// </summary>
    public GroupKsReport()
    {
    }

  }
}
