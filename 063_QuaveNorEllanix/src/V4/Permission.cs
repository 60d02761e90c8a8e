namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 产品权限: asks the account server (EllanixConfig.BaseUrl) for the signed-in user's permission
    /// on one product, as the clients do before they allow copy, edit and add. The route is read
    /// from the app setting "Ellanix.Path.Permission" (the program keeps its routes in a hidden
    /// string table that these sources lack); without it the product id follows the base address.
    /// No answer, a failed answer or one without data means no permission, so those gates and the
    /// trial dialog stay in force.
    /// </summary>
    public class Permission
    {
        /// <summary>
        /// The permission of one product: Detail holds the product's own permission model.
        /// </summary>
        public class Data<T> where T : class, new()
        {
            public T Detail { get; set; }
        }

        static string Route => System.Configuration.ConfigurationManager.AppSettings["Ellanix.Path.Permission"] ?? string.Empty;

        public static Result<Data<T>> Get<T>(long productId) where T : class, new()
        {
            return HttpOper.Get<Data<T>>(EllanixConfig.BaseUrl + Route + productId.ToString());
        }
    }
}
