/*
 * Idea matching for batch add: All, Order, Material or Title, numbered 0–3.
 */
namespace Prilarix.Baidu.Feed.Client.Controls;

public enum EBachAddIdeaMatch
{
	All,
	Order,
	Material,
	Title
}
