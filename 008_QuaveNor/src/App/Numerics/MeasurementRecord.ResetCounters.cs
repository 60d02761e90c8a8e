/*
 * MeasurementRecord gets get/set pairs for nullable cost, rate and average values, plus a
 * clickCount setter, all as plain field reads and writes. It also gets ResetCounters, which writes
 * zero to a long run of long and double metrics, some through setters and some by direct field
 * assignment, and clears one label to an empty string. The nullable fields handled by these
 * accessors are zeroed near the end of ResetCounters. After a reset they hold 0 rather than null,
 * so HasValue is true for each of them.
 */
namespace App.Numerics
{
	internal partial class MeasurementRecord
	{
		/// <summary>
		/// Stores the argument in clickCount as is, so null is kept and no range is checked.
		/// NoInlining keeps this and every accessor below a real call that the JIT does not fold
		/// into its caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetClickCount(long? a)
		{
			clickCount = a;
		}

		/// <summary>
		/// Returns the current cost field unchanged. It is null until SetCost or ResetCounters
		/// writes to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetCost()
		{
			return cost;
		}

		/// <summary>
		/// Writes cost directly. ResetCounters also assigns cost itself, so anything added here is
		/// skipped on that direct write.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetCost(double? a)
		{
			cost = a;
		}

