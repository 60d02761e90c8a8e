/*
 * Two IPC transport choices, Pipe and Memory, numbered 0 and 1.
 */
namespace Prilarix.IPC.Enums
{
    public enum EPipeProtocol
    {
        Pipe,
        Memory
    }
}
