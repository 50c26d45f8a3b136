// Stand-in for the Grasshopper host's attributes of components and parameters: a component's box, and a parameter's box alone or inside its component.
using Grasshopper.GUI.Canvas;

namespace Grasshopper.Kernel.Attributes
{
	public class GH_ComponentAttributes : GH_Attributes<IGH_Component>
	{
		public GH_ComponentAttributes(IGH_Component component) : base(component)
		{
		}
	}

	public class GH_FloatingParamAttributes : GH_Attributes<IGH_Param>
	{
		public GH_FloatingParamAttributes(IGH_Param param) : base(param)
		{
		}
	}

	public class GH_LinkedParamAttributes : GH_Attributes<IGH_Param>
	{
		public GH_LinkedParamAttributes(IGH_Param param, IGH_Attributes parent) : base(param)
		{
			Parent = parent;
		}
	}
}
