namespace Prilarix.KuaiShou.Client.Controls
{
}
