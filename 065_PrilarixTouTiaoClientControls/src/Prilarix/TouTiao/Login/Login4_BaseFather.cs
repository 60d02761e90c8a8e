// Stand-in for the site-account sign-in that App.OnStartup calls on a "jw5:" login link
// (Login4_BaseFather.UrlPramsFather; false = "初始站点账号，匹配参数错误" and exit). Sign-in services are not
// rebuilt here: the stand-in answers as a signed-in user (the link's site account taken as matched), so that
// start goes on to the main window, where MainControl's sign-in callback runs.
namespace Prilarix.TouTiao.Login
{
    public static class Login4_BaseFather
    {
        public static bool UrlPramsFather()
        {
            return true;
        }
    }
}
