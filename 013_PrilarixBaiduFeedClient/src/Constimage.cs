/*
 * Integer style ids for creatives, mostly in pairs of a link and a download variant for each
 * layout. Feed layouts use 101 to 114, while open-screen and banner styles use 401 to 406.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class Constimage
    {
        /// <summary>
        /// Values are not in declaration order. For example, ThreepicturesDownloadid is 104 but
        /// BigpictureLinkid is 107, so each id must be looked up by name rather than computed from
        /// a neighbour.
        /// </summary>
        public const int SinglegraphLinkid = 101;
        public const int SingleimageDownloadid = 105;
        public const int ThreefigureLinkid = 102;
        public const int ThreepicturesDownloadid = 104;
        public const int BigpictureLinkid = 107;
        public const int BigpictureDownloadid = 106;
        public const int HorizontalboardVideolinkid = 108;
        public const int HorizontalboardVideodownloadid = 109;
        public const int Windowstyleid = 110;
        public const int VerticalvideoLinkid = 111;
        public const int VerticalvideoDownloadid = 112;
        public const int OpenscreenLinkid = 401;
        public const int OpenscreenDownloadid = 403;
        public const int OpenscreenVideolinkid = 405;
        public const int OpenscreenVideoDownloadid = 406;
        public const int Bannerlinkid = 402;
        public const int BannerDownloadid = 404;
        public const int ProgrammedcreativeDownloadid = 113;
        public const int ProgrammedcreativeLinkid = 114;
    }
}
