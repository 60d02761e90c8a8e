namespace Prilarix.Editor.SogouSEM.Model.Import
{
	/// <summary>
	/// 无序符级修改方式
	/// </summary>
	public enum NoWordOperat
	{
		/// <summary>
		/// 替换
		/// </summary>
		Replace,
		/// <summary>
		/// 忽略
		/// </summary>
		Ignore,
		/// <summary>
		/// 累加
		/// </summary>
		Sum
	}
}
