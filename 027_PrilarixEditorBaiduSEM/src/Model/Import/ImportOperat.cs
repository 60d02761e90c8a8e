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

        /// <summary>
        /// The names the import callers use for InsertUpdate (they take both the insert and the update
        /// branch for it).
        /// </summary>
        All = InsertUpdate,
        Auto = InsertUpdate,
        Default = InsertUpdate,
        InsertOrUpdate = InsertUpdate,
        InsertandUpdate = InsertUpdate,
    }
}
