namespace Prilarix.Baidu.Feed.Client.Controls;

/// <summary>
/// All is 0 and is the default.
/// </summary>
public enum DistributionMethod
{
	All,
	Order,
	// SmartCreateMain's name for the every-combination mode (All).
	Cross = All
}
