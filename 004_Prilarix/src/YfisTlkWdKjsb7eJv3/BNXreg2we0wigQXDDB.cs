// Written from its one user, UserRecord.Options, which only stores it; no caller reads a member of
// it, so it has none.
namespace YfisTlkWdKjsb7eJv3
{
    internal class BNXreg2we0wigQXDDB
    {
    }
}
