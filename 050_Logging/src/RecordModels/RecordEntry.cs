/*
 * Holds one record's title, category, creation time and description in private fields, each read
 * and written through its own get/set pair that stores or returns the value unchanged, with no
 * checks.
 */
using System;
using System.Runtime.CompilerServices;

namespace RecordModels
{
	internal class RecordEntry
	{
		/// <summary>
		/// The attribute keeps every accessor a real call rather than inlined.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetTitle()
		{
			return this.title;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTitle(string o)
		{
			this.title = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetCategory()
		{
			return this.category;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCategory(string o)
		{
			this.category = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DateTime GetCreatedAt()
		{
			return this.createdAt;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCreatedAt(DateTime o)
		{
			this.createdAt = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetDescription()
		{
			return this.description;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDescription(string o)
		{
			this.description = o;
		}

		private string title;

		private string category;

		/// <summary>
		/// Stays DateTime.MinValue until SetCreatedAt runs; the string fields stay null until set.
		/// </summary>
		private DateTime createdAt;

		private string description;
	}
}
