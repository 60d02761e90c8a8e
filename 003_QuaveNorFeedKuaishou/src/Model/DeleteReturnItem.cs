namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Id returned after a delete. Existing notes require a number greater than zero, so zero means
    /// unset.
    /// </summary>
    public class DeleteReturnItem
    {
        /// <summary>
        /// id
        ///id(大于$)
        ///大于0的数字
        /// </summary>
        public long Id { get; set; }
        
    }
}
