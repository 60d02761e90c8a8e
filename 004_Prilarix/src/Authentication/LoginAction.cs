/*
 * Declares an internal enum of login actions with one member.
 */
namespace Authentication
{
    internal enum LoginAction
    {
        /// <summary>
        /// Zero is also this enum's default value.
        /// </summary>
        Login = 0
    }
}
