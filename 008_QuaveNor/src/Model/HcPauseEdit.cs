namespace QuaveNor.Model
{
    /// <summary>
    /// Pauses or resumes every ad unit listed in Ids in one request.
    /// </summary>
    public class HcPauseEdit
    {
        /// <summary>
        /// 操作对象
        /// </summary>
        public long[] Ids { get; set; }
        
        /// <summary>
        /// 暂停
        /// </summary>
        public bool Pause { get; set; }
    }
}
