using System.Collections.Generic;
using System.Linq;

// The helpers BGroup's copy and delete call, written from those calls.
namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary> The copy's name text: the group name as imported (taken as it is read). </summary>
    public static class HelperChinese
    {
        public static string importText(string text) => text ?? string.Empty;
    }

    /// <summary> A JSON list kept in a cell, read back as a list (an empty cell is an empty list). </summary>
    public static class SerializeHelper
    {
        public static List<T> ConvertStringToList<T>(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return new List<T>();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(json) ?? new List<T>();
        }
    }

    public static class IntDivideExtensions
    {
        /// <summary> n.Divide(): the branch numbers 0 .. n-1 that a Parallel.ForEach runs. </summary>
        public static IEnumerable<int> Divide(this int count) => Enumerable.Range(0, count);
    }

    /// <summary> The editor's tree nodes and pages, in the same order (the tree shows a page per node). </summary>
    public enum ETreeNodeName
    {
        Account,
        Plan,
        Group,
        Keyword,
        Idea
    }

    public enum EPage
    {
        Account,
        Plan,
        Group,
        Keyword,
        Idea
    }

    public static class TreeNodeItemFactory
    {
        /// <summary>
        /// The nodes whose rows keep a local UUID (AddMaterialID's four kinds; a choice, as no file lists them).
        /// </summary>
        public static readonly List<string> UUIDTreeNodeNames = new List<string>
        {
            nameof(ETreeNodeName.Plan), nameof(ETreeNodeName.Group), nameof(ETreeNodeName.Keyword), nameof(ETreeNodeName.Idea)
        };
    }
}

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// A group as BGroup.Copy builds it from the source row (the copy's model; the caller named it
    /// Prilarix.Data.V3.Group, a name that would make Group ambiguous in every file using that namespace).
    /// </summary>
    public class CopyGroup
    {
        public string Name { get; set; }
        public long PlanId { get; set; }
        public double MaxPrice { get; set; }
        public double MobilePriceRatio { get; set; }
        public double PCPriceRatio { get; set; }
        public string HttpsUrl { get; set; }
        public string OfflineHttpsUrl { get; set; }
        public List<QuaveNor.Keyword> KwList { get; set; }
        public List<QuaveNor.Keyword> NKwList { get; set; }
        public double SpecialProtectionPrice { get; set; }
        public long OldId { get; set; }
    }
}

namespace Prilarix.Editor.BaiduSEM.Common
{
    public static class ToJsonExtensions
    {
        /// <summary> value.ToJson(): the value as JSON text, as the editor keeps word lists in cells (BGroup.EditPrice). </summary>
        public static string ToJson(this object value) => Newtonsoft.Json.JsonConvert.SerializeObject(value);
    }
}
