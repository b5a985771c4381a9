/*
 * Wraps a StructureMap container for Web API's IDependencyScope and the Common Service Locator
 * base class, so both resolve through one container. The scope owns that container and disposes
 * it.
 */
using Microsoft.Practices.ServiceLocation;
using StructureMap;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Dependencies;

namespace GenericTrackingSystem.DependencyResolution 
{
    public class StructureMapDependencyScope : ServiceLocatorImplBase, IDependencyScope
    {
        protected readonly IContainer Container;

        public StructureMapDependencyScope(IContainer container)
        {
            if (container == null)
            {
                throw new System.ArgumentNullException("container");
            }

            Container = container;
        }

        /// <summary>
        /// Disposing the scope disposes the wrapped container, so a scope created by BeginScope
        /// ends together with its nested container.
        /// </summary>
        public void Dispose()
        {
            Container.Dispose();
        }

        public override object GetService(System.Type serviceType)
        {
            if (serviceType == null)
                return null;

            try
            {
                // Interfaces and abstract types use TryGetInstance, which returns null when a type
                // is unregistered, while concrete types use GetInstance, which can build them
                // without registration. Any error is also turned into null, and Web API then falls
                // back to its own default service.
                return serviceType.IsAbstract || serviceType.IsInterface
                  ? Container.TryGetInstance(serviceType)
                  : Container.GetInstance(serviceType);
            }
            catch
            {
                return null;
            }
        }

        public IEnumerable<object> GetServices(System.Type serviceType)
        {
            return Container.GetAllInstances(serviceType).Cast<object>();
        }

        protected override IEnumerable<object> DoGetAllInstances(System.Type serviceType)
        {
            return Container.GetAllInstances(serviceType).Cast<object>();
        }

        protected override object DoGetInstance(System.Type serviceType, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return serviceType.IsAbstract || serviceType.IsInterface
                   ? Container.TryGetInstance(serviceType)
                   : Container.GetInstance(serviceType);
            }
            return Container.GetInstance(serviceType, key);
        }
    }

}
