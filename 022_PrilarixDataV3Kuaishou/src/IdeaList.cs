using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou;

/// <summary>
/// Links a creative to its group and plan by IdeaId, GroupId and PlanId, together with the
/// creative's name. This is the table to join through when moving from creative to plan.
/// </summary>
public class IdeaList : Table
{
    public Column IdeaId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ideaId;
        }
    }

    public Column GroupId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return groupId;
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

    public Column Name
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return name;
        }
    }

    /// <summary>
    /// Readonly fields mean these column references cannot change after construction.
    /// </summary>
    private readonly Column ideaId;

    private readonly Column groupId;

    private readonly Column planId;

    private readonly Column name;

    /// <summary>
    /// The names 036 IdeaControl gives the creative's put and review state columns of the Idea table
    /// that its list joins in.
    /// </summary>
    public Column Pause => KuaiShou.Idea.Pause;

    public Column CreativeStatus => KuaiShou.Idea.CreativeStatusType;
}
