namespace Prilarix.Login.Velsalix.Model
{
    public enum EAccRole
    {
        /// <summary>
        /// Implicit values: Normal is 0, Agent is 1, default is Normal.
        /// </summary>
        Normal, Agent,
        // The name 007 Login's QH360Show/VelsalixShow test for the plain (not agent) sign-in.
        Default = Normal
    }
}
