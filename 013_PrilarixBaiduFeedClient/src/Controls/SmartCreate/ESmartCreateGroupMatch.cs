/*
 * Group matching in smart create: All, Strategy or Target, numbered 0–2.
 */
using Prilarix.Baidu.Feed.Client.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

public enum ESmartCreateGroupMatch
{
	All,
	Strategy,
	Target
}
