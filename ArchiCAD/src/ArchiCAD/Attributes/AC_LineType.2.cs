/*
 * Canvas attributes for the line type parameter: they supply its icon and leave the base click
 * handling unchanged.
 */
using System.Drawing;
using Grasshopper.GUI.Base;

namespace ArchiCAD.Attributes
{
    public partial class AC_LineType : AC_Attr<Params.AC_LineType>
	{
		#region Properties
		public override Bitmap Icon						{ get { return Resources.ImageResources.Input_Param_LineType_Icon; } }
		#endregion

		#region Overridden
		protected override void OnClick()
		{
			base.OnClick();
		}
		#endregion
	}
}
