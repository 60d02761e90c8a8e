/*
 * Conversion objects: 应用API调起 is 3, Android is 2 and iOS is 1.
 */
namespace QuaveNor.Feed.Baidu;

public enum ECobject
{
	应用API调起 = 3,
	Android = 2,
	iOS = 1
}
