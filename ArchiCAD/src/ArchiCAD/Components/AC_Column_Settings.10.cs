/*
 * Column settings component built on AC_StructuralSettingsComponent that supplies its icon and
 * GUID plus a version key of its own. Write stores mVersion under "AC_ColumnSettingsComponent"
 * before the base classes write their data. Read probes the same key without checking the version,
 * swallows a NullReferenceException, and then delegates to the base. Three nested subcomponent
 * classes, Circular, Profile and Rectangular, each pair a fixed GUID with localized name,
 * nickname, description and icon resources.
 */
using System.Drawing;
using GH_IO.Serialization;

namespace ArchiCAD.Components
{
	public sealed class AC_Column_Settings : AC_StructuralSettingsComponent
	{
		protected override System.Drawing.Bitmap Icon {
			get { return Resources.ImageResources.Settings_Column_General; }
		}

		public override System.Guid ComponentGuid {
			// Grasshopper identifies this component in saved documents by this GUID. It differs
			// from the GUID of AC_Column_Settings_V1, so the two are separate component types.
			get { return new System.Guid ("{27FEEA56-8919-4E85-A26E-01B3460C0040}"); }
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				// The returned version is discarded, so any major number loads.
				reader.GetVersion ("AC_ColumnSettingsComponent");
			} catch (System.NullReferenceException) {
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The key is written first, and then the base classes add their own data.
			writer.SetVersion ("AC_ColumnSettingsComponent", mVersion);

			return base.Write (writer);
		}

		/// <summary>
		/// Circular, like Profile and Rectangular below, only reports static metadata. Their GUIDs
		/// differ from those of the nested classes in the V1 class.
		/// </summary>
		private sealed class Circular : AC_SubComponent
		{
			public override string Description {
				get { return Resources.Resources.AC_Column_Settings_Comp_Circular_Description; }
			}

			public override System.Guid Guid {
				get { return new System.Guid ("{16EEACAC-5E06-40A8-A895-23C009227FBB}"); }
			}

			public override Bitmap Icon {
				get { return Resources.ImageResources.AC_Column_Settings_Comp_Circular_Icon; }
			}

			public override string Name {
				get { return Resources.Resources.AC_Column_Settings_Comp_Circular_Name; }
			}

			public override string NickName {
				get { return Resources.Resources.AC_Column_Settings_Comp_Circular_NickName; }
			}
		}

		private sealed class Profile : AC_SubComponent
		{
			public override string Description {
				get { return Resources.Resources.AC_Column_Settings_Comp_Profile_Description; }
			}

			public override System.Guid Guid {
				get { return new System.Guid ("{39F7AEC9-41E2-49F2-B5B1-BD2032066E9E}"); }
			}

			public override Bitmap Icon {
				get { return Resources.ImageResources.AC_Column_Settings_Comp_Profile_Icon; }
			}

			public override string Name {
				get { return Resources.Resources.AC_Column_Settings_Comp_Profile_Name; }
			}

			public override string NickName {
				get { return Resources.Resources.AC_Column_Settings_Comp_Profile_NickName; }
			}
		}

		private sealed class Rectangular : AC_SubComponent
		{
			public override string Description {
				get { return Resources.Resources.AC_Column_Settings_Comp_Rectangular_Description; }
			}

			public override System.Guid Guid {
				get { return new System.Guid ("{3B4EFF69-8DD6-4E3D-8C6B-AC723B42F6B2}"); }
			}

			public override Bitmap Icon {
				get { return Resources.ImageResources.AC_Column_Settings_Comp_Rectangular_Icon; }
			}

			public override string Name {
				get { return Resources.Resources.AC_Column_Settings_Comp_Rectangular_Name; }
			}

			public override string NickName {
				get { return Resources.Resources.AC_Column_Settings_Comp_Rectangular_NickName; }
			}
		}
	}
}
