namespace QuaveNor
{
    public partial class Return
    {
        // 033 SmartCreate UrlTarget's name for the same check (res.IsSuccess()).
        public bool IsSuccess() => IsOk();
    }
}
