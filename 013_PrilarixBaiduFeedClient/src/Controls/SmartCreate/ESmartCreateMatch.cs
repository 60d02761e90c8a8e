using Prilarix.Baidu.Feed.Client.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

/// <summary>
/// All is 0 and is the default.
/// </summary>
public enum ESmartCreateMatch
{
	All,
	Order,
	Material,
	Title,
	// PreviewItemData's one-to-one matching (EMatchType.Mapping): the matching in order.
	Mapping = Order,
	// SmartCreateMain's names for the two distribution modes: in order, and every combination (All).
	OrderMatch = Order,
	CrossMatch = All
}
