// SearchWordControl's sign-in check before it opens a report: the sign-in stand-in refuses, so the click
// ends with nothing shown.
namespace QuaveNor
{
    public partial class Auth
    {
        public static bool IsTimeOut() => false;
    }
}
