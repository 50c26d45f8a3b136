/*
 * Obsolete column settings component with its own component and subcomponent GUIDs, kept alongside
 * AC_Column_Settings. Read checks the "AC_ColumnSettingsComponent" version with TryGetVersion, so
 * data lacking the key skips the check, while a key that is present must have major number 1 or
 * loading fails. Read then delegates to the base classes. Write stores mVersion under the same key
 * before the base data. Nested Circular, Profile and Rectangular classes supply subcomponent
 * metadata from localized resources.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	[Obsolete]
	public sealed class AC_Column_Settings_V1 : AC_StructuralSettingsComponent
	{
		protected override System.Drawing.Bitmap Icon {
			get { return Resources.ImageResources.Settings_Column_General; }
		}

		public override Guid ComponentGuid {
			get { return new Guid ("{F17D0996-6876-43E4-90BE-0B652FD4724D}"); }
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				// A ref argument must be definitely assigned, which is why this default value is
				// needed. The value is only inspected when TryGetVersion returns true.
				GH_Version version = new GH_Version ();
				// Unlike AC_Beam_Settings_V1, which calls GetVersion, a missing key here simply
				// returns false, and base.Read runs with no version check.
				if (reader.TryGetVersion ("AC_ColumnSettingsComponent", ref version)) {
					int major = version.major;
					if (major != 1) {
						// For example, major 2 throws here. The catch rethrows it because it is
						// not a NullReferenceException, so Read never returns a value.
						throw new NotSupportedException ();
					}
				}
			} catch (Exception ex) {
				if (ex.GetType () != typeof(NullReferenceException)) {
					// Don't change behavior for all other exception types including the delayed "Unsupported" exception.
					throw;
				}
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			writer.SetVersion ("AC_ColumnSettingsComponent", this.mVersion);

			return base.Write (writer);
		}

		/// <summary>
		/// These nested GUIDs differ from those of the nested classes in AC_Column_Settings, while
		/// sharing the same resource strings and icons.
		/// </summary>
		private sealed class Circular : AC_SubComponent
		{
			public override string Description {
				get { return Resources.Resources.AC_Column_Settings_Comp_Circular_Description; }
			}

			public override Guid Guid {
				get { return new Guid ("{2933BA6B-D71D-4E16-B2F8-24C927DA066B}"); }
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

			public override Guid Guid {
				get { return new Guid ("{5CD25B39-473C-4E83-9611-FC7147FC39C4}"); }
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

			public override Guid Guid {
				get { return new Guid ("{3626D151-A8DC-4C85-A357-AC0109E66185}"); }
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
