using Prilarix.Common;
using System;

namespace QuaveNor.Ellanix
{
	public class EllanixConfig
	{
		/// <summary>
		/// 大头眼主机地址【域名或ip】
		/// </summary>
		static internal string ServerHost = "track.example";

		/// <summary>
		/// 大头眼主机地址访问协议【http或https】
		/// </summary>
		static internal string ServerPath = "http";

		static string _DomainPath;
		/// <summary>
		/// 域名访问路径
		/// </summary>
		static internal string DomainPath { get { return _DomainPath; } set { _DomainPath = value; } }

		static string _ApiPath;
		/// <summary>
		/// API访问路径
		/// </summary>
		static internal string ApiPath { get { return _ApiPath; } set { _ApiPath = value; } }

		/// <summary>
		/// 计算机唯一key
		/// </summary>
		static internal string ComputerKey = string.Empty;

		/// <summary>
		/// 操作系统唯一key
		/// </summary>
		static internal string OsKey = string.Empty;

		static internal bool UseProxy = false;

		static internal System.Net.IWebProxy Proxy = null;

		static EProduct _SdkProduct; //SDK产品
		/// <summary>
		/// SDK产品
		/// </summary>
		public static EProduct SdkProduct { get { return _SdkProduct; } internal set { _SdkProduct = value; } }

		internal static void EmptyHook()
		{
		}

		static string _LogonAccessToken;
		/// <summary>
		/// 登录后的访问令牌(登录、试用登录、令牌登录成功时由 InitToken 保存)
		/// </summary>
		internal static string LogonAccessToken { get { return _LogonAccessToken; } }

		static string _SessionCookie;

		/// <summary>
		/// 保存登录返回的访问令牌
		/// </summary>
		internal static void InitToken(string vToken)
		{
			_LogonAccessToken = vToken;
		}

		internal static string GetLogonToken()
		{
			return _LogonAccessToken;
		}

		internal static string GetSessionCookie()
		{
			return _SessionCookie;
		}

		internal static void SetSessionCookie(string vCookie)
		{
			_SessionCookie = vCookie;
		}

		/// <summary>
		/// 会话标识: the session cookie that the server set
		/// </summary>
		internal static string GetSessionId()
		{
			return _SessionCookie;
		}

		/// <summary>
		/// The app-level access token: it stands in the program's hidden string table, which these
		/// sources lack, and nothing else sets it, so it is empty.
		/// </summary>
		internal static string GetAccessToken()
		{
			return string.Empty;
		}

		internal static void SetCredentials(string vDomainPath, string vApiPath)
		{
			DomainPath = vDomainPath;
			ApiPath = vApiPath;
		}

		internal static void SetServerPath(string vServerPath = "")
		{
			// An empty or null value keeps the current protocol, which defaults to http.
			if (!string.IsNullOrEmpty(vServerPath)) ServerPath = vServerPath;
		}

		/// <summary>
		/// 获取计算机编码(阻塞等待10毫秒)
		/// </summary>
		/// <returns></returns>
		public static string GetComputerKeySyn()
		{
			if (string.IsNullOrEmpty(ComputerKey))
			{
				while (string.IsNullOrEmpty(ComputerKey)) System.Threading.Thread.Sleep(10);

				return ComputerKey;
			}

			return ComputerKey;
		}

		/// <summary>
		/// 获取操作系统编码(阻塞等待10毫秒)
		/// </summary>
		/// <returns></returns>
		public static string GetOSKeySyn()
		{
			if (string.IsNullOrEmpty(OsKey))
			{
				while (string.IsNullOrEmpty(OsKey)) System.Threading.Thread.Sleep(10);

				return OsKey;
			}

			return OsKey;
		}

		static string _AppFilePath;
		/// <summary>
		/// 本软件文件保存路径
		/// </summary>
		public static string AppFilePath { get { return _AppFilePath; } private set { _AppFilePath = value; } }

		/// <summary>
		/// 获取应用软件文件对应的文件夹
		/// </summary>
		/// <param name="vProductID"></param>
		/// <param name="vAppId"></param>
		/// <param name="vFileName"></param>
		/// <returns></returns>
		internal static string GetAppPath(long vProductID = 0, long vAppId = 0, string vFileName = "")
		{
			// Defaults lazily to Data\Pictures under the application base directory on first use.
			if (string.IsNullOrEmpty(AppFilePath)) AppFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\Pictures");

			string FilePath = string.Empty;
			// Zero or negative product IDs map to the root folder; an app ID is only used when the
			// product ID is positive. Example: product 5, app 12 gives root\5\12.
			if (vProductID <= 0) FilePath = AppFilePath;
			else if (vProductID > 0 && vAppId <= 0) FilePath = System.IO.Path.Combine(AppFilePath, vProductID.ToString());
			else if (vProductID > 0 && vAppId > 0) FilePath = System.IO.Path.Combine(AppFilePath, vProductID.ToString(), vAppId.ToString());

			// The file name is joined as a path segment and then created as a directory, so it
			// becomes a folder, not a file.
			if (!string.IsNullOrEmpty(vFileName)) FilePath = System.IO.Path.Combine(FilePath, vFileName);

			// Creating the folder here means callers always receive an existing directory.
			if (!string.IsNullOrEmpty(FilePath) && !System.IO.Directory.Exists(FilePath)) System.IO.Directory.CreateDirectory(FilePath);

			return FilePath;
		}

		static IniFileHelper iniFileHelper = null;

		/// <summary>
		/// 获取配置数据
		/// </summary>
		/// <param name="sectionKey">信息段</param>
		/// <param name="Key">信息Key</param>
		/// <param name="DefaultValue">默认值</param>
		/// <returns></returns>
		internal static string ReadIniValue(string sectionKey, string Key, string DefaultValue = "")
		{
			// The INI file sits under the Data\Pictures root; GetAppPath also creates a directory
			// named Core.ini under Config.
			string FilePath = System.IO.Path.Combine(GetAppPath(), @"Config\Core.ini");
			// The helper is built once with the first path; later changes to AppFilePath do not
			// move it.
			if (iniFileHelper == null) iniFileHelper = new IniFileHelper(FilePath);
			return iniFileHelper.ReadString(sectionKey, Key, DefaultValue);
		}

		/// <summary>
		/// 写入配置数据
		/// </summary>
		/// <param name="sectionKey"></param>
		/// <param name="Key"></param>
		/// <param name="DefaultValue"></param>
		internal static void WriteIniValue(string sectionKey, string Key, string DefaultValue)
		{
			string FilePath = System.IO.Path.Combine(GetAppPath(), @"Config\Core.ini");
			if (iniFileHelper == null) iniFileHelper = new IniFileHelper(FilePath);
			iniFileHelper.WriteString(sectionKey, Key, DefaultValue);
		}
	}
}
