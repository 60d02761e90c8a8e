namespace Prilarix.Data.V3
{
    public partial class Sem
    {
        public static partial class Tables
        {
            /// <summary>
            /// The silent-consultation totals that 028 BaseReportAccountStaticItem reads from the account statistics
            /// (the same columns AccountReportConvertStatis carries), created under their property names.
            /// </summary>
            public partial class AccountReportAllConvertStatis
            {
                public Column TotalDialogue { get; } public Column TotalDialogueCost { get; } public Column TotalGuest { get; }
                public Column TotalGuestCost { get; } public Column TotalLeave { get; } public Column TotalLeaveCost { get; }
            }
        }
    }
}
