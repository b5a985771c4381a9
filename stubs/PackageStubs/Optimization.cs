// Replacement for System.Web.Optimization (Microsoft.AspNet.Web.Optimization, not served): the bundle
// registry BundleConfig fills. Bundles only record their virtual path and files; nothing is minified.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; }

        public IList<string> Files { get; } = new List<string>();

        public Bundle Include(params string[] virtualPaths)
        {
            foreach (var virtualPath in virtualPaths)
                Files.Add(virtualPath);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection : List<Bundle>
    {
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();

        public static bool EnableOptimizations { get; set; }
    }
}
