namespace Prilarix.Data.V3
{
    /// <summary> The where-builder under the name that QuaveNor.DataMethods gives it. </summary>
    public class ParameterBuilder : WhereBuilder { }
}
