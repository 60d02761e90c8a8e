/*
 * Smart-create idea kinds: Program is 0 and Custom is 1, the reverse of Enum/EIdeaType.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

public enum ESmartCreateIdeaType
{
	Program,
	Custom
}
