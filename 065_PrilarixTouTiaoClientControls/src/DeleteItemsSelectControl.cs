namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// The delete selector whose members PlanControl.xaml.cs takes in by <c>using static</c>; no caller reads a member of it.
    /// </summary>
    public class DeleteItemsSelectControl
    {
    }
}
