namespace Prilarix.HuiChuan
{
    // AppConfig.Tag/Hotkey/Column/Message/File.<name> (033 Idea_VerPicControl): its view key, the names of its hotkeys,
    // its log and popup texts and the export's file kind. Values chosen (the code shows none): the hotkeys are the names
    // HotkeyManager keeps them under, the advanced-search key and the file kind are Idea_BigPicControl's ("Cus", ".csv"),
    // the filter a working CSV filter, every other text its own name.
    public partial class AppConfig
    {
        public static class Tag
        {
            public const string TagIdea_VerPic = nameof(TagIdea_VerPic), TagIdea = nameof(TagIdea);
        }

        public static class Hotkey
        {
            public const string CreateIdea = Prilarix.HuiChuan.Client.HotkeyManager.Add, SelectAll = Prilarix.HuiChuan.Client.HotkeyManager.SelectAll,
                Copy = Prilarix.HuiChuan.Client.HotkeyManager.Copy, Cut = Prilarix.HuiChuan.Client.HotkeyManager.Cut,
                Paste = Prilarix.HuiChuan.Client.HotkeyManager.Paste, Delete = Prilarix.HuiChuan.Client.HotkeyManager.Delete,
                DeleteBack = Prilarix.HuiChuan.Client.HotkeyManager.DeleReAdd, Restore = Prilarix.HuiChuan.Client.HotkeyManager.Restore;
        }

        public static class Column
        {
            public const string 垂直图 = nameof(垂直图), errortag = nameof(errortag), displayerrortag = nameof(displayerrortag),
                getdatatag = nameof(getdatatag), editcoltag = nameof(editcoltag), highDimensionalSearchTag = "Cus",
                highDimensionalSearchTitle = nameof(highDimensionalSearchTitle);
        }

        public static class Message
        {
            public const string tips = nameof(tips), noselecttext = nameof(noselecttext), exportsmetip = nameof(exportsmetip),
                newIdeacontent = nameof(newIdeacontent), pasteideatitle = nameof(pasteideatitle);
        }

        public static class File
        {
            public const string CSV = ".csv", CSV_Type = "CSV|*.csv";
        }
    }
}
