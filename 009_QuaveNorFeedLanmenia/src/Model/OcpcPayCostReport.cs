/*
 * Holds one account's paid consumption for a date, as three NoInlining auto-properties with no
 * logic.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class OcpcPayCostReport
    {
        public DateTime Date { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public long AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// PaidConsume is a double, so totals over many rows can pick up floating-point rounding.
        /// </summary>
        public double PaidConsume { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
