namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleIdeaList
    {
        // EditSelectIdea(keys) (BatchAddPublishItem's creative edit): preselects the rows of those keys, as SetSelectRows.
        internal void EditSelectIdea(params string[] aKeyList) => SetSelectRows(aKeyList);
    }
}
