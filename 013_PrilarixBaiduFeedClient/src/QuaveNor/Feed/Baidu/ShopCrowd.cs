namespace QuaveNor.Feed.Baidu;

/// <summary>
/// Written from its callers (013 ShopCrowdModel, ModuleCrowdPackage(New), ModuleNewCrowdPackage,
/// ExportHelper): one shop crowd of an account, a node of the shop crowd tree (ParentId 0 is a root).
/// The cache keeps each kind's crowds as a JSON list of these.
/// </summary>
public class ShopCrowd
{
	public long CrowdId { get; set; }

	public string CrowdName { get; set; }

	public long ParentId { get; set; }

	/// <summary>
	/// The kind of shop crowd, the key the cache files the crowd under.
	/// </summary>
	public ShopCrowdType Type { get; set; }
}
