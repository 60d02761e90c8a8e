namespace QuaveNor.Baidu.Feed.Model
{
    public partial class OCPCType
    {
        /// <summary>
        /// 013 SmartCreatePreviewContent's copy of a strategy's ocpc settings for each row it
        /// edits: every member is a value or a string, so a member-wise copy shares nothing.
        /// </summary>
        public OCPCType Copy() => (OCPCType)MemberwiseClone();
    }
}
