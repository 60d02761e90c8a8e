
/*
 * Represents an idea row on top of BasicReport and also implements IBasicAdReport, so it can be
 * handled through that interface as well as through the base class. It stores plan, group and idea
 * ids, a title and two description lines, each in a private field behind an unchecked property.
 */
namespace QuaveNor.Model;

public class IdeaReport : BasicReport, IBasicAdReport
{
    private long _groupId;

    private long _ideaId;

    private long _planId;

    private string _ideaTitle;

    /// <summary>
    /// The two descriptions are independent strings; either one may stay null while the other is
    /// set.
    /// </summary>
    private string _ideaDesc1;

    private string _ideaDesc2;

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

    public string IdeaTitle
    {
        get
        {
            return _ideaTitle;
        }
        set
        {
            _ideaTitle = value;
        }
    }

    public string IdeaDesc1
    {
        get
        {
            return _ideaDesc1;
        }
        set
        {
            _ideaDesc1 = value;
        }
    }

    public string IdeaDesc2
    {
        get
        {
            return _ideaDesc2;
        }
        set
        {
            _ideaDesc2 = value;
        }
    }
}
