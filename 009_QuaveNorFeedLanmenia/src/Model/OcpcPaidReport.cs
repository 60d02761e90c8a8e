/*
 * Holds one row of paid-report data tied to a date, a group and a plan: seven-day consume,
 * conversion, ratio and cost figures, plus a paid type, state, amounts, rate and reason. It has no
 * logic of its own. Every member is an auto-property whose getter and setter are marked
 * NoInlining, so the JIT keeps each read and write as a real method call.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class OcpcPaidReport
    {
        /// <summary>
        /// Date is a DateTime, so it carries a time of day and a Kind besides the calendar day, and
        /// it is DateTime.MinValue until set.
        /// </summary>
        public DateTime Date { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public long GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string GroupName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public long PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string PlanName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The paid date range is a plain string, not two dates, so nothing here parses or checks
        /// its format.
        /// </summary>
        public string PaidDateRange { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double SevenDayConsume { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// SevenDayConversion is an int count, while the consume, ratio and cost figures beside it
        /// are doubles.
        /// </summary>
        public int SevenDayConversion { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double SevenDayRatio { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double SevenDayCost { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string PaidType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double AcceptAmount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string PaidState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double Amount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double PaidRate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string PaidReason { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
