namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 组暂停状态 as GroupItem.pause reads it: WAIT shows 保持不变, every other value 暂停.
    /// </summary>
    public enum EplanPauseType
    {
        WAIT = 0, // a choice: the unpaused value (QuaveNor.Toutiao.EPaused.False)
    }
}
