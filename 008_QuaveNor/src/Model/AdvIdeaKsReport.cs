/*
 * Holds one idea-level row on top of BasicKsReport: three long ids plus name, photo, image-token,
 * cover and description strings, each exposed through a plain property over a private field.
 * Nothing here validates, computes or links values; callers fill the fields and read them back
 * exactly as set.
 */
namespace QuaveNor.Model;

public class AdvIdeaKsReport : BasicKsReport
{
    /// <summary>
    /// The id fields are longs that start at 0 and accept any value, 0 and negatives included,
    /// because every setter only stores what it is given.
    /// </summary>
    private long _groupId;

    private long _ideaId;

    private long _planId;

    /// <summary>
    /// The string fields start as null, so a reader sees null for any text that was never assigned,
    /// and an empty string is stored as empty.
    /// </summary>
    private string _ideaName;

    private string _photoUrl;

    private string _photoId;

    private string _imageToken;

    private string _coverUrl;

    private string _description;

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

    public string PhotoUrl
    {
        get
        {
            return _photoUrl;
        }
        set
        {
            _photoUrl = value;
        }
    }

    public string PhotoId
    {
        get
        {
            return _photoId;
        }
        set
        {
            _photoId = value;
        }
    }

    public string ImageToken
    {
        get
        {
            return _imageToken;
        }
        set
        {
            _imageToken = value;
        }
    }

    public string CoverUrl
    {
        get
        {
            return _coverUrl;
        }
        set
        {
            _coverUrl = value;
        }
    }

    public string Description
    {
        get
        {
            return _description;
        }
        set
        {
            _description = value;
        }
    }
}
