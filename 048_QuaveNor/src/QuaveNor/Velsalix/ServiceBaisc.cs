namespace QuaveNor.Velsalix
{
    public class serviceBaisc
    {
        string Server;
        internal serviceBaisc(string server)
        {
            Server = server;
        }
        /// <summary>
        /// The services are made with no argument (new AccountService()): their paths are then
        /// taken straight under Config.ApiHost.
        /// </summary>
        internal serviceBaisc()
        {
        }
        internal string BuildUrl(string path, string datatype = "")
        {
            if (string.IsNullOrEmpty(datatype))
                return Config.ApiHost + (string.IsNullOrEmpty(Server) ? "" : Server + "/") + path.TrimStart('/');
            else
                return datatype + "/" + path;
        }
    }
}
