using System.IO;
using System.Resources;
using System.Xml.Linq;
using TestColorPicker;

namespace WPFTreeView_LoadOnDemand.Tests
{
    /// <summary>
    /// Reads what the program packs in its &lt;AssemblyName&gt;.g.resources, where WPF looks up
    /// StartupUri and Application.GetResourceStream; WPF itself does not run here.
    /// </summary>
    internal static class ProgramResources
    {
        internal static Stream Open(string path)
        {
            var assembly = typeof(OrdersDataSource).Assembly;
            var resources = new ResourceSet(assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources"));
            return resources.GetObject(path.ToLowerInvariant()) as Stream;
        }

        internal static XDocument Load(string path)
        {
            return XDocument.Load(Open(path));
        }
    }
}
