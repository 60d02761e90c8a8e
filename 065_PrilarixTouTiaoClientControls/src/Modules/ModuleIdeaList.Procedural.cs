namespace Prilarix.TouTiao.Client.Controls.Modules
{
    // The names 065 ProceduralIdeaCreateControl and ProceduralIdeaEditControl give the list's one
    // operation column (both hide it): the column the view holds.
    public partial class ModuleIdeaList
    {
        public Prilarix.ExControl.ExGridMemColumn Column_Operation => GridColumn_Operate;

        public Prilarix.ExControl.ExGridMemColumn IdeaStatusOptMenu => GridColumn_Operate;
    }
}
