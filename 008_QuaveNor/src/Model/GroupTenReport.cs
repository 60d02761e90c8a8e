/*
 * Group-level report row that keeps its figures in a separate BasicTenReport object, next to the
 * plan id and the group's id and name.
 */
using QuaveNor.Model;

namespace QuaveNor.Model
{
  public class GroupTenReport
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

    private BasicTenReport basicInfo;
    public BasicTenReport BasicInfo
    {
      get
      {
        return basicInfo;
      }
      set
      {
        basicInfo = value;
      }
    }

    /// <summary>
    /// Unlike AccountTenReport, BasicInfo is not created here and stays null until assigned, so
    /// callers must set it before reading its members.
    /// </summary>
    public GroupTenReport()
    {
    }

  }
}
