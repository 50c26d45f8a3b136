// Stand-in for the Grasshopper host: what a plug-in assembly says about itself and does when it loads.
using System;
using System.Drawing;

namespace Grasshopper.Kernel
{
	public abstract class GH_AssemblyInfo
	{
		public virtual string Description => string.Empty;
		public virtual Bitmap Icon => null;
		public virtual string AuthorName => string.Empty;
		public virtual string AuthorContact => string.Empty;
		public abstract Guid Id { get; }
		public string Location => GetType().Assembly.Location;
	}

	public abstract class GH_AssemblyPriority
	{
		public abstract GH_LoadingInstruction PriorityLoad();
	}
}
