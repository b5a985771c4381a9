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
        public static void Initialize(Action<InitializationExpression> configure)
        {
            var expression = new InitializationExpression();
            configure(expression);
            _container = new Container(expression);
        }

        public static T GetInstance<T>() => _container.GetInstance<T>();

        public static T TryGetInstance<T>() => _container.TryGetInstance<T>();
    }

    /// <summary>The registry ObjectFactory.Initialize hands out; For&lt;T&gt;() takes the older API's form.</summary>
    public class InitializationExpression : Registry
    {
        public PluginTypeExpression<T> For<T>() => new PluginTypeExpression<T>(base.For<T>());
    }

    /// <summary>How instances of one plugin type are built and scoped.</summary>
    public class PluginTypeExpression<T>
    {
        private readonly CreatePluginFamilyExpression<T> _expression;

        public PluginTypeExpression(CreatePluginFamilyExpression<T> expression)
        {
            _expression = expression;
        }

        /// <summary>One instance per HTTP request (per thread outside a request).</summary>
        public PluginTypeExpression<T> HttpContextScoped()
        {
            _expression.LifecycleIs<HttpContextLifecycle>();
            return this;
        }

        public PluginTypeExpression<T> Singleton()
        {
            _expression.Singleton();
            return this;
        }

        public void Use<TConcrete>() where TConcrete : T => _expression.Use<TConcrete>();

        /// <summary>Builds the instance with the given function (a statement lambda is allowed).</summary>
        public void Use(Func<T> builder) => _expression.Use(typeof(T).Name, builder);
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
