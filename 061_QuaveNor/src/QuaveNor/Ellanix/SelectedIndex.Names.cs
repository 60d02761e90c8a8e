namespace QuaveNor.Ellanix
{
    public partial struct SelectedIndex<T>
    {
        // SelectedIndex<string>.ESelectType.IdeaSingle (033 IdeaEditControl): the first argument of the constructor,
        // where the sibling idea screens pass the HuiChuan platform (IdeaControl's (int)EPlatform.huichuan); value
        // chosen: that platform.
        public static class ESelectType
        {
            public const int IdeaSingle = (int)QuaveNor.EPlatform.HuiChuan;
        }
    }
}
