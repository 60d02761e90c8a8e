
namespace QuaveNor.Model
{
  /// <summary>
  /// One row of a custom conversion report keyed by account, campaign, ad group, keyword, creative
  /// and search term (the key stands in DatalinkBaseReport); each count below appears once for
  /// online plus phone and once for all channels.
  /// </summary>
  public class ConvCustomReport : DatalinkBaseReport, IConvCustomReport
  {
    #region ---- Model ----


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

    /// <summary>
    /// 深度转化量
    /// </summary>
    public long DeepConv { get; set; }

    /// <summary>
    /// 无效转化量
    /// </summary>
    public long InvalidConv { get; set; }

    /// <summary>
    /// 客服首次回复时长30秒未回复数
    /// </summary>
    public int KfConv1 { get; set; }

    /// <summary>
    /// 客服首次回复时长1分钟未回复数
    /// </summary>
    public int KfConv2 { get; set; }

    /// <summary>
    /// 客服首次回复时长3分钟未回复数
    /// </summary>
    public int KfConv3 { get; set; }

    /// <summary>
    /// 客服回复时长5分钟未回复数
    /// </summary>
    public int KfConv4 { get; set; }

    /// <summary>
    /// Read by the SEM and HuiChuan builders; the download does not fill it, so it stays 0.
    /// </summary>
    public int KfConv5 { get; set; }

    /// <summary>
    /// Read by the SEM and HuiChuan builders; the download does not fill it, so it stays 0.
    /// </summary>
    public int KfConv6 { get; set; }

    #endregion
  }
}
