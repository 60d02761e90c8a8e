
/*
 * Pairs a ModelLevel with a SmartCreateObjectiveAccountModel through plain get/set properties that
 * store exactly what they are given, with no checks or copying.
 */
namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    /// <summary>
    /// Both properties stay null until a caller assigns them.
    /// </summary>
    public class AddObjectiveModel
    {
        private ModelLevel m_modelLevel;
        private SmartCreateObjectiveAccountModel m_smartCreateObjectiveAccountModel;

        public ModelLevel modelLevel
        {
            get
            {
                return m_modelLevel;
            }

            set
            {
                m_modelLevel = value;
            }
        }

        public SmartCreateObjectiveAccountModel smartCreateObjectiveAccountModel
        {
            get
            {
                return m_smartCreateObjectiveAccountModel;
            }

            set
            {
                m_smartCreateObjectiveAccountModel = value;
            }
        }
    }
}
