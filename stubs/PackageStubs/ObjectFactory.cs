// Replacement for StructureMap's static ObjectFactory facade and the HttpContextScoped() lifecycle
// (StructureMap 2.x / StructureMap.Web), which StructureMap 4.7.1 no longer has. Built on 4.7.1's Container.
using System;
using System.Web;
using StructureMap.Configuration.DSL.Expressions;
using StructureMap.Pipeline;

namespace StructureMap
{
    public static class ObjectFactory
    {
        private static IContainer _container = new Container();

        public static IContainer Container => _container;

        /// <summary>Replaces the global container with one built from the given configuration.</summary>
        public static void Initialize(Action<ConfigurationExpression> configure)
        {
            _container = new Container(configure);
        }

        public static T GetInstance<T>() => _container.GetInstance<T>();

        public static T TryGetInstance<T>() => _container.TryGetInstance<T>();
    }

    public static class HttpContextScopedExtensions
    {
        /// <summary>One instance per HTTP request (per thread outside a request).</summary>
        public static CreatePluginFamilyExpression<T> HttpContextScoped<T>(this CreatePluginFamilyExpression<T> expression)
        {
            return expression.LifecycleIs<HttpContextLifecycle>();
        }
    }

    public class HttpContextLifecycle : ILifecycle
    {
        private static readonly object ItemsKey = new object();

        [ThreadStatic]
        private static LifecycleObjectCache _threadCache;

        public string Description => "HttpContext";

        public void EjectAll(ILifecycleContext context)
        {
            FindCache(context).DisposeAndClear();
        }

        public IObjectCache FindCache(ILifecycleContext context)
        {
            var httpContext = HttpContext.Current;
            if (httpContext == null)
                return _threadCache ?? (_threadCache = new LifecycleObjectCache());

            if (!(httpContext.Items[ItemsKey] is LifecycleObjectCache cache))
            {
                cache = new LifecycleObjectCache();
                httpContext.Items[ItemsKey] = cache;
            }
            return cache;
        }
    }
}
