// Stand-in for the Grasshopper host: the small value types that archives store (GH_IO.Types).
namespace GH_IO.Types
{
	public struct GH_Version
	{
		public int major;
		public int minor;
		public int revision;

		public GH_Version(int major, int minor, int revision)
		{
			this.major = major;
			this.minor = minor;
			this.revision = revision;
		}

		public override string ToString()
		{
			return major + "." + minor + "." + revision;
		}
	}

	public struct GH_Point2D
	{
		public double x;
		public double y;

		public GH_Point2D(double x, double y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct GH_Point3D
	{
		public double x;
		public double y;
		public double z;

		public GH_Point3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>
	/// A state an archive can hold; the plug-in names it in an alias and takes nothing from it.
	/// </summary>
	public struct GH_State
	{
	}
}
