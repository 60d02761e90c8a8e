namespace Prilarix.Data.V3
{
    /// <summary>
    /// Outcome of a batch edit run over local rows (written from its callers in the HuiChuan Bll):
    /// either the counts of rows edited, failed, and failed because they were disabled, or a
    /// status saying that no command was run at all.
    /// </summary>
    public class CommandRet
    {
        public CommandRet(int aSuccessCount, int aFailedCount, int aDisabledFailedCount)
        {
            Status = CommandRetStatus.Command;
            SuccessCount = aSuccessCount;
            FailedCount = aFailedCount;
            DisabledFailedCount = aDisabledFailedCount;
        }

        public CommandRet(CommandRetStatus aStatus)
        {
            Status = aStatus;
        }

        public CommandRetStatus Status { get; private set; }

        public int SuccessCount { get; private set; }

        public int FailedCount { get; private set; }

        public int DisabledFailedCount { get; private set; }
    }

    public enum CommandRetStatus
    {
        /// <summary>
        /// The edit ran; the counts tell how it went.
        /// </summary>
        Command = 0,
        /// <summary>
        /// Nothing was run (no edit model was given).
        /// </summary>
        NotCommand = 1
    }
}
