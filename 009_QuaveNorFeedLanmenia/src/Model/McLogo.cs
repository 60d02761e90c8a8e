/*
 * Plain data holder for a logo: its id, name, audit state and image URL.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
  public class McLogo
  {

    public long? LogoId { get; set; }

    public string LogoName { get; set; }

    public EAuditStatus? AuditState { get; set; }

    /// <summary>
    ///图片url
    /// </summary>
    public string LogoUrl { get; set; }

     
  }
}
