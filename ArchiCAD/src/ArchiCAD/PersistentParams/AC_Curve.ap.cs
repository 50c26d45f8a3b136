/*
 * Persistent parameter for ARCHICAD curves. It supplies names, icon and Guid, and trims the
 * standard context menu by overriding menu builders with empty bodies.
 */
using System;

using GH_IO.Serialization;
using Rhino.Geometry;
using System.Drawing;
using Grasshopper.Kernel;
using System.Windows.Forms;
using ArchiCAD.Resources;
using System.Windows;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Curve : AC_PersistentParam<Types.AC_Curve>
	{
		
			#region Construction

			public AC_Curve() : base(Resources.Resources.AC_Curve_PersistentParam_Name,
								 Resources.Resources.AC_Curve_PersistentParam_NickName,
								 Resources.Resources.AC_Curve_PersistentParam_Description,
								 Resources.Resources.AC_ARCHICAD,
								 Resources.Resources.AC_Parameters)
			{
			}

		#endregion

		#region Properties
		protected override Bitmap Icon				{ get { return ImageResources.AC_Polyline_PersistentParam_Icon;  } }
		public override Guid ComponentGuid			{ get { return new Guid("{3F07C65C-FC35-402F-AD4F-EE0F00B5B43E}");	  } }

		#endregion

		/// <summary>
		/// These empty overrides leave out the set-one, set-multiple and manage-collection entries,
		/// so values can't be picked in Rhino through the menu.
		/// </summary>
		protected override void Menu_AppendPromptOne(ToolStripDropDown menu) {}
		protected override void Menu_AppendPromptMore(ToolStripDropDown menu) {}
		protected override void Menu_AppendManageCollection(ToolStripDropDown menu) {}

		/// <summary>
		/// Likewise, no destroy, extract or internalise entries are offered.
		/// </summary>
		protected override void Menu_AppendDestroyPersistent(ToolStripDropDown menu) {}
		protected override void Menu_AppendExtractParameter(ToolStripDropDown menu) {}
		protected override void Menu_AppendInternaliseData(ToolStripDropDown menu) {}
	}
}
