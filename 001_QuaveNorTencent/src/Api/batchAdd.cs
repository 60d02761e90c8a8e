/*
 * Describes a batch request as an array of specs, each with a relative path and a body.
 */
namespace QuaveNor.Tencent.Api
{
    public class batchAdd
    {
        public batchRequestSpec[] batch_request_spec { get; set; }
    }

    public class batchRequestSpec
    {
        public string relative_path { get; set; }
        /// <summary>
        /// The body is a plain string, so any structured payload must be serialized to text before
        /// it is set.
        /// </summary>
        public string body { get; set; }
    }
}
