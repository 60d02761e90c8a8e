/*
 * Holds two strings, MiniProgramId and MiniProgramPath, referenced from LinkPageSpec and
 * PageSpecType. Both are stored as given and are null until set, with no check that they belong
 * together.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class MiniProgramSpec
    {
        private string miniProgramId;
        private string miniProgramPath;

        /// <remarks/>
        public string MiniProgramId
        {
            get
            {
                return this.miniProgramId;
            }
            set
            {
                this.miniProgramId = value;
            }
        }

        /// <remarks/>
        public string MiniProgramPath
        {
            get
            {
                return this.miniProgramPath;
            }
            set
            {
                this.miniProgramPath = value;
            }
        }
    }
}
