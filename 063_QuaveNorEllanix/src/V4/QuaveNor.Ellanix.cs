/*
 * Defines serializable data holders for account tokens, locally stored login entries, report date
 * ranges, user sessions and a single on/off flag, all built from auto-implemented properties with
 * no shared state or required call order. Two classes build equality from their ToString text:
 * MAccountTokenItem compares only PlatId and AccId, and MLocalItem compares only un, so other
 * properties never affect equality or hashing. MReportConfig alone holds formatting logic, turning
 * its two dates into one range string.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix.V4
{
	/// <summary>
	/// An item is identified by the pair PlatId and AccId alone; names, credentials and tokens are
	/// ignored by Equals and GetHashCode.
	/// </summary>
	[Serializable]
	public class MAccountTokenItem
	{
		public int PlatId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public long AccId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string AccName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public long ParId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string ParName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string LoginName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string LoginPwd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int Status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string AppKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string AToken
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int AR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string APK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			// Null or any object that is not a MAccountTokenItem compares unequal.
			if (!(obj is MAccountTokenItem mAccountTokenItem))
			{
				return false;
			}
			// Comparing rendered text means items with PlatId 3 and AccId 42 are equal even when
			// their names or tokens differ, since both render as PlatId:3:AccId:42.
			return ToString() == mAccountTokenItem.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// Hashing the same string that Equals compares keeps hash and equality consistent for
			// dictionaries and sets; changing PlatId or AccId after insertion changes the hash, so
			// such an item can no longer be found.
			return ToString().GetHashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// This text is the identity key for Equals and GetHashCode, so changing its format or
			// fields changes which items count as equal.
			return $"PlatId:{PlatId}:AccId:{AccId}";
		}
	}
	/// <summary>
	/// Holds a start and end date with no check that the start comes before the end.
	/// </summary>
	[Serializable]
	public class MaterialReportItem
	{
		public DateTime StartDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public DateTime EndDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}
	}
	/// <summary>
	/// Same shape as MaterialReportItem; the two types are unrelated, so one cannot be assigned to
	/// the other.
	/// </summary>
	[Serializable]
	public class AnxinReportItem
	{
		public DateTime StartDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public DateTime EndDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}
	}
	/// <summary>
	/// Equality and hashing use only un, so two entries with the same un are treated as the same
	/// entry whatever their ids or flags.
	/// </summary>
	[Serializable]
	public class MLocalItem
	{
		public string un
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string up
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public long UmainId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public long UserId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public bool IsAutoLogin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public bool IsRemeberPwd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public DateTime LoginDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int UserType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string UnionId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public bool IsUserDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Returns un unchanged, so the result is null while un is unset.
			return un;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// The null-conditional falls back to 0 when un is null, so an entry without un hashes
			// without throwing.
			return ToString()?.GetHashCode() ?? 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			if (obj is MLocalItem other)
			{
				// string.Equals treats two nulls as equal, so two entries that both lack un
				// compare equal.
				return string.Equals(other.ToString(), ToString());
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MLocalItem()
		{
			// Both flags start true instead of the bool default false, so a caller must clear them
			// explicitly to turn them off.
			IsAutoLogin = true;
			IsRemeberPwd = true;
		}
	}
	/// <summary>
	/// Holds the date range and options for a report; only startDate and endDate feed GetDataRange.
	/// </summary>
	[Serializable]
	public class MReportConfig
	{
		public DateTime startDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public DateTime endDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public bool isMomRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int dateType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The compare dates are nullable, so a config can exist without a comparison range;
		/// GetDataRange ignores them.
		/// </summary>
		public DateTime? startCompareDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public DateTime? endCompareDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetDataRange()
		{
			try
			{
				// Joins both dates as year-month-day text with @@ between them, giving a string
				// shaped like YYYY-MM-DD@@YYYY-MM-DD; the time of day is dropped.
				return startDate.ToString("yyyy-MM-dd") + "@@" + endDate.ToString("yyyy-MM-dd");
			}
			catch (Exception e)
			{
				// Any exception is logged under the method's name instead of being thrown.
				mlog4netSdkV4.Get().Error("MReportConfig.GetDataRange", e);
				// Callers get an empty string instead of an exception, so they must treat an empty
				// result as a failed range.
				return "";
			}
		}
	}
	/// <summary>
	/// Has no equality override, so two instances compare by reference even when every property
	/// matches.
	/// </summary>
	[Serializable]
	public class MUserSessionItem
	{
		public long UserId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public long UmainId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public long GroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int UserType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string SessionID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string Accesstoken
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string LoginName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string LoginPwd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string Mobile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}
	}
	/// <summary>
	/// Wraps a single flag, which is false on a new instance until set.
	/// </summary>
	[Serializable]
	public class FollowPlatformRunItem
	{
		public bool IsFollowPlatformRun
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}
	}
}
