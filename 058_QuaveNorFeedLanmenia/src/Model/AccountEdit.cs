/*
 * Serializable data holder carrying an account id, a budget and an optional force flag. Each
 * property only reads or writes its backing field, and every accessor is marked NoInlining so the
 * JIT keeps it as a separate call.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
	[Serializable]
	public class AccountEdit
	{
		private long accountId;

		private double budget;

		/// <summary>
		/// Nullable, so an unset flag (null) can be told apart from an explicit false.
		/// </summary>
		private bool? force;

		public long AccountId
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

		public double Budget
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return budget;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				budget = value;
			}
		}

		public bool? Force
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return force;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				force = value;
			}
		}
	}
}
