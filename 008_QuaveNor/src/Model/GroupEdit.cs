using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Model;

/// <summary>
/// Field-based serializers that honour this attribute store the private fields by name, so renaming
/// or retyping a field changes the serialized shape and can stop earlier data from loading.
/// </summary>
[Serializable]
public class GroupEdit
{
	/// <summary>
	/// The value-type fields are nullable and there is no constructor, so a new instance starts
	/// with every field null; callers set only the values they mean to change, and null stays
	/// distinguishable from zero or false.
	/// </summary>
	private long? platId;

	/// <summary>
	/// accountId, like platId, is held only on this object: ToInfo does not copy either one, so a
	/// GroupInfo built from it never carries them.
	/// </summary>
	private long? accountId;

	private long? planId;

	private long? groupId;

	private string groupName;

	private double? maxPrice;

	private int? adType;

	/// <summary>
	/// The setter keeps the caller's array reference without copying it, so later edits to that
	/// array by the caller show up here and in any GroupInfo produced by ToInfo.
	/// </summary>
	private string[] negativeWords;

	private string[] exactNegativeWords;

	private bool? pause;

	/// <summary>
	/// status is another value that ToInfo leaves behind; the GroupInfo built from this edit gets
	/// no status from it.
	/// </summary>
	private int? status;

	private double? priceRatio;

	private double? pcPriceRatio;

	private double? accuPriceFactor;

	private double? wordPriceFactor;

	private double? widePriceFactor;

	private int? matchPriceStatus;

	private int? adPlatformOS;

	private double? exactRotio;

	private double? phraseRotio;

	private double? abroadRotio;

	/// <summary>
	/// Every property is a plain pass-through to its field with no validation, so negative prices,
	/// NaN or empty names are stored exactly as given; NoInlining keeps each accessor a real call
	/// rather than letting the JIT fold it into the caller.
	/// </summary>
	public long? PlatId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return platId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			platId = value;
		}
	}

	public long? AccountId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return accountId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			accountId = value;
		}
	}

	public long? PlanId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return planId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			planId = value;
		}
	}

	public long? GroupId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return groupId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			groupId = value;
		}
	}

	public string GroupName
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return groupName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			groupName = value;
		}
	}

	public double? MaxPrice
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return maxPrice;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			maxPrice = value;
		}
	}

	public int? AdType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return adType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			adType = value;
		}
	}

	public string[] NegativeWords
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return negativeWords;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			negativeWords = value;
		}
	}

	public string[] ExactNegativeWords
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return exactNegativeWords;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			exactNegativeWords = value;
		}
	}

	public bool? Pause
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return pause;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			pause = value;
		}
	}

	public int? Status
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return status;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			status = value;
		}
	}

	public double? PriceRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return priceRatio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			priceRatio = value;
		}
	}

	public double? PcPriceRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return pcPriceRatio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			pcPriceRatio = value;
		}
	}

	public double? AccuPriceFactor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return accuPriceFactor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			accuPriceFactor = value;
		}
	}

	public double? WordPriceFactor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return wordPriceFactor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			wordPriceFactor = value;
		}
	}

	public double? WidePriceFactor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return widePriceFactor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			widePriceFactor = value;
		}
	}

	public int? MatchPriceStatus
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return matchPriceStatus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			matchPriceStatus = value;
		}
	}

	public int? AdPlatformOS
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return adPlatformOS;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			adPlatformOS = value;
		}
	}

	/// <summary>
	/// The three Rotio values are copied unchanged by ToInfo like the price factors; nothing clamps
	/// them, so a value such as 0 or -1 reaches GroupInfo as is.
	/// </summary>
	public double? ExactRotio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return exactRotio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			exactRotio = value;
		}
	}

	public double? PhraseRotio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return phraseRotio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			phraseRotio = value;
		}
	}

	public double? AbroadRotio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return abroadRotio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			abroadRotio = value;
		}
	}

	// The unit's URLs, tracking parameters and segment recommendation, which 028 UploadManager.Keywords
	// (RetrieveGroup) fills from GroupEditor; not passed on by ToInfo.
	public string PcFinalUrl { get; set; }

	public string MobileFinalUrl { get; set; }

	public string PcTrackParam { get; set; }

	public string MobileTrackParam { get; set; }

	public int? SegmentRecommendStatus { get; set; }

	/// <summary>
	/// Builds a new GroupInfo from this edit's group-level values, one member at a time; nullable
	/// values stay null when unset, and both word arrays are shared by reference rather than
	/// copied.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public GroupInfo ToInfo()
	{
		// Example: with GroupId = 5, MaxPrice = 1.2 and PlatId = 3, the result has GroupId 5 and
		// MaxPrice 1.2 while every member left unset, such as Pause, stays null; PlatId, AccountId
		// and Status are not part of the initializer.
		return new GroupInfo
		{
			PlanId = PlanId,
			GroupId = GroupId,
			GroupName = GroupName,
			MaxPrice = MaxPrice,
			NegativeWords = NegativeWords,
			ExactNegativeWords = ExactNegativeWords,
			Pause = Pause,
			PriceRatio = PriceRatio,
			PcPriceRatio = PcPriceRatio,
			AccuPriceFactor = AccuPriceFactor,
			WordPriceFactor = WordPriceFactor,
			WidePriceFactor = WidePriceFactor,
			MatchPriceStatus = MatchPriceStatus,
			AdPlatformOS = AdPlatformOS,
			ExactRotio = ExactRotio,
			PhraseRotio = PhraseRotio,
			AbroadRotio = AbroadRotio,
			AdType = AdType
		};
	}
}
