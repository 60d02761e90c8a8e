namespace QuaveNor.Toutiao
{
    // 065 PlanControl.Menus/.MenuItems/.BatchTargets read these plan columns as Plan.<name>: the V3 TouTiao plan table's columns.
    public partial class Plan
    {
        public static Prilarix.Data.V3.Column AppType => Prilarix.Data.V3.TouTiao.Plan.AppType;

        public static Prilarix.Data.V3.Column Schedule => Prilarix.Data.V3.TouTiao.Plan.Schedule;

        public static Prilarix.Data.V3.Column DeliveryRange => Prilarix.Data.V3.TouTiao.Plan.DeliveryRange;
    }
}
