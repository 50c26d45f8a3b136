/*
 * Beam settings component built on AC_StructuralSettingsComponent that supplies its icon and GUID
 * and adds its own version key to saved data. Write stores mVersion under
 * "AC_BeamSettingsComponent" and then lets the base classes write theirs. Read probes that key
 * without any version check and then delegates to the base. The nested Profile and Rectangular
 * classes describe subcomponents through localized resource strings, icons and fixed GUIDs.
 */
using System.Drawing;
using GH_IO.Serialization;

namespace ArchiCAD.Components
{
	public sealed class AC_Beam_Settings : AC_StructuralSettingsComponent
	{
		protected override System.Drawing.Bitmap Icon {
			get { return Resources.ImageResources.Settings_Beam_General; }
		}

		public override System.Guid ComponentGuid {
			// Grasshopper matches saved components to their class by this GUID, so it must stay
			// fixed. It differs from the GUID of the obsolete V1 class.
			get { return new System.Guid ("{09F91074-7883-4AAA-9AD3-D70BE9B3FBFC}"); }
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				// Unlike AC_Beam_Settings_V1, this does not check the major number, so data of any
				// version loads. A NullReferenceException here is swallowed.
				reader.GetVersion ("AC_BeamSettingsComponent");
			} catch (System.NullReferenceException) {
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			writer.SetVersion ("AC_BeamSettingsComponent", mVersion);

			return base.Write (writer);
		}

		private sealed class Profile : AC_SubComponent
		{
			public override string Description {
				get { return Resources.Resources.AC_Beam_Settings_Comp_Profile_Description; }
			}

			public override System.Guid Guid {
				get { return new System.Guid ("{22308405-929C-43FF-9510-E4C4CD6817C4}"); }
			}

			public override Bitmap Icon {
				get { return Resources.ImageResources.Settings_Beam_Profile; }
			}

			public override string Name {
				get { return Resources.Resources.AC_Beam_Settings_Comp_Profile_Name; }
			}

			public override string NickName {
				get { return Resources.Resources.AC_Beam_Settings_Comp_Profile_NickName; }
			}
		}

		private sealed class Rectangular : AC_SubComponent
		{
			public override string Description {
				get { return Resources.Resources.AC_Beam_Settings_Comp_Rectangular_Description; }
			}

			public override System.Guid Guid {
				get { return new System.Guid ("{2165F92A-7774-4931-A00F-F69AE794A992}"); }
			}

			public override Bitmap Icon {
				get { return Resources.ImageResources.AC_Beam_Settings_Comp_Rectangular_Icon; }
			}

			public override string Name {
				get { return Resources.Resources.AC_Beam_Settings_Comp_Rectangular_Name; }
			}

			public override string NickName {
				get { return Resources.Resources.AC_Beam_Settings_Comp_Rectangular_NickName; }
			}
		}
	}
}
