/*
 * Tree data given as a string key, a string value and an int level.
 */
namespace Prilarix.ExControl
{
	public interface IExTreeData
	{
		string GetKey();
		string GetValue();
		int GetLevel();
	}
}
