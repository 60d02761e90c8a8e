/*
 * Holds the same three ids and idea name as AdvIdeaKsReport but none of its photo, token, cover or
 * description fields; both extend BasicKsReport separately, and neither derives from the other.
 */
namespace QuaveNor.Model;

public class IdeaKsReport : BasicKsReport
{
    private long _groupId;

    private long _ideaId;

    private long _planId;

    /// <summary>
    /// Null until set.
    /// </summary>
    private string _ideaName;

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

    public long IdeaId
    {
        get
        {
            return _ideaId;
        }
        set
        {
            _ideaId = value;
        }
    }

    public string IdeaName
    {
        get
        {
            return _ideaName;
        }
        set
        {
            _ideaName = value;
        }
    }
}
