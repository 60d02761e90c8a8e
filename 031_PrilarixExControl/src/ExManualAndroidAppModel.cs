/*
 * Carries an app's listing text fields and an ImageDic shaped like ExManualAndroidApp.GetResult's
 * output, mapping account id to image URL.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    public class ExManualAndroidAppModel
    {
        public string AppName { get; set; }
        public string DownloadUrl { get; set; }
        public string DetailUrl { get; set; }

        public string Version { get; set; }
        public string Developer { get; set; }
        public string Privacy { get; set; }
        public string Permission { get; set; }

        public Dictionary<long,string> ImageDic { get; set; }

    }
}
