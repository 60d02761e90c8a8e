/*
 * Callback type that receives a RequestHandlerEvent and returns nothing.
 */
namespace Prilarix.Common.HttpRequest
{
  public delegate void RequestHandler(RequestHandlerEvent e);
}
