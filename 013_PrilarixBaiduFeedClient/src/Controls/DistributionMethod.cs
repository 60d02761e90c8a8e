/*
 * Two ways to distribute: All is 0 and Order is 1.
 */
namespace Prilarix.Baidu.Feed.Client.Controls;

public enum DistributionMethod
{
	All,
	Order
}
