/*
 * Idea kinds with Custom at 0 and Program at 1.
 */
using System;

namespace Prilarix.Baidu.Feed.Client.Enum;

public enum EIdeaType
{
	Custom,
	Program
}
