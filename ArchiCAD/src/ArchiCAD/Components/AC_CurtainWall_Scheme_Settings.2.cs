/*
 * Defines the curtain wall scheme settings component directly on AC_SettingsComponent, with
 * resource-based names, an icon and a fixed GUID. A version entry is written before the base data.
 * On reading, that entry is checked first, and an exception other than a NullReferenceException
 * aborts the read.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Scheme_Settings : AC_SettingsComponent
	{
		#region Constructor

		public AC_CurtainWall_Scheme_Settings() : base(Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_Name,
													   Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_NickName,
													   Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_Description,
													   Resources.Resources.AC_ARCHICAD,
													   Resources.Resources.AC_Settings)
		{
			// Write stores this 1.0.0 version under the scheme key. Read accepts major version 1
			// without any conversion before deferring to the base.
			mVersion = new GH_Version(1, 0, 0);
		}

		#endregion Constructor

		#region Protected Properties

		protected override Bitmap Icon => Resources.ImageResources.Settings_CWScheme;

		#endregion Protected Properties

		#region Public Properties

		public override Guid ComponentGuid => new Guid("{06050EB2-9199-4DFF-8F54-D3D27F37557C}");

		#endregion Public Properties

		#region Serialization

		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = reader.GetVersion("AC_CWSchemeSettingsComponent");

				switch (version.major)
				{
					case 1:
						break;
				}
			}
			catch (Exception ex)
			{
				if (ex.GetType() == typeof(NullReferenceException)) { }
				else throw;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_CWSchemeSettingsComponent", mVersion);
			return base.Write(writer);
		}

		#endregion Serialization
	}
}
