/*
 * Rebuilds this table's hourly report rows for one hour window by reading two source tables and
 * writing the combined result back in one delete-then-insert run. GetDate is checked first, and
 * then two grouped, summed subqueries are built: one over tableMain keyed by the A side of
 * groupColumns and one over tableConv keyed by the B side. Both use the same device, day range and
 * hour range. The subqueries are left-joined on the join pairs, and an outer select passes the
 * sums through and adds rate and cost-per-unit columns. When dbIndex.Plat is 8, a wider set of
 * metrics is added at each stage, so the select list and the destination list must be kept in the
 * same order. UpdateKey is stored only after the delete and insert have returned.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    #region 投放-转化分时报告
    public partial class TableReportConvertStatis : Table
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so it keeps its own
        /// frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectState OnSelectHour(TableReport tableMain, TableReportConvert tableConv, ColumnPair[] join,
            ColumnPair[] groupColumns, DBIndex dbIndex, int shour, int ehour)
        {
            // Filled by GetDate and only copied to this.UpdateKey after the delete and insert have
            // run.
            string UpdateKey;
            // The call's result is stored in the SelectState member, so callers can read how the
            // last run ended. This method only reads SelectDate, so SelectDate must already hold
            // the device and day range when the filters below are built.
            SelectState = GetDate(tableMain, dbIndex, out UpdateKey);
            // Only a failure ends the call: the hour range is not part of the key, so an unchanged
            // key (Already) still rebuilds.
            if (SelectState == SelectState.Error)
            {
                // On Error nothing has been deleted or inserted yet, and the UpdateKey member
                // keeps its previous value.
                return SelectState;
            }
            // Select list of the inner tableMain query: first the group key columns, then the SUM
            // aggregates added below.
            System.Collections.Generic.List<SqlColumn> columns = new System.Collections.Generic.List<SqlColumn>();
            // Raw Column objects for the GROUP BY of the tableMain subquery, one slot per
            // groupColumns entry.
            Column[] groupMainByColumns = new Column[groupColumns.Length];
            // Select list of the inner tableConv query, built the same way as the tableMain list
            // but from each pair's B side.
            System.Collections.Generic.List<SqlColumn> columns2 = new System.Collections.Generic.List<SqlColumn>();
            // GROUP BY columns for the tableConv subquery, matching groupMainByColumns position by
            // position.
            Column[] groupConvByColumns = new Column[groupColumns.Length];
            // Destination key columns in this table. Each is looked up by the name of a pair's A
            // side, so this table needs a column with each such name. The list is later put at the
            // front of the insert list.
            System.Collections.Generic.List<SqlColumn> columns3 = new System.Collections.Generic.List<SqlColumn>();

            // Each groupColumns entry fills slot i of all five collections, so every position
            // refers to the same key across the main side, the conv side and the destination.
            for (var i = 0; i < groupColumns.Length; i++)
            {
                columns3.Add(this[groupColumns[i].ColumnA.Name]);
                // Each key column is aliased to its own name so the derived table exposes it under
                // that name. The join-side lookup into tableMainNew finds columns by this name.
                columns.Add(groupColumns[i].ColumnA.As(groupColumns[i].ColumnA.Name));
                // The conv-side key is aliased the same way, so tableConvNew can later be indexed
                // by the B column's name.
                columns2.Add(groupColumns[i].ColumnB.As(groupColumns[i].ColumnB.Name));
                groupMainByColumns[i] = groupColumns[i].ColumnA.Column;
                groupConvByColumns[i] = groupColumns[i].ColumnB.Column;
            }

            // nameof yields the identifier text, so nameof(Display) aliases the sum as "Display".
            // The outer select looks up derived columns by these same strings, and they also match
            // this table's column names.
            columns.Add(tableMain.Display.SUM().As(nameof(Display)));
            columns.Add(tableMain.Click.SUM().As(nameof(Click)));
            columns.Add(tableMain.Cost.SUM().As(nameof(Cost)));
            // The extra metric sums exist only when Plat is 8. The outer select list and the
            // destination list check the same condition, and all three checks must stay in step or
            // the lists will no longer line up.
            if (dbIndex.Plat == 8)
            {
                columns.Add(tableMain.DeepBindingConversion.SUM().As(nameof(DeepBindingConversion)));
                columns.Add(tableMain.BindingConversion.SUM().As(nameof(BindingConversion)));
                columns.Add(tableMain.DownloadCreate_conversion.SUM().As(nameof(DownloadCreate_conversion)));
                columns.Add(tableMain.Downloaded_conversion.SUM().As(nameof(Downloaded_conversion)));
                columns.Add(tableMain.Activate_conversion.SUM().As(nameof(Activate_conversion)));
                columns.Add(tableMain.CompleteRegistrationApi_conversion.SUM().As(nameof(CompleteRegistrationApi_conversion)));
                columns.Add(tableMain.AddToCartApi_conversion.SUM().As(nameof(AddToCartApi_conversion)));
                columns.Add(tableMain.PurchaseApi_conversion.SUM().As(nameof(PurchaseApi_conversion)));
                columns.Add(tableMain.Retained_conversion.SUM().As(nameof(Retained_conversion)));
                columns.Add(tableMain.ViewContent_conversion.SUM().As(nameof(ViewContent_conversion)));
                columns.Add(tableMain.Search_conversion.SUM().As(nameof(Search_conversion)));
                columns.Add(tableMain.FormSubmit_conversion.SUM().As(nameof(FormSubmit_conversion)));
                columns.Add(tableMain.Phone_conversion.SUM().As(nameof(Phone_conversion)));
                columns.Add(tableMain.Download_conversion.SUM().As(nameof(Download_conversion)));
                columns.Add(tableMain.AddToCart_conversion.SUM().As(nameof(AddToCart_conversion)));
                columns.Add(tableMain.AddToWishlist_conversion.SUM().As(nameof(AddToWishlist_conversion)));
                columns.Add(tableMain.InitiateCheckout_conversion.SUM().As(nameof(InitiateCheckout_conversion)));
                columns.Add(tableMain.Purchase_conversion.SUM().As(nameof(Purchase_conversion)));
                columns.Add(tableMain.CompleteRegistration_conversion.SUM().As(nameof(CompleteRegistration_conversion)));
                columns.Add(tableMain.Consult_conversion.SUM().As(nameof(Consult_conversion)));
                columns.Add(tableMain.Other_conversion.SUM().As(nameof(Other_conversion)));
                // Scheme and attached-creative counts are summed in the same way as the conversion
                // counts above them.
                columns.Add(tableMain.Scheme_schemeNum.SUM().As(nameof(Scheme_schemeNum)));
                columns.Add(tableMain.AttachCreative_phoneClick.SUM().As(nameof(AttachCreative_phoneClick)));
                columns.Add(tableMain.AttachCreative_formSubmit.SUM().As(nameof(AttachCreative_formSubmit)));
                columns.Add(tableMain.SevenDayConsume.SUM().As(nameof(SevenDayConsume)));
                columns.Add(tableMain.SevenDayConversion.SUM().As(nameof(SevenDayConversion)));
                columns.Add(tableMain.SevenDayCostState.SUM().As(nameof(SevenDayCostState)));
                columns.Add(tableMain.SevenDayDeepConversion.SUM().As(nameof(SevenDayDeepConversion)));
                columns.Add(tableMain.DayCostState.SUM().As(nameof(DayCostState)));
                columns.Add(tableMain.AcceptAmount.SUM().As(nameof(AcceptAmount)));
                columns.Add(tableMain.PaidState.SUM().As(nameof(PaidState)));
                columns.Add(tableMain.Amount.SUM().As(nameof(Amount)));
                columns.Add(tableMain.PaidRate.SUM().As(nameof(PaidRate)));

                // Video play counts at each completion level, plus total view time, are summed
                // here and later turned into per-play rates.
                columns.Add(tableMain.Video_playNum.SUM().As(nameof(Video_playNum)));
                columns.Add(tableMain.Video_effectPlayNum.SUM().As(nameof(Video_effectPlayNum)));
                columns.Add(tableMain.Video_p25PlayNum.SUM().As(nameof(Video_p25PlayNum)));
                columns.Add(tableMain.Video_p50PlayNum.SUM().As(nameof(Video_p50PlayNum)));
                columns.Add(tableMain.Video_p75PlayNum.SUM().As(nameof(Video_p75PlayNum)));
                columns.Add(tableMain.Video_p90PlayNum.SUM().As(nameof(Video_p90PlayNum)));
                columns.Add(tableMain.Video_p100PlayNum.SUM().As(nameof(Video_p100PlayNum)));
                columns.Add(tableMain.Video_viewTime.SUM().As(nameof(Video_viewTime)));
            }

            // The main subquery sums every metric for each distinct combination of the
            // groupColumns A-side values.
            Command cmdMain = tableMain.Select(columns.ToArray());
            // Only the key columns are grouped, so each key combination gives one row in the
            // subquery.
            cmdMain.Group = new GroupBy(groupMainByColumns);
            // The conditions are joined with &. The result keeps only rows for the selected
            // device, with Day inside the DayStart–DayEnd range and Hour inside shour–ehour. The
            // conv subquery uses the same window, so the join compares equal periods.
            cmdMain.WhereBuilder = tableMain.Device == SelectDate.Device & tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd) & tableMain.Hour == new Between(shour, ehour);
            // The grouped query becomes the derived table "from2". Its columns are reached by
            // alias name from here on.
            Table tableMainNew = cmdMain.AsTable("from2");


            // The outer query starts from the aggregated main table. The conv table is left-joined
            // onto it, and its column list is assigned only after both derived tables exist.
            Command cmdConv = Command.From(tableMainNew);

            // Conversion sums are appended after the conv-side key columns, each aliased with this
            // class's matching property name.
            columns2.Add(tableConv.Conv.SUM().As(nameof(Conv)));
            columns2.Add(tableConv.Dialogue.SUM().As(nameof(Dialogue)));
            columns2.Add(tableConv.Guest.SUM().As(nameof(Guest)));
            columns2.Add(tableConv.Fleave.SUM().As(nameof(Fleave)));
            columns2.Add(tableConv.DeepConv.SUM().As(nameof(DeepConv)));
            columns2.Add(tableConv.InvalidConv.SUM().As(nameof(InvalidConv)));
            columns2.Add(tableConv.KfConv1.SUM().As(nameof(KfConv1)));
            columns2.Add(tableConv.KfConv2.SUM().As(nameof(KfConv2)));
            columns2.Add(tableConv.KfConv3.SUM().As(nameof(KfConv3)));
            columns2.Add(tableConv.KfConv4.SUM().As(nameof(KfConv4)));
            columns2.Add(tableConv.KfConv5.SUM().As(nameof(KfConv5)));
            columns2.Add(tableConv.KfConv6.SUM().As(nameof(KfConv6)));
            columns2.Add(tableConv.ClickWx.SUM().As(nameof(ClickWx)));
            columns2.Add(tableConv.ClickBtnWx.SUM().As(nameof(ClickBtnWx)));
            columns2.Add(tableConv.CopyWx.SUM().As(nameof(CopyWx)));
            columns2.Add(tableConv.OpenWx.SUM().As(nameof(OpenWx)));
            columns2.Add(tableConv.ScanWx.SUM().As(nameof(ScanWx)));
            columns2.Add(tableConv.Submit.SUM().As(nameof(Submit)));
            columns2.Add(tableConv.Phone.SUM().As(nameof(Phone)));
            columns2.Add(tableConv.Download.SUM().As(nameof(Download)));
            columns2.Add(tableConv.Register.SUM().As(nameof(Register)));
            columns2.Add(tableConv.Login.SUM().As(nameof(Login)));
            columns2.Add(tableConv.DialogueZx.SUM().As(nameof(DialogueZx)));
            columns2.Add(tableConv.Cart.SUM().As(nameof(Cart)));
            columns2.Add(tableConv.Order.SUM().As(nameof(Order)));
            columns2.Add(tableConv.Payment.SUM().As(nameof(Payment)));
            columns2.Add(tableConv.Signup.SUM().As(nameof(Signup)));
            columns2.Add(tableConv.Activity.SUM().As(nameof(Activity)));
            columns2.Add(tableConv.TConv1.SUM().As(nameof(TConv1)));
            columns2.Add(tableConv.TConv2.SUM().As(nameof(TConv2)));
            columns2.Add(tableConv.TConv3.SUM().As(nameof(TConv3)));

            // Conversions are summed in their own subquery before the join. Joining raw rows first
            // and summing afterwards would count a main row once for every conv row it matched.
            Command cmdConv2 = tableConv.Select(columns2.ToArray());
            cmdConv2.Group = new GroupBy(groupConvByColumns);
            // The filter matches the main subquery condition for condition. Changing one window
            // without the other would pair cost with conversions from a different period.
            cmdConv2.WhereBuilder = tableConv.Device == SelectDate.Device & tableConv.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd) & tableConv.Hour == new Between(shour, ehour);
            // Separate aliases, "from2" and "from3", let the outer query refer to both derived
            // tables in the join.
            Table tableConvNew = cmdConv2.AsTable("from3");


            // ON pairs for the outer join, rebuilt against the derived tables, because the
            // original pairs point at the source tables.
            var on = new List<ColumnPair>();
            var columnsToGroup = new List<SqlColumn>();
            // If join names the same columns as groupColumns, each derived table has at most one
            // row per key, and each main row matches at most one conv row.
            foreach (ColumnPair pair in join)
            {
                // The lookups go by the aliases set in the inner selects, so every name in join
                // must also appear in groupColumns on the same side.
                Column c1 = tableMainNew[pair.ColumnA.Name];
                Column c2 = tableConvNew[pair.ColumnB.Name];
                on.Add(new ColumnPair(c1, c2));
                // Only main-side keys are output. Under a LEFT JOIN the main side is always
                // present, while the conv side is NULL for keys with no conversions. No Group is
                // set on the outer query; the list is only selected.
                columnsToGroup.Add(c1);
            }
            // A LEFT JOIN keeps every main row. Where tableConv has no row for a key, all conv
            // sums come through as NULL, and so do the ratios built from them.
            cmdConv.LeftJoin(tableConvNew, on.ToArray());

            // Outer select list. After the key columns its order must match the destination list
            // term for term.
            var columns4 = new List<SqlColumn>();
            // The key columns come first, matching columns3, which is inserted at the head of
            // columns5.
            columns4.AddRange(columnsToGroup);

            // The cost and traffic sums pass through unchanged, read from the derived table by
            // their aliases.
            columns4.Add(tableMainNew[nameof(Display)]);
            columns4.Add(tableMainNew[nameof(Click)]);
            columns4.Add(tableMainNew[nameof(Cost)]);
            // Each ratio passes the divisor to CaseWhen together with the test that the divisor is
            // above zero and the quotient. For example, 30 clicks over 1200 displays gives 30 ×
            // 100 ÷ 1200 = 2.5.
            columns4.Add(tableMainNew[nameof(Display)].CaseWhen(tableMainNew[nameof(Display)], tableMainNew[nameof(Display)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Click)]) * Column.ToValue(100) / tableMainNew[nameof(Display)])).As(nameof(CTR)));
            // The arithmetic is Cost ÷ Display × 1000. A cost of 60 over 1200 displays gives 50.
            columns4.Add(tableMainNew[nameof(Display)].CaseWhen(tableMainNew[nameof(Display)], tableMainNew[nameof(Display)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / Column.To(tableMainNew[nameof(Display)]) * Column.ToValue(1000))).As(nameof(CPM)));
            // The arithmetic is Cost ÷ Click. A cost of 60 over 30 clicks gives 2.
            columns4.Add(tableMainNew[nameof(Click)].CaseWhen(tableMainNew[nameof(Click)], tableMainNew[nameof(Click)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Click)])).As(nameof(CPC)));
            columns4.Add(tableConvNew[nameof(Conv)]);
            columns4.Add(tableConvNew[nameof(Dialogue)]);
            columns4.Add(tableConvNew[nameof(Guest)]);
            columns4.Add(tableConvNew[nameof(Fleave)]);
            // Each conv-side cost divides the main-side Cost by a conv-side count. A cost of 60
            // over 4 conversions gives 15. A NULL count from the left join carries through as NULL
            // under SQL arithmetic.
            columns4.Add(tableConvNew[nameof(Conv)].CaseWhen(tableConvNew[nameof(Conv)], tableConvNew[nameof(Conv)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Conv)])).As(nameof(ConvCost)));
            columns4.Add(tableConvNew[nameof(Dialogue)].CaseWhen(tableConvNew[nameof(Dialogue)], tableConvNew[nameof(Dialogue)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Dialogue)])).As(nameof(DialogueCost)));
            columns4.Add(tableConvNew[nameof(Guest)].CaseWhen(tableConvNew[nameof(Guest)], tableConvNew[nameof(Guest)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Guest)])).As(nameof(GuestCost)));
            columns4.Add(tableConvNew[nameof(Fleave)].CaseWhen(tableConvNew[nameof(Fleave)], tableConvNew[nameof(Fleave)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Fleave)])).As(nameof(FleaveCost)));
            // Unlike the cost ratios, this ratio is not wrapped in CaseWhen; Click is used as the
            // divisor directly. 12 dialogues over 300 clicks gives 12 × 100 ÷ 300 = 4.
            columns4.Add(Column.To(Column.ToRound(tableConvNew[nameof(Dialogue)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(ITR)));
            // This ratio uses Dialogue as its base rather than clicks. 3 guests over 12 dialogues
            // gives 25.
            columns4.Add(tableConvNew[nameof(Dialogue)].CaseWhen(tableConvNew[nameof(Dialogue)], tableConvNew[nameof(Dialogue)] > 0 & Column.To(Column.ToRound(tableConvNew[nameof(Guest)]) * Column.ToValue(100) / tableConvNew[nameof(Dialogue)])).As(nameof(CAR)));
            // Guest × 100 ÷ Click, written without a CaseWhen guard, like ITR.
            columns4.Add(Column.To(Column.ToRound(tableConvNew[nameof(Guest)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(WSR)));
            // The deep-conversion count and its cost are placed before InvalidConv, which is the
            // order the destination list expects.
            columns4.Add(tableConvNew[nameof(DeepConv)]);
            columns4.Add(tableConvNew[nameof(DeepConv)].CaseWhen(tableConvNew[nameof(DeepConv)], tableConvNew[nameof(DeepConv)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(DeepConv)])).As(nameof(DeepConvCost)));
            columns4.Add(tableConvNew[nameof(InvalidConv)]);
            // The six numbered counts pass through first, and their six costs follow in the same
            // numeric order.
            columns4.Add(tableConvNew[nameof(KfConv1)]);
            columns4.Add(tableConvNew[nameof(KfConv2)]);
            columns4.Add(tableConvNew[nameof(KfConv3)]);
            columns4.Add(tableConvNew[nameof(KfConv4)]);
            columns4.Add(tableConvNew[nameof(KfConv5)]);
            columns4.Add(tableConvNew[nameof(KfConv6)]);
            // Same guarded cost pattern: Cost ÷ KfConv1, evaluated under the test that KfConv1 is
            // above zero.
            columns4.Add(tableConvNew[nameof(KfConv1)].CaseWhen(tableConvNew[nameof(KfConv1)], tableConvNew[nameof(KfConv1)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(KfConv1)])).As(nameof(KfConv1Cost)));
            columns4.Add(tableConvNew[nameof(KfConv2)].CaseWhen(tableConvNew[nameof(KfConv2)], tableConvNew[nameof(KfConv2)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(KfConv2)])).As(nameof(KfConv2Cost)));
            columns4.Add(tableConvNew[nameof(KfConv3)].CaseWhen(tableConvNew[nameof(KfConv3)], tableConvNew[nameof(KfConv3)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(KfConv3)])).As(nameof(KfConv3Cost)));
            columns4.Add(tableConvNew[nameof(KfConv4)].CaseWhen(tableConvNew[nameof(KfConv4)], tableConvNew[nameof(KfConv4)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(KfConv4)])).As(nameof(KfConv4Cost)));
            columns4.Add(tableConvNew[nameof(KfConv5)].CaseWhen(tableConvNew[nameof(KfConv5)], tableConvNew[nameof(KfConv5)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(KfConv5)])).As(nameof(KfConv5Cost)));
            columns4.Add(tableConvNew[nameof(KfConv6)].CaseWhen(tableConvNew[nameof(KfConv6)], tableConvNew[nameof(KfConv6)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(KfConv6)])).As(nameof(KfConv6Cost)));
            // The raw per-action counts pass through in one run. All of their costs follow after
            // the run, not interleaved with the counts.
            columns4.Add(tableConvNew[nameof(ClickWx)]);
            columns4.Add(tableConvNew[nameof(ClickBtnWx)]);
            columns4.Add(tableConvNew[nameof(CopyWx)]);
            columns4.Add(tableConvNew[nameof(OpenWx)]);
            columns4.Add(tableConvNew[nameof(ScanWx)]);
            columns4.Add(tableConvNew[nameof(Submit)]);
            columns4.Add(tableConvNew[nameof(Phone)]);
            columns4.Add(tableConvNew[nameof(Download)]);
            columns4.Add(tableConvNew[nameof(Register)]);
            columns4.Add(tableConvNew[nameof(Login)]);
            columns4.Add(tableConvNew[nameof(DialogueZx)]);
            columns4.Add(tableConvNew[nameof(Cart)]);
            columns4.Add(tableConvNew[nameof(Order)]);
            columns4.Add(tableConvNew[nameof(Payment)]);
            columns4.Add(tableConvNew[nameof(Signup)]);
            columns4.Add(tableConvNew[nameof(Activity)]);
            columns4.Add(tableConvNew[nameof(TConv1)]);
            columns4.Add(tableConvNew[nameof(TConv2)]);
            columns4.Add(tableConvNew[nameof(TConv3)]);

            // One guarded Cost ÷ count column per action, in the same order as the counts above.
            columns4.Add(tableConvNew[nameof(ClickWx)].CaseWhen(tableConvNew[nameof(ClickWx)], tableConvNew[nameof(ClickWx)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(ClickWx)])).As(nameof(ClickWxCost)));
            columns4.Add(tableConvNew[nameof(ClickBtnWx)].CaseWhen(tableConvNew[nameof(ClickBtnWx)], tableConvNew[nameof(ClickBtnWx)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(ClickBtnWx)])).As(nameof(ClickBtnWxCost)));
            columns4.Add(tableConvNew[nameof(CopyWx)].CaseWhen(tableConvNew[nameof(CopyWx)], tableConvNew[nameof(CopyWx)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(CopyWx)])).As(nameof(CopyWxCost)));
            columns4.Add(tableConvNew[nameof(OpenWx)].CaseWhen(tableConvNew[nameof(OpenWx)], tableConvNew[nameof(OpenWx)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(OpenWx)])).As(nameof(OpenWxCost)));
            columns4.Add(tableConvNew[nameof(ScanWx)].CaseWhen(tableConvNew[nameof(ScanWx)], tableConvNew[nameof(ScanWx)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(ScanWx)])).As(nameof(ScanWxCost)));
            columns4.Add(tableConvNew[nameof(Submit)].CaseWhen(tableConvNew[nameof(Submit)], tableConvNew[nameof(Submit)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Submit)])).As(nameof(SubmitCost)));
            columns4.Add(tableConvNew[nameof(Phone)].CaseWhen(tableConvNew[nameof(Phone)], tableConvNew[nameof(Phone)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Phone)])).As(nameof(PhoneCost)));
            columns4.Add(tableConvNew[nameof(Download)].CaseWhen(tableConvNew[nameof(Download)], tableConvNew[nameof(Download)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Download)])).As(nameof(DownloadCost)));
            columns4.Add(tableConvNew[nameof(Register)].CaseWhen(tableConvNew[nameof(Register)], tableConvNew[nameof(Register)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Register)])).As(nameof(RegisterCost)));
            columns4.Add(tableConvNew[nameof(Login)].CaseWhen(tableConvNew[nameof(Login)], tableConvNew[nameof(Login)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Login)])).As(nameof(LoginCost)));
            columns4.Add(tableConvNew[nameof(DialogueZx)].CaseWhen(tableConvNew[nameof(DialogueZx)], tableConvNew[nameof(DialogueZx)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(DialogueZx)])).As(nameof(DialogueZxCost)));
            columns4.Add(tableConvNew[nameof(Cart)].CaseWhen(tableConvNew[nameof(Cart)], tableConvNew[nameof(Cart)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Cart)])).As(nameof(CartCost)));
            columns4.Add(tableConvNew[nameof(Order)].CaseWhen(tableConvNew[nameof(Order)], tableConvNew[nameof(Order)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Order)])).As(nameof(OrderCost)));
            columns4.Add(tableConvNew[nameof(Payment)].CaseWhen(tableConvNew[nameof(Payment)], tableConvNew[nameof(Payment)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Payment)])).As(nameof(PaymentCost)));
            columns4.Add(tableConvNew[nameof(Signup)].CaseWhen(tableConvNew[nameof(Signup)], tableConvNew[nameof(Signup)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Signup)])).As(nameof(SignupCost)));
            columns4.Add(tableConvNew[nameof(Activity)].CaseWhen(tableConvNew[nameof(Activity)], tableConvNew[nameof(Activity)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(Activity)])).As(nameof(ActivityCost)));
            columns4.Add(tableConvNew[nameof(TConv1)].CaseWhen(tableConvNew[nameof(TConv1)], tableConvNew[nameof(TConv1)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(TConv1)])).As(nameof(TConv1Cost)));
            columns4.Add(tableConvNew[nameof(TConv2)].CaseWhen(tableConvNew[nameof(TConv2)], tableConvNew[nameof(TConv2)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(TConv2)])).As(nameof(TConv2Cost)));
            columns4.Add(tableConvNew[nameof(TConv3)].CaseWhen(tableConvNew[nameof(TConv3)], tableConvNew[nameof(TConv3)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableConvNew[nameof(TConv3)])).As(nameof(TConv3Cost)));

            // Must match the Plat check that added these sums to the main subquery; otherwise the
            // names looked up below would not exist in "from2".
            if (dbIndex.Plat == 8)
            {
                // The plat-specific sums pass through in the order the destination list expects.
                // This order is not the order in which they were summed.
                columns4.Add(tableMainNew[nameof(DeepBindingConversion)]);
                columns4.Add(tableMainNew[nameof(BindingConversion)]);
                columns4.Add(tableMainNew[nameof(DownloadCreate_conversion)]);
                columns4.Add(tableMainNew[nameof(Downloaded_conversion)]);
                columns4.Add(tableMainNew[nameof(Activate_conversion)]);
                columns4.Add(tableMainNew[nameof(CompleteRegistrationApi_conversion)]);
                columns4.Add(tableMainNew[nameof(AddToCartApi_conversion)]);
                columns4.Add(tableMainNew[nameof(PurchaseApi_conversion)]);
                columns4.Add(tableMainNew[nameof(Retained_conversion)]);
                columns4.Add(tableMainNew[nameof(ViewContent_conversion)]);
                columns4.Add(tableMainNew[nameof(Search_conversion)]);
                columns4.Add(tableMainNew[nameof(FormSubmit_conversion)]);
                columns4.Add(tableMainNew[nameof(Phone_conversion)]);
                columns4.Add(tableMainNew[nameof(Download_conversion)]);
                columns4.Add(tableMainNew[nameof(AddToCart_conversion)]);
                columns4.Add(tableMainNew[nameof(AddToWishlist_conversion)]);
                columns4.Add(tableMainNew[nameof(InitiateCheckout_conversion)]);
                columns4.Add(tableMainNew[nameof(Purchase_conversion)]);
                columns4.Add(tableMainNew[nameof(CompleteRegistration_conversion)]);
                columns4.Add(tableMainNew[nameof(Consult_conversion)]);
                columns4.Add(tableMainNew[nameof(Other_conversion)]);
                columns4.Add(tableMainNew[nameof(Scheme_schemeNum)]);
                columns4.Add(tableMainNew[nameof(AttachCreative_phoneClick)]);
                columns4.Add(tableMainNew[nameof(AttachCreative_formSubmit)]);
                columns4.Add(tableMainNew[nameof(SevenDayConsume)]);
                columns4.Add(tableMainNew[nameof(SevenDayConversion)]);
                columns4.Add(tableMainNew[nameof(SevenDayDeepConversion)]);
                columns4.Add(tableMainNew[nameof(DayCostState)]);
                columns4.Add(tableMainNew[nameof(AcceptAmount)]);
                columns4.Add(tableMainNew[nameof(PaidState)]);
                columns4.Add(tableMainNew[nameof(Amount)]);
                columns4.Add(tableMainNew[nameof(PaidRate)]);
                columns4.Add(tableMainNew[nameof(Video_playNum)]);
                columns4.Add(tableMainNew[nameof(Video_effectPlayNum)]);
                columns4.Add(tableMainNew[nameof(Video_p25PlayNum)]);
                columns4.Add(tableMainNew[nameof(Video_p50PlayNum)]);
                columns4.Add(tableMainNew[nameof(Video_p75PlayNum)]);
                columns4.Add(tableMainNew[nameof(Video_p90PlayNum)]);
                columns4.Add(tableMainNew[nameof(Video_p100PlayNum)]);
                columns4.Add(tableMainNew[nameof(Video_viewTime)]);

                // Each conversion gets a cvr and a cpa column. The cvr is count × 100 ÷ Click,
                // with no CaseWhen guard. The cpa is Cost ÷ count under a guard that the count is
                // above zero.
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(BindingConversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(BindingCvr)));
                columns4.Add(tableMainNew[nameof(BindingConversion)].CaseWhen(tableMainNew[nameof(BindingConversion)], tableMainNew[nameof(BindingConversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(BindingConversion)])).As(nameof(BindingCpa)));
                // This rate is measured against BindingConversion instead of clicks. 6 deep
                // bindings over 20 bindings gives 30.
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(DeepBindingConversion)]) * Column.ToValue(100) / tableMainNew[nameof(BindingConversion)]).As(nameof(DeepBindingCvr)));
                columns4.Add(tableMainNew[nameof(DeepBindingConversion)].CaseWhen(tableMainNew[nameof(DeepBindingConversion)], tableMainNew[nameof(DeepBindingConversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(DeepBindingConversion)])).As(nameof(DeepBindingCpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(DownloadCreate_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(DownloadCreate_cvr)));
                columns4.Add(tableMainNew[nameof(DownloadCreate_conversion)].CaseWhen(tableMainNew[nameof(DownloadCreate_conversion)], tableMainNew[nameof(DownloadCreate_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(DownloadCreate_conversion)])).As(nameof(DownloadCreate_cpa)));
                // The base here is DownloadCreate_conversion. 30 finished downloads out of 40
                // started gives 75.
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Downloaded_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(DownloadCreate_conversion)]).As(nameof(Downloaded_cvr)));
                columns4.Add(tableMainNew[nameof(Downloaded_conversion)].CaseWhen(tableMainNew[nameof(Downloaded_conversion)], tableMainNew[nameof(Downloaded_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Downloaded_conversion)])).As(nameof(Downloaded_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Activate_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Activate_cvr)));
                columns4.Add(tableMainNew[nameof(Activate_conversion)].CaseWhen(tableMainNew[nameof(Activate_conversion)], tableMainNew[nameof(Activate_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Activate_conversion)])).As(nameof(Activate_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(CompleteRegistrationApi_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(CompleteRegistrationApi_cvr)));
                columns4.Add(tableMainNew[nameof(CompleteRegistrationApi_conversion)].CaseWhen(tableMainNew[nameof(CompleteRegistrationApi_conversion)], tableMainNew[nameof(CompleteRegistrationApi_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(CompleteRegistrationApi_conversion)])).As(nameof(CompleteRegistrationApi_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(AddToCartApi_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(AddToCartApi_cvr)));
                columns4.Add(tableMainNew[nameof(AddToCartApi_conversion)].CaseWhen(tableMainNew[nameof(AddToCartApi_conversion)], tableMainNew[nameof(AddToCartApi_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(AddToCartApi_conversion)])).As(nameof(AddToCartApi_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(PurchaseApi_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(PurchaseApi_cvr)));
                columns4.Add(tableMainNew[nameof(PurchaseApi_conversion)].CaseWhen(tableMainNew[nameof(PurchaseApi_conversion)], tableMainNew[nameof(PurchaseApi_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(PurchaseApi_conversion)])).As(nameof(PurchaseApi_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Retained_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Retained_cvr)));
                columns4.Add(tableMainNew[nameof(Retained_conversion)].CaseWhen(tableMainNew[nameof(Retained_conversion)], tableMainNew[nameof(Retained_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Retained_conversion)])).As(nameof(Retained_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(ViewContent_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(ViewContent_cvr)));
                columns4.Add(tableMainNew[nameof(ViewContent_conversion)].CaseWhen(tableMainNew[nameof(ViewContent_conversion)], tableMainNew[nameof(ViewContent_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(ViewContent_conversion)])).As(nameof(ViewContent_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Search_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Search_cvr)));
                columns4.Add(tableMainNew[nameof(Search_conversion)].CaseWhen(tableMainNew[nameof(Search_conversion)], tableMainNew[nameof(Search_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Search_conversion)])).As(nameof(Search_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(FormSubmit_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(FormSubmit_cvr)));
                columns4.Add(tableMainNew[nameof(FormSubmit_conversion)].CaseWhen(tableMainNew[nameof(FormSubmit_conversion)], tableMainNew[nameof(FormSubmit_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(FormSubmit_conversion)])).As(nameof(FormSubmit_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Phone_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Phone_cvr)));
                columns4.Add(tableMainNew[nameof(Phone_conversion)].CaseWhen(tableMainNew[nameof(Phone_conversion)], tableMainNew[nameof(Phone_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Phone_conversion)])).As(nameof(Phone_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Download_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Download_cvr)));
                columns4.Add(tableMainNew[nameof(Download_conversion)].CaseWhen(tableMainNew[nameof(Download_conversion)], tableMainNew[nameof(Download_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Download_conversion)])).As(nameof(Download_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(AddToCart_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(AddToCart_cvr)));
                columns4.Add(tableMainNew[nameof(AddToCart_conversion)].CaseWhen(tableMainNew[nameof(AddToCart_conversion)], tableMainNew[nameof(AddToCart_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(AddToCart_conversion)])).As(nameof(AddToCart_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(AddToWishlist_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(AddToWishlist_cvr)));
                columns4.Add(tableMainNew[nameof(AddToWishlist_conversion)].CaseWhen(tableMainNew[nameof(AddToWishlist_conversion)], tableMainNew[nameof(AddToWishlist_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(AddToWishlist_conversion)])).As(nameof(AddToWishlist_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(InitiateCheckout_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(InitiateCheckout_cvr)));
                columns4.Add(tableMainNew[nameof(InitiateCheckout_conversion)].CaseWhen(tableMainNew[nameof(InitiateCheckout_conversion)], tableMainNew[nameof(InitiateCheckout_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(InitiateCheckout_conversion)])).As(nameof(InitiateCheckout_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Purchase_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Purchase_cvr)));
                columns4.Add(tableMainNew[nameof(Purchase_conversion)].CaseWhen(tableMainNew[nameof(Purchase_conversion)], tableMainNew[nameof(Purchase_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Purchase_conversion)])).As(nameof(Purchase_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(CompleteRegistration_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(CompleteRegistration_cvr)));
                columns4.Add(tableMainNew[nameof(CompleteRegistration_conversion)].CaseWhen(tableMainNew[nameof(CompleteRegistration_conversion)], tableMainNew[nameof(CompleteRegistration_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(CompleteRegistration_conversion)])).As(nameof(CompleteRegistration_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Consult_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Consult_cvr)));
                columns4.Add(tableMainNew[nameof(Consult_conversion)].CaseWhen(tableMainNew[nameof(Consult_conversion)], tableMainNew[nameof(Consult_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Consult_conversion)])).As(nameof(Consult_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Other_conversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Other_cvr)));
                columns4.Add(tableMainNew[nameof(Other_conversion)].CaseWhen(tableMainNew[nameof(Other_conversion)], tableMainNew[nameof(Other_conversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Other_conversion)])).As(nameof(Other_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(Scheme_schemeNum)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(Scheme_cvr)));
                columns4.Add(tableMainNew[nameof(Scheme_schemeNum)].CaseWhen(tableMainNew[nameof(Scheme_schemeNum)], tableMainNew[nameof(Scheme_schemeNum)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Scheme_schemeNum)])).As(nameof(Scheme_cpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(SevenDayConversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(SevenDayCvr)));
                columns4.Add(tableMainNew[nameof(SevenDayConversion)].CaseWhen(tableMainNew[nameof(SevenDayConversion)], tableMainNew[nameof(SevenDayConversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(SevenDayConversion)])).As(nameof(SevenDayCpa)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(SevenDayDeepConversion)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(SevenDayDeepCvr)));
                columns4.Add(tableMainNew[nameof(SevenDayDeepConversion)].CaseWhen(tableMainNew[nameof(SevenDayDeepConversion)], tableMainNew[nameof(SevenDayDeepConversion)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(SevenDayDeepConversion)])).As(nameof(SevenDayDeepCpa)));
                // Play rates divide by Video_playNum, guarded on playNum being above zero. 90
                // effective plays out of 300 gives 30.
                columns4.Add(tableMainNew[nameof(Video_playNum)].CaseWhen(tableMainNew[nameof(Video_playNum)], tableMainNew[nameof(Video_playNum)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Video_effectPlayNum)]) * Column.ToValue(100) / tableMainNew[nameof(Video_playNum)])).As(nameof(Video_effectPlayCvr)));
                columns4.Add(tableMainNew[nameof(Video_effectPlayNum)].CaseWhen(tableMainNew[nameof(Video_effectPlayNum)], tableMainNew[nameof(Video_effectPlayNum)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Video_effectPlayNum)])).As(nameof(Video_effectPlayCpa)));
                // Full-length plays (p100) as a percentage of all plays, with the same guard.
                columns4.Add(tableMainNew[nameof(Video_playNum)].CaseWhen(tableMainNew[nameof(Video_playNum)], tableMainNew[nameof(Video_playNum)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Video_p100PlayNum)]) * Column.ToValue(100) / tableMainNew[nameof(Video_playNum)])).As(nameof(Video_finishPlayCvr)));
                columns4.Add(tableMainNew[nameof(Video_p100PlayNum)].CaseWhen(tableMainNew[nameof(Video_p100PlayNum)], tableMainNew[nameof(Video_p100PlayNum)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Cost)]) / tableMainNew[nameof(Video_p100PlayNum)])).As(nameof(Video_finishPlayCpa)));
                // There is no × 100 here, so the result is an average rather than a percentage.
                // 900 units of view time over 300 plays gives 3.
                columns4.Add(tableMainNew[nameof(Video_playNum)].CaseWhen(tableMainNew[nameof(Video_playNum)], tableMainNew[nameof(Video_playNum)] > 0 & Column.To(Column.ToRound(tableMainNew[nameof(Video_viewTime)]) / tableMainNew[nameof(Video_playNum)])).As(nameof(Video_viewTimeCvr)));
                // Attached-creative form submits and phone clicks are each taken as a percentage
                // of clicks, with no guard.
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(AttachCreative_formSubmit)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(AttachCreative_formCtr)));
                columns4.Add(Column.To(Column.ToRound(tableMainNew[nameof(AttachCreative_phoneClick)]) * Column.ToValue(100) / tableMainNew[nameof(Click)]).As(nameof(AttachCreative_phoneCtr)));
            }

            // Assigning the list turns the joined query into the SELECT that feeds the insert.
            cmdConv.Columns = columns4.ToArray();


            // This table's own columns as insert targets. They are listed in the same order as the
            // outer select's non-key columns, so each computed value lands in the column of the
            // same name.
            System.Collections.Generic.List<SqlColumn> columns5 = new System.Collections.Generic.List<SqlColumn>() {
                    Display,
                    Click,
                    Cost,
                    CTR,
                    CPM,
                    CPC,
                    Conv,
                    Dialogue,
                    Guest,
                    Fleave,
                    ConvCost,
                    DialogueCost,
                    GuestCost,
                    FleaveCost,
                    ITR,
                    CAR,
                    WSR,
                    DeepConv,
                    DeepConvCost,
                    InvalidConv,
                    KfConv1,
                    KfConv2,
                    KfConv3,
                    KfConv4,
                    KfConv5,
                    KfConv6,
                    KfConv1Cost,
                    KfConv2Cost,
                    KfConv3Cost,
                    KfConv4Cost,
                    KfConv5Cost,
                    KfConv6Cost,
                    ClickWx,
                    ClickBtnWx,
                    CopyWx,
                    OpenWx,
                    ScanWx,
                    Submit,
                    Phone,
                    Download,
                    Register,
                    Login,
                    DialogueZx,
                    Cart,
                    Order,
                    Payment,
                    Signup,
                    Activity,
                    TConv1,
                    TConv2,
                    TConv3,

                    ClickWxCost,
                    ClickBtnWxCost,
                    CopyWxCost,
                    OpenWxCost,
                    ScanWxCost,
                    SubmitCost,
                    PhoneCost,
                    DownloadCost,
                    RegisterCost,
                    LoginCost,
                    DialogueZxCost,
                    CartCost,
                    OrderCost,
                    PaymentCost,
                    SignupCost,
                    ActivityCost,
                    TConv1Cost,
                    TConv2Cost,
                    TConv3Cost
            };
            // This check pairs with the two other Plat checks. Adding a metric means adding it in
            // all three places, at matching positions.
            if (dbIndex.Plat == 8)
            {
                // The plat-specific destinations: first the pass-through sums, then the cvr and
                // cpa pairs, mirroring the outer select.
                columns5.AddRange(new SqlColumn[]{
                    DeepBindingConversion,
                    BindingConversion,
                    DownloadCreate_conversion,
                    Downloaded_conversion,
                    Activate_conversion,
                    CompleteRegistrationApi_conversion,
                    AddToCartApi_conversion,
                    PurchaseApi_conversion,
                    Retained_conversion,
                    ViewContent_conversion,
                    Search_conversion,
                    FormSubmit_conversion,
                    Phone_conversion,
                    Download_conversion,
                    AddToCart_conversion,
                    AddToWishlist_conversion,
                    InitiateCheckout_conversion,
                    Purchase_conversion,
                    CompleteRegistration_conversion,
                    Consult_conversion,
                    Other_conversion,
                    Scheme_schemeNum,
                    AttachCreative_phoneClick,
                    AttachCreative_formSubmit,
                    SevenDayConsume,
                    SevenDayConversion,
                    SevenDayDeepConversion,
                    DayCostState,
                    AcceptAmount,
                    PaidState,
                    Amount,
                    PaidRate,
                    Video_playNum,
                    Video_effectPlayNum,
                    Video_p25PlayNum,
                    Video_p50PlayNum,
                    Video_p75PlayNum,
                    Video_p90PlayNum,
                    Video_p100PlayNum,
                    Video_viewTime,
                    BindingCvr,
                    BindingCpa,
                    DeepBindingCvr,
                    DeepBindingCpa,
                    DownloadCreate_cvr,
                    DownloadCreate_cpa,
                    Downloaded_cvr,
                    Downloaded_cpa,
                    Activate_cvr,
                    Activate_cpa,
                    CompleteRegistrationApi_cvr,
                    CompleteRegistrationApi_cpa,
                    AddToCartApi_cvr,
                    AddToCartApi_cpa,
                    PurchaseApi_cvr,
                    PurchaseApi_cpa,
                    Retained_cvr,
                    Retained_cpa,
                    ViewContent_cvr,
                    ViewContent_cpa,
                    Search_cvr,
                    Search_cpa,
                    FormSubmit_cvr,
                    FormSubmit_cpa,
                    Phone_cvr,
                    Phone_cpa,
                    Download_cvr,
                    Download_cpa,
                    AddToCart_cvr,
                    AddToCart_cpa,
                    AddToWishlist_cvr,
                    AddToWishlist_cpa,
                    InitiateCheckout_cvr,
                    InitiateCheckout_cpa,
                    Purchase_cvr,
                    Purchase_cpa,
                    CompleteRegistration_cvr,
                    CompleteRegistration_cpa,
                    Consult_cvr,
                    Consult_cpa,
                    Other_cvr,
                    Other_cpa,
                    Scheme_cvr,
                    Scheme_cpa,
                    SevenDayCvr,
                    SevenDayCpa,
                    SevenDayDeepCvr,
                    SevenDayDeepCpa,
                    Video_effectPlayCvr,
                    Video_effectPlayCpa,
                    Video_finishPlayCvr,
                    Video_finishPlayCpa,
                    Video_viewTimeCvr,
                    AttachCreative_formCtr,
                    AttachCreative_phoneCtr
                });
            }

            // Key destinations go first, lining up with the join-side key columns at the head of
            // the select. This works only when join and groupColumns list the same keys in the
            // same order, for example Day then Hour in both.
            columns5.InsertRange(0, columns3);
            // An INSERT … SELECT pairs columns by position, which is why both lists are kept in
            // one order.
            Command cmdInsert = InsertSelect(columns5.ToArray(), cmdConv);
            // Built before anything runs and passed ahead of the insert, so the old rows are
            // removed before the new ones are written.
            Command cmdDelete = Delete();
            // The delete and the insert run through one call against the database chosen by
            // dbIndex. If this throws, the two lines below do not run, and UpdateKey and
            // SelectState are left unchanged.
            Operation.ExecuteNonQuery(dbIndex, cmdDelete, cmdInsert);
            // The local variable of the same name shadows the member, so this. is needed to store
            // the key GetDate produced.
            this.UpdateKey = UpdateKey;
            // The assignment records the successful rebuild in the member and also returns it to
            // the caller.
            return SelectState = SelectState.None;
        }
    }


    #endregion
}
