namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules
{
    internal static class SmartCreateMaterialMatchExtensions
    {
        /// <summary> SmartCreateMaterialMatch's tree nodes: an account id that is set, as the number type they key on. </summary>
        internal static T To<T>(this long? value) => (T)System.Convert.ChangeType(value.GetValueOrDefault(), typeof(T));
    }
}
