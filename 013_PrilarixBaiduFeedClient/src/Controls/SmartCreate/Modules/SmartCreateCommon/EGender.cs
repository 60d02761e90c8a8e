/*
 * Gender values: Unlimited is -1, Man is 1 and Woman is 0, the default value.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;

public enum EGender
{
	Unlimited = -1,
	Man = 1,
	Woman = 0
}
