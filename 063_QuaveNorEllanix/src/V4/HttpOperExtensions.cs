namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// HttpOper's calls in the form the admin and invite clients write them: the address first, as
    /// an extension of the address string.
    /// </summary>
    internal static class HttpOperExtensions
    {
        internal static Result<T> XiaoluGet<T>(this string url, object querys = null) where T : class, new()
        {
            return HttpOper.Get<T>(url, querys);
        }

        internal static Result<T> XiaoluPost<T>(this string url, object body) where T : class, new()
        {
            return HttpOper.Post<T>(url, body);
        }

        internal static Result XiaoluPost(this string url, object body)
        {
            return HttpOper.Post(url, body);
        }

        internal static Result XiaoluPatch(this string url, object body)
        {
            return HttpOper.Patch(url, body);
        }

        internal static Result XiaoluDelete(this string url, object body = null)
        {
            return HttpOper.Delete(url, body);
        }
    }
}
