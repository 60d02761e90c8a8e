/*
 * Models a targeting package table as a Table subclass with seven get-only Column properties,
 * assignable only during construction.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    public class MaterialTargetingPackage : Table
    {
        public Column TargetingPackageId { get; }
        public Column TargetMd5 { get; }
        public Column Name { get; }
        public Column Description { get; }
        public Column DeliveryRange { get; }
        public Column LandingType { get; }
        public Column HideIfExists { get; }
    }
}
