using System;
using Castle.Windsor;

namespace FX.Core
{
    /// <summary>
    /// The program's service locator: the Windsor container built at start (Bootstrapper.InitializeContainer)
    /// resolves every service interface to the implementation registered for it.
    /// </summary>
    public static class IoC
    {
        private static IWindsorContainer _container;

        public static IWindsorContainer Container
        {
            get
            {
                if (_container == null)
                {
                    throw new InvalidOperationException("The container has not been initialized; call IoC.Initialize first.");
                }
                return _container;
            }
        }

        public static bool IsInitialized
        {
            get { return _container != null; }
        }

        public static void Initialize(IWindsorContainer container)
        {
            _container = container;
        }

        public static T Resolve<T>()
        {
            return Container.Resolve<T>();
        }
    }
}
