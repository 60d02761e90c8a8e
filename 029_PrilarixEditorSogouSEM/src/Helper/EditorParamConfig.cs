/*
 * Holds editor-wide integer options as mutable static fields shared by every caller; TrackCheck
 * starts at 1, the rest at 0.
 */
using System.Xml.Serialization;

namespace Prilarix.Editor.SogouSEM.Helper
{
    public class EditorParamConfig
    {
        public static int AddParamAuto = 0;
        public static int TrackCheck = 1;
        public static int NoticeTrackCheck = 0;
        public static int ParaPosition = 0;
        public static int ParaEncode = 0;
    }
}