		/// <summary>
		/// Returns ctr as stored; nothing here computes it from clicks or impressions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetCtr()
		{
			return ctr;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetCtr(double? a)
		{
			ctr = a;
		}

		/// <summary>
		/// Returns cpc as stored; no derivation from cost and clicks happens here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetCpc()
		{
			return cpc;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetCpc(double? a)
		{
			cpc = a;
		}

		/// <summary>
		/// Returns cpm as stored, with no derivation in this accessor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetCpm()
		{
			return cpm;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetCpm(double? a)
		{
			cpm = a;
		}

		/// <summary>
		/// Reads completePlayRatio2, a different field from completePlayRatio, which ResetCounters
		/// zeroes separately. Code that wants the value seen through this getter must write
		/// completePlayRatio2 or call SetCompletePlayRatio.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetCompletePlayRatio()
		{
			return completePlayRatio2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetCompletePlayRatio(double? a)
		{
			completePlayRatio2 = a;
		}

		/// <summary>
		/// Reads completePlayCost2, not completePlayCost. ResetCounters assigns each of the two
		/// fields on its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetCompletePlayCost()
		{
			return completePlayCost2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetCompletePlayCost(double? a)
		{
			completePlayCost2 = a;
		}

		/// <summary>
		/// Returns retentionRate, which is separate from the retentions counter that ResetCounters
		/// zeroes directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetRetentionRate()
		{
			return retentionRate;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetRetentionRate(double? a)
		{
			retentionRate = a;
		}

		/// <summary>
		/// Returns keyBehavior with a capital B. ResetCounters also zeroes keybehavior in lower
		/// case with a long literal, and that is a separate field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetKeyBehavior()
		{
			return keyBehavior;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetKeyBehavior(double? a)
		{
			keyBehavior = a;
		}

		/// <summary>
		/// Returns avgPlayTime2, the double? value. ResetCounters also assigns the long literal 0L
		/// to avgPlayTime, a separate field not read here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public double? GetAvgPlayTime()
		{
			return avgPlayTime2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetAvgPlayTime(double? a)
		{
			avgPlayTime2 = a;
		}

		/// <summary>
		/// Runs straight through with no branches or early exit, assigning each listed field or
		/// setter in turn, and keeps no record of the previous values. If one of the called setters
		/// throws, every assignment after it is skipped and the record is left partly reset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ResetCounters()
		{
			SetLongMetric1(0L);
			SetLongMetric2(0L);
			SetLongMetric3(0L);
			SetDoubleMetric1(0.0);
			// Zeroes click directly. This is a different field from clickCount, which is set later
			// through SetClickCount.
			click = 0L;
			SetLongMetric4(0L);
			SetLongMetric5(0L);
			SetDoubleMetric2(0.0);
			// cost is zeroed here by direct assignment and again near the end through SetCost.
			// Both writes end with the same value, 0.0.
			cost = 0.0;
			SetDoubleMetric3(0.0);
			SetDoubleMetric4(0.0);
			SetDoubleMetric5(0.0);
			ctr = 0.0;
			SetDoubleMetric6(0.0);
			SetDoubleMetric7(0.0);
			SetDoubleMetric8(0.0);
			cpc = 0.0;
			SetDoubleMetric9(0.0);
			SetDoubleMetric10(0.0);
			SetDoubleMetric11(0.0);
			cpm = 0.0;
			SetDoubleMetric12(0.0);
			SetDoubleMetric13(0.0);
			SetDoubleMetric14(0.0);
			SetLongMetric6(0L);
			SetLongMetric7(0L);
			SetLongMetric8(0L);
			SetDoubleMetric15(0.0);
			SetLongMetric9(0L);
			SetLongMetric10(0L);
			SetLongMetric11(0L);
			SetDoubleMetric16(0.0);
			SetLongMetric12(0L);
			SetLongMetric13(0L);
			SetLongMetric14(0L);
			SetDoubleMetric17(0.0);
			SetLongMetric15(0L);
			SetLongMetric16(0L);
			SetLongMetric17(0L);
			SetDoubleMetric18(0.0);
			SetLongMetric18(0L);
			SetLongMetric19(0L);
			SetLongMetric20(0L);
			SetDoubleMetric19(0.0);
			SetLongMetric21(0L);
			SetLongMetric22(0L);
			SetLongMetric23(0L);
			SetDoubleMetric20(0.0);
			SetLongMetric24(0L);
			SetLongMetric25(0L);
			SetLongMetric26(0L);
			SetDoubleMetric21(0.0);
			SetLongMetric27(0L);
			SetLongMetric28(0L);
			SetLongMetric29(0L);
			SetDoubleMetric22(0.0);
			SetLongMetric30(0L);
			SetLongMetric31(0L);
			SetLongMetric32(0L);
			SetDoubleMetric23(0.0);
			SetDoubleMetric24(0.0);
			SetDoubleMetric25(0.0);
			SetDoubleMetric26(0.0);
			SetDoubleMetric27(0.0);
			SetLongMetric33(0L);
			SetLongMetric34(0L);
			SetLongMetric35(0L);
			SetDoubleMetric28(0.0);
			SetDoubleMetric29(0.0);
			SetDoubleMetric30(0.0);
			SetDoubleMetric31(0.0);
			SetDoubleMetric32(0.0);
			SetLongMetric36(0L);
			SetLongMetric37(0L);
			SetLongMetric38(0L);
			SetDoubleMetric33(0.0);
			SetDoubleMetric34(0.0);
			SetDoubleMetric35(0.0);
			SetDoubleMetric36(0.0);
			SetDoubleMetric37(0.0);
			SetLongMetric39(0L);
			SetLongMetric40(0L);
			SetLongMetric41(0L);
			SetDoubleMetric38(0.0);
			SetLongMetric42(0L);
			SetLongMetric43(0L);
			SetLongMetric44(0L);
			SetDoubleMetric39(0.0);
			SetLongMetric45(0L);
			SetLongMetric46(0L);
			SetLongMetric47(0L);
			SetDoubleValue01(0.0);
			SetDoubleValue02(0.0);
			SetDoubleValue03(0.0);
			SetDoubleValue04(0.0);
			SetDoubleValue05(0.0);
			SetLongValue01(0L);
			SetLongValue02(0L);
			SetLongValue03(0L);
			SetDoubleValue06(0.0);
			SetDoubleValue07(0.0);
			SetDoubleValue08(0.0);
			SetDoubleValue09(0.0);
			SetDoubleValue10(0.0);
			SetLongValue04(0L);
			SetLongValue05(0L);
			SetLongValue06(0L);
			SetDoubleValue112(0.0);
			SetDoubleValue122(0.0);
			SetDoubleValue13(0.0);
			SetDoubleValue14(0.0);
			SetDoubleValue15(0.0);
			SetLongValue07(0L);
			SetLongValue08(0L);
			SetLongValue09(0L);
			SetDoubleValue16(0.0);
			SetDoubleValue172(0.0);
			SetDoubleValue18(0.0);
			SetDoubleValue19(0.0);
			SetDoubleValue202(0.0);
			SetLongValue102(0L);
			SetLongValue11(0L);
			SetLongValue12(0L);
			SetDoubleValue21(0.0);
			SetDoubleValue222(0.0);
			SetDoubleValue232(0.0);
			SetDoubleValue24(0.0);
			SetDoubleValue25(0.0);
			SetLongValue132(0L);
			SetLongValue14(0L);
			SetLongValue152(0L);
			SetDoubleValue26(0.0);
			SetDoubleValue272(0.0);
			SetDoubleValue282(0.0);
			SetDoubleValue29(0.0);
			SetDoubleValue30(0.0);
			SetLongMetric48(0L);
			SetLongMetric49(0L);
			SetLongMetric50(0L);
			SetDoubleMetric40(0.0);
			SetLongMetric51(0L);
			SetLongMetric52(0L);
			SetLongMetric53(0L);
			SetDoubleMetric41(0.0);
			SetDoubleMetric42(0.0);
			SetDoubleMetric43(0.0);
			SetDoubleMetric44(0.0);
			SetDoubleMetric45(0.0);
			SetLongMetric54(0L);
			SetLongMetric55(0L);
			SetLongMetric56(0L);
			SetDoubleMetric46(0.0);
			SetDoubleMetric47(0.0);
			SetDoubleMetric48(0.0);
			SetDoubleMetric49(0.0);
			SetDoubleMetric50(0.0);
			// retentions and the later keybehavior assignment are direct writes of long zeros,
			// separate from the retentionRate and keyBehavior nullable fields handled at the end.
			retentions = 0L;
			SetLongMetric57(0L);
			SetLongMetric58(0L);
			SetDoubleMetric51(0.0);
			SetDoubleMetric52(0.0);
			SetDoubleMetric53(0.0);
			SetDoubleMetric54(0.0);
			SetDoubleMetric55(0.0);
			keybehavior = 0L;
			SetLongMetric59(0L);
			SetLongMetric60(0L);
			SetDoubleMetric56(0.0);
			SetDoubleMetric57(0.0);
			SetDoubleMetric58(0.0);
			SetDoubleMetric59(0.0);
			SetDoubleMetric60(0.0);
			SetLongMetric61(0L);
			SetLongMetric62(0L);
			SetLongMetric63(0L);
			SetDoubleMetric61(0.0);
			SetDoubleMetric62(0.0);
			SetDoubleMetric63(0.0);
			SetDoubleMetric64(0.0);
			SetDoubleMetric65(0.0);
			SetLongMetric64(0L);
			SetLongValue1(0L);
			SetLongValue2(0L);
			SetDoubleValue1(0.0);
			SetDoubleValue2(0.0);
			SetDoubleValue3(0.0);
			SetDoubleValue4(0.0);
			SetDoubleValue5(0.0);
			SetLongValue3(0L);
			SetLongValue4(0L);
			SetLongValue5(0L);
			SetDoubleValue6(0.0);
			SetDoubleValue7(0.0);
			SetDoubleValue8(0.0);
			SetDoubleValue9(0.0);
			SetDoubleValue102(0.0);
			SetLongValue6(0L);
			SetLongValue7(0L);
			SetLongValue8(0L);
			SetDoubleValue11(0.0);
			SetDoubleValue12(0.0);
			SetDoubleValue132(0.0);
			SetDoubleValue142(0.0);
			SetDoubleValue152(0.0);
			SetLongValue9(0L);
			SetLongValue10(0L);
			SetLongValue112(0L);
			SetDoubleValue162(0.0);
			SetDoubleValue17(0.0);
			SetDoubleValue182(0.0);
			SetDoubleValue192(0.0);
			SetDoubleValue20(0.0);
			SetLongValue122(0L);
			SetLongValue13(0L);
			SetLongValue142(0L);
			SetDoubleValue212(0.0);
			SetDoubleValue22(0.0);
			SetDoubleValue23(0.0);
			SetDoubleValue242(0.0);
			SetDoubleValue252(0.0);
			SetLongValue15(0L);
			SetLongValue16(0L);
			SetLongValue17(0L);
			SetDoubleValue262(0.0);
			SetDoubleValue27(0.0);
			SetDoubleValue28(0.0);
			SetPlayRatioMorning(0.0);
			SetPlayRatioEvening(0.0);
			// completePlayCount and the completePlayRatio assignment that follows soon after are
			// direct field writes. The similarly named completePlayRatio2 is cleared only through
			// SetCompletePlayRatio at the end.
			completePlayCount = 0L;
			SetCountEvening(0L);
			SetCountNight(0L);
			SetCostMorning(0.0);
			completePlayRatio = 0.0;
			SetRatioWeekend(0.0);
			SetRatioWeekday(0.0);
			SetCostEvening(0.0);
			// playCount1 through playCount4 are zeroed directly, one in each group of four steps,
			// among the per-period count and cost setters.
			playCount1 = 0L;
			SetCountWeekday(0L);
			SetCountYearly(0L);
			SetCostNight(0.0);
			playCount2 = 0L;
			SetCountQuarterly(0L);
			SetCountSeasonal(0L);
			SetCostWeekend(0.0);
			playCount3 = 0L;
			SetCountSecondary(0L);
			SetCountTertiary(0L);
			SetCostWeekday(0.0);
			playCount4 = 0L;
			SetCountPending(0L);
			SetCountFailed(0L);
			SetCostYearly(0.0);
			// avgPlayTime takes a long zero here, while the avgPlayTime2 value behind
			// GetAvgPlayTime is set to 0.0 by the final call.
			avgPlayTime = 0L;
			SetTimeMorning(0L);
			SetTimeEvening(0L);
			SetCostMonthly(0.0);
			completePlayCost = 0.0;
			SetCostSeasonal(0.0);
			SetCostRegional(0.0);
			SetCostSecondary(0.0);
			SetTimeNight(0L);
			SetTimeWeekend(0L);
			SetTimeWeekday(0L);
			SetRatioYearly(0.0);
			SetRatioMonthly(0.0);
			SetRatioQuarterly(0.0);
			SetRatioSeasonal(0.0);
			SetRatioRegional(0.0);
			// This is the only non-numeric value reset; every other step writes 0L or 0.0.
			SetLabelPrimary(string.Empty);
			SetTimeSecondary(0L);
			SetTimeTertiary(0L);
			// From here to the end, every step calls an accessor defined above. SetClickCount(0L)
			// converts the long literal to long? and stores it, so clickCount ends as 0, not null.
			SetClickCount(0L);
			// These four calls repeat the direct zeroing of cost, ctr, cpc and cpm done earlier in
			// the method. For example, GetCost() returns 0.0 after a reset whichever of the two
			// writes is kept.
			SetCost(0.0);
			SetCtr(0.0);
			SetCpc(0.0);
			SetCpm(0.0);
			// Clears the fields that have a 2 suffix, plus retentionRate and keyBehavior, through
			// their setters. For these fields the zeroing is done only here.
			SetCompletePlayRatio(0.0);
			SetCompletePlayCost(0.0);
			SetRetentionRate(0.0);
			SetKeyBehavior(0.0);
			// The 0.0 stored here is what GetAvgPlayTime returns after a reset. It is separate
			// from the 0L written to avgPlayTime above.
			SetAvgPlayTime(0.0);
		}
	}
}
