/*
 * Two keyword filter operators, like and nlike, valued 0 and 1.
 */
namespace QuaveNor.Baidu.Api;

public enum KeywordFilterOperator
{
    like,
    nlike
}
