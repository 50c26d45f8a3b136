/*
 * Canvas attributes for the material parameter: the icon is the surface image, and clicks go
 * straight to the shared state handling in the base.
 */
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace ArchiCAD.Attributes
{
    public sealed partial class AC_Material : AC_Attr<Params.AC_Material>
	{
		#region Properties
		public override Bitmap Icon						{ get { return Resources.ImageResources.Input_Param_Surface_Icon; } }
		#endregion

		#region Overridden
		protected override void OnClick()
		{
			base.OnClick();
		}
		#endregion
	}
}
