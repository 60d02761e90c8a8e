/*
 * Data holder for one node of the creative industry tree.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
  /// <summary>
  /// 创意行业树
  /// </summary>
  public class CreativeIndustryTree
  {

    public int? Value { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Child nodes of the same type, so the tree can nest to any depth.
    /// </summary>
    public CreativeIndustryTree[] Children { get; set; }

    
    public long? ParentId { get; set; }
	}
}
