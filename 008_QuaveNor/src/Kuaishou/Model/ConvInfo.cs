/*
 * Flat data class for one conversion record, holding an id and name, integer-coded type and target
 * fields, counts, timestamps kept as strings, and optional app and click-url details.
 */
using System;
using Newtonsoft.Json;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    public class ConvInfo {
        public long ConvertId { get; set; }
        public string ConvertName { get; set; }
        public int Type { get; set; }
        public int Activation { get; set; }
        public int ConvertTarget { get; set; }
        public long ConvertCount { get; set; }
        public int DeepConversionType { get; set; }
        public long DeepConversionCount { get; set; }
        /// <summary>
        /// Both times are plain strings, and nothing here parses or checks their format.
        /// </summary>
        public string UpdateTime { get; set; }
        public string CreateTime { get; set; }
        /// <summary>
        /// Nullable, so a record may have no app id at all.
        /// </summary>
        public long? AppId { get; set; }
        public string AppName { get; set; }
        public string ClickUrl { get; set; }
    }
}
