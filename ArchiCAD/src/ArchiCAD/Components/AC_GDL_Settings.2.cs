/*
 * Adds a fixed GUID and a context menu entry for choosing a library part to the abstract GDL
 * settings base.
 */
using Grasshopper.Kernel;
using System;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
	public abstract partial class AC_GDL_Settings : AC_SettingsComponent
	{
		#region Public Properties

		public override Guid ComponentGuid => new Guid("{FE51F184-24FB-4D0E-A491-FB769A0EC28B}");

		#endregion

		protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
		{
			base.AppendAdditionalComponentMenuItems(menu);

			Menu_AppendSeparator(menu);
			// The entry is enabled only while IsConnected is true and mLibPart is not null.
			Menu_AppendItem(menu, Resources.Resources.AC_GDL_Settings_Comp_ContextMenuSelectLibPart, OnSelectLibPartClick, IsConnected && mLibPart != null);
			Menu_AppendSeparator(menu);
		}
	}
}
