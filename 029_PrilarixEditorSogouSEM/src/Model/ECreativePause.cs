// The creative pause state that 030 Add/CrownStyle names (nameof(Model.SEM.ECreativePause.NOT_PAUSED),
// the pause box's default) and no file declared: written from that caller, with only the member it names.
namespace Prilarix.Editor.SogouSEM.Model.SEM
{
    public enum ECreativePause
    {
        NOT_PAUSED
    }
}
