/*
 * Holds one user session's name, role and login, last-seen and expiry tick counts; each accessor
 * reads or writes its field directly with no checks, so nulls or negative ticks are stored as
 * given.
 */
using System.Runtime.CompilerServices;

namespace Sessions;

internal class UserSession2
{
	private string userName;

	private long loginTicks;

	private long lastSeenTicks;

	private int userRole;

	private long expiryTicks;

	public string UserName
	{
		// NoInlining, on every accessor here, keeps each one a real call that the JIT will not
		// fold into its caller.
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return userName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			userName = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public long GetLoginTicks()
	{
		return loginTicks;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetLoginTicks(long ticks)
	{
		loginTicks = ticks;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public long GetLastSeenTicks()
	{
		return lastSeenTicks;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetLastSeenTicks(long ticks)
	{
		lastSeenTicks = ticks;
	}

	public int UserRole
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return userRole;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			userRole = value;
		}
	}

	/// <summary>
	/// Expiry is set only by the caller; nothing here derives it from the login or last-seen ticks.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public long GetExpiryTicks()
	{
		return expiryTicks;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetExpiryTicks(long ticks)
	{
		expiryTicks = ticks;
	}
}
