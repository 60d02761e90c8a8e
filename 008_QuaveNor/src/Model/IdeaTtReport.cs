
/*
 * Combines BasicTtReport with IBasicAdReport for an idea row that, unlike IdeaReport, also carries
 * plan and group names beside the ids, title and two descriptions. Every member is a private field
 * behind a get/set pair with no validation or derived value.
 */
namespace QuaveNor.Model;

public class IdeaTtReport : BasicTtReport, IBasicAdReport
{
    /// <summary>
    /// Ids that are never assigned read as 0.
    /// </summary>
    private long _groupId;

    private long _ideaId;

    private long _planId;

    /// <summary>
    /// Names are stored apart from the ids; changing PlanId or GroupId leaves these strings
    /// untouched, so the two can fall out of step.
    /// </summary>
    private string _planName;

    private string _groupName;

    private string _ideaTitle;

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
