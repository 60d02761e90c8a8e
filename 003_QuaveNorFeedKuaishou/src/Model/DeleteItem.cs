namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Id of one item to delete. It must be greater than zero, and the default zero is not a valid
    /// target.
    /// </summary>
    public class DeleteItem
    {
        /// <summary>
        /// id
        ///id(大于$)
        ///大于0的数字
        /// </summary>
        public long Id { get; set; }

    }
}
