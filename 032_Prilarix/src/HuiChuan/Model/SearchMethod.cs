namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// Display keys of plan columns that have no editor column of the same name (written from its
    /// caller, BPlan.DisplayColumn). The client looks these keys up with the grid's lower-case
    /// column names (PlanItem), and the dictionary ignores case.
    /// </summary>
    public static class SearchMethod
    {
        public const string AccountId = "accountid";
        public const string GroupId = "groupid";
        public const string BidType = "bidtype";
        public const string Price = "price";
        public const string ObjectiveDate = "objectivedate";
        public const string IsEstablished = "isestablished";
        public const string EditorTag = "editortag";
        public const string DeliveryMethod = "deliverymethod";
        public const string SmartCrowd = "smartcrowd";
    }
}
