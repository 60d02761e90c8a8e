/*
 * Rebuilds a grouped report table from two source tables in one pass. GetDate first decides
 * whether a rebuild is due and fills the device and day range in SelectDate. If it is, the main
 * table and the conversion table are each summed per group over that device and day range, and
 * each query is wrapped as a derived table. The conversion side is then left-joined onto the main
 * side. An outer select passes the sums through and derives rate and cost-per columns from them,
 * and that result is written back by a delete followed by an insert-from-select. When dbIndex.Plat
 * is 8, three matching blocks add the same extra figures to the inner sums, the outer select and
 * the target column list, so those blocks must change together.
 */
namespace Prilarix.Data.V3.Huichuan
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class TableReportConvertStatis : Table
    {
        /// <summary>
        /// Runs one rebuild of this table. It returns the state GetDate reported when no rebuild is
        /// due. Otherwise it returns SelectState.None once the delete and insert have run and
        /// UpdateKey has been stored. NoInlining keeps the JIT from inlining the method, so it
        /// stays a separate frame. The method uses SelectDate, which GetDate fills, so GetDate has
        /// to run before any query is built. groupColumns drives both GROUP BY lists and the
        /// leading target columns. join drives the join conditions and the leading output columns,
        /// so the two arrays have to line up pair for pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectState OnSelect(TableReport tableMain, TableReportConvert tableConv, ColumnPair[] join, ColumnPair[] groupColumns, DBIndex dbIndex)
        {
            // Holds the key GetDate reports. It is copied into UpdateKey only at the end, after
            // the writes have been issued.
            string _updateKey_;

            // The result is stored in base.SelectState as well as tested, so the state GetDate
            // picked stays readable on the instance after an early return.
            base.SelectState = this.GetDate(tableMain, dbIndex, out _updateKey_);

            // GetDate fills the device and day range in SelectDate and the update key. Any state
            // other than Update (the changed key GetDate reports) ends the call here, so nothing is deleted or inserted and
            // UpdateKey stays unchanged.
            if (base.SelectState != SelectState.Update)
                return base.SelectState;

            // Select list for the inner query on the main table: the group columns first, then the
            // summed figures.
            var columnsMstf = new List<SqlColumn>();
            // GROUP BY columns for the main-table query. It is sized to groupColumns and filled by
            // index in the loop below.
            var groupColumnsMstf = new Column[groupColumns.Length];

            // Select list for the inner query on the conversion table. It is built the same way as
            // columnsMstf but from the ColumnB side of each pair.
            var columnsConv = new List<SqlColumn>();
            // GROUP BY columns for the conversion-table query, filled index for index with
            // groupColumnsMstf.
            var groupColumnsConv = new Column[groupColumns.Length];

            // This table's own columns that receive the group values. They are placed at the front
            // of the insert target list at the end.
            var columnsGroupMstf = new List<SqlColumn>();

            // Each pair in groupColumns adds one entry to each of the five collections, so all
            // five keep the same order and length.
            for (int i = 0; i < groupColumns.Length; i++)
            {
                // Looks up a column of this table by the name of the main-table group column. This
                // table must therefore have a column named after each ColumnA, or the target list
                // cannot be built.
                columnsGroupMstf.Add(this[groupColumns[i].ColumnA.Name]);

                // Each group column is aliased to its own name, so the outer query can reach it
                // later through the derived table by that same name.
                columnsMstf.Add(groupColumns[i].ColumnA.As(groupColumns[i].ColumnA.Name));
                // The conversion side is aliased by ColumnB's name. The join loop later looks
                // these aliases up on tableConversion.
                columnsConv.Add(groupColumns[i].ColumnB.As(groupColumns[i].ColumnB.Name));

                // The GROUP BY uses the plain column, not the aliased select entry.
                groupColumnsMstf[i] = groupColumns[i].ColumnA.Column;
                groupColumnsConv[i] = groupColumns[i].ColumnB.Column;
            }

            //处理主表字段
            columnsMstf.Add(tableMain.Display.SUM().As(nameof(Display)));
            // Each sum is aliased with nameof of this class's own property. The derived table
            // therefore exposes it under the same name that the outer query and the target list
            // use later. Renaming a property keeps the three places in step.
            columnsMstf.Add(tableMain.Click.SUM().As(nameof(Click)));
            columnsMstf.Add(tableMain.Cost.SUM().As(nameof(Cost)));

            // When Plat is 8, extra main-table figures are summed. Every sum added here is read
            // back by name in the matching block of the outer select.
            if (dbIndex.Plat == 8)
            {
                columnsMstf.Add(tableMain.DeepBindingConversion.SUM().As(nameof(DeepBindingConversion)));
                columnsMstf.Add(tableMain.BindingConversion.SUM().As(nameof(BindingConversion)));
                columnsMstf.Add(tableMain.DownloadCreate_conversion.SUM().As(nameof(DownloadCreate_conversion)));
                columnsMstf.Add(tableMain.Downloaded_conversion.SUM().As(nameof(Downloaded_conversion)));
                columnsMstf.Add(tableMain.Activate_conversion.SUM().As(nameof(Activate_conversion)));
                columnsMstf.Add(tableMain.CompleteRegistrationApi_conversion.SUM().As(nameof(CompleteRegistrationApi_conversion)));
                columnsMstf.Add(tableMain.AddToCartApi_conversion.SUM().As(nameof(AddToCartApi_conversion)));
                columnsMstf.Add(tableMain.PurchaseApi_conversion.SUM().As(nameof(PurchaseApi_conversion)));
                columnsMstf.Add(tableMain.Retained_conversion.SUM().As(nameof(Retained_conversion)));
                columnsMstf.Add(tableMain.ViewContent_conversion.SUM().As(nameof(ViewContent_conversion)));
                columnsMstf.Add(tableMain.Search_conversion.SUM().As(nameof(Search_conversion)));
                columnsMstf.Add(tableMain.FormSubmit_conversion.SUM().As(nameof(FormSubmit_conversion)));
                columnsMstf.Add(tableMain.Phone_conversion.SUM().As(nameof(Phone_conversion)));
                columnsMstf.Add(tableMain.Download_conversion.SUM().As(nameof(Download_conversion)));
                columnsMstf.Add(tableMain.AddToCart_conversion.SUM().As(nameof(AddToCart_conversion)));
                columnsMstf.Add(tableMain.AddToWishlist_conversion.SUM().As(nameof(AddToWishlist_conversion)));
                columnsMstf.Add(tableMain.InitiateCheckout_conversion.SUM().As(nameof(InitiateCheckout_conversion)));
                columnsMstf.Add(tableMain.Purchase_conversion.SUM().As(nameof(Purchase_conversion)));
                columnsMstf.Add(tableMain.CompleteRegistration_conversion.SUM().As(nameof(CompleteRegistration_conversion)));
                columnsMstf.Add(tableMain.Consult_conversion.SUM().As(nameof(Consult_conversion)));
                columnsMstf.Add(tableMain.Other_conversion.SUM().As(nameof(Other_conversion)));
                columnsMstf.Add(tableMain.Scheme_schemeNum.SUM().As(nameof(Scheme_schemeNum)));
                columnsMstf.Add(tableMain.AttachCreative_phoneClick.SUM().As(nameof(AttachCreative_phoneClick)));
                columnsMstf.Add(tableMain.AttachCreative_formSubmit.SUM().As(nameof(AttachCreative_formSubmit)));
                columnsMstf.Add(tableMain.SevenDayConsume.SUM().As(nameof(SevenDayConsume)));
                columnsMstf.Add(tableMain.SevenDayConversion.SUM().As(nameof(SevenDayConversion)));
                // This column is summed like every other figure here.
                columnsMstf.Add(tableMain.SevenDayCostState.SUM().As(nameof(SevenDayCostState)));
                columnsMstf.Add(tableMain.SevenDayDeepConversion.SUM().As(nameof(SevenDayDeepConversion)));
                columnsMstf.Add(tableMain.DayCostState.SUM().As(nameof(DayCostState)));
                columnsMstf.Add(tableMain.AcceptAmount.SUM().As(nameof(AcceptAmount)));
                columnsMstf.Add(tableMain.PaidState.SUM().As(nameof(PaidState)));
                columnsMstf.Add(tableMain.Amount.SUM().As(nameof(Amount)));
                columnsMstf.Add(tableMain.PaidRate.SUM().As(nameof(PaidRate)));
                columnsMstf.Add(tableMain.Video_playNum.SUM().As(nameof(Video_playNum)));
                columnsMstf.Add(tableMain.Video_effectPlayNum.SUM().As(nameof(Video_effectPlayNum)));
                columnsMstf.Add(tableMain.Video_p25PlayNum.SUM().As(nameof(Video_p25PlayNum)));
                columnsMstf.Add(tableMain.Video_p50PlayNum.SUM().As(nameof(Video_p50PlayNum)));
                columnsMstf.Add(tableMain.Video_p75PlayNum.SUM().As(nameof(Video_p75PlayNum)));
                columnsMstf.Add(tableMain.Video_p90PlayNum.SUM().As(nameof(Video_p90PlayNum)));
                columnsMstf.Add(tableMain.Video_p100PlayNum.SUM().As(nameof(Video_p100PlayNum)));
                columnsMstf.Add(tableMain.Video_viewTime.SUM().As(nameof(Video_viewTime)));
            }

            // Builds the grouped select over the main table from the columns collected so far. Any
            // column added to columnsMstf after this point would not be part of the query.
            var commandMstf = tableMain.Select(columnsMstf.ToArray());
            // Groups by the raw main-table group columns, giving one row per distinct group value
            // combination.
            commandMstf.Group = new GroupBy(groupColumnsMstf);
            // Limits the main-table sums to the device and day range GetDate placed in SelectDate.
            // The two tests are combined with &.
            commandMstf.WhereBuilder = ((tableMain.Device == SelectDate.Device) & (tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd)));

            // Wraps the grouped main query as a derived table named tableMstf. The outer query
            // reads its aliased columns by name through the indexer.
            var tableMstf = commandMstf.AsTable("tableMstf");
            // Starts the outer query from the main derived table with an empty column list. The
            // real list is assigned once it is complete, just before the insert is built.
            var commandQuery = Command.From(tableMstf, Array.Empty<SqlColumn>());

            //处理转化表字段
            columnsConv.Add(tableConv.Conv.SUM().As(nameof(Conv)));
            // Every conversion figure is summed per group. Each alias matches a property name of
            // this class, so the outer query can find it.
            columnsConv.Add(tableConv.Dialogue.SUM().As(nameof(Dialogue)));
            columnsConv.Add(tableConv.Guest.SUM().As(nameof(Guest)));
            columnsConv.Add(tableConv.Fleave.SUM().As(nameof(Fleave)));
            columnsConv.Add(tableConv.DeepConv.SUM().As(nameof(DeepConv)));
            columnsConv.Add(tableConv.InvalidConv.SUM().As(nameof(InvalidConv)));
            columnsConv.Add(tableConv.KfConv1.SUM().As(nameof(KfConv1)));
            columnsConv.Add(tableConv.KfConv2.SUM().As(nameof(KfConv2)));
            columnsConv.Add(tableConv.KfConv3.SUM().As(nameof(KfConv3)));
            columnsConv.Add(tableConv.KfConv4.SUM().As(nameof(KfConv4)));
            columnsConv.Add(tableConv.KfConv5.SUM().As(nameof(KfConv5)));
            columnsConv.Add(tableConv.KfConv6.SUM().As(nameof(KfConv6)));
            columnsConv.Add(tableConv.ClickWx.SUM().As(nameof(ClickWx)));
            columnsConv.Add(tableConv.ClickBtnWx.SUM().As(nameof(ClickBtnWx)));
            columnsConv.Add(tableConv.CopyWx.SUM().As(nameof(CopyWx)));
            columnsConv.Add(tableConv.OpenWx.SUM().As(nameof(OpenWx)));
            columnsConv.Add(tableConv.ScanWx.SUM().As(nameof(ScanWx)));
            columnsConv.Add(tableConv.Submit.SUM().As(nameof(Submit)));
            columnsConv.Add(tableConv.Phone.SUM().As(nameof(Phone)));
            columnsConv.Add(tableConv.Download.SUM().As(nameof(Download)));
            columnsConv.Add(tableConv.Register.SUM().As(nameof(Register)));
            columnsConv.Add(tableConv.Login.SUM().As(nameof(Login)));
            columnsConv.Add(tableConv.DialogueZx.SUM().As(nameof(DialogueZx)));
            columnsConv.Add(tableConv.Cart.SUM().As(nameof(Cart)));
            columnsConv.Add(tableConv.Order.SUM().As(nameof(Order)));
            columnsConv.Add(tableConv.Payment.SUM().As(nameof(Payment)));
            columnsConv.Add(tableConv.Signup.SUM().As(nameof(Signup)));
            columnsConv.Add(tableConv.Activity.SUM().As(nameof(Activity)));
            columnsConv.Add(tableConv.TConv1.SUM().As(nameof(TConv1)));
            columnsConv.Add(tableConv.TConv2.SUM().As(nameof(TConv2)));
            columnsConv.Add(tableConv.TConv3.SUM().As(nameof(TConv3)));

            // Builds the grouped select over the conversion table. It is summed separately so that
            // each side has one row per group before the join. Joining the raw conversion rows
            // first would repeat each main row once per match and inflate Display, Click and Cost.
            var commandConv = tableConv.Select(columnsConv.ToArray());
            // Groups the conversion table by the ColumnB side of the same pairs, so its groups
            // line up with the main side.
            commandConv.Group = new GroupBy(groupColumnsConv);
            // Applies the same device and day filter as the main query, so both derived tables
            // cover the same range.
            commandConv.WhereBuilder = ((tableConv.Device == SelectDate.Device) & (tableConv.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd)));

            // Wraps the grouped conversion query as the derived table tableConversion, which is
            // joined onto tableMstf below.
            var tableConversion = commandConv.AsTable("tableConversion");

            // conditions collects the column pairs for the join. converJoin collects the main-side
            // join columns, which open the outer select list.
            var conditions = new List<ColumnPair>();
            var converJoin = new List<SqlColumn>();
            // Each join pair must name columns that both derived tables expose. In practice these
            // are names from groupColumns, since each derived table carries only its group columns
            // and its sums.
            foreach (var k in join)
            {
                // The left side is read from the main derived table by ColumnA's name. It is also
                // what the outer query outputs for that group column.
                var left = tableMstf[k.ColumnA.Name];
                // The right side is read from the conversion derived table by ColumnB's name.
                var right = tableConversion[k.ColumnB.Name];

                // Adds one equality pair per join entry. The LeftJoin call receives all pairs
                // together.
                conditions.Add(new ColumnPair(left, right));
                // Only the main-side column is output. Under a left join it is present for every
                // row, while the conversion side can be absent.
                converJoin.Add(left);
            }
            
            // Left join: every main group is kept, even with no conversion group. In that case the
            // conversion columns come through empty (SQL NULL). Conversion groups that have no
            // main group are dropped.
            commandQuery.LeftJoin(tableConversion, conditions.ToArray());

            // The outer select list. Its order must match the target list built later, entry for
            // entry, because an insert-from-select pairs columns by position.
            var commandMstfColumns = new List<SqlColumn>();
            // The join columns come first. They line up with the group columns inserted at the
            // front of the target list.
            commandMstfColumns.AddRange(converJoin);
            // Display, Click and Cost pass through unchanged from the main sums, ahead of the
            // ratios derived from them.
            commandMstfColumns.Add(tableMstf[nameof(Display)]);
            commandMstfColumns.Add(tableMstf[nameof(Click)]);
            commandMstfColumns.Add(tableMstf[nameof(Cost)]);
            // Click-through rate in percent. Round() comes before the arithmetic, and the sum is
            // multiplied by 100 before dividing. Example: 37 clicks over 1000 impressions gives 37
            // * 100 / 1000 = 3.7. A group with zero impressions gets zero here.
            commandMstfColumns.Add(tableMstf[nameof(Display)].CaseWhen(tableMstf[nameof(Display)], tableMstf[nameof(Display)] > 0 & Column.To(tableMstf[nameof(Click)].Round() * 100 / tableMstf[nameof(Display)])).As(nameof(CTR)));
            // Cost per thousand impressions. Round() is applied to Cost, the result is divided by
            // Display, and that is multiplied by 1000. Example: cost 40000 over 20000 impressions
            // gives 40000 / 20000 * 1000 = 2000. The ratio sits under a test that Display is above
            // zero.
            commandMstfColumns.Add(tableMstf[nameof(Display)].CaseWhen(tableMstf[nameof(Display)], tableMstf[nameof(Display)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Display)] * 1000)).As(nameof(CPM)));
            // Cost per click. Example: cost 90 over 45 clicks gives 2. A group with zero clicks
            // gets zero.
            commandMstfColumns.Add(tableMstf[nameof(Click)].CaseWhen(tableMstf[nameof(Click)], tableMstf[nameof(Click)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Click)])).As(nameof(CPC)));

            //处理转化表字段
            commandMstfColumns.Add(tableConversion[nameof(Conv)]);              //总转化
            // Conversion counts pass through from the joined conversion table. For a main group
            // with no conversion rows, they read as empty.
            commandMstfColumns.Add(tableConversion[nameof(Dialogue)]);          //对话数
            commandMstfColumns.Add(tableConversion[nameof(Guest)]);             //客户数
            commandMstfColumns.Add(tableConversion[nameof(Fleave)]);            //留资数

            // Cost per conversion. It divides the main side's rounded Cost by the conversion
            // table's Conv and is guarded by Conv above zero. Example: cost 300 over 25
            // conversions gives 12. This is the first place where figures from both derived tables
            // meet in one expression.
            commandMstfColumns.Add(Column.To(tableConversion[nameof(Conv)].CaseWhen(tableConversion[nameof(Conv)], tableConversion[nameof(Conv)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Conv)]))).As(nameof(ConvCost)));         //总转化成本
            // Cost per dialogue, in the same shape as ConvCost. Example: cost 240 over 8 dialogues
            // gives 30.
            commandMstfColumns.Add(Column.To(tableConversion[nameof(Dialogue)].CaseWhen(tableConversion[nameof(Dialogue)], tableConversion[nameof(Dialogue)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Dialogue)]))).As(nameof(DialogueCost)));     //对话成本
            // Cost per guest. Example: cost 240 over 6 guests gives 40.
            commandMstfColumns.Add(Column.To(tableConversion[nameof(Guest)].CaseWhen(tableConversion[nameof(Guest)], tableConversion[nameof(Guest)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Guest)]))).As(nameof(GuestCost)));        //客户成本
            // Cost per lead (Fleave). Example: cost 200 over 4 gives 50.
            commandMstfColumns.Add(Column.To(tableConversion[nameof(Fleave)].CaseWhen(tableConversion[nameof(Fleave)], tableConversion[nameof(Fleave)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Fleave)]))).As(nameof(FleaveCost)));       //留资成本

            // Dialogues per 100 clicks. Dialogue comes from the conversion side and Click from the
            // main side. Example: 8 dialogues over 200 clicks gives 8 * 100 / 200 = 4.
            commandMstfColumns.Add(Column.To(tableConversion[nameof(Dialogue)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(ITR)));         //对话率
            // Guests per 100 dialogues, guarded by Dialogue above zero. Example: 3 guests over 12
            // dialogues gives 3 * 100 / 12 = 25.
            commandMstfColumns.Add(tableConversion[nameof(Dialogue)].CaseWhen(tableConversion[nameof(Dialogue)], tableConversion[nameof(Dialogue)] > 0 & Column.To(tableConversion[nameof(Guest)].Round() * 100 / tableConversion[nameof(Dialogue)])).As(nameof(CAR)));    //客户率
            // Guests per 100 clicks. Example: 5 guests over 250 clicks gives 5 * 100 / 250 = 2.
            commandMstfColumns.Add(Column.To(tableConversion[nameof(Guest)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(WSR)));

            // The deep conversion count passes through, followed by its cost per deep conversion.
            commandMstfColumns.Add(tableConversion[nameof(DeepConv)]);          //深度转化数
            // Cost per deep conversion. Example: cost 500 over 5 deep conversions gives 100.
            commandMstfColumns.Add(tableConversion[nameof(DeepConv)].CaseWhen(tableConversion[nameof(DeepConv)], tableConversion[nameof(DeepConv)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(DeepConv)])).As(nameof(DeepConvCost))); //深度转化成本

            // The invalid conversion count passes through with no derived column.
            commandMstfColumns.Add(tableConversion[nameof(InvalidConv)]);

            // The six KfConv counts pass through in order. Their cost columns follow in the same
            // order, and the target list mirrors both runs.
            commandMstfColumns.Add(tableConversion[nameof(KfConv1)]);
            commandMstfColumns.Add(tableConversion[nameof(KfConv2)]);
            commandMstfColumns.Add(tableConversion[nameof(KfConv3)]);
            commandMstfColumns.Add(tableConversion[nameof(KfConv4)]);
            commandMstfColumns.Add(tableConversion[nameof(KfConv5)]);
            commandMstfColumns.Add(tableConversion[nameof(KfConv6)]);

            // Costs per KfConv1 to KfConv6. Each one divides the rounded Cost by its count and is
            // guarded by that count being above zero. Example: cost 120 over 3 gives 40.
            commandMstfColumns.Add(tableConversion[nameof(KfConv1)].CaseWhen(tableConversion[nameof(KfConv1)], tableConversion[nameof(KfConv1)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(KfConv1)])).As(nameof(KfConv1Cost)));        //转化成本1
            commandMstfColumns.Add(tableConversion[nameof(KfConv2)].CaseWhen(tableConversion[nameof(KfConv2)], tableConversion[nameof(KfConv2)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(KfConv2)])).As(nameof(KfConv2Cost)));        //转化成本2
            commandMstfColumns.Add(tableConversion[nameof(KfConv3)].CaseWhen(tableConversion[nameof(KfConv3)], tableConversion[nameof(KfConv3)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(KfConv3)])).As(nameof(KfConv3Cost)));        //转化成本3
            commandMstfColumns.Add(tableConversion[nameof(KfConv4)].CaseWhen(tableConversion[nameof(KfConv4)], tableConversion[nameof(KfConv4)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(KfConv4)])).As(nameof(KfConv4Cost)));        //转化成本4
            commandMstfColumns.Add(tableConversion[nameof(KfConv5)].CaseWhen(tableConversion[nameof(KfConv5)], tableConversion[nameof(KfConv5)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(KfConv5)])).As(nameof(KfConv5Cost)));        //转化成本5
            commandMstfColumns.Add(tableConversion[nameof(KfConv6)].CaseWhen(tableConversion[nameof(KfConv6)], tableConversion[nameof(KfConv6)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(KfConv6)])).As(nameof(KfConv6Cost)));        //转化成本6

            // The nineteen counts from ClickWx to TConv3 pass through in one run. The matching run
            // of cost columns follows in the same order.
            commandMstfColumns.Add(tableConversion[nameof(ClickWx)]);
            commandMstfColumns.Add(tableConversion[nameof(ClickBtnWx)]);
            commandMstfColumns.Add(tableConversion[nameof(CopyWx)]);
            commandMstfColumns.Add(tableConversion[nameof(OpenWx)]);
            commandMstfColumns.Add(tableConversion[nameof(ScanWx)]);
            commandMstfColumns.Add(tableConversion[nameof(Submit)]);
            commandMstfColumns.Add(tableConversion[nameof(Phone)]);
            commandMstfColumns.Add(tableConversion[nameof(Download)]);
            commandMstfColumns.Add(tableConversion[nameof(Register)]);
            commandMstfColumns.Add(tableConversion[nameof(Login)]);
            commandMstfColumns.Add(tableConversion[nameof(DialogueZx)]);
            commandMstfColumns.Add(tableConversion[nameof(Cart)]);
            commandMstfColumns.Add(tableConversion[nameof(Order)]);
            commandMstfColumns.Add(tableConversion[nameof(Payment)]);
            commandMstfColumns.Add(tableConversion[nameof(Signup)]);
            commandMstfColumns.Add(tableConversion[nameof(Activity)]);
            commandMstfColumns.Add(tableConversion[nameof(TConv1)]);
            commandMstfColumns.Add(tableConversion[nameof(TConv2)]);
            commandMstfColumns.Add(tableConversion[nameof(TConv3)]);

            // Cost per count for each of the nineteen figures above, in the same order. Each has
            // the same guarded shape. Example for ClickWx: cost 90 over 9 gives 10.
            commandMstfColumns.Add(tableConversion[nameof(ClickWx)].CaseWhen(tableConversion[nameof(ClickWx)], tableConversion[nameof(ClickWx)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(ClickWx)])).As(nameof(ClickWxCost)));              //点击复制微信成本
            commandMstfColumns.Add(tableConversion[nameof(ClickBtnWx)].CaseWhen(tableConversion[nameof(ClickBtnWx)], tableConversion[nameof(ClickBtnWx)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(ClickBtnWx)])).As(nameof(ClickBtnWxCost)));       //点击按钮复制微信成本
            commandMstfColumns.Add(tableConversion[nameof(CopyWx)].CaseWhen(tableConversion[nameof(CopyWx)], tableConversion[nameof(CopyWx)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(CopyWx)])).As(nameof(CopyWxCost)));                    //复制微信成本
            commandMstfColumns.Add(tableConversion[nameof(OpenWx)].CaseWhen(tableConversion[nameof(OpenWx)], tableConversion[nameof(OpenWx)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(OpenWx)])).As(nameof(OpenWxCost)));                    //打开微信成本
            commandMstfColumns.Add(tableConversion[nameof(ScanWx)].CaseWhen(tableConversion[nameof(ScanWx)], tableConversion[nameof(ScanWx)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(ScanWx)])).As(nameof(ScanWxCost)));           //扫码成本
            // Cost per submit. Example: cost 150 over 10 submits gives 15.
            commandMstfColumns.Add(tableConversion[nameof(Submit)].CaseWhen(tableConversion[nameof(Submit)], tableConversion[nameof(Submit)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Submit)])).As(nameof(SubmitCost)));                     //提交表单成本
            commandMstfColumns.Add(tableConversion[nameof(Phone)].CaseWhen(tableConversion[nameof(Phone)], tableConversion[nameof(Phone)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Phone)])).As(nameof(PhoneCost)));                         //电话咨询成本
            commandMstfColumns.Add(tableConversion[nameof(Download)].CaseWhen(tableConversion[nameof(Download)], tableConversion[nameof(Download)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Download)])).As(nameof(DownloadCost)));              //下载成本
            commandMstfColumns.Add(tableConversion[nameof(Register)].CaseWhen(tableConversion[nameof(Register)], tableConversion[nameof(Register)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Register)])).As(nameof(RegisterCost)));            //注册成本
            commandMstfColumns.Add(tableConversion[nameof(Login)].CaseWhen(tableConversion[nameof(Login)], tableConversion[nameof(Login)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Login)])).As(nameof(LoginCost)));                      //登录成本
            commandMstfColumns.Add(tableConversion[nameof(DialogueZx)].CaseWhen(tableConversion[nameof(DialogueZx)], tableConversion[nameof(DialogueZx)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(DialogueZx)])).As(nameof(DialogueZxCost)));     //智能客服对话成本
            commandMstfColumns.Add(tableConversion[nameof(Cart)].CaseWhen(tableConversion[nameof(Cart)], tableConversion[nameof(Cart)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Cart)])).As(nameof(CartCost)));                          //加入购物车成本
            // Cost per order. Example: cost 400 over 8 orders gives 50.
            commandMstfColumns.Add(tableConversion[nameof(Order)].CaseWhen(tableConversion[nameof(Order)], tableConversion[nameof(Order)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Order)])).As(nameof(OrderCost)));                         //下单成本
            commandMstfColumns.Add(tableConversion[nameof(Payment)].CaseWhen(tableConversion[nameof(Payment)], tableConversion[nameof(Payment)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Payment)])).As(nameof(PaymentCost)));              //支付成本
            commandMstfColumns.Add(tableConversion[nameof(Signup)].CaseWhen(tableConversion[nameof(Signup)], tableConversion[nameof(Signup)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Signup)])).As(nameof(SignupCost)));                //报名成本
            commandMstfColumns.Add(tableConversion[nameof(Activity)].CaseWhen(tableConversion[nameof(Activity)], tableConversion[nameof(Activity)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(Activity)])).As(nameof(ActivityCost)));           //活跃成本
            // The three TConv cost columns close the shared part of the select list. Everything
            // after this point is added only when Plat is 8.
            commandMstfColumns.Add(tableConversion[nameof(TConv1)].CaseWhen(tableConversion[nameof(TConv1)], tableConversion[nameof(TConv1)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(TConv1)])).As(nameof(TConv1Cost)));                //自定义1成本
            commandMstfColumns.Add(tableConversion[nameof(TConv2)].CaseWhen(tableConversion[nameof(TConv2)], tableConversion[nameof(TConv2)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(TConv2)])).As(nameof(TConv2Cost)));                //自定义2成本
            commandMstfColumns.Add(tableConversion[nameof(TConv3)].CaseWhen(tableConversion[nameof(TConv3)], tableConversion[nameof(TConv3)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableConversion[nameof(TConv3)])).As(nameof(TConv3Cost)));                //自定义3成本

            // The second Plat 8 block. It reads back the sums added in the first block by their
            // aliases, so any figure added there must appear here too.
            if (dbIndex.Plat == 8)
            {
                // The extra sums pass through in the order the target list expects them.
                commandMstfColumns.Add(tableMstf[nameof(DeepBindingConversion)]);
                commandMstfColumns.Add(tableMstf[nameof(BindingConversion)]);
                commandMstfColumns.Add(tableMstf[nameof(DownloadCreate_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Downloaded_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Activate_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(CompleteRegistrationApi_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(AddToCartApi_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(PurchaseApi_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Retained_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(ViewContent_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Search_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(FormSubmit_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Phone_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Download_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(AddToCart_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(AddToWishlist_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(InitiateCheckout_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Purchase_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(CompleteRegistration_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Consult_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Other_conversion)]);
                commandMstfColumns.Add(tableMstf[nameof(Scheme_schemeNum)]);
                commandMstfColumns.Add(tableMstf[nameof(AttachCreative_phoneClick)]);
                commandMstfColumns.Add(tableMstf[nameof(AttachCreative_formSubmit)]);
                commandMstfColumns.Add(tableMstf[nameof(SevenDayConsume)]);
                commandMstfColumns.Add(tableMstf[nameof(SevenDayConversion)]);
                commandMstfColumns.Add(tableMstf[nameof(SevenDayDeepConversion)]);
                commandMstfColumns.Add(tableMstf[nameof(DayCostState)]);
                commandMstfColumns.Add(tableMstf[nameof(AcceptAmount)]);
                commandMstfColumns.Add(tableMstf[nameof(PaidState)]);
                commandMstfColumns.Add(tableMstf[nameof(Amount)]);
                commandMstfColumns.Add(tableMstf[nameof(PaidRate)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_playNum)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_effectPlayNum)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_p25PlayNum)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_p50PlayNum)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_p75PlayNum)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_p90PlayNum)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_p100PlayNum)]);
                commandMstfColumns.Add(tableMstf[nameof(Video_viewTime)]);

                // Bindings per 100 clicks. Example: 6 bindings over 300 clicks gives 6 * 100 / 300
                // = 2.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(BindingConversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(BindingCvr)));     //注册转化率
                // Cost per binding, guarded by BindingConversion above zero. Example: cost 600
                // over 6 gives 100.
                commandMstfColumns.Add(tableMstf[nameof(BindingConversion)].CaseWhen(tableMstf[nameof(BindingConversion)], tableMstf[nameof(BindingConversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(BindingConversion)])).As(nameof(BindingCpa)));  //注册转化成本

                // Unlike most rates in this block, this one divides by BindingConversion rather
                // than Click. It is the share of bindings that went deep. Example: 3 deep over 12
                // bindings gives 25.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(DeepBindingConversion)].Round() * 100 / tableMstf[nameof(BindingConversion)]).As(nameof(DeepBindingCvr)));                //深度注册转化率
                commandMstfColumns.Add(tableMstf[nameof(DeepBindingConversion)].CaseWhen(tableMstf[nameof(DeepBindingConversion)], tableMstf[nameof(DeepBindingConversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(DeepBindingConversion)])).As(nameof(DeepBindingCpa)));       //深度注册转化成本

                // Download creations per 100 clicks. Example: 10 over 500 clicks gives 2.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(DownloadCreate_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(DownloadCreate_cvr)));               //下载转化率
                commandMstfColumns.Add(tableMstf[nameof(DownloadCreate_conversion)].CaseWhen(tableMstf[nameof(DownloadCreate_conversion)], tableMstf[nameof(DownloadCreate_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(DownloadCreate_conversion)])).As(nameof(DownloadCreate_cpa)));     //下载转化成本
                // This rate divides by DownloadCreate_conversion, not by Click. It is the share of
                // started downloads that finished. Example: 40 finished over 50 started gives 80.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Downloaded_conversion)].Round() * 100 / tableMstf[nameof(DownloadCreate_conversion)]).As(nameof(Downloaded_cvr)));               //点击下载转化率
                commandMstfColumns.Add(tableMstf[nameof(Downloaded_conversion)].CaseWhen(tableMstf[nameof(Downloaded_conversion)], tableMstf[nameof(Downloaded_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Downloaded_conversion)])).As(nameof(Downloaded_cpa)));     //点击下载转化成本
                // Activations per 100 clicks. Example: 9 over 300 clicks gives 3.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Activate_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Activate_cvr)));                      //激活转化率
                commandMstfColumns.Add(tableMstf[nameof(Activate_conversion)].CaseWhen(tableMstf[nameof(Activate_conversion)], tableMstf[nameof(Activate_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Activate_conversion)])).As(nameof(Activate_cpa)));           //激活转化成本
                // Each remaining pair here has the same shape: a count per 100 clicks, then the
                // rounded Cost divided by the count, guarded by the count being above zero.
                // Example: 4 over 200 clicks gives 2. With cost 80, the cost per count is 20.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(CompleteRegistrationApi_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(CompleteRegistrationApi_cvr)));  //注册转化率
                commandMstfColumns.Add(tableMstf[nameof(CompleteRegistrationApi_conversion)].CaseWhen(tableMstf[nameof(CompleteRegistrationApi_conversion)], tableMstf[nameof(CompleteRegistrationApi_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(CompleteRegistrationApi_conversion)])).As(nameof(CompleteRegistrationApi_cpa)));     //注册转化成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(AddToCartApi_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(AddToCartApi_cvr)));                //加购转化率
                commandMstfColumns.Add(tableMstf[nameof(AddToCartApi_conversion)].CaseWhen(tableMstf[nameof(AddToCartApi_conversion)], tableMstf[nameof(AddToCartApi_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(AddToCartApi_conversion)])).As(nameof(AddToCartApi_cpa)));       //加购转化成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(PurchaseApi_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(PurchaseApi_cvr)));                  //下单率
                commandMstfColumns.Add(tableMstf[nameof(PurchaseApi_conversion)].CaseWhen(tableMstf[nameof(PurchaseApi_conversion)], tableMstf[nameof(PurchaseApi_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(PurchaseApi_conversion)])).As(nameof(PurchaseApi_cpa)));        //下单成本
                // Retention per 100 clicks and cost per retained conversion. Example: 2 retained
                // over 100 clicks gives 2, and cost 50 gives 25.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Retained_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Retained_cvr)));                      //次留率
                commandMstfColumns.Add(tableMstf[nameof(Retained_conversion)].CaseWhen(tableMstf[nameof(Retained_conversion)], tableMstf[nameof(Retained_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Retained_conversion)])).As(nameof(Retained_cpa)));           //次留成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(ViewContent_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(ViewContent_cvr)));               //访问率
                commandMstfColumns.Add(tableMstf[nameof(ViewContent_conversion)].CaseWhen(tableMstf[nameof(ViewContent_conversion)], tableMstf[nameof(ViewContent_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(ViewContent_conversion)])).As(nameof(ViewContent_cpa)));     //访问成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Search_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Search_cvr)));                         //搜索转化率
                commandMstfColumns.Add(tableMstf[nameof(Search_conversion)].CaseWhen(tableMstf[nameof(Search_conversion)], tableMstf[nameof(Search_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Search_conversion)])).As(nameof(Search_cpa)));              //搜索转化成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(FormSubmit_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(FormSubmit_cvr)));                   //提交率
                commandMstfColumns.Add(tableMstf[nameof(FormSubmit_conversion)].CaseWhen(tableMstf[nameof(FormSubmit_conversion)], tableMstf[nameof(FormSubmit_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(FormSubmit_conversion)])).As(nameof(FormSubmit_cpa)));        //提交成本
                // Phone conversions per 100 clicks and cost per phone conversion. Example: 3 over
                // 150 clicks gives 2, and cost 90 gives 30.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Phone_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Phone_cvr)));                            //点击率
                commandMstfColumns.Add(tableMstf[nameof(Phone_conversion)].CaseWhen(tableMstf[nameof(Phone_conversion)], tableMstf[nameof(Phone_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Phone_conversion)])).As(nameof(Phone_cpa)));           //点击成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Download_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Download_cvr)));                      //下载转化率
                commandMstfColumns.Add(tableMstf[nameof(Download_conversion)].CaseWhen(tableMstf[nameof(Download_conversion)], tableMstf[nameof(Download_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Download_conversion)])).As(nameof(Download_cpa)));           //下载转化成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(AddToCart_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(AddToCart_cvr)));                   //加购物车转化率
                commandMstfColumns.Add(tableMstf[nameof(AddToCart_conversion)].CaseWhen(tableMstf[nameof(AddToCart_conversion)], tableMstf[nameof(AddToCart_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(AddToCart_conversion)])).As(nameof(AddToCart_cpa)));        //加购物车转化成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(AddToWishlist_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(AddToWishlist_cvr)));               //加收藏转化率
                commandMstfColumns.Add(tableMstf[nameof(AddToWishlist_conversion)].CaseWhen(tableMstf[nameof(AddToWishlist_conversion)], tableMstf[nameof(AddToWishlist_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(AddToWishlist_conversion)])).As(nameof(AddToWishlist_cpa)));    //加收藏转化成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(InitiateCheckout_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(InitiateCheckout_cvr)));       //待支付转化率
                commandMstfColumns.Add(tableMstf[nameof(InitiateCheckout_conversion)].CaseWhen(tableMstf[nameof(InitiateCheckout_conversion)], tableMstf[nameof(InitiateCheckout_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(InitiateCheckout_conversion)])).As(nameof(InitiateCheckout_cpa)));  //待支付转化成本
                // Purchases per 100 clicks and cost per purchase. Example: 5 purchases over 250
                // clicks gives 2, and cost 500 gives 100.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Purchase_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Purchase_cvr)));                        //购买转化率
                commandMstfColumns.Add(tableMstf[nameof(Purchase_conversion)].CaseWhen(tableMstf[nameof(Purchase_conversion)], tableMstf[nameof(Purchase_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Purchase_conversion)])).As(nameof(Purchase_cpa)));             //购买转化成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(CompleteRegistration_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(CompleteRegistration_cvr)));   //注册成功率
                commandMstfColumns.Add(tableMstf[nameof(CompleteRegistration_conversion)].CaseWhen(tableMstf[nameof(CompleteRegistration_conversion)], tableMstf[nameof(CompleteRegistration_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(CompleteRegistration_conversion)])).As(nameof(CompleteRegistration_cpa)));      //注册成功成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Consult_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Consult_cvr)));                       //咨询成功率
                commandMstfColumns.Add(tableMstf[nameof(Consult_conversion)].CaseWhen(tableMstf[nameof(Consult_conversion)], tableMstf[nameof(Consult_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Consult_conversion)])).As(nameof(Consult_cpa)));           //咨询成功成本
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Other_conversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Other_cvr)));                          //其他成功率
                commandMstfColumns.Add(tableMstf[nameof(Other_conversion)].CaseWhen(tableMstf[nameof(Other_conversion)], tableMstf[nameof(Other_conversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Other_conversion)])).As(nameof(Other_cpa)));                //其他成功成本
                // Scheme_schemeNum per 100 clicks and its cost per count. Example: 2 over 400
                // clicks gives 0.5 if the division keeps fractions.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(Scheme_schemeNum)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(Scheme_cvr)));                       //成交转化率
                commandMstfColumns.Add(tableMstf[nameof(Scheme_schemeNum)].CaseWhen(tableMstf[nameof(Scheme_schemeNum)], tableMstf[nameof(Scheme_schemeNum)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Scheme_schemeNum)])).As(nameof(Scheme_cpa)));             //成交转化成本
                // Seven-day conversions per 100 clicks and cost per seven-day conversion. Example:
                // 6 over 200 clicks gives 3, and cost 120 gives 20.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(SevenDayConversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(SevenDayCvr)));                      //7日归因转化率
                commandMstfColumns.Add(tableMstf[nameof(SevenDayConversion)].CaseWhen(tableMstf[nameof(SevenDayConversion)], tableMstf[nameof(SevenDayConversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(SevenDayConversion)])).As(nameof(SevenDayCpa)));           //7日归因转化成本
                // Seven-day deep conversions per 100 clicks, with the matching cost per count.
                // Example: 1 over 50 clicks gives 2.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(SevenDayDeepConversion)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(SevenDayDeepCvr)));              //7日归因深度转化率
                commandMstfColumns.Add(tableMstf[nameof(SevenDayDeepConversion)].CaseWhen(tableMstf[nameof(SevenDayDeepConversion)], tableMstf[nameof(SevenDayDeepConversion)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(SevenDayDeepConversion)])).As(nameof(SevenDayDeepCpa)));   //7日归因深度转化成本

                // Effective plays per 100 plays, guarded by Video_playNum above zero. Example: 120
                // effective over 400 plays gives 30.
                commandMstfColumns.Add(tableMstf[nameof(Video_playNum)].CaseWhen(tableMstf[nameof(Video_playNum)], tableMstf[nameof(Video_playNum)] > 0 & Column.To(tableMstf[nameof(Video_effectPlayNum)].Round() * 100 / tableMstf[nameof(Video_playNum)])).As(nameof(Video_effectPlayCvr)));              //有效播放率
                // Cost per effective play. Example: cost 60 over 120 effective plays gives 0.5 if
                // fractions are kept.
                commandMstfColumns.Add(tableMstf[nameof(Video_effectPlayNum)].CaseWhen(tableMstf[nameof(Video_effectPlayNum)], tableMstf[nameof(Video_effectPlayNum)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Video_effectPlayNum)])).As(nameof(Video_effectPlayCpa)));     //有效播放成本
                // Full plays (Video_p100PlayNum) per 100 plays. Example: 40 over 400 plays gives
                // 10.
                commandMstfColumns.Add(tableMstf[nameof(Video_playNum)].CaseWhen(tableMstf[nameof(Video_playNum)], tableMstf[nameof(Video_playNum)] > 0 & Column.To(tableMstf[nameof(Video_p100PlayNum)].Round() * 100 / tableMstf[nameof(Video_playNum)])).As(nameof(Video_finishPlayCvr)));                 //完播率
                // Cost per full play, guarded by Video_p100PlayNum above zero. Example: cost 80
                // over 40 gives 2.
                commandMstfColumns.Add(tableMstf[nameof(Video_p100PlayNum)].CaseWhen(tableMstf[nameof(Video_p100PlayNum)], tableMstf[nameof(Video_p100PlayNum)] > 0 & Column.To(tableMstf[nameof(Cost)].Round() / tableMstf[nameof(Video_p100PlayNum)])).As(nameof(Video_finishPlayCpa)));  //完播成本
                // Average view time per play. It is not scaled by 100. Example: total view time
                // 900 over 300 plays gives 3, in whatever unit Video_viewTime holds.
                commandMstfColumns.Add(tableMstf[nameof(Video_playNum)].CaseWhen(tableMstf[nameof(Video_playNum)], tableMstf[nameof(Video_playNum)] > 0 & Column.To(tableMstf[nameof(Video_viewTime)].Round() / tableMstf[nameof(Video_playNum)])).As(nameof(Video_viewTimeCvr)));                              //平均播放时长
                // Attached-creative form submits per 100 clicks. Example: 4 over 200 clicks gives
                // 2.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(AttachCreative_formSubmit)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(AttachCreative_formCtr)));                  //表单点击率
                // Attached-creative phone clicks per 100 clicks. Example: 6 over 300 clicks gives
                // 2.
                commandMstfColumns.Add(Column.To(tableMstf[nameof(AttachCreative_phoneClick)].Round() * 100 / tableMstf[nameof(Click)]).As(nameof(AttachCreative_phoneCtr)));                 //电话点击率
            }

            // The finished list replaces the empty one set when the outer query was started.
            // Columns added to commandMstfColumns after this would not reach the query.
            commandQuery.Columns = commandMstfColumns.ToArray();

            // Target columns of this table for the insert, in the same order as the outer select
            // after its join columns. A column inserted or moved in one list has to be inserted or
            // moved in the other at the same position, or values land in the wrong columns.
            var columns = new List<SqlColumn>()
            {
                (SqlColumn)Display,
                (SqlColumn)Click,
                (SqlColumn)Cost,
                (SqlColumn)CTR,
                (SqlColumn)CPM,
                (SqlColumn)CPC,
                (SqlColumn)Conv,
                (SqlColumn)Dialogue,
                (SqlColumn)Guest,
                (SqlColumn)Fleave,
                (SqlColumn)ConvCost,
                (SqlColumn)DialogueCost,
                (SqlColumn)GuestCost,
                (SqlColumn)FleaveCost,
                (SqlColumn)ITR,
                (SqlColumn)CAR,
                (SqlColumn)WSR,
                (SqlColumn)DeepConv,
                (SqlColumn)DeepConvCost,
                (SqlColumn)InvalidConv,
                (SqlColumn)KfConv1,
                (SqlColumn)KfConv2,
                (SqlColumn)KfConv3,
                (SqlColumn)KfConv4,
                (SqlColumn)KfConv5,
                (SqlColumn)KfConv6,
                (SqlColumn)KfConv1Cost,
                (SqlColumn)KfConv2Cost,
                (SqlColumn)KfConv3Cost,
                (SqlColumn)KfConv4Cost,
                (SqlColumn)KfConv5Cost,
                (SqlColumn)KfConv6Cost,
                (SqlColumn)ClickWx,
                (SqlColumn)ClickBtnWx,
                (SqlColumn)CopyWx,
                (SqlColumn)OpenWx,
                (SqlColumn)ScanWx,
                (SqlColumn)Submit,
                (SqlColumn)Phone,
                (SqlColumn)Download,
                (SqlColumn)Register,
                (SqlColumn)Login,
                (SqlColumn)DialogueZx,
                (SqlColumn)Cart,
                (SqlColumn)Order,
                (SqlColumn)Payment,
                (SqlColumn)Signup,
                (SqlColumn)Activity,
                (SqlColumn)TConv1,
                (SqlColumn)TConv2,
                (SqlColumn)TConv3,
                (SqlColumn)ClickWxCost,
                (SqlColumn)ClickBtnWxCost,
                (SqlColumn)CopyWxCost,
                (SqlColumn)OpenWxCost,
                (SqlColumn)ScanWxCost,
                (SqlColumn)SubmitCost,
                (SqlColumn)PhoneCost,
                (SqlColumn)DownloadCost,
                (SqlColumn)RegisterCost,
                (SqlColumn)LoginCost,
                (SqlColumn)DialogueZxCost,
                (SqlColumn)CartCost,
                (SqlColumn)OrderCost,
                (SqlColumn)PaymentCost,
                (SqlColumn)SignupCost,
                (SqlColumn)ActivityCost,
                (SqlColumn)TConv1Cost,
                (SqlColumn)TConv2Cost,
                (SqlColumn)TConv3Cost,
            };

            // The third Plat 8 block. It adds target columns in the order of the second block: the
            // pass-through sums first, then the rate and cost pairs, then the video and
            // attached-creative columns.
            if (dbIndex.Plat == 8)
            {
                // Appended after the shared columns, matching where the second block appended its
                // entries to the select list.
                columns.AddRange(new SqlColumn[]
                {
                    (SqlColumn)DeepBindingConversion,
                    (SqlColumn)BindingConversion,
                    (SqlColumn)DownloadCreate_conversion,
                    (SqlColumn)Downloaded_conversion,
                    (SqlColumn)Activate_conversion,
                    (SqlColumn)CompleteRegistrationApi_conversion,
                    (SqlColumn)AddToCartApi_conversion,
                    (SqlColumn)PurchaseApi_conversion,
                    (SqlColumn)Retained_conversion,
                    (SqlColumn)ViewContent_conversion,
                    (SqlColumn)Search_conversion,
                    (SqlColumn)FormSubmit_conversion,
                    (SqlColumn)Phone_conversion,
                    (SqlColumn)Download_conversion,
                    (SqlColumn)AddToCart_conversion,
                    (SqlColumn)AddToWishlist_conversion,
                    (SqlColumn)InitiateCheckout_conversion,
                    (SqlColumn)Purchase_conversion,
                    (SqlColumn)CompleteRegistration_conversion,
                    (SqlColumn)Consult_conversion,
                    (SqlColumn)Other_conversion,
                    (SqlColumn)Scheme_schemeNum,
                    (SqlColumn)AttachCreative_phoneClick,
                    (SqlColumn)AttachCreative_formSubmit,
                    (SqlColumn)SevenDayConsume,
                    (SqlColumn)SevenDayConversion,
                    (SqlColumn)SevenDayDeepConversion,
                    (SqlColumn)DayCostState,
                    (SqlColumn)AcceptAmount,
                    (SqlColumn)PaidState,
                    (SqlColumn)Amount,
                    (SqlColumn)PaidRate,
                    (SqlColumn)Video_playNum,
                    (SqlColumn)Video_effectPlayNum,
                    (SqlColumn)Video_p25PlayNum,
                    (SqlColumn)Video_p50PlayNum,
                    (SqlColumn)Video_p75PlayNum,
                    (SqlColumn)Video_p90PlayNum,
                    (SqlColumn)Video_p100PlayNum,
                    (SqlColumn)Video_viewTime,
                    (SqlColumn)BindingCvr,
                    (SqlColumn)BindingCpa,
                    (SqlColumn)DeepBindingCvr,
                    (SqlColumn)DeepBindingCpa,
                    (SqlColumn)DownloadCreate_cvr,
                    (SqlColumn)DownloadCreate_cpa,
                    (SqlColumn)Downloaded_cvr,
                    (SqlColumn)Downloaded_cpa,
                    (SqlColumn)Activate_cvr,
                    (SqlColumn)Activate_cpa,
                    (SqlColumn)CompleteRegistrationApi_cvr,
                    (SqlColumn)CompleteRegistrationApi_cpa,
                    (SqlColumn)AddToCartApi_cvr,
                    (SqlColumn)AddToCartApi_cpa,
                    (SqlColumn)PurchaseApi_cvr,
                    (SqlColumn)PurchaseApi_cpa,
                    (SqlColumn)Retained_cvr,
                    (SqlColumn)Retained_cpa,
                    (SqlColumn)ViewContent_cvr,
                    (SqlColumn)ViewContent_cpa,
                    (SqlColumn)Search_cvr,
                    (SqlColumn)Search_cpa,
                    (SqlColumn)FormSubmit_cvr,
                    (SqlColumn)FormSubmit_cpa,
                    (SqlColumn)Phone_cvr,
                    (SqlColumn)Phone_cpa,
                    (SqlColumn)Download_cvr,
                    (SqlColumn)Download_cpa,
                    (SqlColumn)AddToCart_cvr,
                    (SqlColumn)AddToCart_cpa,
                    (SqlColumn)AddToWishlist_cvr,
                    (SqlColumn)AddToWishlist_cpa,
                    (SqlColumn)InitiateCheckout_cvr,
                    (SqlColumn)InitiateCheckout_cpa,
                    (SqlColumn)Purchase_cvr,
                    (SqlColumn)Purchase_cpa,
                    (SqlColumn)CompleteRegistration_cvr,
                    (SqlColumn)CompleteRegistration_cpa,
                    (SqlColumn)Consult_cvr,
                    (SqlColumn)Consult_cpa,
                    (SqlColumn)Other_cvr,
                    (SqlColumn)Other_cpa,
                    (SqlColumn)Scheme_cvr,
                    (SqlColumn)Scheme_cpa,
                    (SqlColumn)SevenDayCvr,
                    (SqlColumn)SevenDayCpa,
                    (SqlColumn)SevenDayDeepCvr,
                    (SqlColumn)SevenDayDeepCpa,
                    (SqlColumn)Video_effectPlayCvr,
                    (SqlColumn)Video_effectPlayCpa,
                    (SqlColumn)Video_finishPlayCvr,
                    (SqlColumn)Video_finishPlayCpa,
                    (SqlColumn)Video_viewTimeCvr,
                    (SqlColumn)AttachCreative_formCtr,
                    (SqlColumn)AttachCreative_phoneCtr,
                });
            }

            // The group target columns go in front, opposite the join columns that open the select
            // list. This pairing holds only when join lists its main-side columns in the same
            // count and order as groupColumns.
            columns.InsertRange(0, columnsGroupMstf);

            // Builds the insert into this table's listed columns from the outer joined query. The
            // columns pair by position, so both lists must have the same length.
            var commandInsert = base.InsertSelect(columns.ToArray(), commandQuery);
            // Builds the delete on this table. It is issued together with the insert below.
            var commandDelete = base.Delete();

            // The delete is passed ahead of the insert, so rows it removes are gone before the
            // freshly aggregated rows are written. If this call throws, the lines below do not
            // run.
            Operation.ExecuteNonQuery(dbIndex, commandDelete, commandInsert);

            // UpdateKey changes only after the writes return. A failed run leaves the old key, so
            // the next GetDate still sees a changed key and asks for a rebuild.
            this.UpdateKey = _updateKey_;

            // Resets the stored state to None and returns it, marking that this rebuild is done.
            return base.SelectState = SelectState.None;
        }
    }
}
