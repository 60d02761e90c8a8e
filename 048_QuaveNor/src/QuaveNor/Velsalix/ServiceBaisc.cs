namespace QuaveNor.Velsalix
{
    public class serviceBaisc
    {
        string Server;
        internal serviceBaisc(string server)
        {
            Server = server;
        }
        internal string BuildUrl(string path, string datatype = "")
        {
            if (string.IsNullOrEmpty(datatype))
                return "https://api.service.example/" + Server + "/" + path;
            else
                return datatype + "/" + path;
        }
    }
}
