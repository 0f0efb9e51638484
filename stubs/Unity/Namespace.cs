// Keeps the old "using Microsoft.Practices.Unity;" lines compiling: Unity 5 holds the types
// under the namespace Unity (global usings in Directory.Build.props); this namespace only needs to exist.
namespace Microsoft.Practices.Unity
{
    internal static class NamespaceMarker
    {
    }
}
