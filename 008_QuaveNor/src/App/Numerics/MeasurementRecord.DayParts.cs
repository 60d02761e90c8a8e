/*
 * Exposes a record's per-period play counts, ratios, costs, times and labels through paired
 * Get/Set methods and a few properties, each of which reads or writes exactly one field with no
 * conversion, validation or side effect. Null passes through in both directions, so a null stored
 * by a setter comes back unchanged from its getter, and callers must handle the absent case
 * themselves. Every method and accessor carries NoInlining, so the JIT keeps each one as a
 * separate call rather than folding the field access into its caller. Several members touch a
 * field whose name differs from the member's own, so the field in the body shows which value
 * changes. No call order is required, since no member depends on another.
 */
namespace App.Numerics
{
    using System.Runtime.CompilerServices;

    internal partial class MeasurementRecord
    {
        /// <summary>
        /// Returns playRatioMorning as stored, including null when nothing has been set; no range
        /// is enforced, so a value such as 1.5 or -0.2 comes back exactly as it was written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetPlayRatioMorning()
        {
            return this.playRatioMorning;
        }

        /// <summary>
        /// Overwrites the morning ratio without checks: null clears it, a later call replaces an
        /// earlier one, and double.NaN is stored and returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPlayRatioMorning(double? value)
        {
            this.playRatioMorning = value;
        }

        /// <summary>
        /// The evening ratio lives in its own field, so setting the morning ratio never changes
        /// what this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetPlayRatioEvening()
        {
            return this.playRatioEvening;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPlayRatioEvening(double? value)
        {
            this.playRatioEvening = value;
        }

        /// <summary>
        /// Both accessors use countMorning, so assigning completePlayCount changes the morning
        /// count, and reading it returns that same count.
        /// </summary>
        public long? completePlayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.countMorning;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.countMorning = value;
            }
        }

        /// <summary>
        /// Returns countEvening alone and adds no morning value. With countMorning 5 and
        /// countEvening 3 the result is 3, and it is null whenever countEvening is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountMorningOrEvening()
        {
            return this.countEvening;
        }

        /// <summary>
        /// Writes countEvening, the field that GetCountMorningOrEvening reads, so a value set here
        /// is what that getter returns next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountEvening(long? value)
        {
            this.countEvening = value;
        }

        /// <summary>
        /// The night count is kept apart from the morning and evening counts, and nothing here
        /// keeps the three in step with any total.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountNight()
        {
            return this.countNight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountNight(long? value)
        {
            this.countNight = value;
        }

        /// <summary>
        /// Costs are double?, so they are binary floating point. Sums built from values read here
        /// can show rounding, for example 0.1 + 0.2 giving 0.30000000000000004.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostMorning()
        {
            return this.costMorning;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostMorning(double? value)
        {
            this.costMorning = value;
        }

        /// <summary>
        /// Both accessors use ratioNight, so setting completePlayRatio to 0.4 makes 0.4 the value
        /// held in ratioNight.
        /// </summary>
        public double? completePlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ratioNight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ratioNight = value;
            }
        }

