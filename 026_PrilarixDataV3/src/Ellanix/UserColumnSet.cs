/*
 * Models another table as a Table subclass that exposes seven Column handles through getter-only
 * properties, each returning a private readonly field. The columns are independent of each other,
 * so they can be read in any order.
 */
namespace Prilarix.Data.V3.Ellanix;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;

public class UserColumnSet : Table
{
    public Column PlatId
    {
        // As in the other table class, NoInlining makes each getter a real call rather than an
        // inlined field load.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return platId;
        }
    }

    public Column AccountId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return accountId;
        }
    }

    public Column Rtype
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return rtype;
        }
    }

    public Column ReportStart
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return reportStart;
        }
    }

    public Column ReportEnd
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return reportEnd;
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

    public Column CreateTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return createTime;
        }
    }

    /// <summary>
    /// Because these fields are readonly, their references cannot change after construction, so
    /// repeated reads of a property return the same Column.
    /// </summary>
    private readonly Column platId;

    private readonly Column accountId;

    private readonly Column rtype;

    private readonly Column reportStart;

    private readonly Column reportEnd;

    private readonly Column updateTime;

    private readonly Column createTime;
}
