/*
 * Obsolete beam settings component kept alongside AC_Beam_Settings, with its own component and
 * subcomponent GUIDs. Its Read accepts only data whose "AC_BeamSettingsComponent" version has
 * major number 1, and then hands the reader to the base classes. Write stores mVersion under that
 * key and then writes the base data.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	[Obsolete]
	public sealed class AC_Beam_Settings_V1 : AC_StructuralSettingsComponent
	{
		protected override System.Drawing.Bitmap Icon {
			get { return Resources.ImageResources.Settings_Beam_General; }
		}

		public override Guid ComponentGuid {
			get { return new Guid ("{2533A56F-503B-4191-BC4C-A8AB2D3F95DA}"); }
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				GH_Version version;
				// For example, major 1 passes through to base.Read. Major 2 raises
				// NotSupportedException, which the catch rethrows, so Read fails.
				version = reader.GetVersion ("AC_BeamSettingsComponent");
				int major = version.major;
				if (major != 1) {
					throw new NotSupportedException ();
				}
			} catch (Exception ex) {
				// The exact-type test means only a NullReferenceException is swallowed. Any other
				// exception, including types derived from NullReferenceException, propagates out
				// of Read.
				if (ex.GetType () != typeof(NullReferenceException)) {
					// Don't change behavior for all other exception types including the delayed "Unsupported" exception.
					throw;
				}
			}
			return base.Read (reader);

		}

		public override bool Write (GH_IWriter writer)
		{
			writer.SetVersion ("AC_BeamSettingsComponent", this.mVersion);

			return base.Write (writer);
		}

		/// <summary>
		/// These subcomponent GUIDs differ from those of the nested classes in AC_Beam_Settings,
		/// while the names, descriptions and icons come from the same resources.
		/// </summary>
		private sealed class Profile : AC_SubComponent
		{
			public override string Description {
				get { return Resources.Resources.AC_Beam_Settings_Comp_Profile_Description; }
			}

			public override Guid Guid {
				get { return new Guid ("{E8E08C69-3A40-444C-9FFC-8988C1E74322}"); }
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

			public override Guid Guid {
				get { return new Guid ("{8FF15492-3896-43DE-8A80-50854F52D92C}"); }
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
