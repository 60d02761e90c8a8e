/*
 * Holds one MainControl reference in a static property that any code can read or replace.
 */
using Prilarix.Editor.BaiduSEM.Client.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public  class ControlManager
    {
        private static MainControl mainControl = null;

        public static MainControl MainControl { get => mainControl; set => mainControl = value; }
    }
}
