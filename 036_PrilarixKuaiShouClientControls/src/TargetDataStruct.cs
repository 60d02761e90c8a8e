/*
 * Plain holders for ad-targeting selections: app-interest IDs and names, audience include, exclude
 * and paid lists, a business-interest type with its IDs, and media include and exclude lists with
 * a source-type code. None of these classes validates, copies or links its values. Each getter
 * returns the same array reference that was last stored, so a caller that changes the elements of
 * a returned array changes the stored selection directly.
 */
using QuaveNor.Feed.Kuaishou;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Client.Controls;

/// <summary>
/// AppInterest, AppIds and AppNames are independent arrays. Nothing here keeps AppIds and AppNames
/// the same length or in step, so any pairing by index is left to callers.
/// </summary>
public class TargetAppInterestData
{
	private long[] appInterest;

	private long[] appIds;

	private string[] appNames;

	public long[] AppInterest
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return appInterest;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			appInterest = value;
		}
	}

	public long[] AppIds
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return appIds;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			appIds = value;
		}
	}

	public string[] AppNames
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return appNames;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			appNames = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public TargetAppInterestData()
	{
		// Starting with empty arrays lets readers use Length or a foreach on a fresh instance
		// without a null check. The setters still accept null.
		appInterest = new long[0];
		appIds = new long[0];
		appNames = new string[0];
	}
}
/// <summary>
/// Unlike TargetAppInterestData, this class has no constructor, so all three arrays are null until
/// assigned.
/// </summary>
public class TargetAudiencesData
{
	private long[] population;

	private long[] excludePopulation;

	private long[] paidPopulation;

	public long[] Population
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return population;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			population = value;
		}
	}

	public long[] ExcludePopulation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return excludePopulation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			excludePopulation = value;
		}
	}

	public long[] PaidPopulation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return paidPopulation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			paidPopulation = value;
		}
	}
}
/// <summary>
/// A new instance holds the enum's zero value for the type and a null BusinessInterest array.
/// </summary>
public class TargetBusinessInterestData
{
	private EBusinessInterestType businessInterestType;

	private long[] businessInterest;

	public EBusinessInterestType BusinessInterestType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return businessInterestType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			businessInterestType = value;
		}
	}

	public long[] BusinessInterest
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return businessInterest;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			businessInterest = value;
		}
	}
}
/// <summary>
/// Media and ExcludeMedia start as null, and MediaSourceType starts at 0.
/// </summary>
public class TargetMediaData
{
	private long[] media;

	private long[] excludeMedia;

	/// <summary>
	/// This is a raw int code with no enum or range check here.
	/// </summary>
	private int mediaSourceType;

	public long[] Media
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return media;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			media = value;
		}
	}

	public long[] ExcludeMedia
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return excludeMedia;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			excludeMedia = value;
		}
	}

	public int MediaSourceType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return mediaSourceType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			mediaSourceType = value;
		}
	}
}
