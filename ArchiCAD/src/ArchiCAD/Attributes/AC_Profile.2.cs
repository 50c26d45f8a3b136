/*
 * Canvas attributes for the profile parameter: they supply its icon, and clicks pass unchanged to
 * the shared state handling in the base.
 */
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace ArchiCAD.Attributes
{
    public partial class AC_Profile : AC_Attr<Params.AC_Profile>
	{
		#region Properties
		public override Bitmap Icon						{ get { return Resources.ImageResources.Input_Param_Profile_Icon; } }
		#endregion

		#region Overridden
		protected override void OnClick()
		{
			base.OnClick();
		}
		#endregion
	}
}
