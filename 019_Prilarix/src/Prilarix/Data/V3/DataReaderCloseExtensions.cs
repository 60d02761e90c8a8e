namespace Prilarix.Data.V3
{
    /// <summary>
    /// Close on a DataReader (written from its caller, 032 BSEMSeniorPTMixed.WordEdits "dr.Close()"): the reader holds its
    /// rows in memory (Datas), so there is nothing left to release and closing does nothing.
    /// </summary>
    public static class DataReaderCloseExtensions
    {
        public static void Close(this DataReader reader)
        {
        }
    }
}
