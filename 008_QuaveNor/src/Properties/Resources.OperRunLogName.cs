namespace QuaveNor.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// The format of a job's log name (platform, account, material) that 008 Lanmenia Audience names
        /// its jobs with; read from the resources by its name, as ResGen's accessors read theirs.
        /// </summary>
        internal static string OperRunLogName
        {
            get { return ResourceManager.GetString("OperRunLogName", TUaIpiGdQfV); }
        }
    }
}
