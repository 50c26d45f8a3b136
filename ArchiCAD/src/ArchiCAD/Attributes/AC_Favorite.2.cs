/*
 * Canvas attributes for the Favorite parameter, built on AC_Attribute_Input directly rather than
 * AC_Attr, with their own icon and the base click handling.
 */
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace ArchiCAD.Attributes
{
    public partial class AC_Favorite : AC_Attribute_Input<Params.AC_Favorite>
	{
		#region Properties
		public override Bitmap Icon						{ get { return Resources.ImageResources.Input_Param_Favorites_Icon; } }
		#endregion

		#region Overridden
		protected override void OnClick()
		{
			base.OnClick();
		}
		#endregion
	}
}
