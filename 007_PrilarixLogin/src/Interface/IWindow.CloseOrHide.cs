/*
 * Declares a window contract whose close and hide operations each receive a login result flag.
 */
namespace Prilarix.Login.Interface
{
    public interface IWindow
    {
        void ToClose(bool aLoginResult);

        void ToHide(bool aLoginResult);
    }
}
