// R.Text.Get(key): 033 ModuleCopyPlan's resource texts (captions, messages). A hidden text: it answers the
// project's placeholder ("#" + key), as the other hidden-string lookups do.
namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class R
    {
        internal static class Text
        {
            internal static string Get(string key) => "#" + key;
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // ModuleCopyPlan's audience modes: 1 include, 2 exclude (as QuaveNor.Feed.Lanmenia.Model.AudienceType.Mode reads).
    internal enum AudienceMode
    {
        INCLUDE = 1,
        EXCLUDE = 2
    }

    public partial class ModuleSchedule
    {
        // ModuleCopyPlan's end date for a plan with none: the open-ended date ModuleSchedule writes (_UnlimitDate).
        internal static System.DateTime UnlimitedEndDate => _UnlimitDate;
    }
}
