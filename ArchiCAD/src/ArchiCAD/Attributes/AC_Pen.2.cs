/*
 * Canvas attributes for the pen parameter: they supply its icon and leave the base click handling
 * unchanged.
 */
using System.Drawing;
using Grasshopper.GUI.Base;

namespace ArchiCAD.Attributes
{
    public sealed partial class AC_Pen : AC_Attr<Params.AC_Pen>
	{
		#region Properties
		public override Bitmap Icon						{ get { return Resources.ImageResources.Input_Param_Pen_Icon; } }
		#endregion

		#region Overridden
		protected override void OnClick()
		{
			base.OnClick();
		}
		#endregion
	}
}
