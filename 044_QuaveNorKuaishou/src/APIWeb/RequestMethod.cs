/*
 * HTTP request verbs, numbered from GET = 0 upward by one.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
	/// <summary>
	/// 请求方式
	/// </summary>
	public enum RequestMethod
	{
		GET,
		HEAD,
		POST,
		PUT,
		DELETE,
		TRACE,
		OPTIONS
	}
}
