/*
 * Defines the columns of a conversion report table by extending Table. Each column is built
 * through the base class's Create method, which is given a column name, a display title and a
 * DataType, and the returned Column is kept in the property of the same name. The public
 * constructor first hands the name, title and keys to the base Table. It then creates six String
 * columns for device and time, and last calls InitializeAttribute to create the metric columns.
 * Counts are created as Int32, and every cost, ratio or rate column is created as Decimal.
 */
using Prilarix.Data.V3;
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class TableReportConvert : Table
    {
        /// <summary>
        /// Device and the five time columns below are created first in the constructor, before any
        /// metric column, and only these six take a Chinese display title instead of repeating
        /// their name.
        /// </summary>
        public Column Device { get; private set; }
        /// <summary>
        /// Hour has no setter, unlike its neighbours, so only a constructor of this class can
        /// assign it; InitializeAttribute or any other method could not reassign it.
        /// </summary>
        public Column Hour { get; }
        public Column Day { get; private set; }
        public Column Week { get; private set; }
        public Column Month { get; private set; }
        public Column Year { get; private set; }
        /// <summary>
        /// Conv and every property from here down are set only in InitializeAttribute, so they stay
        /// null until that call has run near the end of the constructor.
        /// </summary>
        public Column Conv { get; private set; }
        /// <summary>
        /// Cost of the joined report row, which the conversion statistics name (nameof) when they
        /// divide it by a count (ConvCost = Cost / Conv); created with the metric columns.
        /// </summary>
        public Column Cost { get; private set; }
        /// <summary>
        /// Clicks of the joined report row, which the conversion statistics name (nameof) when they
        /// divide a count by it (Dialogue * 100 / Click); created with Cost.
        /// </summary>
        public Column Click { get; private set; }
        public Column Dialogue { get; private set; }
        public Column Guest { get; private set; }
        public Column Fleave { get; private set; }
        /// <summary>
        /// Each property ending in Cost is a Decimal column matched by name with an Int32 count
        /// column, as ConvCost with Conv; ConvRatio, ITR, CAR and WSR are Decimal columns with no
        /// count of that name.
        /// </summary>
        public Column ConvCost { get; private set; }
        public Column ConvRatio { get; private set; }
        public Column DialogueCost { get; private set; }
        public Column GuestCost { get; private set; }
        public Column FleaveCost { get; private set; }
        public Column ITR { get; private set; }
        public Column CAR { get; private set; }
        public Column WSR { get; private set; }
        public Column DeepConv { get; private set; }
        public Column InvalidConv { get; private set; }
        public Column DeepConvCost { get; private set; }
        public Column KfConv1 { get; private set; }
        public Column KfConv2 { get; private set; }
        public Column KfConv3 { get; private set; }
        public Column KfConv4 { get; private set; }
        public Column KfConv5 { get; private set; }
        public Column KfConv6 { get; private set; }
        public Column KfConv1Cost { get; private set; }
        public Column KfConv2Cost { get; private set; }
        public Column KfConv3Cost { get; private set; }
        public Column KfConv4Cost { get; private set; }
        public Column KfConv5Cost { get; private set; }
        public Column KfConv6Cost { get; private set; }
        public Column ClickWx { get; private set; }
        public Column ClickBtnWx { get; private set; }
        public Column CopyWx { get; private set; }
        public Column OpenWx { get; private set; }
        public Column ScanWx { get; private set; }
        public Column Submit { get; private set; }
        public Column Phone { get; private set; }
        public Column Download { get; private set; }
        public Column Register { get; private set; }
        public Column Login { get; private set; }
        public Column DialogueZx { get; private set; }
        public Column Cart { get; private set; }
        public Column Order { get; private set; }
        public Column Payment { get; private set; }
        public Column Signup { get; private set; }
        public Column Activity { get; private set; }
        public Column TConv1 { get; private set; }
        public Column TConv2 { get; private set; }
        public Column TConv3 { get; private set; }
        public Column ClickWxCost { get; private set; }
        public Column ClickBtnWxCost { get; private set; }
        public Column CopyWxCost { get; private set; }
        public Column OpenWxCost { get; private set; }
        public Column ScanWxCost { get; private set; }
        public Column SubmitCost { get; private set; }
        public Column PhoneCost { get; private set; }
        public Column DownloadCost { get; private set; }
        public Column RegisterCost { get; private set; }
        public Column LoginCost { get; private set; }
        public Column DialogueZxCost { get; private set; }
        public Column CartCost { get; private set; }
        public Column OrderCost { get; private set; }
        public Column PaymentCost { get; private set; }
        public Column SignupCost { get; private set; }
        public Column ActivityCost { get; private set; }
        public Column TConv1Cost { get; private set; }
        public Column TConv2Cost { get; private set; }
        public Column TConv3Cost { get; private set; }
        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and an empty DBKey
        /// array (params with no arguments), so an instance made this way still gets every column.
        /// </summary>
        protected TableReportConvert() : this(null, string.Empty) { }
        /// <summary>
        /// Because dbKeys is a params array, callers may pass no keys, one key or several. All
        /// three arguments reach the base Table before any Create call runs here.
        /// </summary>
        public TableReportConvert(string name, string title, params DBKey[] dbKeys)
            : base(name, title, dbKeys)
        {
            // Each Create call takes the column name, a display title and the DataType; all six
            // dimension columns are strings, including Day, Week, Month and Year.
            Device = Create("Device", "终端", DataType.String);
            Hour = Create("Hour", "小时", DataType.String);
            Day = Create("Day", "日", DataType.String);

            Week = Create("Week", "周", DataType.String);
            Month = Create("Month", "月", DataType.String);
            Year = Create("Year", "年", DataType.String);
            // The metric columns that the report rows store and the report screens read (nothing else creates them).
            InitializeAttribute();
        }

        /// <summary>
        /// Creates every metric column and stores each one in its property; it leaves Device, Hour
        /// and the other time columns alone. Since it is protected, a derived class can call it
        /// again, which reruns every Create and overwrites the properties with the new results.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Int32 counts for Conv, Click, Guest and Fleave, with the Decimal Cost created
            // between Conv and Click.
            Conv = Create("Conv", "Conv", DataType.Int32);
            Cost = Create("Cost", "Cost", DataType.Decimal);
            Click = Create("Click", "Click", DataType.Int32);
            Guest = Create("Guest", "Guest", DataType.Int32);
            Fleave = Create("Fleave", "Fleave", DataType.Int32);

            // ConvCost, DialogueCost, GuestCost and FleaveCost pair with counts by name, while
            // ConvRatio, ITR, CAR and WSR stand alone.
            ConvCost = Create("ConvCost", "ConvCost", DataType.Decimal);
            ConvRatio = Create("ConvRatio", "ConvRatio", DataType.Decimal);
            DialogueCost = Create("DialogueCost", "DialogueCost", DataType.Decimal);
            GuestCost = Create("GuestCost", "GuestCost", DataType.Decimal);
            FleaveCost = Create("FleaveCost", "FleaveCost", DataType.Decimal);
            ITR = Create("ITR", "ITR", DataType.Decimal);
            CAR = Create("CAR", "CAR", DataType.Decimal);
            WSR = Create("WSR", "WSR", DataType.Decimal);

            // Dialogue is created only here, after its DialogueCost, so the creation order differs
            // from the property order above.
            Dialogue = Create("Dialogue", "Dialogue", DataType.Int32);

            // Int32 counts from ClickWx through TConv3; their Decimal cost columns follow later in
            // the same order, from ClickWxCost on.
            ClickWx = Create("ClickWx", "ClickWx", DataType.Int32);
            ClickBtnWx = Create("ClickBtnWx", "ClickBtnWx", DataType.Int32);
            CopyWx = Create("CopyWx", "CopyWx", DataType.Int32);
            OpenWx = Create("OpenWx", "OpenWx", DataType.Int32);
            ScanWx = Create("ScanWx", "ScanWx", DataType.Int32);

            Submit = Create("Submit", "Submit", DataType.Int32);
            Phone = Create("Phone", "Phone", DataType.Int32);
            Download = Create("Download", "Download", DataType.Int32);

            Register = Create("Register", "Register", DataType.Int32);

            Login = Create("Login", "Login", DataType.Int32);

            DialogueZx = Create("DialogueZx", "DialogueZx", DataType.Int32);
            Cart = Create("Cart", "Cart", DataType.Int32);
            Order = Create("Order", "Order", DataType.Int32);
            Payment = Create("Payment", "Payment", DataType.Int32);

            Signup = Create("Signup", "Signup", DataType.Int32);

            Activity = Create("Activity", "Activity", DataType.Int32);

            TConv1 = Create("TConv1", "TConv1", DataType.Int32);
            TConv2 = Create("TConv2", "TConv2", DataType.Int32);
            TConv3 = Create("TConv3", "TConv3", DataType.Int32);

            // One Decimal cost column for each count created above, ClickWx through TConv3, in the
            // same order.
            ClickWxCost = Create("ClickWxCost", "ClickWxCost", DataType.Decimal);
            ClickBtnWxCost = Create("ClickBtnWxCost", "ClickBtnWxCost", DataType.Decimal);
            CopyWxCost = Create("CopyWxCost", "CopyWxCost", DataType.Decimal);
            OpenWxCost = Create("OpenWxCost", "OpenWxCost", DataType.Decimal);
            ScanWxCost = Create("ScanWxCost", "ScanWxCost", DataType.Decimal);

            SubmitCost = Create("SubmitCost", "SubmitCost", DataType.Decimal);
            PhoneCost = Create("PhoneCost", "PhoneCost", DataType.Decimal);
            DownloadCost = Create("DownloadCost", "DownloadCost", DataType.Decimal);

            RegisterCost = Create("RegisterCost", "RegisterCost", DataType.Decimal);

            LoginCost = Create("LoginCost", "LoginCost", DataType.Decimal);
            DialogueZxCost = Create("DialogueZxCost", "DialogueZxCost", DataType.Decimal);
            CartCost = Create("CartCost", "CartCost", DataType.Decimal);
            OrderCost = Create("OrderCost", "OrderCost", DataType.Decimal);
            PaymentCost = Create("PaymentCost", "PaymentCost", DataType.Decimal);

            SignupCost = Create("SignupCost", "SignupCost", DataType.Decimal);

            ActivityCost = Create("ActivityCost", "ActivityCost", DataType.Decimal);

            TConv1Cost = Create("TConv1Cost", "TConv1Cost", DataType.Decimal);
            TConv2Cost = Create("TConv2Cost", "TConv2Cost", DataType.Decimal);
            TConv3Cost = Create("TConv3Cost", "TConv3Cost", DataType.Decimal);
            // DeepConv and InvalidConv are both Int32 counts, but only DeepConv gets a Decimal
            // cost column.
            DeepConv = Create("DeepConv", "DeepConv", DataType.Int32);
            InvalidConv = Create("InvalidConv", "InvalidConv", DataType.Int32);
            DeepConvCost = Create("DeepConvCost", "DeepConvCost", DataType.Decimal);
           
            // Six numbered Int32 counts, KfConv1 to KfConv6; a new number needs both a count here
            // and a cost column below, plus the two properties.
            KfConv1 = Create("KfConv1", "KfConv1", DataType.Int32);
            KfConv2 = Create("KfConv2", "KfConv2", DataType.Int32);
            KfConv3 = Create("KfConv3", "KfConv3", DataType.Int32);
            KfConv4 = Create("KfConv4", "KfConv4", DataType.Int32);
            KfConv5 = Create("KfConv5", "KfConv5", DataType.Int32);
            KfConv6 = Create("KfConv6", "KfConv6", DataType.Int32);

            // Decimal cost columns for KfConv1 to KfConv6, numbered to match the counts above.
            KfConv1Cost = Create("KfConv1Cost", "KfConv1Cost", DataType.Decimal);
            KfConv2Cost = Create("KfConv2Cost", "KfConv2Cost", DataType.Decimal);
            KfConv3Cost = Create("KfConv3Cost", "KfConv3Cost", DataType.Decimal);
            KfConv4Cost = Create("KfConv4Cost", "KfConv4Cost", DataType.Decimal);
            KfConv5Cost = Create("KfConv5Cost", "KfConv5Cost", DataType.Decimal);
            KfConv6Cost = Create("KfConv6Cost", "KfConv6Cost", DataType.Decimal);

        }

    }
}
