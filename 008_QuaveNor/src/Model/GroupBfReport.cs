/*
 * Carries a group-level row extending BasicBfReport: plan and group ids with their names, plus an
 * OcpcTransType string, each stored in a field behind an unchecked property.
 */
namespace QuaveNor.Model;

public class GroupBfReport : BasicBfReport
{
    /// <summary>
    /// Both ids read as 0 until they are set.
    /// </summary>
    private long _planId;

    private long _groupId;

    private string _planName;

    private string _groupName;

    /// <summary>
    /// Kept as free text; no set of allowed values is enforced here, and it stays null until
    /// assigned.
    /// </summary>
    private string _ocpcTransType;

    public long PlanId
    {
        get
        {
            return _planId;
        }
        set
        {
            _planId = value;
        }
    }

    public string PlanName
    {
        get
        {
            return _planName;
        }
        set
        {
            _planName = value;
        }
    }

    public long GroupId
    {
        get
        {
            return _groupId;
        }
        set
        {
            _groupId = value;
        }
    }

    public string GroupName
    {
        get
        {
            return _groupName;
        }
        set
        {
            _groupName = value;
        }
    }

    public string OcpcTransType
    {
        get
        {
            return _ocpcTransType;
        }
        set
        {
            _ocpcTransType = value;
        }
    }
}
