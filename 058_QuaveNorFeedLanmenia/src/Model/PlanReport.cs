/*
 * Carries a plan's identifier, its group identifier and its name alongside whatever BaseReport
 * holds, as plain read-write values with no checks or derived logic.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
  public class PlanReport : BaseReport
  {
    /// <summary>
    /// Until set, the three backing fields stay at their defaults of 0, 0 and null, since the
    /// constructor assigns nothing.
    /// </summary>
    private long planId;
    private long groupId;
    private string planName;

    public long PlanId
    {
      // NoInlining makes the JIT keep this accessor as a real call rather than inline it, as with
      // every accessor and the constructor here.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.planId;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        this.planId = value;
      }
    }

    public long GroupId
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.groupId;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        this.groupId = value;
      }
    }

    /// <summary>
    /// Any string, including null or empty, is stored and returned unchanged.
    /// </summary>
    public string PlanName
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.planName;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        this.planName = value;
      }
    }

    /// <summary>
    /// Adds nothing beyond the implicit call to BaseReport's parameterless constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PlanReport()
    {
    }
  }
}
