/*
 * Associates one photo id string with a list of key frame strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    public class KeyFrameInfo {
        public string PhotoId { get; set; }
        public List<string> KeyFrames { get; set; }
    }
}
