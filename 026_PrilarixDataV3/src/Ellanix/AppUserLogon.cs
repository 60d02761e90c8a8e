/*
 * Models a table as a Table subclass that exposes ten Column handles through getter-only
 * properties, each returning its matching private readonly field. Callers read the columns through
 * these properties, and nothing here builds or changes them. No member depends on another, so the
 * properties can be read in any order.
 */
namespace Prilarix.Data.V3.Ellanix;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;

public class AppUserLogon : Table
{
    public Column UmainId
    {
        // NoInlining stops the JIT from inlining this getter, so each property read stays a real
        // method call; every getter in the class carries the same attribute.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return umainId;
        }
    }

    public Column UserName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return userName;
        }
    }

    public Column Pwd
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pwd;
        }
    }

    public Column DefaultUid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return defaultUid;
        }
    }

    public Column IsAutoLogon
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return isAutoLogon;
        }
    }

    public Column IsRemeberPwd
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return isRememberPwd;
        }
    }

    public Column LoginDate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return loginDate;
        }
    }

    public Column UserType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return userType;
        }
    }

    public Column UnionId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return unionId;
        }
    }

    public Column IsUserDelete
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return isUserDelete;
        }
    }

    /// <summary>
    /// Readonly fields can only be set during construction, so each property returns the same
    /// Column reference for the whole life of the instance.
    /// </summary>
    private readonly Column umainId;

    private readonly Column userName;

    private readonly Column pwd;

    private readonly Column defaultUid;

    private readonly Column isAutoLogon;

    private readonly Column isRememberPwd;

    private readonly Column loginDate;

    private readonly Column userType;

    private readonly Column unionId;

    private readonly Column isUserDelete;
}
