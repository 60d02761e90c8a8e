namespace Prilarix.HuiChuan.Bll
{
    // MainStr (BIdea.Copy): the names of the copied idea columns whose codes are shown as text.
    // The values are a choice: the column names as the sibling idea tables create them (SEMIdea).
    internal static class MainStr
    {
        internal const string PauseType = "Pause";
        internal const string ShowMode = "ShowMode";
        internal const string IdeaStyle = "Style";
        internal const string TagType = "EditorTag";
    }
}
