/*
 * A process-wide static notification hub. One event broadcasts a change in targeting conditions:
 * an account ID plus plan, scope, platform, speed and conversion-action choices. The other event
 * broadcasts a platform switch on its own. Subscribers attach through the events, and any code
 * raises them by calling ConditionChanged or PlatChanged. These calls invoke every attached
 * handler synchronously on the caller's thread. Because handlers live in static fields, they stay
 * attached, and keep their targets reachable, until they are explicitly removed.
 */
using QuaveNor.Feed.Kuaishou;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Client.Controls;

public class TargetEvent
{
	/// <summary>
	/// This holds the multicast handler list for ConditionChangedEvent, and null means no
	/// subscribers.
	/// </summary>
	private static Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> conditionChangedHandlers;

	private static Action<EPlatType> platTypeChangedHandlers;

	public static event Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> ConditionChangedEvent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		add
		{
			// Lock-free add: combine against a snapshot and publish only if the field still holds
			// that snapshot. If another thread changed it meanwhile, CompareExchange returns the
			// newer list and the loop retries, so concurrent subscriptions are not lost.
			Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> action = conditionChangedHandlers;
			Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> action2;
			do
			{
				action2 = action;
				Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> value2 = (Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType>)Delegate.Combine(action2, value);
				action = System.Threading.Interlocked.CompareExchange(ref conditionChangedHandlers, value2, action2);
			}
			while ((object)action != action2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		remove
		{
			// Remove uses the same compare-and-swap retry. Removing a handler that is not attached
			// leaves the list unchanged, and removing the last one sets the field back to null.
			Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> action = conditionChangedHandlers;
			Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> action2;
			do
			{
				action2 = action;
				Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType> value2 = (Action<long, EPlanType, EScope, EPlatType, ESpeed, EOcpxActionType>)Delegate.Remove(action2, value);
				action = System.Threading.Interlocked.CompareExchange(ref conditionChangedHandlers, value2, action2);
			}
			while ((object)action != action2);
		}
	}

	/// <summary>
	/// The defaults let a caller announce only the account ID, and every omitted condition takes
	/// the value shown in the signature.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ConditionChanged(long aAccID, EPlanType aPlanType = EPlanType.Star, EScope aScope = EScope.Deliver, EPlatType aPlat = EPlatType.API, ESpeed aSpeed = ESpeed.Standard, EOcpxActionType aOcpxActionType = EOcpxActionType.Activate)
	{
		// With no subscribers this does nothing. Handlers run in subscription order, and an
		// exception from one skips the rest and reaches the caller.
		if (conditionChangedHandlers != null)
		{
			conditionChangedHandlers(aAccID, aPlanType, aScope, aPlat, aSpeed, aOcpxActionType);
		}
	}

	public static event Action<EPlatType> PlatTypeChangedEvent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		add
		{
			Action<EPlatType> action = platTypeChangedHandlers;
			Action<EPlatType> action2;
			do
			{
				action2 = action;
				Action<EPlatType> value2 = (Action<EPlatType>)Delegate.Combine(action2, value);
				action = System.Threading.Interlocked.CompareExchange(ref platTypeChangedHandlers, value2, action2);
			}
			while ((object)action != action2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		remove
		{
			Action<EPlatType> action = platTypeChangedHandlers;
			Action<EPlatType> action2;
			do
			{
				action2 = action;
				Action<EPlatType> value2 = (Action<EPlatType>)Delegate.Remove(action2, value);
				action = System.Threading.Interlocked.CompareExchange(ref platTypeChangedHandlers, value2, action2);
			}
			while ((object)action != action2);
		}
	}

	/// <summary>
	/// Raises PlatTypeChangedEvent with the same null check and ordering as ConditionChanged,
	/// passing only the platform value.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PlatChanged(EPlatType aPlatType)
	{
		if (platTypeChangedHandlers != null)
		{
			platTypeChangedHandlers(aPlatType);
		}
	}
}
