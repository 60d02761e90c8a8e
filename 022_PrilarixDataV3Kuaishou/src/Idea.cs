/*
 * Exposes the columns of another table as a Table subclass with 31 get-only properties, each
 * returning a private readonly Column field with the property's name in lower camel case. The
 * class holds no logic and only hands out Column objects for other code to use. IdeaList's Pause
 * and CreativeStatus properties return KuaiShou.Idea.Pause and KuaiShou.Idea.CreativeStatusType,
 * so renaming either of those two properties here also requires a change in IdeaList.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou;

/// <summary>
/// Has no members beyond the column accessors and their fields; any query building comes from
/// Table.
/// </summary>
public class Idea : Table
{
    public Column IdeaId
    {
        // Every getter here is marked NoInlining, so the JIT emits a call for each read rather
        // than a field load. Keep the attribute on any getter you add so it matches the rest.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ideaId;
        }
    }

    public Column CreativeMaterialType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return creativeMaterialType;
        }
    }

    public Column PhotoId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return photoId;
        }
    }

    public Column MaterialUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return materialUrl;
        }
    }

    /// <summary>
    /// ImageTokens and the later ImageToken are two different columns with two fields, and the
    /// plural and singular names are easy to swap by mistake.
    /// </summary>
    public Column ImageTokens
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return imageTokens;
        }
    }

    public Column Status
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return status;
        }
    }

    /// <summary>
    /// This Pause is a separate Column from HostingProject.Pause; the two classes share property
    /// names but not fields.
    /// </summary>
    public Column Pause
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pause;
        }
    }

    public Column CreateChannel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return createChannel;
        }
    }

    public Column ReviewDetail
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return reviewDetail;
        }
    }

    public Column RejectVideoSnapshot
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return rejectVideoSnapshot;
        }
    }

    public Column CoverUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return coverUrl;
        }
    }

    public Column ImageToken
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return imageToken;
        }
    }

    public Column FirstFrameType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return firstFrameType;
        }
    }

    /// <summary>
    /// CoverWidth and CoverHeight are independent columns, and nothing here checks or pairs them.
    /// </summary>
    public Column CoverWidth
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return coverWidth;
        }
    }

    public Column CoverHeight
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return coverHeight;
        }
    }

    public Column OverlayBgUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return overlayBgUrl;
        }
    }

    public Column StickerTitle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return stickerTitle;
        }
    }

    public Column OverlayType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return overlayType;
        }
    }

    public Column ShortSlogan
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return shortSlogan;
        }
    }

    public Column ExposeTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return exposeTag;
        }
    }

    /// <summary>
    /// NewExposeTag is a separate column from ExposeTag and does not replace it; both stay
    /// readable.
    /// </summary>
    public Column NewExposeTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return newExposeTag;
        }
    }

    public Column SiteId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return siteId;
        }
    }

    public Column ClickTrackUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return clickTrackUrl;
        }
    }

    public Column ImpressionUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return impressionUrl;
        }
    }

    public Column AdPhotoPlayedT3sUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return adPhotoPlayedT3sUrl;
        }
    }

    /// <summary>
    /// IdeaList reads this column under the shorter name CreativeStatus, so a change here shows up
    /// there too.
    /// </summary>
    public Column CreativeStatusType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return creativeStatusType;
        }
    }

    public Column CreativeCategory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return creativeCategory;
        }
    }

    public Column CreativeTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return creativeTag;
        }
    }

    /// <summary>
    /// CreateTime and UpdateTime are plain columns; this class neither sets nor compares them.
    /// </summary>
    public Column CreateTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return createTime;
        }
    }

    public Column UpdateTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return updateTime;
        }
    }

    /// <summary>
    /// OverlayBgImageToken is separate from OverlayBgUrl and from both ImageToken columns.
    /// </summary>
    public Column OverlayBgImageToken
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return overlayBgImageToken;
        }
    }

    /// <summary>
    /// The backing fields follow the properties in the same order. Nothing in this class body
    /// assigns them, so each getter returns the field's current content.
    /// </summary>
    private readonly Column ideaId;

    private readonly Column creativeMaterialType;

    private readonly Column photoId;

    private readonly Column materialUrl;

    private readonly Column imageTokens;

    private readonly Column status;

    private readonly Column pause;

    private readonly Column createChannel;

    private readonly Column reviewDetail;

    private readonly Column rejectVideoSnapshot;

    private readonly Column coverUrl;

    private readonly Column imageToken;

    private readonly Column firstFrameType;

    private readonly Column coverWidth;

    private readonly Column coverHeight;

    private readonly Column overlayBgUrl;

    private readonly Column stickerTitle;

    private readonly Column overlayType;

    private readonly Column shortSlogan;

    private readonly Column exposeTag;

    private readonly Column newExposeTag;

    private readonly Column siteId;

    private readonly Column clickTrackUrl;

    private readonly Column impressionUrl;

    private readonly Column adPhotoPlayedT3sUrl;

    private readonly Column creativeStatusType;

    private readonly Column creativeCategory;

    private readonly Column creativeTag;

    private readonly Column createTime;

    private readonly Column updateTime;

    /// <summary>
    /// This is the last field. A new column needs a field here and a getter above, since there is
    /// no other path from outside to these private fields.
    /// </summary>
    private readonly Column overlayBgImageToken;
}
