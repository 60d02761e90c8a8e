
namespace QuaveNor.Model
{
  /// <summary>
  /// One row of a custom conversion report keyed by account, campaign, ad group, keyword, creative
  /// and search term; each count below appears once for online plus phone and once for all
  /// channels.
  /// </summary>
  public class ConvCustomReport : BasicReport, IConvCustomReport
  {
    #region ---- Model ----


    /// <summary>
    /// Account identifier; defaults to zero until populated.
    /// </summary>
    public long AccountId
    {
      get;
      set;
    }

    public long PlanId
    {
      get;
      set;
    }

    public long GroupId
    {
      get;
      set;
    }

    public long KeywordId
    {
      get;
      set;
    }

    public long IdeaId
    {
      get;
      set;
    }

    /// <summary>
    /// Search term text; left null unless set.
    /// </summary>
    public string Searchword { get; set; }

    /// <summary>
    /// 【新】会话数（在线+电话）
    /// </summary>
    public long Dialogue { get; set; }

    /// <summary>
    /// 【新】会话数（全部）
    /// </summary>
    public long TotalDialogue { get; set; }

    /// <summary>
    /// 【新】访客数（在线+电话）
    /// </summary>
    public long Guest { get; set; }

    /// <summary>
    /// 【新】访客数（全部）
    /// </summary>
    public long TotalGuest { get; set; }

    /// <summary>
    /// 【新】放弃数（在线）
    /// </summary>
    public long Fleave { get; set; }

    /// <summary>
    /// 【新】放弃数（全部）
    /// </summary>
    public long TotalLeave { get; set; }

    #endregion
  }
}
