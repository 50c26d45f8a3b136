// Stand-in for the Grasshopper host: interface namespaces the plug-in imports without taking a type from them.
namespace Grasshopper.GUI.Base
{
	internal static class NamespaceMarker
	{
	}
}

namespace Grasshopper.GUI.Gradient
{
	internal static class NamespaceMarker
	{
	}
}

namespace Grasshopper.GUI.Canvas.Interaction
{
	internal static class NamespaceMarker
	{
	}
}
