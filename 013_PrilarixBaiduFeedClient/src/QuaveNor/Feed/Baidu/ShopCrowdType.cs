namespace QuaveNor.Feed.Baidu;

/// <summary>
/// Written from its callers (013 ShopCrowdModel, ModuleCrowdPackage(New), ModuleNewCrowdPackage,
/// ExportHelper): the kind of a group's shop crowd, the key of the shop crowd dictionaries. The
/// screens name the browse-behaviour crowd and the trade crowd under several names; the extra
/// names are aliases of the same two values.
/// </summary>
public enum ShopCrowdType
{
	/// <summary>
	/// 浏览行为分层人群
	/// </summary>
	ELDSCROWDS,
	/// <summary>
	/// 交易人群
	/// </summary>
	TRADECROWD,
	浏览行为分层人群 = ELDSCROWDS,
	Elds = ELDSCROWDS,
	EldsCrowd = ELDSCROWDS,
	Trade = TRADECROWD
}
