/*
 * Plain data holder for a landing page: its id, name, public URL, snapshot and industry
 * description.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
  /// <summary>
  /// 落地页
  /// </summary>
  public class SitePage
  {
    
    public long? Id { get; set; }

    public string Name { get; set; }

    public string PublicUrl { get; set; }

    public string Snapshot { get; set; }

    public string IndustryDesc { get; set; }
  }
}
