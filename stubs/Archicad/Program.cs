// Stand-in for the BIM application: a console server of the plug-in's JSON commands (being written).
namespace ArchicadStandIn
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
		}
	}
}
