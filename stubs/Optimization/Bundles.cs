// Stands in for Microsoft.AspNet.Web.Optimization (System.Web.Optimization): the bundle
// table the site's Application_Start fills. It keeps the bundles and their files; nothing renders them.
using System.Collections;
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();

        public static BundleCollection Bundles { get { return bundles; } }

        public static bool EnableOptimizations { get; set; }
    }

    public class BundleCollection : IEnumerable<Bundle>
    {
        private readonly List<Bundle> items = new List<Bundle>();

        public void Add(Bundle bundle)
        {
            items.RemoveAll(b => string.Equals(b.Path, bundle.Path, StringComparison.OrdinalIgnoreCase));
            items.Add(bundle);
        }

        public Bundle GetBundleFor(string virtualPath)
        {
            return items.Find(b => string.Equals(b.Path, virtualPath, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<Bundle> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Bundle
    {
        private readonly List<string> files = new List<string>();

        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; private set; }

        public IList<string> Files { get { return files; } }

        public virtual Bundle Include(params string[] virtualPaths)
        {
            // Paths are kept as given, while the library's Include expands {version} and *
            // wildcards against the site's files.
            files.AddRange(virtualPaths);
            return this;
        }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath)
        {
        }
    }
}
