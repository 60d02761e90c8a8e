namespace QuaveNor.Contracts
{
	/// <summary>
	/// 模型约定
	/// </summary>
    /// <typeparam name="DataModelType">报表模型类型</typeparam>
	interface IModelConvertible<DataModelType>
	{
		/// <summary>
		/// Converts a contract row into its report model; each call may return a new model.
		/// </summary>
		DataModelType ToModel();
	}
}
