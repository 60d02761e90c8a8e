namespace QuaveNor.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {
        
        internal static string Mix_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Mix_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_V1_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_V1_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_V2_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_V2_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V1_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V1_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V2_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V2_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V3_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V3_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Sogou_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Sogou_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Kuaishou_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Kuaishou_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Tencent_V1_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Tencent_V1_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Tencent_V2_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Tencent_V2_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Toutiao_Domain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Toutiao_Domain", M7BNFOkODyJ);
            }
        }
        
        internal static string Mix_V2_Sign_Key {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Mix_V2_Sign_Key", M7BNFOkODyJ);
            }
        }
        
        internal static string Mix_V2_Ask_MinDate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Mix_V2_Ask_MinDate", M7BNFOkODyJ);
            }
        }
        
        internal static string Mix_V2_Sign_MinDate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Mix_V2_Sign_MinDate", M7BNFOkODyJ);
            }
        }
        
        internal static string Mix_V1_API {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Mix_V1_API", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_V1_Login_UserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_V1_Login_UserName", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_V1_Login_PassWord {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_V1_Login_PassWord", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_V2_API_AppID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_V2_API_AppID", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_V2_API_AppKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_V2_API_AppKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_V2_API_SecreteKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_V2_API_SecreteKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V1_Login_UserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V1_Login_UserName", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V1_Login_PassWord {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V1_Login_PassWord", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V1_API_URL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V1_API_URL", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V1_API_AppID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V1_API_AppID", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V1_API_Token {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V1_API_Token", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V2_API_AppID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V2_API_AppID", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V2_API_AppKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V2_API_AppKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V2_API_SecreteKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V2_API_SecreteKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V2_Login_UserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V2_Login_UserName", M7BNFOkODyJ);
            }
        }
        
        internal static string Baidu_Feed_V2_Login_PassWord {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Baidu_Feed_V2_Login_PassWord", M7BNFOkODyJ);
            }
        }
        
        internal static string Tencent_V1_Login_APPID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Tencent_V1_Login_APPID", M7BNFOkODyJ);
            }
        }
        
        internal static string Tencent_V1_Login_Password {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Tencent_V1_Login_Password", M7BNFOkODyJ);
            }
        }
        
        internal static string Tencent_V2_API_SignKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Tencent_V2_API_SignKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Sogou_V1_Login_UserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Sogou_V1_Login_UserName", M7BNFOkODyJ);
            }
        }
        
        internal static string Sogou_V1_Login_PassWord {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Sogou_V1_Login_PassWord", M7BNFOkODyJ);
            }
        }
        
        internal static string Sogou_V2_Login_AccessKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Sogou_V2_Login_AccessKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Sogou_V2_Login_SecretKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Sogou_V2_Login_SecretKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Toutiao_API_Login_AppID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Toutiao_API_Login_AppID", M7BNFOkODyJ);
            }
        }
        
        internal static string Toutiao_API_Login_AccessToken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Toutiao_API_Login_AccessToken", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V1_API {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V1_API", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V1_Login_UserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V1_Login_UserName", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V1_Login_Password {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V1_Login_Password", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V1_API_ClientID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V1_API_ClientID", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V1_API_ClientSecret {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V1_API_ClientSecret", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V1_API_AccessToken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V1_API_AccessToken", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V2_Login_APPID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V2_Login_APPID", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V2_Login_APPKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V2_Login_APPKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V2_API_ClientID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V2_API_ClientID", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V2_API_ClientSecret {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V2_API_ClientSecret", M7BNFOkODyJ);
            }
        }
        
        internal static string Huichuan_V2_API_AccessToken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Huichuan_V2_API_AccessToken", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_V1_Login_OpenUserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_V1_Login_OpenUserName", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_V1_Login_QHUserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_V1_Login_QHUserName", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_V1_Login_UID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_V1_Login_UID", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_V1_Login_AccessToken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_V1_Login_AccessToken", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_V1_Login_API {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_V1_Login_API", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_V1_API_AccessKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_V1_API_AccessKey", M7BNFOkODyJ);
            }
        }
        
        internal static string QH360_V1_API_SecretKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("QH360_V1_API_SecretKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V1_Login_UserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V1_Login_UserName", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V1_Login_Password {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V1_Login_Password", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V1_API_OpenID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V1_API_OpenID", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V1_API_TokenKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V1_API_TokenKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V2_Login_Appid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V2_Login_Appid", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V2_Login_AppKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V2_Login_AppKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V2_API_ClientID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V2_API_ClientID", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V2_API_ClientSecret {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V2_API_ClientSecret", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V2_API_AccessToken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V2_API_AccessToken", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V3_Login_Appid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V3_Login_Appid", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V3_Login_AppKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V3_Login_AppKey", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V3_API_ClientID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V3_API_ClientID", M7BNFOkODyJ);
            }
        }
        
        internal static string Velsalix_V3_API_ClientSecret {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Velsalix_V3_API_ClientSecret", M7BNFOkODyJ);
            }
        }
    }
}
