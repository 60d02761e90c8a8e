namespace Prilarix.Login.Lanmenia.Model
{
    /// <summary>
    /// EAccRole
    /// </summary>
    public enum EAccRole
    {
        /// <summary>
        /// Normal is 0, so an unset role reads as Normal.
        /// </summary>
        Normal, Agent
    }
}
