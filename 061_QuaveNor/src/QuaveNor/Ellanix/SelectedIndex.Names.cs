namespace QuaveNor.Ellanix
{
    public partial struct SelectedIndex<T>
    {
        // 013 FastAdd.FastBatchAdd's form: a data level's view id in the first place (the plat field), read back as ViewId.
        public SelectedIndex(long _viewId, long _accid, System.Collections.Generic.List<T> _keys) : this((int)_viewId, _accid, _keys)
        {
        }

        public long ViewId => plat;

        // SelectedIndex<string>.ESelectType.IdeaSingle (033 IdeaEditControl): the first argument of the constructor,
        // where the sibling idea screens pass the HuiChuan platform (IdeaControl's (int)EPlatform.huichuan); value
        // chosen: that platform.
        public static class ESelectType
        {
            public const int IdeaSingle = (int)QuaveNor.EPlatform.HuiChuan;
        }
    }
}
