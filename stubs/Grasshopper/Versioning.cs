// Stand-in for the Grasshopper host: the host's version, as the plug-in reports it to the BIM application.
namespace Grasshopper
{
	public static class Versioning
	{
		public static string VersionString => typeof(Versioning).Assembly.GetName().Version.ToString();
	}
}
