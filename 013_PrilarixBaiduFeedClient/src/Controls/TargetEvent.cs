/*
 * Static relay through which a targeting-condition change is raised for an account, so any
 * subscriber can react to it.
 */
using System;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	public class TargetEvent
	{
		/// <param name="aObjectiveType">0:营销目标;1:优化目标;2:转化目标</param>
		public static event Action<Int64, int, int> ConditionChangedEvent;

		/// <param name="aObjectiveType">0:营销目标;1:优化目标;2:转化目标</param>
		public static void ConditionChanged(Int64 aAccID, int aOptTarget, int aObjectiveType)
		{
			// With no subscriber attached, the call does nothing.
			if (ConditionChangedEvent != null)
			{
				ConditionChangedEvent(aAccID, aOptTarget, aObjectiveType);
			}
		}
	}
}
