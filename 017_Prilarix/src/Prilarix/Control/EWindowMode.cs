/*
 * Two window modes; Standalone is the implicit zero and so the default.
 */
namespace Prilarix.Control;

public enum EWindowMode
{
	Standalone,
	Platform
}
