namespace Prilarix.Baidu.Feed.Client.Controls.ColumnSet
{
    using Prilarix.Baidu.Feed.Client.Controls.Models;

    public partial class ColumnConfig
    {
        /// <summary>
        /// FastAdd's form: the view built, its column lists filled later by SetDataShow when
        /// HasInitColumn is true (otherwise the normal lists at once).
        /// </summary>
        public ColumnConfig(bool HasInitColumn, bool isImport = false)
        {
            this.InitializeComponent();
            if (!HasInitColumn)
            {
                this.InitData(isImport);
            }
        }

        /// <summary>
        /// Fills the column lists for the given screen: the import columns for Import, the normal
        /// ones otherwise (InitData's two modes).
        /// </summary>
        public void SetDataShow(ELocalMateriayType aType)
        {
            this.InitData(aType == ELocalMateriayType.Import);
        }
    }
}
