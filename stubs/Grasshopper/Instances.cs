// Stand-in for the Grasshopper host: the host's single instances (the document server and the component server).
using Grasshopper.Kernel;

namespace Grasshopper
{
	public static partial class Instances
	{
		public static GH_DocumentServer DocumentServer { get; } = new GH_DocumentServer();
		public static GH_ComponentServer ComponentServer { get; } = new GH_ComponentServer();
	}
}
