// Stand-in for the Grasshopper host: namespaces the plug-in imports without taking a type from them.
namespace Grasshopper.Documentation
{
	internal static class NamespaceMarker
	{
	}
}

namespace Grasshopper.Plugin
{
	internal static class NamespaceMarker
	{
	}
}

namespace Grasshopper.Kernel.Geometry
{
	internal static class NamespaceMarker
	{
	}
}

namespace Grasshopper.Kernel.Parameters.Hints
{
	internal static class NamespaceMarker
	{
	}
}

namespace Grasshopper.Kernel.Types.Transforms
{
	internal static class NamespaceMarker
	{
	}
}
