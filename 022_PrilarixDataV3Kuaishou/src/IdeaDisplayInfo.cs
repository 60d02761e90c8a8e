/*
 * Exposes three columns, IdeaId, Description and ActionBarText, as a Table subclass, each through
 * a NoInlining getter that returns a private readonly Column field.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou;

public class IdeaDisplayInfo : Table
{
    public Column IdeaId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ideaId;
        }
    }

    public Column Description
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return description;
        }
    }

    public Column ActionBarText
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return actionBarText;
        }
    }

    /// <summary>
    /// These fields are not assigned in this class body, so each getter returns whatever its field
    /// holds.
    /// </summary>
    private readonly Column ideaId;

    private readonly Column description;

    private readonly Column actionBarText;
}
