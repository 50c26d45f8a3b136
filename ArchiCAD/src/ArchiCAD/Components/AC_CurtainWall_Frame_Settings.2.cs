/*
 * Sets up the curtain wall frame settings component on top of the structural settings base. It
 * supplies an icon, a fixed component GUID and four private sub-components: ButtGlazed, Gdl,
 * Generic and Invisible. Read and Write wrap the base serialization with a version entry. Both
 * methods use the same key string, so a change to that key has to be made in both.
 */
using GH_IO.Serialization;
using System;
using System.Drawing;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Frame_Settings : AC_StructuralSettingsComponent
	{
		#region Protected Properties

		protected override Bitmap Icon => Resources.ImageResources.Settings_CWFrame_General;
		#endregion

		#region Public Properties

		/// <summary>
		/// A new Guid object is built on each access, but it always has the same value. Grasshopper
		/// uses this value to match saved documents to the component type, so changing it would
		/// stop existing files from finding this component.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{913A568C-3FDC-469C-A5CC-023798C20ADE}");

		#endregion

		#region Serialization

		/// <summary>
		/// Reads the version entry first, then always passes the reader to the base class and
		/// returns its result. Major version 1 needs no conversion, and any other major value falls
		/// through the switch the same way.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = reader.GetVersion("AC_CwFrameSettingsComponent");

				switch (version.major)
				{
					case 1:
						break;
				}
			}
			catch (NullReferenceException) { }

			// A NullReferenceException raised while reading the version is swallowed, so the base
			// data is still read.
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Writes the current mVersion under the key that Read looks for, then lets the base
			// write its own data.
			writer.SetVersion("AC_CwFrameSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion

		#region SubComponents
		/// <summary>
		/// Each nested type takes its text and icon from the resource classes and carries its own
		/// fixed GUID. That GUID should not change once it has been used.
		/// </summary>
		private sealed class ButtGlazed : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_ButtGlazed_Description;

			public override Guid Guid => new Guid("2C96F55B-83E4-47D8-8831-F2F8D7A5F186");

			public override Bitmap Icon => Resources.ImageResources.Settings_CWFrame_Buttglazed;

			public override string Name => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_ButtGlazed_Name;

			public override string NickName => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_ButtGlazed_NickName;
		}

		private sealed class Gdl : AC_SubComponent_GDL
		{
			public override string Description => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Gdl_Description;

			public override Guid Guid => new Guid("FAE41D17-CCF7-4E4F-9906-7A5054E9A2BB");

			public override Bitmap Icon => Resources.ImageResources.Settings_CWFrame_LibPart;

			public override string Name => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Gdl_Name;

			public override string NickName => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Gdl_NickName;
		}

		private sealed class Generic : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Generic_Description;

			public override Guid Guid => new Guid("0F590C23-577D-4AFD-AAAE-7C14B73696B1");

			public override Bitmap Icon => Resources.ImageResources.Settings_CWFrame_Generic;

			public override string Name => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Generic_Name;

			public override string NickName => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Generic_NickName;
		}

		private sealed class Invisible : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Invisible_Description;

			public override Guid Guid => new Guid("2ECACFFA-03BD-4ACE-9B4D-E6E76448E527");

			public override Bitmap Icon => Resources.ImageResources.Settings_CWFrame_Invisible;

			public override string Name => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Invisible_Name;

			public override string NickName => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Invisible_NickName;
		}
		#endregion
	}
}
