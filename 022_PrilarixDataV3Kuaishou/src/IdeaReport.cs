/*
 * Extends TableReport rather than Table and adds one IdeaId column through a NoInlining getter
 * over a readonly field.
 */
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou;

public class IdeaReport : TableReport
{
    public Column IdeaId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ideaId;
        }
    }

    private readonly Column ideaId;
}
