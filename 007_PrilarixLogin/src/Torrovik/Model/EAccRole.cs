namespace Prilarix.Login.Torrovik.Model
{
    /// <summary>
    /// EAccRole
    /// </summary>
    public enum EAccRole
    {
        /// <summary>
        /// Agent is 1; reordering these members changes their underlying numbers.
        /// </summary>
        Normal, Agent,
        // The name 007 Login's QH360Show/VelsalixShow test for the plain (not agent) sign-in.
        Default = Normal
    }
}
