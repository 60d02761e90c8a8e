namespace QuaveNor
{
    /// <summary>
    /// QuaveNor.EnumHelper as QuaveNor.DataMethods and the Lanmenia adapters (058) call it
    /// (EnumHelper.ToInt, QuaveNor.EnumHelper.Parse): the same helper as QuaveNor.Common.EnumHelper,
    /// whose members it takes over.
    /// </summary>
    public class EnumHelper : QuaveNor.Common.EnumHelper
    {
    }
}
