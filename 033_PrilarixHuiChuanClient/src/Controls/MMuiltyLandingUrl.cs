/*
 * An empty class in this namespace that declares no members and no behavior.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public class MMuiltyLandingUrl
    {

    }
}
