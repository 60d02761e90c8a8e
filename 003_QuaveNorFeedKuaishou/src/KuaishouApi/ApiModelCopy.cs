using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using QuaveNor.Kuaishou.API;

// The client's targeting models and 044's API models hold the same fields, named in PascalCase on the
// client side and in snake_case on the API side (Region/region, DistrictIds/district_ids ...). To() (003
// Target, Unit) copies one into the other by those names; a field that only one side has stays unset.
namespace QuaveNor.Feed.Kuaishou
{
    internal static class ApiModelCopy
    {
        static readonly JsonSerializerSettings Snake = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() },
            NullValueHandling = NullValueHandling.Ignore,
        };

        static readonly JsonSerializerSettings Plain = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        internal static TApi ToApi<TApi>(object o) where TApi : class
            => o == null ? null : JsonConvert.DeserializeObject<TApi>(JsonConvert.SerializeObject(o, Snake), Plain);

        internal static TModel ToModel<TModel>(object o) where TModel : class
            => o == null ? null : JsonConvert.DeserializeObject<TModel>(JsonConvert.SerializeObject(o, Plain), Snake);

        internal static UnitService.Target To(this Model.Target o) => ToApi<UnitService.Target>(o);

        internal static UnitService.BehaviorInterest To(this Model.BehaviorInterest o) => ToApi<UnitService.BehaviorInterest>(o);

        internal static Model.Target To(this UnitService.Target o) => ToModel<Model.Target>(o);

        internal static Model.BehaviorInterest To(this UnitService.BehaviorInterest o) => ToModel<Model.BehaviorInterest>(o);
    }
}
