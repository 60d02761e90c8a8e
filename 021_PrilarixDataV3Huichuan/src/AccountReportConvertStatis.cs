/*
 * Rebuilds one device's per-account statistics for a range of days by reading two report tables,
 * summing each, joining the sums and writing the result into this table. ExecuteSelect turns the
 * two dates into day numbers, stores them with the device in SelectDate, and calls OnAccountSelect
 * with AccountId and Device as both the join keys and the grouping keys. OnAccountSelect asks the
 * base class for a state and a key, and continues only on Update. It then groups the account
 * report into a derived table t1 and the conversion report into t2, left-joins t2 onto t1, and
 * adds rate and cost-per-count columns. Finally it runs a delete followed by an insert-select.
 * SelectDate, SelectState and UpdateKey live on the instance and are shared with the base class,
 * so each call overwrites what the previous call stored.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 统计账户表(分区:Day,..等;分库:Device)
    /// </summary>
    public class AccountReportConvertStatis : TableReportConvertStatis
    {
        /// <summary>
        /// Backing field read by the AccountId property. Because it is readonly, it can only be set
        /// by an initializer or a constructor, never by a later assignment.
        /// </summary>
        private readonly Column accountId;
        #region Columns
        /// <summary>
        /// 账户Id
        /// </summary>
        public Column AccountId
        {
            // NoInlining stops the JIT from inlining this accessor, so every read of the column
            // goes through a real method call. The same attribute sits on every accessor and on
            // both methods in this class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.accountId;
            }
        }
        /// <summary>
        /// Backing field for TotalDialogueCost. The property is one of the target columns in list7
        /// below. It receives t1's Cost divided by t2's TotalDialogue, computed only when
        /// TotalDialogue is above 0. For example, a cost of 120 over 30 dialogues gives 120 / 30 =
        /// 4.
        /// </summary>
        private Column totalDialogueCost;
        /// <summary>
        /// 总对话成本
        /// </summary>
        public Column TotalDialogueCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalDialogueCost;
            }
            // The setter is private, so outside code can read the column object but cannot replace
            // it. The same holds for the other five properties that have setters.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalDialogueCost = value;
            }
        }

        /// <summary>
        /// Backing field for TotalGuestCost. This target column receives Cost divided by the summed
        /// TotalGuest from the conversion side, guarded by TotalGuest &gt; 0. With a cost of 120
        /// and 6 guests the value is 120 / 6 = 20.
        /// </summary>
        private Column totalGuestCost;
        /// <summary>
        /// 总留资成本
        /// </summary>
        public Column TotalGuestCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalGuestCost;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalGuestCost = value;
            }
        }

        /// <summary>
        /// Backing field for TotalLeaveCost. It is filled with Cost divided by TotalLeave when
        /// TotalLeave is above 0. For example, a cost of 120 over 4 leaves gives 30.
        /// </summary>
        private Column totalLeaveCost;
        /// <summary>
        /// 总留电成本
        /// </summary>
        public Column TotalLeaveCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalLeaveCost;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalLeaveCost = value;
            }
        }

        /// <summary>
        /// Backing field for TotalGuest. The target column takes t2's TotalGuest, which is the sum
        /// of the conversion report's TotalGuest per account and device over the selected days.
        /// TotalGuestCost, CAR and WSR are also derived from it.
        /// </summary>
        private Column totalGuest;
        /// <summary>
        /// 总留资
        /// </summary>
        public Column TotalGuest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalGuest;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalGuest = value;
            }
        }

        /// <summary>
        /// Backing field for TotalLeave. The target column is written from the summed TotalLeave of
        /// t2 and is the divisor of TotalLeaveCost.
        /// </summary>
        private Column totalLeave;
        /// <summary>
        /// 总留电
        /// </summary>
        public Column TotalLeave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalLeave;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalLeave = value;
            }
        }

        /// <summary>
        /// Backing field for TotalDialogue. The target column receives t2's summed TotalDialogue,
        /// which is also the divisor of TotalDialogueCost and CAR and the numerator of ITR.
        /// </summary>
        private Column totalDialogue;
        /// <summary>
        /// 总对话数
        /// </summary>
        public Column TotalDialogue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalDialogue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalDialogue = value;
            }
        }
        #endregion
        #region ExecuteSelect
        /// <summary>
        /// Entry point for one run. The device and the two dates become the filter that
        /// OnAccountSelect applies to both source tables. The method returns whatever state
        /// OnAccountSelect ends in: either the GetDate state when nothing is written, or Scce after
        /// the write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // DateTimeHelper.GetDay reduces each DateTime to the day number that the queries
            // compare against the Day column. day is the lower bound of the Between filter on Day
            // in both grouped queries, and day2 is the upper bound.
            int day = DateTimeHelper.GetDay(dtStartDate);
            int day2 = DateTimeHelper.GetDay(dtEndDate);
            // DayLastStart and DayLastEnd are given the same numbers as DayStart and DayEnd.
            // OnAccountSelect itself reads only Device, DayStart and DayEnd from this object.
            this.SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = day,
                DayEnd = day2,
                DayLastStart = day,
                DayLastEnd = day2
            };
            // Each pair links a column of the account report (ColumnA) with the same-named column
            // of the conversion report (ColumnB). AccountId comes before Device, and that order
            // fixes the order of the key columns in both GROUP BY lists, in the join, in the
            // output and in the insert target.
            ColumnPair[] array = new ColumnPair[]
            {
                new ColumnPair(HuiChuan.AccountReport.AccountId, HuiChuan.AccountReportConvert.AccountId),
                new ColumnPair(HuiChuan.AccountReport.Device, HuiChuan.AccountReportConvert.Device)
            };
            // The same array is passed as both join and groupColumns. This keeps the keys taken
            // from the join (list5, placed at the head of list6) and the keys named as targets
            // (list3, placed at the head of list7) the same length and the same order.
            return this.OnAccountSelect(HuiChuan.AccountReport, HuiChuan.AccountReportConvert, array, array, dBIndex);
        }

        /// <summary>
        /// Builds and runs one delete and one insert-select against this table. groupColumns
        /// supplies the target key columns and the GROUP BY columns, while join supplies the key
        /// values selected after the join. The two arrays must therefore name the same columns in
        /// the same order, or the inserted keys would land in the wrong target columns. Returns
        /// Scce once the commands have run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectState OnAccountSelect(TableReport tableMain, AccountReportConvert tableConv, ColumnPair[] join, ColumnPair[] groupColumns, DBIndex dbIndex)
        {
            string key;
            // GetDate reports the state and fills key. The key is copied into UpdateKey only after
            // the write returns, so a run that throws leaves the previous key in place.
            this.SelectState = base.GetDate(tableMain, dbIndex, out key);
            // Any state other than Update (the changed key GetDate reports) is returned unchanged, and nothing is queried or written.
            if (this.SelectState != SelectState.Update)
            {
                return this.SelectState;
            }
            // list and array feed the t1 query over tableMain, list2 and array2 feed the t2 query
            // over tableConv, and list3 collects this table's own key columns for the insert
            // target list.
            List<SqlColumn> list = new List<SqlColumn>();
            Column[] array = new Column[groupColumns.Length];
            List<SqlColumn> list2 = new List<SqlColumn>();
            Column[] array2 = new Column[groupColumns.Length];
            List<SqlColumn> list3 = new List<SqlColumn>();
            for (int i = 0; i < groupColumns.Length; i++)
            {
                // The target key column is looked up through the base indexer by the account
                // report column's name. This table therefore needs a column for each ColumnA name,
                // here AccountId and Device.
                list3.Add((SqlColumn)base[groupColumns[i].ColumnA.Name]);
                // Each key is aliased to its own name so that the outer query can later read it
                // from the derived tables as table[name] and table2[name].
                list.Add(groupColumns[i].ColumnA.As(groupColumns[i].ColumnA.Name));
                list2.Add(groupColumns[i].ColumnB.As(groupColumns[i].ColumnB.Name));
                // array and array2 hold the bare columns used for GROUP BY, so each account and
                // device combination becomes one row in t1 and one row in t2.
                array[i] = groupColumns[i].ColumnA.Column;
                array2[i] = groupColumns[i].ColumnB.Column;
            }
            // Display, Click and Cost are summed on every call. Their aliases are the names the
            // outer select reads back from t1, so any alias changed here must also be changed in
            // the table[...] lookups further down.
            list.Add(tableMain.Display.SUM().As("Display"));
            list.Add(tableMain.Click.SUM().As("Click"));
            list.Add(tableMain.Cost.SUM().As("Cost"));
            // The extra sums in this block are added only when dbIndex.Plat is 8. The same test
            // guards the matching projections into list6 and the matching target columns in list7.
            // All three blocks must stay in step, or the select list and the target list would
            // differ in length and order.
            if (dbIndex.Plat == 8)
            {
                list.Add(tableMain.DeepBindingConversion.SUM().As("DeepBindingConversion"));
                list.Add(tableMain.BindingConversion.SUM().As("BindingConversion"));
                list.Add(tableMain.DownloadCreate_conversion.SUM().As("DownloadCreate_conversion"));
                list.Add(tableMain.Downloaded_conversion.SUM().As("Downloaded_conversion"));
                list.Add(tableMain.Activate_conversion.SUM().As("Activate_conversion"));
                list.Add(tableMain.CompleteRegistrationApi_conversion.SUM().As("CompleteRegistrationApi_conversion"));
                list.Add(tableMain.AddToCartApi_conversion.SUM().As("AddToCartApi_conversion"));
                list.Add(tableMain.PurchaseApi_conversion.SUM().As("PurchaseApi_conversion"));
                list.Add(tableMain.Retained_conversion.SUM().As("Retained_conversion"));
                list.Add(tableMain.ViewContent_conversion.SUM().As("ViewContent_conversion"));
                list.Add(tableMain.Search_conversion.SUM().As("Search_conversion"));
                list.Add(tableMain.FormSubmit_conversion.SUM().As("FormSubmit_conversion"));
                list.Add(tableMain.Phone_conversion.SUM().As("Phone_conversion"));
                list.Add(tableMain.Download_conversion.SUM().As("Download_conversion"));
                list.Add(tableMain.AddToCart_conversion.SUM().As("AddToCart_conversion"));
                list.Add(tableMain.AddToWishlist_conversion.SUM().As("AddToWishlist_conversion"));
                list.Add(tableMain.InitiateCheckout_conversion.SUM().As("InitiateCheckout_conversion"));
                list.Add(tableMain.Purchase_conversion.SUM().As("Purchase_conversion"));
                list.Add(tableMain.CompleteRegistration_conversion.SUM().As("CompleteRegistration_conversion"));
                list.Add(tableMain.Consult_conversion.SUM().As("Consult_conversion"));
                list.Add(tableMain.Other_conversion.SUM().As("Other_conversion"));
                list.Add(tableMain.Scheme_schemeNum.SUM().As("Scheme_schemeNum"));
                list.Add(tableMain.AttachCreative_phoneClick.SUM().As("AttachCreative_phoneClick"));
                list.Add(tableMain.AttachCreative_formSubmit.SUM().As("AttachCreative_formSubmit"));
                list.Add(tableMain.SevenDayConsume.SUM().As("SevenDayConsume"));
                list.Add(tableMain.SevenDayConversion.SUM().As("SevenDayConversion"));
                list.Add(tableMain.SevenDayCostState.SUM().As("SevenDayCostState"));
                list.Add(tableMain.SevenDayDeepConversion.SUM().As("SevenDayDeepConversion"));
                list.Add(tableMain.DayCostState.SUM().As("DayCostState"));
                list.Add(tableMain.AcceptAmount.SUM().As("AcceptAmount"));
                list.Add(tableMain.PaidState.SUM().As("PaidState"));
                list.Add(tableMain.Amount.SUM().As("Amount"));
                list.Add(tableMain.PaidRate.SUM().As("PaidRate"));
                
                #region 视频参数

                // Video play counts and viewing time are summed like the other counters in this
                // block. They later feed the effective-play, finished-play and view-time columns.
                list.Add(tableMain.Video_playNum.SUM().As("Video_playNum"));
                list.Add(tableMain.Video_effectPlayNum.SUM().As("Video_effectPlayNum"));
                list.Add(tableMain.Video_p25PlayNum.SUM().As("Video_p25PlayNum"));
                list.Add(tableMain.Video_p50PlayNum.SUM().As("Video_p50PlayNum"));
                list.Add(tableMain.Video_p75PlayNum.SUM().As("Video_p75PlayNum"));
                list.Add(tableMain.Video_p90PlayNum.SUM().As("Video_p90PlayNum"));
                list.Add(tableMain.Video_p100PlayNum.SUM().As("Video_p100PlayNum"));
                list.Add(tableMain.Video_viewTime.SUM().As("Video_viewTime"));

                #endregion 视频参数
            }
            // The sums are selected from tableMain and then grouped and filtered before the
            // command is wrapped as a derived table.
            Command command = tableMain.Select(list.ToArray());
            command.Group = new GroupBy(array);
            // Only rows for the stored device with Day between DayStart and DayEnd are summed. The
            // conversion query below uses an identical filter, so both sides cover the same slice
            // of days.
            command.WhereBuilder = ((tableMain.Device == this.SelectDate.Device) & (tableMain.Day == new Between(this.SelectDate.DayStart, this.SelectDate.DayEnd)));
            // AsTable turns the grouped query into a subquery named t1. From here on its columns
            // are reached by alias through table[...], not through tableMain.
            Table table = command.AsTable("t1");
            // command2 is the outer query. It starts from t1 with an empty column list, and its
            // real select list is attached only after the join and every derived column have been
            // built.
            Command command2 = Command.From(table, new SqlColumn[0]);
            // These are sums from the conversion report. Each alias becomes a t2 column that is
            // either copied to the output unchanged or used as the divisor of a cost column.
            list2.Add(tableConv.Conv.SUM().As("Conv"));
            list2.Add(tableConv.Dialogue.SUM().As("Dialogue"));
            list2.Add(tableConv.TotalDialogue.SUM().As("TotalDialogue"));
            list2.Add(tableConv.Guest.SUM().As("Guest"));
            list2.Add(tableConv.TotalGuest.SUM().As("TotalGuest"));
            list2.Add(tableConv.Fleave.SUM().As("Fleave"));
            list2.Add(tableConv.TotalLeave.SUM().As("TotalLeave"));
            list2.Add(tableConv.DeepConv.SUM().As("DeepConv"));
            list2.Add(tableConv.InvalidConv.SUM().As("InvalidConv"));
            list2.Add(tableConv.KfConv1.SUM().As("KfConv1"));
            list2.Add(tableConv.KfConv2.SUM().As("KfConv2"));
            list2.Add(tableConv.KfConv3.SUM().As("KfConv3"));
            list2.Add(tableConv.KfConv4.SUM().As("KfConv4"));
            list2.Add(tableConv.KfConv5.SUM().As("KfConv5"));
            list2.Add(tableConv.KfConv6.SUM().As("KfConv6"));
            list2.Add(tableConv.ClickWx.SUM().As("ClickWx"));
            list2.Add(tableConv.ClickBtnWx.SUM().As("ClickBtnWx"));
            list2.Add(tableConv.CopyWx.SUM().As("CopyWx"));
            list2.Add(tableConv.OpenWx.SUM().As("OpenWx"));
            list2.Add(tableConv.ScanWx.SUM().As("ScanWx"));
            list2.Add(tableConv.Submit.SUM().As("Submit"));
            list2.Add(tableConv.Phone.SUM().As("Phone"));
            list2.Add(tableConv.Download.SUM().As("Download"));
            list2.Add(tableConv.Register.SUM().As("Register"));
            list2.Add(tableConv.Login.SUM().As("Login"));
            list2.Add(tableConv.DialogueZx.SUM().As("DialogueZx"));
            list2.Add(tableConv.Cart.SUM().As("Cart"));
            list2.Add(tableConv.Order.SUM().As("Order"));
            list2.Add(tableConv.Payment.SUM().As("Payment"));
            list2.Add(tableConv.Signup.SUM().As("Signup"));
            list2.Add(tableConv.Activity.SUM().As("Activity"));
            list2.Add(tableConv.TConv1.SUM().As("TConv1"));
            list2.Add(tableConv.TConv2.SUM().As("TConv2"));
            list2.Add(tableConv.TConv3.SUM().As("TConv3"));
            // The conversion side is grouped by its own key columns from array2, in the same order
            // as array.
            Command command3 = tableConv.Select(list2.ToArray());
            command3.Group = new GroupBy(array2);
            // The device and day filter matches t1's exactly. Without this, t2 could sum days that
            // t1 does not cover, and the costs would mix ranges.
            command3.WhereBuilder = ((tableConv.Device == this.SelectDate.Device) & (tableConv.Day == new Between(this.SelectDate.DayStart, this.SelectDate.DayEnd)));
            // The grouped conversion query becomes the derived table t2, read through table2[...]
            // below.
            Table table2 = command3.AsTable("t2");
            List<ColumnPair> list4 = new List<ColumnPair>();
            List<SqlColumn> list5 = new List<SqlColumn>();
            // Each join pair is rebuilt on the derived tables: the t1 column named like ColumnA is
            // matched to the t2 column named like ColumnB. Only the t1 side goes into list5, so
            // the output keys always come from the account report.
            foreach (ColumnPair columnPair in join)
            {
                Column column = table[columnPair.ColumnA.Name];
                Column column2 = table2[columnPair.ColumnB.Name];
                list4.Add(new ColumnPair(column, column2));
                list5.Add(column);
            }
            // The left join keeps every t1 row even when the conversion report has no rows for
            // that account and device. For such a row all t2 columns are NULL, and under SQL
            // comparison rules a NULL fails each > 0 test used by the guarded columns below.
            command2.LeftJoin(table2, list4.ToArray());
            // list6 is the outer select list. After its leading key columns it must follow list7
            // value for value: Display, Click and Cost come first, then the derived and conversion
            // columns in the same sequence.
            List<SqlColumn> list6 = new List<SqlColumn>();
            list6.AddRange(list5);
            list6.Add(table["Display"]);
            list6.Add(table["Click"]);
            list6.Add(table["Cost"]);
            // CTR is Click × 100 / Display, and the division branch applies only when Display > 0.
            // For example, 25 clicks over 1,000 displays give 25 × 100 / 1000 = 2.5. The other
            // argument passed to CaseWhen is the Display column itself.
            list6.Add(table["Display"].CaseWhen(table["Display"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table["Display"]>0,Column.To(Column.ToRound(table["Click"]) * Column.ToValue(100) / table["Display"]))
            }).As("CTR"));
            // CPM is Cost / Display × 1000, guarded by Display > 0. A cost of 50 over 20,000
            // displays gives 50 / 20000 × 1000 = 2.5. Here Display is wrapped in Column.To before
            // dividing, unlike in CTR.
            list6.Add(table["Display"].CaseWhen(table["Display"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table["Display"]>0,Column.To(Column.ToRound(table["Cost"]) / Column.To(table["Display"]) * Column.ToValue(1000)))
            }).As("CPM"));
            // CPC is Cost / Click when Click > 0. A cost of 50 over 25 clicks gives 2.
            list6.Add(table["Click"].CaseWhen(table["Click"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table["Click"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Click"]))
            }).As("CPC"));
            // The conversion sums are copied from t2 in the order list7 lists them, directly after
            // CPC.
            list6.Add(table2["Conv"]);
            list6.Add(table2["Dialogue"]);
            list6.Add(table2["TotalDialogue"]);
            list6.Add(table2["Guest"]);
            list6.Add(table2["TotalGuest"]);
            list6.Add(table2["Fleave"]);
            list6.Add(table2["TotalLeave"]);
            // Every column named ...Cost from here on follows one pattern: t1's Cost divided by a
            // t2 count, taken only when that count is above 0. With a cost of 120 and 8
            // conversions, ConvCost is 120 / 8 = 15.
            list6.Add(table2["Conv"].CaseWhen(table2["Conv"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Conv"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Conv"]))
            }).As("ConvCost"));
            list6.Add(table2["Dialogue"].CaseWhen(table2["Dialogue"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Dialogue"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Dialogue"]))
            }).As("DialogueCost"));
            list6.Add(table2["Guest"].CaseWhen(table2["Guest"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Guest"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Guest"]))
            }).As("GuestCost"));
            list6.Add(table2["Fleave"].CaseWhen(table2["Fleave"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Fleave"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Fleave"]))
            }).As("FleaveCost"));
            list6.Add(table2["TotalDialogue"].CaseWhen(table2["TotalDialogue"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["TotalDialogue"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["TotalDialogue"]))
            }).As("TotalDialogueCost"));
            list6.Add(table2["TotalGuest"].CaseWhen(table2["TotalGuest"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["TotalGuest"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["TotalGuest"]))
            }).As("TotalGuestCost"));
            list6.Add(table2["TotalLeave"].CaseWhen(table2["TotalLeave"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["TotalLeave"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["TotalLeave"]))
            }).As("TotalLeaveCost"));
            // ITR is TotalDialogue from t2 × 100 / Display from t1. For example, 30 dialogues over
            // 1,000 displays give 3. Numerator and divisor come from different derived tables and
            // meet only through the join on account and device.
            list6.Add(Column.To(Column.ToRound(table2["TotalDialogue"]) * Column.ToValue(100) / table["Display"]).As("ITR"));
            // CAR is TotalGuest × 100 / TotalDialogue, taken when TotalDialogue > 0. For example,
            // 6 guests from 30 dialogues give 20.
            list6.Add(table2["TotalDialogue"].CaseWhen(table2["TotalDialogue"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["TotalDialogue"]>0,Column.To(Column.ToRound(table2["TotalGuest"]) * Column.ToValue(100) / table2["TotalDialogue"]))
            }).As("CAR"));
            // WSR is TotalGuest × 100 / Display. For example, 6 guests over 1,000 displays give
            // 0.6.
            list6.Add(Column.To(Column.ToRound(table2["TotalGuest"]) * Column.ToValue(100) / table["Display"]).As("WSR"));
            list6.Add(table2["DeepConv"]);
            // DeepConvCost uses the same guarded cost-per-count pattern as ConvCost. A cost of 120
            // over 3 deep conversions gives 40.
            list6.Add(table2["DeepConv"].CaseWhen(table2["DeepConv"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["DeepConv"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["DeepConv"]))
            }).As("DeepConvCost"));
            // InvalidConv and the six KfConv counts are copied through unchanged. Only the KfConv
            // counts get a matching cost column.
            list6.Add(table2["InvalidConv"]);
            list6.Add(table2["KfConv1"]);
            list6.Add(table2["KfConv2"]);
            list6.Add(table2["KfConv3"]);
            list6.Add(table2["KfConv4"]);
            list6.Add(table2["KfConv5"]);
            list6.Add(table2["KfConv6"]);
            // KfConv1Cost to KfConv6Cost each divide Cost by their own count and are guarded by
            // that count alone. One KfConv column being 0 therefore does not affect the others.
            list6.Add(table2["KfConv1"].CaseWhen(table2["KfConv1"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["KfConv1"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["KfConv1"]))
            }).As("KfConv1Cost"));
            list6.Add(table2["KfConv2"].CaseWhen(table2["KfConv2"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["KfConv2"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["KfConv2"]))
            }).As("KfConv2Cost"));
            list6.Add(table2["KfConv3"].CaseWhen(table2["KfConv3"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["KfConv3"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["KfConv3"]))
            }).As("KfConv3Cost"));
            list6.Add(table2["KfConv4"].CaseWhen(table2["KfConv4"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["KfConv4"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["KfConv4"]))
            }).As("KfConv4Cost"));
            list6.Add(table2["KfConv5"].CaseWhen(table2["KfConv5"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["KfConv5"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["KfConv5"]))
            }).As("KfConv5Cost"));
            list6.Add(table2["KfConv6"].CaseWhen(table2["KfConv6"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["KfConv6"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["KfConv6"]))
            }).As("KfConv6Cost"));
            // These event counts are copied from t2 unchanged. Their cost columns follow in the
            // same order after TConv3.
            list6.Add(table2["ClickWx"]);
            list6.Add(table2["ClickBtnWx"]);
            list6.Add(table2["CopyWx"]);
            list6.Add(table2["OpenWx"]);
            list6.Add(table2["ScanWx"]);
            list6.Add(table2["Submit"]);
            list6.Add(table2["Phone"]);
            list6.Add(table2["Download"]);
            list6.Add(table2["Register"]);
            list6.Add(table2["Login"]);
            list6.Add(table2["DialogueZx"]);
            list6.Add(table2["Cart"]);
            list6.Add(table2["Order"]);
            list6.Add(table2["Payment"]);
            list6.Add(table2["Signup"]);
            list6.Add(table2["Activity"]);
            list6.Add(table2["TConv1"]);
            list6.Add(table2["TConv2"]);
            list6.Add(table2["TConv3"]);
            // ClickWxCost through TConv3Cost repeat the guarded Cost-over-count pattern. Their
            // order here must equal the order of the same names in list7.
            list6.Add(table2["ClickWx"].CaseWhen(table2["ClickWx"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["ClickWx"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["ClickWx"]))
            }).As("ClickWxCost"));
            list6.Add(table2["ClickBtnWx"].CaseWhen(table2["ClickBtnWx"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["ClickBtnWx"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["ClickBtnWx"]))
            }).As("ClickBtnWxCost"));
            list6.Add(table2["CopyWx"].CaseWhen(table2["CopyWx"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["CopyWx"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["CopyWx"]))
            }).As("CopyWxCost"));
            list6.Add(table2["OpenWx"].CaseWhen(table2["OpenWx"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["OpenWx"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["OpenWx"]))
            }).As("OpenWxCost"));
            list6.Add(table2["ScanWx"].CaseWhen(table2["ScanWx"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["ScanWx"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["ScanWx"]))
            }).As("ScanWxCost"));
            list6.Add(table2["Submit"].CaseWhen(table2["Submit"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Submit"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Submit"]))
            }).As("SubmitCost"));
            list6.Add(table2["Phone"].CaseWhen(table2["Phone"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Phone"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Phone"]))
            }).As("PhoneCost"));
            list6.Add(table2["Download"].CaseWhen(table2["Download"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Download"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Download"]))
            }).As("DownloadCost"));
            list6.Add(table2["Register"].CaseWhen(table2["Register"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Register"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Register"]))
            }).As("RegisterCost"));
            list6.Add(table2["Login"].CaseWhen(table2["Login"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Login"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Login"]))
            }).As("LoginCost"));
            list6.Add(table2["DialogueZx"].CaseWhen(table2["DialogueZx"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["DialogueZx"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["DialogueZx"]))
            }).As("DialogueZxCost"));
            list6.Add(table2["Cart"].CaseWhen(table2["Cart"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Cart"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Cart"]))
            }).As("CartCost"));
            list6.Add(table2["Order"].CaseWhen(table2["Order"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Order"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Order"]))
            }).As("OrderCost"));
            list6.Add(table2["Payment"].CaseWhen(table2["Payment"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Payment"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Payment"]))
            }).As("PaymentCost"));
            list6.Add(table2["Signup"].CaseWhen(table2["Signup"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Signup"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Signup"]))
            }).As("SignupCost"));
            list6.Add(table2["Activity"].CaseWhen(table2["Activity"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["Activity"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["Activity"]))
            }).As("ActivityCost"));
            list6.Add(table2["TConv1"].CaseWhen(table2["TConv1"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["TConv1"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["TConv1"]))
            }).As("TConv1Cost"));
            list6.Add(table2["TConv2"].CaseWhen(table2["TConv2"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["TConv2"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["TConv2"]))
            }).As("TConv2Cost"));
            list6.Add(table2["TConv3"].CaseWhen(table2["TConv3"], new KeyValuePair<Parameter, SqlColumn>[]
            {
                new KeyValuePair<Parameter, SqlColumn>(table2["TConv3"]>0,Column.To(Column.ToRound(table["Cost"]) / table2["TConv3"]))
            }).As("TConv3Cost"));

            // The second Plat 8 block first copies the raw sums from t1, then appends a rate and a
            // cost for each conversion type. The raw sums are taken in the order list7 expects
            // them.
            if (dbIndex.Plat == 8)
            {
                list6.Add(table["DeepBindingConversion"]);
                list6.Add(table["BindingConversion"]);
                list6.Add(table["DownloadCreate_conversion"]);
                list6.Add(table["Downloaded_conversion"]);
                list6.Add(table["Activate_conversion"]);
                list6.Add(table["CompleteRegistrationApi_conversion"]);
                list6.Add(table["AddToCartApi_conversion"]);
                list6.Add(table["PurchaseApi_conversion"]);
                list6.Add(table["Retained_conversion"]);
                list6.Add(table["ViewContent_conversion"]);
                list6.Add(table["Search_conversion"]);
                list6.Add(table["FormSubmit_conversion"]);
                list6.Add(table["Phone_conversion"]);
                list6.Add(table["Download_conversion"]);
                list6.Add(table["AddToCart_conversion"]);
                list6.Add(table["AddToWishlist_conversion"]);
                list6.Add(table["InitiateCheckout_conversion"]);
                list6.Add(table["Purchase_conversion"]);
                list6.Add(table["CompleteRegistration_conversion"]);
                list6.Add(table["Consult_conversion"]);
                list6.Add(table["Other_conversion"]);
                list6.Add(table["Scheme_schemeNum"]);
                list6.Add(table["AttachCreative_phoneClick"]);
                list6.Add(table["AttachCreative_formSubmit"]);
                list6.Add(table["SevenDayConsume"]);
                list6.Add(table["SevenDayConversion"]);
                list6.Add(table["SevenDayDeepConversion"]);
                list6.Add(table["DayCostState"]);
                list6.Add(table["AcceptAmount"]);
                list6.Add(table["PaidState"]);
                list6.Add(table["Amount"]);
                list6.Add(table["PaidRate"]);

                #region 视频参数

                // Raw video sums are placed before any derived column, which matches the video
                // entries in list7 preceding BindingCvr.
                list6.Add(table["Video_playNum"]);
                list6.Add(table["Video_effectPlayNum"]);
                list6.Add(table["Video_p25PlayNum"]);
                list6.Add(table["Video_p50PlayNum"]);
                list6.Add(table["Video_p75PlayNum"]);
                list6.Add(table["Video_p90PlayNum"]);
                list6.Add(table["Video_p100PlayNum"]);
                list6.Add(table["Video_viewTime"]);

                #endregion 视频参数

                // Most rates in this block are a count × 100 / Click. For example, 4 binding
                // conversions from 200 clicks give 2. The matching cost column is Cost / count
                // when the count is above 0, so 120 / 4 = 30.
                list6.Add(Column.To(Column.ToRound(table["BindingConversion"]) * Column.ToValue(100) / table["Click"]).As("BindingCvr"));
                list6.Add(table["BindingConversion"].CaseWhen(table["BindingConversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["BindingConversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["BindingConversion"]))
                }).As("BindingCpa"));
                // DeepBindingCvr divides by BindingConversion instead of Click. For example, 1
                // deep binding conversion after 4 binding conversions gives 1 × 100 / 4 = 25.
                list6.Add(Column.To(Column.ToRound(table["DeepBindingConversion"]) * Column.ToValue(100) / table["BindingConversion"]).As("DeepBindingCvr"));
                list6.Add(table["DeepBindingConversion"].CaseWhen(table["DeepBindingConversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["DeepBindingConversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["DeepBindingConversion"]))
                }).As("DeepBindingCpa"));
                list6.Add(Column.To(Column.ToRound(table["DownloadCreate_conversion"]) * Column.ToValue(100) / table["Click"]).As("DownloadCreate_cvr"));
                list6.Add(table["DownloadCreate_conversion"].CaseWhen(table["DownloadCreate_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["DownloadCreate_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["DownloadCreate_conversion"]))
                }).As("DownloadCreate_cpa"));
                // Downloaded_cvr divides by DownloadCreate_conversion instead of Click. For
                // example, 30 downloaded after 60 created give 50.
                list6.Add(Column.To(Column.ToRound(table["Downloaded_conversion"]) * Column.ToValue(100) / table["DownloadCreate_conversion"]).As("Downloaded_cvr"));
                list6.Add(table["Downloaded_conversion"].CaseWhen(table["Downloaded_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Downloaded_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Downloaded_conversion"]))
                }).As("Downloaded_cpa"));
                // From Activate onward each conversion type repeats the same pair: count × 100 /
                // Click for the rate, and guarded Cost / count for the cost.
                list6.Add(Column.To(Column.ToRound(table["Activate_conversion"]) * Column.ToValue(100) / table["Click"]).As("Activate_cvr"));
                list6.Add(table["Activate_conversion"].CaseWhen(table["Activate_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Activate_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Activate_conversion"]))
                }).As("Activate_cpa"));
                list6.Add(Column.To(Column.ToRound(table["CompleteRegistrationApi_conversion"]) * Column.ToValue(100) / table["Click"]).As("CompleteRegistrationApi_cvr"));
                list6.Add(table["CompleteRegistrationApi_conversion"].CaseWhen(table["CompleteRegistrationApi_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["CompleteRegistrationApi_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["CompleteRegistrationApi_conversion"]))
                }).As("CompleteRegistrationApi_cpa"));
                list6.Add(Column.To(Column.ToRound(table["AddToCartApi_conversion"]) * Column.ToValue(100) / table["Click"]).As("AddToCartApi_cvr"));
                list6.Add(table["AddToCartApi_conversion"].CaseWhen(table["AddToCartApi_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["AddToCartApi_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["AddToCartApi_conversion"]))
                }).As("AddToCartApi_cpa"));
                list6.Add(Column.To(Column.ToRound(table["PurchaseApi_conversion"]) * Column.ToValue(100) / table["Click"]).As("PurchaseApi_cvr"));
                list6.Add(table["PurchaseApi_conversion"].CaseWhen(table["PurchaseApi_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["PurchaseApi_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["PurchaseApi_conversion"]))
                }).As("PurchaseApi_cpa"));
                list6.Add(Column.To(Column.ToRound(table["Retained_conversion"]) * Column.ToValue(100) / table["Click"]).As("Retained_cvr"));
                list6.Add(table["Retained_conversion"].CaseWhen(table["Retained_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Retained_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Retained_conversion"]))
                }).As("Retained_cpa"));
                list6.Add(Column.To(Column.ToRound(table["ViewContent_conversion"]) * Column.ToValue(100) / table["Click"]).As("ViewContent_cvr"));
                list6.Add(table["ViewContent_conversion"].CaseWhen(table["ViewContent_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["ViewContent_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["ViewContent_conversion"]))
                }).As("ViewContent_cpa"));
                list6.Add(Column.To(Column.ToRound(table["Search_conversion"]) * Column.ToValue(100) / table["Click"]).As("Search_cvr"));
                list6.Add(table["Search_conversion"].CaseWhen(table["Search_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Search_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Search_conversion"]))
                }).As("Search_cpa"));
                list6.Add(Column.To(Column.ToRound(table["FormSubmit_conversion"]) * Column.ToValue(100) / table["Click"]).As("FormSubmit_cvr"));
                list6.Add(table["FormSubmit_conversion"].CaseWhen(table["FormSubmit_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["FormSubmit_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["FormSubmit_conversion"]))
                }).As("FormSubmit_cpa"));
                list6.Add(Column.To(Column.ToRound(table["Phone_conversion"]) * Column.ToValue(100) / table["Click"]).As("Phone_cvr"));
                list6.Add(table["Phone_conversion"].CaseWhen(table["Phone_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Phone_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Phone_conversion"]))
                }).As("Phone_cpa"));
                list6.Add(Column.To(Column.ToRound(table["Download_conversion"]) * Column.ToValue(100) / table["Click"]).As("Download_cvr"));
                list6.Add(table["Download_conversion"].CaseWhen(table["Download_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Download_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Download_conversion"]))
                }).As("Download_cpa"));
                list6.Add(Column.To(Column.ToRound(table["AddToCart_conversion"]) * Column.ToValue(100) / table["Click"]).As("AddToCart_cvr"));
                list6.Add(table["AddToCart_conversion"].CaseWhen(table["AddToCart_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["AddToCart_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["AddToCart_conversion"]))
                }).As("AddToCart_cpa"));
                list6.Add(Column.To(Column.ToRound(table["AddToWishlist_conversion"]) * Column.ToValue(100) / table["Click"]).As("AddToWishlist_cvr"));
                list6.Add(table["AddToWishlist_conversion"].CaseWhen(table["AddToWishlist_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["AddToWishlist_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["AddToWishlist_conversion"]))
                }).As("AddToWishlist_cpa"));
                list6.Add(Column.To(Column.ToRound(table["InitiateCheckout_conversion"]) * Column.ToValue(100) / table["Click"]).As("InitiateCheckout_cvr"));
                list6.Add(table["InitiateCheckout_conversion"].CaseWhen(table["InitiateCheckout_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["InitiateCheckout_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["InitiateCheckout_conversion"]))
                }).As("InitiateCheckout_cpa"));
                list6.Add(Column.To(Column.ToRound(table["Purchase_conversion"]) * Column.ToValue(100) / table["Click"]).As("Purchase_cvr"));
                list6.Add(table["Purchase_conversion"].CaseWhen(table["Purchase_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Purchase_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Purchase_conversion"]))
                }).As("Purchase_cpa"));
                list6.Add(Column.To(Column.ToRound(table["CompleteRegistration_conversion"]) * Column.ToValue(100) / table["Click"]).As("CompleteRegistration_cvr"));
                list6.Add(table["CompleteRegistration_conversion"].CaseWhen(table["CompleteRegistration_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["CompleteRegistration_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["CompleteRegistration_conversion"]))
                }).As("CompleteRegistration_cpa"));
                list6.Add(Column.To(Column.ToRound(table["Consult_conversion"]) * Column.ToValue(100) / table["Click"]).As("Consult_cvr"));
                list6.Add(table["Consult_conversion"].CaseWhen(table["Consult_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Consult_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Consult_conversion"]))
                }).As("Consult_cpa"));
                list6.Add(Column.To(Column.ToRound(table["Other_conversion"]) * Column.ToValue(100) / table["Click"]).As("Other_cvr"));
                list6.Add(table["Other_conversion"].CaseWhen(table["Other_conversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Other_conversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Other_conversion"]))
                }).As("Other_cpa"));
                // Scheme_schemeNum is handled like a conversion count here, with Scheme_cvr and
                // Scheme_cpa as its rate and cost.
                list6.Add(Column.To(Column.ToRound(table["Scheme_schemeNum"]) * Column.ToValue(100) / table["Click"]).As("Scheme_cvr"));
                list6.Add(table["Scheme_schemeNum"].CaseWhen(table["Scheme_schemeNum"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Scheme_schemeNum"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Scheme_schemeNum"]))
                }).As("Scheme_cpa"));
                // The seven-day rate also divides by Click from the selected days. The seven-day
                // cost divides the selected days' Cost, not SevenDayConsume.
                list6.Add(Column.To(Column.ToRound(table["SevenDayConversion"]) * Column.ToValue(100) / table["Click"]).As("SevenDayCvr"));
                list6.Add(table["SevenDayConversion"].CaseWhen(table["SevenDayConversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["SevenDayConversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["SevenDayConversion"]))
                }).As("SevenDayCpa"));
                list6.Add(Column.To(Column.ToRound(table["SevenDayDeepConversion"]) * Column.ToValue(100) / table["Click"]).As("SevenDayDeepCvr"));
                list6.Add(table["SevenDayDeepConversion"].CaseWhen(table["SevenDayDeepConversion"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["SevenDayDeepConversion"]>0,Column.To(Column.ToRound(table["Cost"]) / table["SevenDayDeepConversion"]))
                }).As("SevenDayDeepCpa"));
                // Video_effectPlayCvr is effective plays × 100 / plays when plays > 0. For
                // example, 150 of 600 plays give 25.
                list6.Add(table["Video_playNum"].CaseWhen(table["Video_playNum"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Video_playNum"]>0,Column.To(Column.ToRound(table["Video_effectPlayNum"]) * Column.ToValue(100) / table["Video_playNum"]))
                }).As("Video_effectPlayCvr"));
                // Video_effectPlayCpa is Cost / effective plays, guarded by that count. A cost of
                // 120 over 150 effective plays gives 0.8.
                list6.Add(table["Video_effectPlayNum"].CaseWhen(table["Video_effectPlayNum"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Video_effectPlayNum"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Video_effectPlayNum"]))
                }).As("Video_effectPlayCpa"));
                // Video_finishPlayCvr counts Video_p100PlayNum as finished plays. For example, 60
                // of 600 plays give 10.
                list6.Add(table["Video_playNum"].CaseWhen(table["Video_playNum"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Video_playNum"]>0,Column.To(Column.ToRound(table["Video_p100PlayNum"]) * Column.ToValue(100) / table["Video_playNum"]))
                }).As("Video_finishPlayCvr"));
                list6.Add(table["Video_p100PlayNum"].CaseWhen(table["Video_p100PlayNum"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Video_p100PlayNum"]>0,Column.To(Column.ToRound(table["Cost"]) / table["Video_p100PlayNum"]))
                }).As("Video_finishPlayCpa"));
                // Video_viewTimeCvr has no × 100: it is Video_viewTime / Video_playNum, an average
                // per play. For example, 3,000 over 600 plays give 5.
                list6.Add(table["Video_playNum"].CaseWhen(table["Video_playNum"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    new KeyValuePair<Parameter, SqlColumn>(table["Video_playNum"]>0,Column.To(Column.ToRound(table["Video_viewTime"]) / table["Video_playNum"]))
                }).As("Video_viewTimeCvr"));
                // The form-submit and phone-click columns are each count × 100 / Click. For
                // example, 3 form submits over 200 clicks give 1.5.
                list6.Add(Column.To(Column.ToRound(table["AttachCreative_formSubmit"]) * Column.ToValue(100) / table["Click"]).As("AttachCreative_formCtr"));
                list6.Add(Column.To(Column.ToRound(table["AttachCreative_phoneClick"]) * Column.ToValue(100) / table["Click"]).As("AttachCreative_phoneCtr"));
            }

            // The select list is attached only now, after every projection, including the Plat 8
            // ones, has been added.
            command2.Columns = list6.ToArray();
            // list7 names this table's target columns and is matched to list6 by position after
            // the key columns. Adding a metric means adding it to both lists at the same index.
            List<SqlColumn> list7 = new List<SqlColumn>
            {
                Display, Click, Cost, CTR, CPM, CPC, Conv, Dialogue, TotalDialogue, Guest, TotalGuest, Fleave, TotalLeave,
                ConvCost, DialogueCost, GuestCost, FleaveCost, TotalDialogueCost, TotalGuestCost, TotalLeaveCost,
                ITR, CAR, WSR, DeepConv, DeepConvCost, InvalidConv,
                KfConv1, KfConv2, KfConv3, KfConv4, KfConv5, KfConv6,
                KfConv1Cost, KfConv2Cost, KfConv3Cost, KfConv4Cost, KfConv5Cost, KfConv6Cost,
                ClickWx, ClickBtnWx, CopyWx, OpenWx, ScanWx, Submit, Phone, Download, Register, Login, DialogueZx,
                Cart, Order, Payment, Signup, Activity, TConv1, TConv2, TConv3,
                ClickWxCost, ClickBtnWxCost, CopyWxCost, OpenWxCost, ScanWxCost, SubmitCost, PhoneCost, DownloadCost,
                RegisterCost, LoginCost, DialogueZxCost, CartCost, OrderCost, PaymentCost, SignupCost, ActivityCost,
                TConv1Cost, TConv2Cost, TConv3Cost
            };
            // This uses the same Plat test as the two blocks above. The names are appended in the
            // order the Plat 8 projections were added to list6.
            if (dbIndex.Plat == 8)
            {
                list7.AddRange(new SqlColumn[]
                {
                    DeepBindingConversion, BindingConversion, DownloadCreate_conversion, Downloaded_conversion, Activate_conversion,
                    CompleteRegistrationApi_conversion, AddToCartApi_conversion, PurchaseApi_conversion, Retained_conversion,
                    ViewContent_conversion, Search_conversion, FormSubmit_conversion, Phone_conversion, Download_conversion,
                    AddToCart_conversion, AddToWishlist_conversion, InitiateCheckout_conversion, Purchase_conversion,
                    CompleteRegistration_conversion, Consult_conversion, Other_conversion, Scheme_schemeNum,
                    AttachCreative_phoneClick, AttachCreative_formSubmit, SevenDayConsume, SevenDayConversion,
                    SevenDayDeepConversion, DayCostState, AcceptAmount, PaidState, Amount, PaidRate,
                    Video_playNum, Video_effectPlayNum, Video_p25PlayNum, Video_p50PlayNum, Video_p75PlayNum,
                    Video_p90PlayNum, Video_p100PlayNum, Video_viewTime,
                    BindingCvr, BindingCpa, DeepBindingCvr, DeepBindingCpa,
                    DownloadCreate_cvr, DownloadCreate_cpa, Downloaded_cvr, Downloaded_cpa,
                    Activate_cvr, Activate_cpa, CompleteRegistrationApi_cvr, CompleteRegistrationApi_cpa,
                    AddToCartApi_cvr, AddToCartApi_cpa, PurchaseApi_cvr, PurchaseApi_cpa,
                    Retained_cvr, Retained_cpa, ViewContent_cvr, ViewContent_cpa, Search_cvr, Search_cpa,
                    FormSubmit_cvr, FormSubmit_cpa, Phone_cvr, Phone_cpa, Download_cvr, Download_cpa,
                    AddToCart_cvr, AddToCart_cpa, AddToWishlist_cvr, AddToWishlist_cpa,
                    InitiateCheckout_cvr, InitiateCheckout_cpa, Purchase_cvr, Purchase_cpa,
                    CompleteRegistration_cvr, CompleteRegistration_cpa, Consult_cvr, Consult_cpa,
                    Other_cvr, Other_cpa, Scheme_cvr, Scheme_cpa, SevenDayCvr, SevenDayCpa,
                    SevenDayDeepCvr, SevenDayDeepCpa, Video_effectPlayCvr, Video_effectPlayCpa,
                    Video_finishPlayCvr, Video_finishPlayCpa, Video_viewTimeCvr,
                    AttachCreative_formCtr, AttachCreative_phoneCtr
                });
            }
            // The key columns go to the front, mirroring list5 at the head of list6, so AccountId
            // and Device are written from the joined t1 keys.
            list7.InsertRange(0, list3);
            // InsertSelect pairs the target list with the outer query command2, whose rows are the
            // joined and derived per-account values.
            Command command4 = base.InsertSelect(list7.ToArray(), command2);
            // Delete is built by the base class with no arguments, so its scope is decided there
            // and not by SelectDate here.
            Command command5 = base.Delete();
            // Both commands go to a single ExecuteNonQuery call with the delete listed ahead of
            // the insert. If this call throws, the two lines below are skipped, so UpdateKey keeps
            // its old value and SelectState stays Update.
            Operation.ExecuteNonQuery(dbIndex, new Command[]
            {
                command5,
                command4
            });
            // The key reported by GetDate is recorded only after the write has returned.
            this.UpdateKey = key;
            // Scce is stored on the instance as well as returned, so SelectState and the return
            // value agree after a successful run.
            return this.SelectState = SelectState.Scce;
        }
        #endregion
    }
}
