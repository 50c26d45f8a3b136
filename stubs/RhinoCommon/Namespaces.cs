// Stand-in for RhinoCommon (the CAD host's API): namespaces the plug-in imports without using any of their types.

namespace Rhino.Runtime
{
    internal static class NamespaceMarker
    {
    }
}
