/*
 * Tells whether a resource URI exists. File URIs are checked on disk. Pack URIs are split into an
 * assembly name and a relative path, and the lowercased path is looked up in that assembly's
 * compiled ".g" resource set. Resource sets are cached per assembly short name: InitResource loads
 * the executing assembly only when the cache is empty, and AddSkinAssembly adds or replaces other
 * entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;

namespace WPFControls.Helpers
{
    public class ResourceHelper
    {
        private static string packPrefix = @"pack://application:,,,";
        private static string componentPattern = @"(.*);component";
        private static Dictionary<string, ResourceSet> m_resourcePathsDict = new Dictionary<string, ResourceSet>();

        private static string GetAssemblyName(string uri)
        {
            var match = Regex.Match(uri, componentPattern);
            if (match.Success)
            {
                return match.Value.Replace(packPrefix, "").Replace(";component", "").TrimStart('/');
            }
            return null;
        }

        private static string GetRelativeResourcePath(string origin)
        {
            var tmp = origin.Replace(packPrefix, "");
            // For "pack://application:,,,/Asm;component/a.png" this gives "a.png", the key looked up
            // in the resource set.
            return Regex.Replace(tmp, componentPattern, "").TrimStart('/');
        }

        public static void AddSkinAssembly(Assembly assembly)
        {
            var assemblyName = assembly.GetName().Name;
            m_resourcePathsDict[assemblyName] = GetResourcePaths(assembly);
        }

        public static void InitResource()
        {
            if (m_resourcePathsDict.Count > 0)
            {
                return;
            }
            AddSkinAssembly(Assembly.GetExecutingAssembly());
        }
        public static bool ResourceExists(string resourcePath)
        {
            var uri = new Uri(resourcePath);
            if (uri.IsFile)
            {
                return File.Exists(uri.LocalPath);
            }

            InitResource();

            string path = GetRelativeResourcePath(resourcePath);
            var assemblyName = GetAssemblyName(resourcePath);
            // An assembly that was never added to the cache yields false instead of being loaded
            // here.
            if (assemblyName != null && m_resourcePathsDict.ContainsKey(assemblyName))
            {
                return m_resourcePathsDict[assemblyName]?.GetObject(path.ToLower(), true) != null;
            }

            return false;
        }

        private static ResourceSet GetResourcePaths(Assembly assembly)
        {
            try
            {
                var si = Thread.CurrentThread.CurrentCulture;
                var rm = new ResourceManager(
                    assembly.GetName().Name + ".g", assembly);
                // Passing tryParents lets a culture-specific lookup fall back to the neutral
                // resources. A failure stores null, which ResourceExists treats as not found.
                return rm.GetResourceSet(si, true, true);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
