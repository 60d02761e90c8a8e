namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    /// <summary>
    /// InsertUpdate is 0, so an unset option means insert or update.
    /// </summary>
    public enum ImportOperat
    {
        InsertUpdate = 0,
        Insert = 1,
        Update = 2,
    }
}
