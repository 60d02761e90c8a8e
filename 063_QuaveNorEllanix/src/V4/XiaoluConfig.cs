namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// The name the clients (013, 028, 030, 036, 039), 004's login and Account/Invite/Organization
    /// use for EllanixConfig: the same static settings (BaseUrl, ApiHost, Get/SetAccessToken).
    /// </summary>
    public class XiaoluConfig : EllanixConfig
    {
    }
}
