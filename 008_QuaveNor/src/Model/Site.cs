namespace QuaveNor.Model
{
    /// <summary>
    /// All fields are strings, including the site id.
    /// </summary>
    public class Site
    {
        public string SiteId { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string SiteType { get; set; }
        // Stored by 025 DataMethods.SitesWords in MaterialSite.FunctionType; the API adapter leaves it null.
        public string FunctionType { get; set; }
        public string Thumbnail { get; set; }
    }
}
