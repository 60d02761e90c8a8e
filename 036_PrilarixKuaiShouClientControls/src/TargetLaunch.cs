/*
 * Row models for two grids, one listing audiences and one listing media entries, both derived from
 * ExGridMemItem. Each class exposes its data as settable properties and overrides two members.
 * GetColumnValue maps a requested column name to the matching property by comparing it against
 * text from ResourceStrings. GetKey returns the row's numeric ID as a string.
 */
using Prilarix.ExControl;
using System.Runtime.CompilerServices;
using StringResources;

namespace Prilarix.KuaiShou.Client.Controls;

public class GridAudienceItem : ExGridMemItem
{
	private long audienceId;

	private string audienceName;

	private string audienceType;

	private string createTime;

	/// <summary>
	/// This is nullable, so a missing third-platform code stays distinct from 0.
	/// </summary>
	private int? thirdPlatformCode;

	public long AudienceId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return audienceId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			audienceId = value;
		}
	}

	public string AudienceName
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return audienceName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			audienceName = value;
		}
	}

	public string AudienceType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return audienceType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			audienceType = value;
		}
	}

	public string CreateTime
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return createTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			createTime = value;
		}
	}

	public int? ThirdPlatformCode
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return thirdPlatformCode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			thirdPlatformCode = value;
		}
	}

	/// <summary>
	/// Matching is exact, case-sensitive equality against the resource text, so any other name
	/// yields null. AudienceId comes back as a boxed long. ThirdPlatformCode comes back as a boxed
	/// int, or as null when it has no value.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object GetColumnValue(string aColumnName)
	{
		if (aColumnName == ResourceStrings.Get(47446))
		{
			return AudienceId;
		}
		if (aColumnName == ResourceStrings.Get(47482))
		{
			return AudienceName;
		}
		if (aColumnName == ResourceStrings.Get(47522))
		{
			return AudienceType;
		}
		if (aColumnName == ResourceStrings.Get(47562))
		{
			return CreateTime;
		}
		if (aColumnName == ResourceStrings.Get(48902))
		{
			return ThirdPlatformCode;
		}
		return null;
	}

	/// <summary>
	/// The key is the ID in decimal, so an AudienceId of 1024 gives "1024". Two rows with the same
	/// AudienceId share a key.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetKey()
	{
		return AudienceId.ToString();
	}
}
public class GridMediaItem : ExGridMemItem
{
	private long mediaId;

	private string mediaName;

	private string createTime;

	public long MediaId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return mediaId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			mediaId = value;
		}
	}

	public string MediaName
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return mediaName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			mediaName = value;
		}
	}

	public string CreateTime
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return createTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			createTime = value;
		}
	}

	/// <summary>
	/// This follows the same exact-match-or-null lookup as GridAudienceItem, over three columns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object GetColumnValue(string aColumnName)
	{
		if (aColumnName == ResourceStrings.Get(48092))
		{
			return MediaId;
		}
		if (aColumnName == ResourceStrings.Get(48124))
		{
			return MediaName;
		}
		// This uses the same resource entry as the audience grid's creation-time column, so both
		// grids recognise the same column title.
		if (aColumnName == ResourceStrings.Get(47562))
		{
			return CreateTime;
		}
		return null;
	}

	/// <summary>
	/// MediaId in decimal, for example 55 gives "55".
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetKey()
	{
		return MediaId.ToString();
	}
}
