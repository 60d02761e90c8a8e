// Written from its one user, LoginCredentials.Session, which only stores it; no caller reads a
// member of it, so it has none.
namespace Identity
{
    /// <summary>
    /// The session a sign-in hands back, held beside the credentials it came from.
    /// </summary>
    internal class AuthSession
    {
    }
}
