/*
 * Two idea levels, ExpandIdea (0) and SeniorIdea (1), without labels.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	public enum IdeaLevelType
	{
		ExpandIdea,
		SeniorIdea
	}
}
