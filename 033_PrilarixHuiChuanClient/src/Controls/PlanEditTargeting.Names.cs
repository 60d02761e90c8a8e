namespace Prilarix.HuiChuan.Client.Controls
{
    // The form PlanEditNew calls the targeting panel's spinner in, as PlanEditBase.Show.
    public partial class PlanEditTargeting
    {
        public void Show(bool aIsShow) => ShowLoading(aIsShow);
    }
}
