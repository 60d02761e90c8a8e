// The repeat mark GroupEdit compares a group's RepeatTag with, which no file declared: None is the
// unmarked row, the 0 that 029's Bll writes when a name has no repeat (a choice: no value shown).
namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    internal enum ERepeatTag
    {
        None = 0
    }
}
