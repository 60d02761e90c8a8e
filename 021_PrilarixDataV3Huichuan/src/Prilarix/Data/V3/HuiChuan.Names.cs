namespace Prilarix.Data.V3
{
    // The procedural-idea editor's values that 033 ProceduralIdeaAdd writes into ProceduralIdeaEditor's columns.
    public partial class HuiChuan
    {
        // The video style (VideoStyle): the vertical and horizontal video, the ids BProceduralIdea writes for them
        // (EProceduralStyle.VerticVideo, HorVideo).
        public enum ENEditorVideoStyle { _1_16_9竖版智能 = 105081, _16_9智能横版 = 105082 }

        // The source component's style (CommonSource.styleType): the title, the id BProceduralIdea writes for it.
        public enum ENEditorComponentType { TitleNormal = 105084 }

        // The pause switch (Pause): value chosen, off is 0 (not paused), as the editor reads the column as a bool.
        public enum ENEditorSwitch { 关 = 0 }
    }
}
