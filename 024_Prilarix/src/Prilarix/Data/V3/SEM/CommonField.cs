namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// Names of the columns of the SEM statistics queries that are read back by name: the alias an
    /// aggregate is given (".As(CommonField.Conv)") and the column of the derived table read from it
    /// ("tableOrIns[CommonField.Conv]"). A plain column keeps its own name in a derived table, so each
    /// name is the column's own. Written from its callers (DataMethods.StatisSearchword).
    /// </summary>
    public static class CommonField
    {
        public const string Activity = nameof(Activity);
        public const string ActivityCost = nameof(ActivityCost);
        public const string Cart = nameof(Cart);
        public const string CartCost = nameof(CartCost);
        public const string ClickBtnWx = nameof(ClickBtnWx);
        public const string ClickBtnWxCost = nameof(ClickBtnWxCost);
        public const string ClickWx = nameof(ClickWx);
        public const string ClickWxCost = nameof(ClickWxCost);
        public const string Conv = nameof(Conv);
        public const string ConvCost = nameof(ConvCost);
        public const string CopyWx = nameof(CopyWx);
        public const string CopyWxCost = nameof(CopyWxCost);
        public const string Cost = nameof(Cost);
        public const string Day = nameof(Day);
        public const string DeepConv = nameof(DeepConv);
        public const string DeepConvCost = nameof(DeepConvCost);
        public const string Device = nameof(Device);
        public const string Dialogue = nameof(Dialogue);
        public const string DialogueCost = nameof(DialogueCost);
        public const string DialogueZx = nameof(DialogueZx);
        public const string DialogueZxCost = nameof(DialogueZxCost);
        public const string Download = nameof(Download);
        public const string DownloadCost = nameof(DownloadCost);
        public const string Fleave = nameof(Fleave);
        public const string FleaveCost = nameof(FleaveCost);
        public const string Guest = nameof(Guest);
        public const string GuestCost = nameof(GuestCost);
        public const string IdeaId = nameof(IdeaId);
        public const string InvalidConv = nameof(InvalidConv);
        public const string KeywordId = nameof(KeywordId);
        public const string KfConv1 = nameof(KfConv1);
        public const string KfConv1Cost = nameof(KfConv1Cost);
        public const string KfConv2 = nameof(KfConv2);
        public const string KfConv2Cost = nameof(KfConv2Cost);
        public const string KfConv3 = nameof(KfConv3);
        public const string KfConv3Cost = nameof(KfConv3Cost);
        public const string KfConv4 = nameof(KfConv4);
        public const string KfConv4Cost = nameof(KfConv4Cost);
        public const string KfConv5 = nameof(KfConv5);
        public const string KfConv5Cost = nameof(KfConv5Cost);
        public const string KfConv6 = nameof(KfConv6);
        public const string KfConv6Cost = nameof(KfConv6Cost);
        public const string Login = nameof(Login);
        public const string LoginCost = nameof(LoginCost);
        public const string Month = nameof(Month);
        public const string OpenWx = nameof(OpenWx);
        public const string OpenWxCost = nameof(OpenWxCost);
        public const string Order = nameof(Order);
        public const string OrderCost = nameof(OrderCost);
        public const string Payment = nameof(Payment);
        public const string PaymentCost = nameof(PaymentCost);
        public const string Phone = nameof(Phone);
        public const string PhoneCost = nameof(PhoneCost);
        public const string Register = nameof(Register);
        public const string RegisterCost = nameof(RegisterCost);
        public const string ScanWx = nameof(ScanWx);
        public const string ScanWxCost = nameof(ScanWxCost);
        public const string Searchword = nameof(Searchword);
        public const string Signup = nameof(Signup);
        public const string SignupCost = nameof(SignupCost);
        public const string Submit = nameof(Submit);
        public const string SubmitCost = nameof(SubmitCost);
        public const string TConv1 = nameof(TConv1);
        public const string TConv1Cost = nameof(TConv1Cost);
        public const string TConv2 = nameof(TConv2);
        public const string TConv2Cost = nameof(TConv2Cost);
        public const string TConv3 = nameof(TConv3);
        public const string TConv3Cost = nameof(TConv3Cost);
        public const string Week = nameof(Week);
        public const string Year = nameof(Year);
    }
}
