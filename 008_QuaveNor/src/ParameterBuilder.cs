namespace QuaveNor
{
    /// <summary>
    /// The where-builder under the name that QuaveNor.DataMethods gives it (Data.V3's WhereBuilder); in
    /// QuaveNor, as the global namespace ParameterBuilder (032) hides a type of that name imported by a
    /// using directive.
    /// </summary>
    public class ParameterBuilder : Prilarix.Data.V3.WhereBuilder { }
}
