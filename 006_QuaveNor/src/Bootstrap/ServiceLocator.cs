/*
 * Keeps a process-wide platform value and one shared ServiceContainer, created lazily from that
 * platform and the executing assembly's name. Set the platform before the first GetContainer call,
 * because a container already built keeps its platform.
 */
using System.Reflection;

namespace Bootstrap
{
    internal class ServiceLocator
    {
        private static readonly string AssemblyName;

        private static PlatformType currentPlatform;

        private static ServiceContainer container;

        internal static PlatformType GetCurrentPlatform()
        {
            return ServiceLocator.currentPlatform;
        }

        internal static void SetCurrentPlatform(PlatformType b)
        {
            ServiceLocator.currentPlatform = b;
        }

        internal static ServiceContainer GetContainer()
        {
            if (ServiceLocator.container == null)
            {
                ServiceLocator.container = new ServiceContainer(ServiceLocator.GetCurrentPlatform(), ServiceLocator.AssemblyName);
            }
            return ServiceLocator.container;
        }

        /// <summary>
        /// Passing null makes the next GetContainer call build a new container.
        /// </summary>
        internal static void SetContainer(ServiceContainer b)
        {
            ServiceLocator.container = b;
        }

        static ServiceLocator()
        {
            // The static constructor runs before any member is used, so the getters see these
            // values.
            ServiceLocator.AssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            ServiceLocator.currentPlatform = ServiceContainer.DefaultPlatform;
        }
    }
}
