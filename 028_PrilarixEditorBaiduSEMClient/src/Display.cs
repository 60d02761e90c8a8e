// The display texts of the Baidu SEM client's idea screen (IdeaControl), read as Display.Sem.<key>: the
// language table that holds their texts is not part of these sources, so each key shows its own name
// (as SdkString and JwMessage.EApiMessage do).
namespace Prilarix.Editor.BaiduSEM.Client
{
    internal static class Display
    {
        internal static class Sem
        {
            internal static string AdvSearch_AdvSearch => nameof(AdvSearch_AdvSearch);
            internal static string AdvSearch_ConfirmDeleteTemplate => nameof(AdvSearch_ConfirmDeleteTemplate);
            internal static string Global_Title_0005 => nameof(Global_Title_0005);
            internal static string IdeaControl_FilterSearch => nameof(IdeaControl_FilterSearch);
            internal static string IdeaControl_FilterTabOrLayerHandle => nameof(IdeaControl_FilterTabOrLayerHandle);
            internal static string IdeaControl_GetExColumn_Id_0001 => nameof(IdeaControl_GetExColumn_Id_0001);
            internal static string IdeaControl_GetExColumn_Id_0002 => nameof(IdeaControl_GetExColumn_Id_0002);
            internal static string IdeaControl_GetExColumn_Id_0003 => nameof(IdeaControl_GetExColumn_Id_0003);
            internal static string IdeaControl_Id_0003 => nameof(IdeaControl_Id_0003);
            internal static string IdeaControl_Id_0004 => nameof(IdeaControl_Id_0004);
            internal static string IdeaControl_Id_0005 => nameof(IdeaControl_Id_0005);
            internal static string IdeaControl_Id_0006 => nameof(IdeaControl_Id_0006);
            internal static string IdeaControl_Id_0007 => nameof(IdeaControl_Id_0007);
            internal static string IdeaControl_Search => nameof(IdeaControl_Search);
            internal static string IdeaControl_Sort => nameof(IdeaControl_Sort);
            internal static string Idea_Status_16 => nameof(Idea_Status_16);
            internal static string Idea_Status_2 => nameof(Idea_Status_2);
            internal static string Idea_Tab => nameof(Idea_Tab);
            internal static string PG_User_011 => nameof(PG_User_011);
            internal static string PG_User_012 => nameof(PG_User_012);
            internal static string PG_User_140 => nameof(PG_User_140);
            internal static string PG_User_143 => nameof(PG_User_143);
            internal static string PG_User_144 => nameof(PG_User_144);
            internal static string PG_User_145 => nameof(PG_User_145);
            internal static string PG_User_146 => nameof(PG_User_146);
            internal static string PG_User_153 => nameof(PG_User_153);
            internal static string PG_User_154 => nameof(PG_User_154);
            internal static string PG_User_164 => nameof(PG_User_164);
            internal static string PG_User_170 => nameof(PG_User_170);
            internal static string PG_User_177 => nameof(PG_User_177);
            internal static string PG_User_181 => nameof(PG_User_181);
            internal static string PG_User_186 => nameof(PG_User_186);
            internal static string PG_User_187 => nameof(PG_User_187);
            internal static string PG_User_188 => nameof(PG_User_188);
            internal static string PG_User_189 => nameof(PG_User_189);
            internal static string PG_User_190 => nameof(PG_User_190);
            internal static string PG_User_192 => nameof(PG_User_192);
            internal static string Search_AdvSearch => nameof(Search_AdvSearch);

            internal static class Global
            {
                internal static string Layer => nameof(Layer);
            }
        }
    }
}
