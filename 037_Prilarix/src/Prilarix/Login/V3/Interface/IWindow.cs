/*
 * Contract for a window that is closed with a boolean argument.
 */
namespace Prilarix.Login.V3.Interface {
    public interface IWindow {
        void ToClose(bool data);
    }
}
