/*
 * Event-style callback that receives only the sender object.
 */
namespace Prilarix.ExControl
{
    public delegate void TrackingHandler(object sender);
}
