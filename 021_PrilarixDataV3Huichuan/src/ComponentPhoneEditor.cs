
/*
 * Declares the editable phone component sub-table with columns for the component id, button text,
 * phone number and two relation columns, each a Column built by Column.Define from this class's
 * type and a name string.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 表小微页（ComponentPhone）可编辑子表
    /// </summary>
    
	public class ComponentPhoneEditor : ComponentEditorTable
	{
		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		private readonly  Column componentID = Column.Define (typeof(ComponentPhoneEditor), "ComponentID"); 

		/// <summary>
        /// 呼出按钮
        /// </summary>
        public Column ButtonText {get { return buttonText ; }}
		private readonly  Column buttonText = Column.Define (typeof(ComponentPhoneEditor), "ButtonText"); 

		/// <summary>
        /// 手机号
        /// </summary>
        public Column Telphone {get { return telphone ; }}
		/// <summary>
		/// The name string is spelled "Telphone" to match the property; changing only one of the
		/// two splits the C# name from the column name that Define receives.
		/// </summary>
		private readonly  Column telphone = Column.Define (typeof(ComponentPhoneEditor), "Telphone"); 

		/// <summary>
        /// 呼出按钮素材,号码库的关联关系
        /// </summary>
        public Column PhoneLibRelations {get { return phoneLibRelations ; }}
		/// <summary>
		/// This relation column is kept as its own column beside MaterialLibRelations below.
		/// </summary>
		private readonly  Column phoneLibRelations = Column.Define (typeof(ComponentPhoneEditor), "PhoneLibRelations"); 

		/// <summary>
        /// 微页创意信息的素材ID和单元ID创意ID的关联关系
        /// </summary>
        public Column MaterialLibRelations {get { return materialLibRelations ; }}
		private readonly  Column materialLibRelations = Column.Define (typeof(ComponentPhoneEditor), "MaterialLibRelations"); 

	}
}
