namespace wMOFqeK0KhAobouu4x {


    internal partial class GenericResources {
        
        internal static string LocalizedText016() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(83954), resourceCulture);
        }
        
        internal static string LocalizedText028() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(83970), resourceCulture);
        }
        
        internal static string LocalizedText033() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(83986), resourceCulture);
        }
        
        internal static string LocalizedText042() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84002), resourceCulture);
        }
        
        internal static string LocalizedText053() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84018), resourceCulture);
        }
        
        internal static string LocalizedText06() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84034), resourceCulture);
        }
        
        internal static string LocalizedText077() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84050), resourceCulture);
        }
        
        internal static string LocalizedText085() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84066), resourceCulture);
        }
        
        internal static string LocalizedText094() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84082), resourceCulture);
        }
        
        internal static string LocalizedText104() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84098), resourceCulture);
        }
        
        internal static string LocalizedText113() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84114), resourceCulture);
        }
        
        internal static string LocalizedText124() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84130), resourceCulture);
        }
        
        internal static string LocalizedText84146() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84146), resourceCulture);
        }
        
        internal static string LocalizedText148() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84162), resourceCulture);
        }
        
        internal static string LocalizedText156() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84178), resourceCulture);
        }
        
        internal static string LocalizedText166() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84194), resourceCulture);
        }
        
        internal static string LocalizedText177() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84210), resourceCulture);
        }
        
        internal static string LocalizedText84226() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84226), resourceCulture);
        }
        
        internal static string LocalizedText195() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84242), resourceCulture);
        }
        
        internal static string LocalizedText204() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84258), resourceCulture);
        }
        
        internal static string LocalizedText84274() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84274), resourceCulture);
        }
        
        internal static string LocalizedText227() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84290), resourceCulture);
        }
        
        internal static string LocalizedText23() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84306), resourceCulture);
        }
        
        internal static string LocalizedText84322() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84322), resourceCulture);
        }
        
        internal static string LocalizedText253() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84338), resourceCulture);
        }
        
        internal static string LocalizedText262() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84354), resourceCulture);
        }
        
        internal static string LocalizedText276() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84370), resourceCulture);
        }
        
        internal static string LocalizedText287() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84386), resourceCulture);
        }
        
        internal static string LocalizedText84402() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84402), resourceCulture);
        }
        
        internal static string LocalizedText84418() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84418), resourceCulture);
        }
        
        internal static string LocalizedText84434() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84434), resourceCulture);
        }
        
        internal static string LocalizedText84450() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84450), resourceCulture);
        }
        
        internal static string LocalizedText33() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84466), resourceCulture);
        }
        
        internal static string LocalizedText84482() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84482), resourceCulture);
        }
        
        internal static string LocalizedText357() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84498), resourceCulture);
        }
        
        internal static string LocalizedText363() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84514), resourceCulture);
        }
        
        internal static string LocalizedText378() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84530), resourceCulture);
        }
        
        internal static string LocalizedText384() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84546), resourceCulture);
        }
        
        internal static string LocalizedText397() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84562), resourceCulture);
        }
        
        internal static string LocalizedText402() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84578), resourceCulture);
        }
        
        internal static string LocalizedText412() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84594), resourceCulture);
        }
        
        internal static string LocalizedText427() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84610), resourceCulture);
        }
        
        internal static string LocalizedText84626() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84626), resourceCulture);
        }
        
        internal static string LocalizedText84642() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84642), resourceCulture);
        }
        
        internal static string LocalizedText458() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84658), resourceCulture);
        }
        
        internal static string LocalizedText467() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84674), resourceCulture);
        }
        
        internal static string LocalizedText84690() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84690), resourceCulture);
        }
        
        internal static string LocalizedText487() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84706), resourceCulture);
        }
        
        internal static string LocalizedText495() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84722), resourceCulture);
        }
        
        internal static string LocalizedText505() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84738), resourceCulture);
        }
        
        internal static string LocalizedText84754() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84754), resourceCulture);
        }
        
        internal static string LocalizedText526() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84770), resourceCulture);
        }
        
        internal static string LocalizedText84786() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84786), resourceCulture);
        }
        
        internal static string LocalizedText84802() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84802), resourceCulture);
        }
        
        internal static string LocalizedText555() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84818), resourceCulture);
        }
        
        internal static string LocalizedText566() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84834), resourceCulture);
        }
        
        internal static string LocalizedText57() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84850), resourceCulture);
        }
        
        internal static string LocalizedText58() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84866), resourceCulture);
        }
        
        internal static string LocalizedText84882() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84882), resourceCulture);
        }
        
        internal static string LocalizedText606() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84898), resourceCulture);
        }
        
        internal static string LocalizedText613() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84914), resourceCulture);
        }
        
        internal static string LocalizedText84930() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84930), resourceCulture);
        }
        
        internal static string LocalizedText637() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84946), resourceCulture);
        }
        
        internal static string LocalizedText646() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84962), resourceCulture);
        }
        
        internal static string LocalizedText654() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84978), resourceCulture);
        }
        
        internal static string LocalizedText667() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(84994), resourceCulture);
        }
        
        internal static string LocalizedText67() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(85010), resourceCulture);
        }
        
        internal static string LocalizedText68() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(85026), resourceCulture);
        }
        
        internal static string LocalizedText693() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(85042), resourceCulture);
        }
        
        internal static string LocalizedText707() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(85058), resourceCulture);
        }
        
        internal static string LocalizedText712() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(85074), resourceCulture);
        }
        
        internal static string LocalizedText72() {
            return ResourceManager.GetString(global::wMOFqeK0KhAobouu4x.ResourceData.KeyTable.Decode(85090), resourceCulture);
        }
    }
}
