/*
 * Current curtain wall settings component, derived directly from AC_SettingsComponent rather than
 * from the structural base. Its constructor passes localized names and sets mVersion to 2.0.0,
 * which Write stores under "AC_CurtainWallSettingsComponent" before the base data. Read first runs
 * base.Read and returns false if that fails, and then reads the version key. Majors 1 and 2, like
 * any other major, need no adjustment, and only a NullReferenceException is swallowed.
 */
using System;
using Rhino.Geometry;
using Rhino;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Display;
using System.Windows.Forms;
using System.Drawing;
using Grasshopper;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Settings : AC_SettingsComponent
	{
		public AC_CurtainWall_Settings () :
			base (Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings,
				Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_CWSet,
				Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_Define_Settings_of_ARCHICAD_Curtain_Wall,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Settings)
		{
			this.mVersion = new GH_IO.Types.GH_Version (2, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon {
			get { return Resources.ImageResources.Settings_CurtainWall; }
		}

		public override System.Guid ComponentGuid {
			get { return new System.Guid ("{FCD0C2B0-22DB-4D0C-8940-005333D94108}"); }
		}

		public override bool Read (GH_IReader reader)
		{
			// Base data is loaded before the version is inspected, which is the reverse of the
			// order used by the beam and column components.
			if (!base.Read (reader)) {
				return false;
			}

			try {
				GH_IO.Types.GH_Version version = reader.GetVersion ("AC_CurtainWallSettingsComponent");
				switch (version.major) {
					case 1:
					case 2:
						// Nothing to do
						break;
				}
			}
			catch (System.Exception ex) {
				if (ex.GetType () != typeof (System.NullReferenceException)) {
					// Don't change behavior for all other exception types including the delayed "Unsupported" exception.
					throw;
				}
			}
			return true;
		}

		public override bool Write (GH_IWriter writer)
		{
			writer.SetVersion ("AC_CurtainWallSettingsComponent", this.mVersion);

			return base.Write (writer);
		}
	}
}
