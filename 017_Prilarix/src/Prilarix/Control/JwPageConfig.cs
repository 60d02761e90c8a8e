/*
 * Holds a page's key, title, description and content as plain settable state; each property only
 * reads or writes its backing field, with no checks or derived values.
 */
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Control;

/// <summary>
/// Serialization with this attribute stores the private fields, so renaming them changes the
/// serialized shape.
/// </summary>
[Serializable]
public class JwPageConfig
{
	private string key;

	private string title;

	private string description;

	private JwPageContent content;

	public string Key
	{
		// NoInlining keeps every accessor a real call instead of letting the JIT inline it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return key;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			key = value;
		}
	}

	public string Title
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return title;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			title = value;
		}
	}

	public string Description
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return description;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			description = value;
		}
	}

	public JwPageContent Content
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return content;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			content = value;
		}
	}

	/// <summary>
	/// Fields stay at their defaults, null for the strings, until set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public JwPageConfig()
	{
	}
}
