// MainModel.UserInfo: the event tag SeniorEditor/ModuleWordEdit gives its click count
// (TrackingManager.ClickAsync's aEventTag), which no file holds. No value is shown: the empty tag,
// ClickAsync's own default for it (a choice).
namespace Prilarix.HuiChuan.Client
{
    internal static class MainModel
    {
        internal const string UserInfo = "";
    }
}
