using QuaveNor.Feed.Lanmenia;

namespace QuaveNor.Feed.Lanmenia.Model
{
  /// <summary>
  /// Short-video asset. HcVideoId stays empty when a new asset is being added.
  /// </summary>
  public class McVideo
  {
    /// <summary>
    /// 短视频素材ID（添加素材时为空）
    /// </summary>
    public int? HcVideoId { get; set; }

    /// <summary>
    /// 视频名称
    /// </summary>
    public string VideoName { get; set; }

    /// <summary>
    /// 视频地址
    /// </summary>
    public string VideoUrl { get; set; }

    /// <summary>
    /// 视频时长
    /// </summary>
    public int? Duration { get; set; }

    /// <summary>
    /// 审核状态
    /// </summary>
    public EAuditStatus? AuditState { get; set; }

    /// <summary>
    /// 视频尺寸类型
    /// </summary>
    public SDK.EVideoFormat? VideoFromat
    {
      // Read-only and derived on every read, so changing Width or Height changes this value; it
      // holds no stored state of its own.
      get
      {
        // Only when both Width and Height are set is the size category computed; if either is null
        // the result is Unknow, never null, even though the property type is nullable.
        var vf = Width != null && Height != null
          ? SDK.MaterialHelper.GetVideoFormat(Width.Value, Height.Value) : SDK.EVideoFormat.Unknow;
        return vf;
      }
    }

    /// <summary>
    /// 视频宽度
    /// </summary>
    public int? Width { get; set; }

    /// <summary>
    /// 视频高度
    /// </summary>
    public int? Height { get; set; }

    /// <summary>
    /// 视频文件大小
    /// </summary>
    public long? VideoSize { get; set; }

    /// <summary>
    /// 视频md5
    /// </summary>
    public string Signature { get; set; }

    /// <summary>
    /// 视频对象存储Key
    /// </summary>
    public string Key { get; set; }

    
  }
}
