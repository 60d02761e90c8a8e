/*
 * Holds the same ids, title and two description strings as IdeaReport but inherits from nothing;
 * the base report data is held as a separate BasicTenReport object in BasicInfo instead of through
 * a base class.
 */
namespace QuaveNor.Model;

public class IdeaTenReport
{
    /// <summary>
    /// Ids read as 0 until set.
    /// </summary>
    private long _groupId;

    private long _ideaId;

    private long _planId;

    private string _ideaTitle;

    private string _ideaDesc1;

    private string _ideaDesc2;

    private BasicTenReport _basicInfo;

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

    /// <summary>
    /// The setter replaces the held BasicTenReport with the value given; nothing ties its content
    /// to PlanId, GroupId or IdeaId, so keeping them consistent is left to the code that fills this
    /// object.
    /// </summary>
    public BasicTenReport BasicInfo
    {
        get
        {
            return _basicInfo;
        }
        set
        {
            _basicInfo = value;
        }
    }
}
