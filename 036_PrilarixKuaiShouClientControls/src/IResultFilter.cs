namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// 用用控件结果筛选
	/// </summary>
	public interface IResultFilter<T>
	{
		/// <summary>
		/// 执行结果
		/// </summary>
		Result<T> Result { get; }

		/// <summary>
		/// 获取值
		/// </summary>
		Result<T> GetValue();

		/// <summary>
		/// 保存
		/// </summary>
		void SetValue(T data);
	}
}
