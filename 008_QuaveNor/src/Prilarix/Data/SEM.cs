namespace Prilarix.Data
{
    // The platform databases under the names that QuaveNor.DataMethods writes through (the older data API):
    // each is the Data.V3 database class of the same tables, with the tables that the callers name with
    // an underscore ("Material_Targeting") answering under that name as well.

    /// <summary> The SEM database (Baidu, Sogou, 360 and Sm search): <see cref="V3.Sem"/>. </summary>
    public class SEM : V3.Sem
    {
    }
}
