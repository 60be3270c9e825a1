// Stand-in for System.Web.Optimization (package Microsoft.AspNet.Web.Optimization, not served here).
// Only the members that BundleConfig calls: it keeps the bundles and the paths it is given,
// and neither bundles nor minifies anything.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public class Bundle
    {
        private readonly string path;
        private readonly List<string> includedPaths = new List<string>();

        public Bundle(string virtualPath)
        {
            path = virtualPath;
        }

        public Bundle Include(params string[] virtualPaths)
        {
            includedPaths.AddRange(virtualPaths);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    public class BundleCollection
    {
        private readonly List<Bundle> bundles = new List<Bundle>();

        public void Add(Bundle bundle)
        {
            bundles.Add(bundle);
        }
    }

    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();

        public static BundleCollection Bundles
        {
            get { return bundles; }
        }
    }
}
