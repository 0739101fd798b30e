// Stands in for Microsoft.AspNet.Web.Optimization (not served): BundleTable.Bundles, ScriptBundle/StyleBundle and
// Include, as 003's BundleConfig calls them. A bundle keeps its virtual path and the file patterns it includes;
// nothing here minifies or serves them (no view of the applications renders a bundle).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Web.Optimization
{
    public class Bundle
    {
        readonly List<string> archivos = new List<string>();

        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; }

        /// <summary>The virtual paths (with {version} or * patterns) the bundle includes, in order.</summary>
        public IReadOnlyList<string> Archivos => archivos;

        public virtual Bundle Include(params string[] virtualPaths)
        {
            archivos.AddRange(virtualPaths);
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

    public class BundleCollection : IEnumerable<Bundle>
    {
        readonly List<Bundle> bundles = new List<Bundle>();

        /// <summary>Adds the bundle; one already registered under the same path is replaced.</summary>
        public void Add(Bundle bundle)
        {
            bundles.RemoveAll(b => string.Equals(b.Path, bundle.Path, StringComparison.OrdinalIgnoreCase));
            bundles.Add(bundle);
        }

        public Bundle GetBundleFor(string bundleVirtualPath) =>
            bundles.FirstOrDefault(b => string.Equals(b.Path, bundleVirtualPath, StringComparison.OrdinalIgnoreCase));

        public IEnumerator<Bundle> GetEnumerator() => bundles.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }
}
