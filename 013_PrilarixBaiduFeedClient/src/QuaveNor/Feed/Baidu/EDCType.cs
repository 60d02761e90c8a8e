/*
 * Deep conversion types; 有效咨询 is 1002, so the next four run 1003–1006.
 */
namespace QuaveNor.Feed.Baidu;

public enum EDCType
{
	无 = 0,
	有效咨询 = 1002,
	用户名片,
	有效电话,
	申请完件,
	预授信,
	付费 = 1000,
	授信 = 1007
}
