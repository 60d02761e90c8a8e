// SearchWordControl's sign-in check before it opens a report (the report goes on only when it answers
// true): the sign-in stand-in answers as a signed-in user, so the report goes on.
namespace QuaveNor
{
    public partial class Auth
    {
        public static bool IsTimeOut() => true;
    }
}
