using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Keyword
{
  public class MKeyword
  {
    /// <summary>
    /// Words is not set by Copy, so a copied keyword starts with a null list.
    /// </summary>
    public List<string> Words { get; set; }

    /// <summary>
    /// 关键词
    /// </summary>
    public string Keyword { get; set; }

    /// <summary>
    /// 出价
    /// </summary>
    public double Price { get; set; }

    /// <summary>
    /// 地址
    /// </summary>
    public string VisitUrl { get; set; }

    /// <summary>
    /// 匹配方式
    /// </summary>
    public int? MatchType { get; set; }

    /// <summary>
    /// 是否暂停
    /// </summary>
    public SDK.Feed.Lanmenia.EPaused Pause { get; set; }

    /// <summary>
    /// planid
    /// </summary>
    public long PlanId { get; set; }

    /// <summary>
    /// 组id
    /// </summary>
    public long GroupId { get; set; }

    public string MobileDestinationUrl { get; set; }

    public string MiniProgramUrl { get; set; }

    public long AccId { get; set; }

    /// <summary>
    /// 本地状态
    /// </summary>
    public string LocalStatus { get; set; }

    /// <summary>
    /// 移动端访问地址
    /// </summary>
    public string MobileVisitUrl { get; set; }

    /// <summary>
    /// 关键词匹配方式
    /// </summary>
    public enum EKeywordmatchType
    {
      /// <summary>
      /// 精确匹配
      /// </summary>
      Exact = 0,
      /// <summary>
      /// 核心匹配
      /// </summary>
      Core = 1,
      /// <summary>
      /// 扩展匹配
      /// </summary>
      Contain = 9,
      /// <summary>
      /// 同义匹配
      /// </summary>
      Synonyms = 8,
      /// <summary>
      /// 智能匹配：广泛匹配
      /// </summary>
      Wide = 2,
    }

    /// <summary>
    /// Copy sets only the fields listed below; Words, LocalStatus and MobileVisitUrl stay at their
    /// defaults on the new object, so set them again if the copy needs them.
    /// </summary>
    public MKeyword Copy()
    {
      // String fields are shared by reference, which is harmless because strings are immutable; no
      // list is copied, since Words is left out.
      return new MKeyword()
      {
        Keyword = this.Keyword,
        Price = this.Price,
        VisitUrl = this.VisitUrl,
        MatchType = this.MatchType,
        Pause = this.Pause,
        PlanId = this.PlanId,
        GroupId = this.GroupId,
        MobileDestinationUrl = this.MobileDestinationUrl,
        MiniProgramUrl = this.MiniProgramUrl,
        AccId = this.AccId,
      };
    }
  }
}
