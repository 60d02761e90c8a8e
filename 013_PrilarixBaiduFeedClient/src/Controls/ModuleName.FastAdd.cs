namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleName
    {
        /// <summary>FastAdd.Ulink's read of the entered text: the value the submit's filter checked.</summary>
        public string ValueString => Result.Data;
    }
}