        /// <summary>
        /// Weekend and weekday ratios are separate fields, and nothing ties their sum to 1, so 0.7
        /// and 0.7 can both be stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetRatioWeekend()
        {
            return this.ratioWeekend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRatioWeekend(double? value)
        {
            this.ratioWeekend = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetRatioWeekday()
        {
            return this.ratioWeekday;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRatioWeekday(double? value)
        {
            this.ratioWeekday = value;
        }

        /// <summary>
        /// Stores and returns costEvening unchanged, and negative amounts are accepted as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostEvening()
        {
            return this.costEvening;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostEvening(double? value)
        {
            this.costEvening = value;
        }

        /// <summary>
        /// Both accessors use countWeekend, so assigning 12 to playCount1 sets the weekend count to
        /// 12.
        /// </summary>
        public long? playCount1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.countWeekend;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.countWeekend = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountWeekday()
        {
            return this.countWeekday;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountWeekday(long? value)
        {
            this.countWeekday = value;
        }

        /// <summary>
        /// The setter does no arithmetic, so no overflow can arise here. Any long from
        /// long.MinValue to long.MaxValue, or null, is stored as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountYearly()
        {
            return this.countYearly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountYearly(long? value)
        {
            this.countYearly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostNight()
        {
            return this.costNight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostNight(double? value)
        {
            this.costNight = value;
        }

        /// <summary>
        /// Both accessors use countMonthly, so setting playCount2 to null clears the monthly count.
        /// </summary>
        public long? playCount2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.countMonthly;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.countMonthly = value;
            }
        }

        /// <summary>
        /// Returns countQuarterly as stored. It is independent of the monthly count reached through
        /// playCount2, so no quarterly total is derived from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountQuarterly()
        {
            return this.countQuarterly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountQuarterly(long? value)
        {
            this.countQuarterly = value;
        }

        /// <summary>
        /// Seasonal counts are read straight from countSeasonal with no defaulting, so an unset
        /// value returns null rather than 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountSeasonal()
        {
            return this.countSeasonal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountSeasonal(long? value)
        {
            this.countSeasonal = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostWeekend()
        {
            return this.costWeekend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostWeekend(double? value)
        {
            this.costWeekend = value;
        }

        public long? playCount3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // playCount3 is stored in the field playCount3Store; the numbered playCount properties
                // do not follow one naming pattern for their backing fields.
                return this.playCount3Store;
            }
            // Writes the same field the getter reads, so assigning 7 to playCount3 makes 7 the
            // value read back.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.playCount3Store = value;
            }
        }

        /// <summary>
        /// The secondary and tertiary counts are separate fields with no ordering rule between
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountSecondary()
        {
            return this.countSecondary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountSecondary(long? value)
        {
            this.countSecondary = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountTertiary()
        {
            return this.countTertiary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountTertiary(long? value)
        {
            this.countTertiary = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostWeekday()
        {
            return this.costWeekday;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostWeekday(double? value)
        {
            this.costWeekday = value;
        }

        /// <summary>
        /// Both accessors use countArchived, so playCount4 and the archived count are one stored
        /// value.
        /// </summary>
        public long? playCount4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.countArchived;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.countArchived = value;
            }
        }

        /// <summary>
        /// Pending and failed counts are stored independently. Pending 4 and failed 9 can sit
        /// beside any other count, because nothing here checks them against one another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountPending()
        {
            return this.countPending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountPending(long? value)
        {
            this.countPending = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetCountFailed()
        {
            return this.countFailed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCountFailed(long? value)
        {
            this.countFailed = value;
        }

        /// <summary>
        /// Returns costYearly without summing the monthly, quarterly or seasonal costs, so it
        /// reflects only what was last assigned to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostYearly()
        {
            return this.costYearly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostYearly(double? value)
        {
            this.costYearly = value;
        }

        public long? avgPlayTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // avgPlayTime is stored in the field avgPlayTimeStore. It is a long?, so any fractional
                // average is lost before it reaches here; a value of 12.7 must already have been
                // rounded or truncated by whoever sets it.
                return this.avgPlayTimeStore;
            }
            // Accepts any long, including 0 or negative values, and null clears the stored
            // average.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.avgPlayTimeStore = value;
            }
        }

        /// <summary>
        /// Times are whole numbers held as long?. Nothing here converts or checks them, so a
        /// negative time is kept and returned as written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeMorning()
        {
            return this.timeMorning;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeMorning(long? value)
        {
            this.timeMorning = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeEvening()
        {
            return this.timeEvening;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeEvening(long? value)
        {
            this.timeEvening = value;
        }

        /// <summary>
        /// Returns costMonthly directly. It is not derived from any other cost field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostMonthly()
        {
            return this.costMonthly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostMonthly(double? value)
        {
            this.costMonthly = value;
        }

        /// <summary>
        /// Both accessors use costQuarterly, so assigning completePlayCost replaces the quarterly
        /// cost and reading it returns that cost.
        /// </summary>
        public double? completePlayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.costQuarterly;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.costQuarterly = value;
            }
        }

        /// <summary>
        /// Seasonal, regional and secondary costs are three unrelated fields, each read and written
        /// only through its own pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostSeasonal()
        {
            return this.costSeasonal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostSeasonal(double? value)
        {
            this.costSeasonal = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostRegional()
        {
            return this.costRegional;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostRegional(double? value)
        {
            this.costRegional = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetCostSecondary()
        {
            return this.costSecondary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCostSecondary(double? value)
        {
            this.costSecondary = value;
        }

        /// <summary>
        /// Returns timeNight as stored. The night time does not depend on the night count or ratio.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeNight()
        {
            return this.timeNight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeNight(long? value)
        {
            this.timeNight = value;
        }

        /// <summary>
        /// Weekend and weekday times are separate fields, so nothing here requires them to add up
        /// to any overall time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeWeekend()
        {
            return this.timeWeekend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeWeekend(long? value)
        {
            this.timeWeekend = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeWeekday()
        {
            return this.timeWeekday;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeWeekday(long? value)
        {
            this.timeWeekday = value;
        }

        /// <summary>
        /// Ratios for yearly, monthly, quarterly, seasonal and regional periods are each stored as
        /// given. None is computed from counts, so a ratio can disagree with the counts it seems to
        /// describe.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetRatioYearly()
        {
            return this.ratioYearly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRatioYearly(double? value)
        {
            this.ratioYearly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetRatioMonthly()
        {
            return this.ratioMonthly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRatioMonthly(double? value)
        {
            this.ratioMonthly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetRatioQuarterly()
        {
            return this.ratioQuarterly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRatioQuarterly(double? value)
        {
            this.ratioQuarterly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetRatioSeasonal()
        {
            return this.ratioSeasonal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRatioSeasonal(double? value)
        {
            this.ratioSeasonal = value;
        }

        /// <summary>
        /// The regional ratio and regional cost are separate fields, and setting one leaves the
        /// other untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? GetRatioRegional()
        {
            return this.ratioRegional;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRatioRegional(double? value)
        {
            this.ratioRegional = value;
        }

        /// <summary>
        /// Labels are string references stored and returned as given. Null and empty strings both
        /// pass through, and because strings are immutable, the caller's string cannot change after
        /// it is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLabelPrimary()
        {
            return this.labelPrimary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelPrimary(string value)
        {
            this.labelPrimary = value;
        }

        /// <summary>
        /// Returns timeSecondary as stored, independent of the secondary count and secondary cost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeSecondary()
        {
            return this.timeSecondary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeSecondary(long? value)
        {
            this.timeSecondary = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLabelSecondary()
        {
            return this.labelSecondary;
        }

        /// <summary>
        /// Replaces labelSecondary without trimming or checking length, so whitespace-only text is
        /// kept exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelSecondary(string value)
        {
            this.labelSecondary = value;
        }

        /// <summary>
        /// The tertiary time is kept apart from the tertiary count, so changing one leaves the
        /// other as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeTertiary()
        {
            return this.timeTertiary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimeTertiary(long? value)
        {
            this.timeTertiary = value;
        }

        /// <summary>
        /// Returns the clickCount field, so the value read here is whatever clickCount currently
        /// holds, including null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long? GetTimeArchived()
        {
            return this.clickCount;
        }
    }
}
