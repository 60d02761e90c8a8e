/*
 * Data record tying a name and platform to a conversion and deep conversion type.
 */
namespace QuaveNor.Model
{
    public class AdConvertType
    {
        public long? Id { get; set; }

        public string Name { get; set; }

        public int? Platform { get; set; }

        public long? ConvertType { get; set; }

        public long? DeepConvertType { get; set; }
    }
}
