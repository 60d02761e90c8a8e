namespace QuaveNor.Sogou
{
    public partial class Config
    {
        /// <summary>
        /// Where the Sogou Download (008) keeps its report files, one folder per report id: the SDK's
        /// download folder "Sogou" (a choice, as Velsalix's OutpufilePath; no file shows the path).
        /// </summary>
        public static string CachePath => QuaveNor.Config.GetDownFilePath("Sogou");
    }
}
