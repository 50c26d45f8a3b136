/*
 * Defines the hatch settings component on the structural settings base. It has an icon, a fixed
 * GUID and four private sub-components: Cover, Cut, CutMaterial and Drafting. Each sub-component
 * reads its text and icon from the resource classes. Read checks a version entry stored under the
 * hatch key and then always calls the base, because a NullReferenceException during the version
 * lookup is swallowed. Write stores the version under that same key before the base data.
 */
using GH_IO.Serialization;
using System;
using System.Drawing;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	public sealed class AC_Hatch_Settings : AC_StructuralSettingsComponent
	{
		protected override Bitmap Icon => Resources.ImageResources.Settings_Hatch_General;

		public override Guid ComponentGuid => new Guid("{F6A5E07A-6A34-4231-AF47-C9D3DDBCEF84}");

		#region Serialization

		/// <summary>
		/// Major version 1 needs no migration. Other major values also fall through, so loading
		/// continues for them the same way.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = reader.GetVersion("AC_HatchSettingsComponent");

				switch (version.major)
				{
					case 1:
						break;
				}
			}

			catch (NullReferenceException) { }

			// Runs whether or not the version lookup failed with a NullReferenceException, and
			// returns the base result.
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Uses the same key string as Read, so the two must be changed together.
			writer.SetVersion("AC_HatchSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion

		#region SubComponents

		private sealed class Cover : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Hatch_Settings_Comp_Cover_Description;

			public override Guid Guid => new Guid("{9FD38F88-457C-4771-991D-D181CC9E0AB6}");

			public override Bitmap Icon => Resources.ImageResources.Settings_Hatch_Cover;

			public override string Name => Resources.Resources.AC_Hatch_Settings_Comp_Cover_Name;

			public override string NickName => Resources.Resources.AC_Hatch_Settings_Comp_Cover_NickName;
		}

		private sealed class Cut : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Hatch_Settings_Comp_Cut_Description;

			public override Guid Guid => new Guid("{3AB0C3A9-88A0-4FDE-BB28-988534E6B971}");

			public override Bitmap Icon => Resources.ImageResources.Settings_Hatch_Cut;

			public override string Name => Resources.Resources.AC_Hatch_Settings_Comp_Cut_Name;

			public override string NickName => Resources.Resources.AC_Hatch_Settings_Comp_Cut_NickName;
		}

		/// <summary>
		/// Its text comes from the CutFill resource entries, while its icon is the cut building
		/// material image.
		/// </summary>
		private sealed class CutMaterial : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Hatch_Settings_Comp_CutFill_Description;

			public override Guid Guid => new Guid("{76390289-6204-4B89-916D-065980BB539D}");

			public override Bitmap Icon => Resources.ImageResources.Settings_Hatch_CutBuildingMaterial;

			public override string Name => Resources.Resources.AC_Hatch_Settings_Comp_CutFill_Name;

			public override string NickName => Resources.Resources.AC_Hatch_Settings_Comp_CutFill_NickName;
		}

		private sealed class Drafting : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Hatch_Settings_Comp_Drafting_Description;

			public override Guid Guid => new Guid("{42129BBA-40F2-4DC3-BDC4-399FD11A8FB9}");

			public override Bitmap Icon => Resources.ImageResources.Settings_Hatch_Drafting;

			public override string Name => Resources.Resources.AC_Hatch_Settings_Comp_Drafting_Name;

			public override string NickName => Resources.Resources.AC_Hatch_Settings_Comp_Drafting_NickName;
		}
		#endregion
	}
}
