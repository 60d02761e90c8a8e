/*
 * Row models for two more grids derived from ExGridMemItem. GridQueryItem holds a long ID, a name
 * and a long count. GridTargetTemplateItem holds an int ID, a name and a unit count. Both resolve
 * column values by comparing the requested name against ResourceStrings text, and both key rows by
 * their ID written as a decimal string.
 */
using Prilarix.ExControl;
using System.Runtime.CompilerServices;
using StringResources;

namespace Prilarix.KuaiShou.Client.Controls;

public class GridQueryItem : ExGridMemItem
{
	private long id;

	private string name;

	private long count;

	public long Id
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return id;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			id = value;
		}
	}

	public string Name
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			name = value;
		}
	}

	public long Count
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			count = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object GetColumnValue(string aColumnName)
	{
		// The Id and Name columns use the same resource entries as GridTargetTemplateItem, so both
		// grids share those column titles, and only the third column differs.
		if (aColumnName == ResourceStrings.Get(21958))
		{
			return Id;
		}
		if (aColumnName == ResourceStrings.Get(18506))
		{
			return Name;
		}
		if (aColumnName == ResourceStrings.Get(31990))
		{
			return Count;
		}
		// A name that matches none of the three columns returns null rather than throwing.
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetKey()
	{
		return Id.ToString();
	}
}
public class GridTargetTemplateItem : ExGridMemItem
{
	/// <summary>
	/// This is an int, unlike the long ID in GridQueryItem, so a template row cannot hold IDs above
	/// int.MaxValue.
	/// </summary>
	private int id;

	private string name;

	private int unitCount;

	public int Id
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return id;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			id = value;
		}
	}

	public string Name
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			name = value;
		}
	}

	public int UnitCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return unitCount;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			unitCount = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object GetColumnValue(string aColumnName)
	{
		if (aColumnName == ResourceStrings.Get(21958))
		{
			return Id;
		}
		if (aColumnName == ResourceStrings.Get(18506))
		{
			return Name;
		}
		if (aColumnName == ResourceStrings.Get(48706))
		{
			// UnitCount is returned as a boxed int.
			return UnitCount;
		}
		return null;
	}

	/// <summary>
	/// The key is the int ID as text, so Id 7 gives "7". This is the same text a GridQueryItem with
	/// Id 7 would produce.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetKey()
	{
		return Id.ToString();
	}
}
