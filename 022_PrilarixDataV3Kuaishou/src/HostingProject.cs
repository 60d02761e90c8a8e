/*
 * Exposes the columns of one table as a Table subclass with 39 get-only properties, each returning
 * a private readonly Column field declared further down. No query or mapping logic runs here: a
 * caller reads a property to get the Column object and passes it on to whatever builds queries, in
 * the Table base class or elsewhere. The fields are readonly, so C# code can set them only in an
 * initializer or constructor, and the set of columns an instance exposes cannot be swapped after
 * construction.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou;

/// <summary>
/// Inherits from Table and adds only column accessors, so any behaviour an instance has beyond
/// returning its columns comes from the base class.
/// </summary>
public class HostingProject : Table
{
    public Column ProjectId
    {
        // NoInlining stops the JIT from folding this getter into its callers, so every read is a
        // real method call rather than a direct field load. Every getter in the file carries the
        // same attribute, and a getter added without it would behave differently from its
        // neighbours.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return projectId;
        }
    }

    public Column ProjectName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return projectName;
        }
    }

    public Column HostingScene
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return hostingScene;
        }
    }

    public Column SceneIds
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return sceneIds;
        }
    }

    public Column Pause
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pause;
        }
    }

    public Column PlanId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return planId;
        }
    }

    public Column PlanType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return planType;
        }
    }

    public Column AppId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return appId;
        }
    }

    public Column WebUri
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return webUri;
        }
    }

    public Column UseAppMarket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return useAppMarket;
        }
    }

    public Column AppStore
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return appStore;
        }
    }

    public Column StickerStyles
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return stickerStyles;
        }
    }

    public Column CoverSlogans
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return coverSlogans;
        }
    }

    public Column ActionBar
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return actionBar;
        }
    }

    public Column Captions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return captions;
        }
    }

    public Column ClickUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return clickUrl;
        }
    }

    /// <summary>
    /// ActionbarClickUrl and ClickUrl are distinct columns with distinct backing fields, and the
    /// lower-case b here differs from ActionBar above, so a search for one spelling will not find
    /// the other.
    /// </summary>
    public Column ActionbarClickUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return actionbarClickUrl;
        }
    }

    public Column AutoCreatePhoto
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return autoCreatePhoto;
        }
    }

    public Column BeginTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return beginTime;
        }
    }

    public Column EndTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return endTime;
        }
    }

    /// <summary>
    /// Schedule is a column separate from BeginTime and EndTime, and the class keeps no link
    /// between the three.
    /// </summary>
    public Column Schedule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return schedule;
        }
    }

    public Column DayBudget
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return dayBudget;
        }
    }

    public Column OcpxActionType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ocpxActionType;
        }
    }

    public Column CpaBid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return cpaBid;
        }
    }

    public Column DeepConversionType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return deepConversionType;
        }
    }

    public Column DeepConversionBid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return deepConversionBid;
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

    public Column SmartCover
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return smartCover;
        }
    }

    public Column RoiRatio
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return roiRatio;
        }
    }

    public Column ConsultId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return consultId;
        }
    }

    public Column MerchandiseId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return merchandiseId;
        }
    }

    public Column MerchandiseType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return merchandiseType;
        }
    }

    public Column AssetMining
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return assetMining;
        }
    }

    /// <summary>
    /// Unlike its neighbours, this property starts with a lower-case letter and its backing field
    /// carries a Column suffix (fictionIdColumn), so the usual property-to-field naming match does
    /// not hold here. Keep the property and its field paired when renaming either.
    /// </summary>
    public Column fictionId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return fictionIdColumn;
        }
    }

    /// <summary>
    /// WebUriType is its own column beside WebUri, not a value computed from it, and each is
    /// returned from a separate field.
    /// </summary>
    public Column WebUriType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return webUriType;
        }
    }

    public Column AdDspTarget
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return adDspTarget;
        }
    }

    /// <summary>
    /// FictionInfos is a separate column from the lower-case fictionId property above and has its
    /// own backing field.
    /// </summary>
    public Column FictionInfos
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return fictionInfos;
        }
    }

    public Column PhotoInfos
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return photoInfos;
        }
    }

    public Column NameRule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return nameRule;
        }
    }

    /// <summary>
    /// The backing fields follow the properties in the same order. None is assigned in this class
    /// body, so a getter returns whatever the field holds at the time of the read.
    /// </summary>
    private readonly Column projectId;

    private readonly Column projectName;

    private readonly Column hostingScene;

    private readonly Column sceneIds;

    private readonly Column pause;

    private readonly Column planId;

    private readonly Column planType;

    private readonly Column appId;

    private readonly Column webUri;

    private readonly Column useAppMarket;

    private readonly Column appStore;

    private readonly Column stickerStyles;

    private readonly Column coverSlogans;

    private readonly Column actionBar;

    private readonly Column captions;

    private readonly Column clickUrl;

    private readonly Column actionbarClickUrl;

    private readonly Column autoCreatePhoto;

    private readonly Column beginTime;

    private readonly Column endTime;

    private readonly Column schedule;

    private readonly Column dayBudget;

    private readonly Column ocpxActionType;

    private readonly Column cpaBid;

    private readonly Column deepConversionType;

    private readonly Column deepConversionBid;

    private readonly Column siteId;

    private readonly Column smartCover;

    private readonly Column roiRatio;

    private readonly Column consultId;

    private readonly Column merchandiseId;

    private readonly Column merchandiseType;

    private readonly Column assetMining;

    /// <summary>
    /// This is the one field whose name is not the property name in lower camel case; it backs the
    /// fictionId property.
    /// </summary>
    private readonly Column fictionIdColumn;

    private readonly Column webUriType;

    private readonly Column adDspTarget;

    private readonly Column fictionInfos;

    private readonly Column photoInfos;

    /// <summary>
    /// This is the last field. A new column needs both a field here and a getter above that returns
    /// it, since the class has no other way to expose a Column.
    /// </summary>
    private readonly Column nameRule;
}
