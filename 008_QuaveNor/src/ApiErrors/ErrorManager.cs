
/*
 * Keeps one ErrorHelper per ad platform, each bound to that platform's ErrorCode resources, and
 * routes a platform and numeric code to the matching helper's message lookup.
 */
using QuaveNor.Enum;
using System.Resources;

namespace QuaveNor.ApiErrors
{
    public class ErrorManager
    {
        public static ErrorHelper Baidu;
        public static ErrorHelper Dianjing;
        public static ErrorHelper Velsalix;
        public static ErrorHelper Sogou;

        /// <summary>
        /// Runs once before the class is first used, so the helpers exist before GetErrorMessage
        /// reads them.
        /// </summary>
        static ErrorManager()
        {
            Baidu = new ErrorHelper(QuaveNor.ApiErrors.Baidu.ErrorCode.ResourceManager);
            Dianjing = new ErrorHelper(QuaveNor.ApiErrors.Dianjing.ErrorCode.ResourceManager);
            Velsalix = new ErrorHelper(QuaveNor.ApiErrors.Velsalix.ErrorCode.ResourceManager);
            Sogou = new ErrorHelper(QuaveNor.ApiErrors.Sogou.ErrorCode.ResourceManager);
        }


        public static string GetErrorMessage(EPlatform plat,long code)
        {
            switch (plat)
            {
                case EPlatform.Baidu:
                    return Baidu.GetErrorMessage(code);
                    
                // Qh360 is served by the Dianjing resource set.
                case EPlatform.Qh360:
                    return Dianjing.GetErrorMessage(code);
                case EPlatform.Sogou:
                    return Sogou.GetErrorMessage(code);
                case EPlatform.Velsalix:
                    return Velsalix.GetErrorMessage(code);
                // Unmapped platforms get the same code-only text ErrorHelper uses for unknown
                // codes.
                default:
                    return string.Format("错误码：{0}", code);
            }
        }
        

    }
}
