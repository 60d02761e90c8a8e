namespace QuaveNor.Feed.Lanmenia.Model
{
  /// <summary>
  /// A conversion-tracking type. ObjType is 1 for JS and 2 for a tracking URL.
  /// </summary>
  public class ConvertMonitorType
  {

    /// <summary>
    /// 监测类型 
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// 类型名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 1-JS 2-TRACKIING_URL
    /// </summary>
    public int? ObjType { get; set; }

    /// <summary>
    /// 转化类型key
    /// </summary>
    public string LanKey { get; set; }

    
  }
  
}
