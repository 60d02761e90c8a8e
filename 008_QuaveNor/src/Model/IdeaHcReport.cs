/*
 * Adds plan, group and idea ids, an idea title and a RealClick count to BasicHcReport; every
 * member is plain storage with no checks or derived values.
 */
namespace QuaveNor.Model;

public class IdeaHcReport : BasicHcReport
{
    /// <summary>
    /// Ids that are never set read as 0.
    /// </summary>
    private long _planId;

    private long _groupId;

    private long _ideaId;

    /// <summary>
    /// Null until assigned; the setter stores whatever string it receives, empty included.
    /// </summary>
    private string _ideaTitle;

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

    /// <summary>
    /// 有效点击量: the valid clicks that DataMethods stores in the idea report's RealClick column.
    /// </summary>
    public int RealClick { get; set; }
}
