namespace QuaveNor.Feed.Lanmenia
{
    // ret.IsSuccess() (033 ModuleFastIdeaLogo's logo list): whether the request succeeded, as its Status says.
    public static class ReturnExtensions
    {
        public static bool IsSuccess(this QuaveNor.Return aReturn) => aReturn != null && aReturn.Status == QuaveNor.EStatus.Success;
    }
}
