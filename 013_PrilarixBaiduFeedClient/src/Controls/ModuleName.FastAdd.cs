namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleName
    {
        /// <summary>FastAdd.8's read of the entered text: the value the submit's filter checked.</summary>
        public string ValueString => Result.Data;
    }
}
