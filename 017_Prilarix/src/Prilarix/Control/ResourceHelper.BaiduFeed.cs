namespace Prilarix.Control
{
    /// <summary>
    /// The form the Baidu feed client (013 ModuleNameBatch) and the Sogou SEM client (030) call: a text
    /// resource by key, as GetResource&lt;string&gt; finds it (null when no resource holds the key).
    /// </summary>
    public partial class ResourceHelper
    {
        public static string GetString(string key)
        {
            return GetResource<string>(key);
        }
    }
}
