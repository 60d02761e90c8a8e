using Prilarix.Data.V3;
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class TableReportConvert : Table
    {
        public Column Device { get; private set; }
        /// <summary>
        /// Unlike its neighbours this property has no setter at all, so only the constructor can
        /// assign it.
        /// </summary>
        public Column Hour { get; }
        public Column Day { get; private set; }
        public Column Week { get; private set; }
        public Column Month { get; private set; }
        public Column Year { get; private set; }
        public Column Conv { get; private set; }
        public Column Dialogue { get; private set; }
        public Column Guest { get; private set; }
        public Column Fleave { get; private set; }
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
        protected TableReportConvert() : this(null, string.Empty) { }
        /// <summary>
        /// Only the time breakdown columns are built here, so every table of this type has them
        /// whether or not the metric columns are ever initialized. The name, title and database
        /// keys go unchanged to the base Table.
        /// </summary>
        public TableReportConvert(string name, string title, params DBKey[] dbKeys)
            : base(name, title, dbKeys)
        {
            // The first argument is the column name and the second is the display title. The time
            // columns carry localized titles, while the metric columns in InitializeAttribute
            // reuse the name as the title.
            Device = Create("Device", "终端", DataType.String);
            // Hour, like every time breakdown column, is typed String rather than a numeric or
            // date type, so values are kept and compared as text.
            Hour = Create("Hour", "小时", DataType.String);
            Day = Create("Day", "日", DataType.String);

            Week = Create("Week", "周", DataType.String);
            Month = Create("Month", "月", DataType.String);
            Year = Create("Year", "年", DataType.String);
        }

        /// <summary>
        /// Creates every metric column (counts as Int, costs and ratios as Currency). The
        /// constructor does not call this, so until a caller or subclass runs it every metric
        /// property stays null. Each property is assigned once, so running it twice would replace
        /// the earlier Column objects.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Each count column has a matching Currency cost column further down (ConvCost,
            // ClickWxCost, TConv1Cost and so on). When adding a count, add its cost column too to
            // keep the pairs aligned.
            Conv = Create("Conv", "Conv", DataType.Int);
            Guest = Create("Guest", "Guest", DataType.Int);
            Fleave = Create("Fleave", "Fleave", DataType.Int);

            // Ratio columns (ConvRatio, ITR, CAR, WSR) are created with the same Currency type as
            // the cost columns.
            ConvCost = Create("ConvCost", "ConvCost", DataType.Currency);
            ConvRatio = Create("ConvRatio", "ConvRatio", DataType.Currency);
            DialogueCost = Create("DialogueCost", "DialogueCost", DataType.Currency);
            GuestCost = Create("GuestCost", "GuestCost", DataType.Currency);
            FleaveCost = Create("FleaveCost", "FleaveCost", DataType.Currency);
            ITR = Create("ITR", "ITR", DataType.Currency);
            CAR = Create("CAR", "CAR", DataType.Currency);
            WSR = Create("WSR", "WSR", DataType.Currency);

            // Dialogue is created after its cost column DialogueCost. The grouping here does not
            // follow the order the properties are declared in.
            Dialogue = Create("Dialogue", "Dialogue", DataType.Int);

            ClickWx = Create("ClickWx", "ClickWx", DataType.Int);
            ClickBtnWx = Create("ClickBtnWx", "ClickBtnWx", DataType.Int);
            CopyWx = Create("CopyWx", "CopyWx", DataType.Int);
            OpenWx = Create("OpenWx", "OpenWx", DataType.Int);
            ScanWx = Create("ScanWx", "ScanWx", DataType.Int);

            Submit = Create("Submit", "Submit", DataType.Int);
            Phone = Create("Phone", "Phone", DataType.Int);
            Download = Create("Download", "Download", DataType.Int);

            Register = Create("Register", "Register", DataType.Int);

            Login = Create("Login", "Login", DataType.Int);

            DialogueZx = Create("DialogueZx", "DialogueZx", DataType.Int);
            Cart = Create("Cart", "Cart", DataType.Int);
            Order = Create("Order", "Order", DataType.Int);
            Payment = Create("Payment", "Payment", DataType.Int);

            Signup = Create("Signup", "Signup", DataType.Int);

            Activity = Create("Activity", "Activity", DataType.Int);

            // The TConv columns are numbered 1 to 3, with one cost column each in TConv1Cost to
            // TConv3Cost.
            TConv1 = Create("TConv1", "TConv1", DataType.Int);
            TConv2 = Create("TConv2", "TConv2", DataType.Int);
            TConv3 = Create("TConv3", "TConv3", DataType.Int);

            ClickWxCost = Create("ClickWxCost", "ClickWxCost", DataType.Currency);
            ClickBtnWxCost = Create("ClickBtnWxCost", "ClickBtnWxCost", DataType.Currency);
            CopyWxCost = Create("CopyWxCost", "CopyWxCost", DataType.Currency);
            OpenWxCost = Create("OpenWxCost", "OpenWxCost", DataType.Currency);
            ScanWxCost = Create("ScanWxCost", "ScanWxCost", DataType.Currency);

            SubmitCost = Create("SubmitCost", "SubmitCost", DataType.Currency);
            PhoneCost = Create("PhoneCost", "PhoneCost", DataType.Currency);
            DownloadCost = Create("DownloadCost", "DownloadCost", DataType.Currency);

            RegisterCost = Create("RegisterCost", "RegisterCost", DataType.Currency);

            LoginCost = Create("LoginCost", "LoginCost", DataType.Currency);
            DialogueZxCost = Create("DialogueZxCost", "DialogueZxCost", DataType.Currency);
            CartCost = Create("CartCost", "CartCost", DataType.Currency);
            OrderCost = Create("OrderCost", "OrderCost", DataType.Currency);
            PaymentCost = Create("PaymentCost", "PaymentCost", DataType.Currency);

            SignupCost = Create("SignupCost", "SignupCost", DataType.Currency);

            ActivityCost = Create("ActivityCost", "ActivityCost", DataType.Currency);

            TConv1Cost = Create("TConv1Cost", "TConv1Cost", DataType.Currency);
            TConv2Cost = Create("TConv2Cost", "TConv2Cost", DataType.Currency);
            TConv3Cost = Create("TConv3Cost", "TConv3Cost", DataType.Currency);
            // DeepConv and InvalidConv are counts, but only DeepConv has a cost column.
            DeepConv = Create("DeepConv", "DeepConv", DataType.Int);
            InvalidConv = Create("InvalidConv", "InvalidConv", DataType.Int);
            DeepConvCost = Create("DeepConvCost", "DeepConvCost", DataType.Currency);
           
            // The KfConv columns are numbered 1 to 6, each with a matching KfConvNCost column
            // below. Extending the series means adding both a property and a Create call for the
            // count and for its cost.
            KfConv1 = Create("KfConv1", "KfConv1", DataType.Int);
            KfConv2 = Create("KfConv2", "KfConv2", DataType.Int);
            KfConv3 = Create("KfConv3", "KfConv3", DataType.Int);
            KfConv4 = Create("KfConv4", "KfConv4", DataType.Int);
            KfConv5 = Create("KfConv5", "KfConv5", DataType.Int);
            KfConv6 = Create("KfConv6", "KfConv6", DataType.Int);

            KfConv1Cost = Create("KfConv1Cost", "KfConv1Cost", DataType.Currency);
            KfConv2Cost = Create("KfConv2Cost", "KfConv2Cost", DataType.Currency);
            KfConv3Cost = Create("KfConv3Cost", "KfConv3Cost", DataType.Currency);
            KfConv4Cost = Create("KfConv4Cost", "KfConv4Cost", DataType.Currency);
            KfConv5Cost = Create("KfConv5Cost", "KfConv5Cost", DataType.Currency);
            KfConv6Cost = Create("KfConv6Cost", "KfConv6Cost", DataType.Currency);

        }

    }
}
