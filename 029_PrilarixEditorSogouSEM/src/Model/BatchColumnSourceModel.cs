using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// One column in a batch column set (BatchColumnSource); the Sogou counterpart of the Baidu
    /// editor's Prilarix.Editor.BaiduSEM.Model.BatchColumnSourceModel.
    /// </summary>
    public class BatchColumnSourceModel
    {
        public SqlColumn Column { get; set; }

        public bool IsRequired { get; set; }
    }
}
