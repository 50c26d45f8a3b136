/*
 * Canvas attributes for the navigator item parameter, built on AC_Attribute_Input directly rather
 * than AC_Attr, with the viewpoint icon and the base click handling.
 */
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace ArchiCAD.Attributes
{
    public sealed partial class AC_NavigatorItem : AC_Attribute_Input<Params.AC_NavigatorItem>
	{
		#region Properties
		public override Bitmap Icon						{ get { return Resources.ImageResources.Input_Param_Viewpoint_Icon; } }
		#endregion

		#region Overridden
		protected override void OnClick()
		{
			base.OnClick();
		}
	}
	#endregion
}
