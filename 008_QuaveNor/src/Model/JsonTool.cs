// JsonTool: written from its only callers (the AdviceKey defaults of the Baidu OCPC industry-pack
// models), which take a placeholder value for a key that the account's advice answer fills in later.
namespace QuaveNor.Model
{
    internal static class JsonTool
    {
        /// <summary>
        /// The value a not-yet-known key holds: empty, so it serialises as "" and compares unequal to
        /// any real key.
        /// </summary>
        internal static string GetPlaceholder()
        {
            return string.Empty;
        }
    }
}
