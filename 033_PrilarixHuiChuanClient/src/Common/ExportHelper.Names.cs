namespace Prilarix.HuiChuan.Client.Common
{
    // ExportHelper.GetDescription() / GetSuccessMsg() (Idea_TopViewVerVideoControl's export): the progress tip and the
    // closing line's text; values chosen (the code shows none): their own names.
    public partial class ExportHelper
    {
        internal static string GetDescription() => nameof(GetDescription);

        internal static string GetSuccessMsg() => nameof(GetSuccessMsg);
    }
}
