/*
 * Carries an array of ids together with their id kind and a style number.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model;

[Serializable]
public class ComponentList
{
	public long[] Ids { get; set; }

	public EIdType IdType { get; set; }

	public int Style { get; set; }

	/// <summary>
	/// Sets IdType to Component by default; an object initializer that sets IdType runs afterwards
	/// and overrides it.
	/// </summary>
	public ComponentList()
	{
		IdType = EIdType.Component;
	}
}
