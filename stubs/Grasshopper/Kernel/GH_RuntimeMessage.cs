// Stand-in for the Grasshopper host: one runtime message and its level.
namespace Grasshopper.Kernel
{
	public class GH_RuntimeMessage
	{
		public GH_RuntimeMessage(string message, GH_RuntimeMessageLevel type)
		{
			Message = message;
			Type = type;
		}

		public string Message { get; }
		public GH_RuntimeMessageLevel Type { get; }
	}
}
