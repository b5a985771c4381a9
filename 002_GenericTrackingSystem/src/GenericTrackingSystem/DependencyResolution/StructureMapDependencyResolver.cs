/*
 * Adapts a StructureMap container to Web API's IDependencyResolver; each BeginScope wraps a new
 * nested child container, and disposing that scope disposes the child container.
 */
using StructureMap;
using System.Web.Http.Dependencies;

namespace GenericTrackingSystem.DependencyResolution 
{
    public class StructureMapDependencyResolver : StructureMapDependencyScope, IDependencyResolver
    {
        public StructureMapDependencyResolver(IContainer container)
            : base(container)
        {
        }

        public IDependencyScope BeginScope()
        {
            var child = Container.GetNestedContainer();
            return new StructureMapDependencyResolver(child);
        }
    }

}
