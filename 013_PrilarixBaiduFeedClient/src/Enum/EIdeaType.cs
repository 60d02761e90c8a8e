using System;

namespace Prilarix.Baidu.Feed.Client.Enum;

/// <summary>
/// Custom is 0 here, the reverse of ESmartCreateIdeaType.
/// </summary>
public enum EIdeaType
{
	Custom,
	Program,
	// 013 SmartCreate AddIdea: the creative type box's keys under its names (0 custom, 1 programmed).
	CustomIdeas = Custom,
	ProgrammedIdea = Program,
	// 013 IdeaEditControl edits the custom creative under this name.
	warp = Custom
}
