namespace QuaveNor.Velsalix
{
    public partial class Config
    {
        /// <summary>
        /// Where the Velsalix Download (008) keeps its downloaded files, one folder per task: the
        /// folder of Report's files, OutpufilePath.
        /// </summary>
        public static string DataPath => OutpufilePath;
    }
}
