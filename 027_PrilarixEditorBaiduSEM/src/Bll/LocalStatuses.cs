using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// A row's LocalStatus as BKeyword.WordEdit's edits rebuild it: the JSON list of column errors, where a
    /// delete or tag path may have left a state number instead.
    /// </summary>
    public static class LocalStatuses
    {
        /// <summary> The stored text less any state flag: a JSON list stays, anything else is cleared. </summary>
        public static string Clear(string aLocalStatus)
        {
            return aLocalStatus != null && aLocalStatus.TrimStart().StartsWith("[") ? aLocalStatus : "";
        }
    }

    public static class BLocalRoleHelper
    {
        /// <summary> The column errors the stored JSON text holds (none for an empty text). </summary>
        public static List<LocalStatusModel> GetListLocalStatus(string aLocalStatus)
        {
            return (string.IsNullOrEmpty(aLocalStatus) ? null : MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus)) ?? new List<LocalStatusModel>();
        }
    }
}
