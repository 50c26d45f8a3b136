/*
 * Defines the curtain wall panel settings component on the structural settings base. It has an
 * icon, a fixed GUID and two sub-components, Gdl and Generic. Serialization stores a version entry
 * under one key and then defers to the base class. On reading, only a NullReferenceException from
 * the version lookup is ignored.
 */
using GH_IO.Serialization;
using System;
using System.Drawing;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Panel_Settings : AC_StructuralSettingsComponent
	{
		#region Protected Properties

		protected override Bitmap Icon => Resources.ImageResources.Settings_CWPanel_Generic;
		#endregion

		#region Public Properties

		public override Guid ComponentGuid => new Guid("{6FC78EE0-5E2F-48A7-9F08-1B8082A084F4}");


		#endregion

		#region Serialization

		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = reader.GetVersion("AC_CwPanelSettingsComponent");

				switch (version.major)
				{
					case 1:
						break;
				}
			}
			catch (Exception ex)
			{
				// Only an exception whose exact runtime type is NullReferenceException is ignored.
				// Every other exception is rethrown with throw;, which keeps its original stack
				// trace, so base.Read is then skipped.
				if (ex.GetType() == typeof(NullReferenceException)) { }
				else throw;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// The key must match the one passed to GetVersion in Read.
			writer.SetVersion("AC_CwPanelSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion

		#region SubComponents

		private sealed class Gdl : AC_SubComponent_GDL
		{
			public override string Description => Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_Description;

			public override Guid Guid => new Guid("{5D2B343B-FFA2-48A7-BF61-96D3397AFC5F}");

			public override Bitmap Icon => Resources.ImageResources.Settings_CWPanel_LibPart;

			public override string Name => Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_Name;

			public override string NickName => Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_NickName;
		}

		private sealed class Generic : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_Description;

			public override Guid Guid => new Guid("{EE478A0A-5678-4D0B-8762-1083E43C0288}");

			public override Bitmap Icon => Resources.ImageResources.Settings_CWPanel_Generic;

			public override string Name => Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_Name;

			public override string NickName => Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_NickName;
		}
		#endregion
	}
}
