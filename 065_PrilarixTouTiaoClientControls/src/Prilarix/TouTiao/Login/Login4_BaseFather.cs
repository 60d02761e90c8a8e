// Stand-in for the site-account sign-in that App.OnStartup calls on a "jw5:" login link
// (Login4_BaseFather.UrlPramsFather; false = "初始站点账号，匹配参数错误" and exit). Sign-in services are not
// rebuilt here: the stand-in matches no link parameters and answers false, so that start path exits as the
// App intends; the ordinary start does not pass through it.
namespace Prilarix.TouTiao.Login
{
    public static class Login4_BaseFather
    {
        public static bool UrlPramsFather()
        {
            return false;
        }
    }
}
