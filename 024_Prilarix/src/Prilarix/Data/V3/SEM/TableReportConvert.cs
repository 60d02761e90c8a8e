namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// The columns every SEM conversion report table shares (date parts, device and the conversion
    /// counts with their costs): the editors read them on any *ReportConvert table through this type
    /// (BSearchWord's column maps, the AddMaterialID statistics). Written from those callers; each
    /// column is created under its property's name like the other Sem tables (see
    /// Table.CreateUnassignedColumns), and the conversion report tables of Sem derive from it.
    /// </summary>
    public class TableReportConvert : Table
    {
        public Column Activity { get; } public Column ActivityCost { get; } public Column CAR { get; } public Column Cart { get; }
        public Column CartCost { get; } public Column ClickBtnWx { get; } public Column ClickBtnWxCost { get; } public Column ClickWx { get; }
        public Column ClickWxCost { get; } public Column Conv { get; } public Column ConvCost { get; } public Column CopyWx { get; }
        public Column CopyWxCost { get; } public Column Day { get; } public Column DeepConv { get; } public Column DeepConvCost { get; }
        public Column Device { get; } public Column Dialogue { get; } public Column DialogueCost { get; } public Column DialogueZx { get; }
        public Column DialogueZxCost { get; } public Column Download { get; } public Column DownloadCost { get; } public Column Fleave { get; }
        public Column FleaveCost { get; } public Column Guest { get; } public Column GuestCost { get; } public Column ITR { get; }
        public Column InvalidConv { get; } public Column KfConv1 { get; } public Column KfConv1Cost { get; } public Column KfConv2 { get; }
        public Column KfConv2Cost { get; } public Column KfConv3 { get; } public Column KfConv3Cost { get; } public Column KfConv4 { get; }
        public Column KfConv4Cost { get; } public Column KfConv5 { get; } public Column KfConv5Cost { get; } public Column KfConv6 { get; }
        public Column KfConv6Cost { get; } public Column Login { get; } public Column LoginCost { get; } public Column Month { get; }
        public Column OpenWx { get; } public Column OpenWxCost { get; } public Column Order { get; } public Column OrderCost { get; }
        public Column Payment { get; } public Column PaymentCost { get; } public Column Phone { get; } public Column PhoneCost { get; }
        public Column Register { get; } public Column RegisterCost { get; } public Column ScanWx { get; } public Column ScanWxCost { get; }
        public Column Signup { get; } public Column SignupCost { get; } public Column Submit { get; } public Column SubmitCost { get; }
        public Column TConv1 { get; } public Column TConv1Cost { get; } public Column TConv2 { get; } public Column TConv2Cost { get; }
        public Column TConv3 { get; } public Column TConv3Cost { get; } public Column WSR { get; } public Column Week { get; }
        public Column Year { get; }
    }
}
