using Result = Prilarix.LanmeNia.Client.Controls.Result;
namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// A targeting editor (TargetApp, TargetGender, TargetUrl, ...): hands its value back through
    /// GetValue and takes one in through SetValue, as the editors implementing it do.
    /// </summary>
    public interface IEditor
    {
        Result GetValue();

        void SetValue(object data);
    }
}
