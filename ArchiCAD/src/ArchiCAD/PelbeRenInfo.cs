/*
 * Describes the plugin assembly to Grasshopper. Author name and contact are read from the assembly
 * file's version info on every access, and the description, icon and Id come from resources and a
 * constant. CommandVersion lazily caches the assembly version string.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Grasshopper.Kernel;
using ArchiCAD.Resources;

namespace ArchiCAD
{
	public class PelbeRenInfo : GH_AssemblyInfo
	{
		private static string mVersion;
		static PelbeRenInfo ()
		{
			PelbeRenInfo.mVersion = string.Empty;
		}
		public PelbeRenInfo ()
		{
		}
		public static string CommandVersion {
			get {
				// The static constructor sets mVersion to empty, so the first read fills it from
				// the assembly version and later reads return the cached string.
				if (string.IsNullOrEmpty (PelbeRenInfo.mVersion))
					PelbeRenInfo.mVersion = typeof (PelbeRenInfo).Assembly.GetName ().Version.ToString ();
				return PelbeRenInfo.mVersion;
			}
		}
		public override string AuthorContact {
			get {
				FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo (this.Location);
				return versionInfo.LegalCopyright;
			}
		}
		public override string AuthorName {
			get {
				FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo (this.Location);
				return versionInfo.CompanyName;
			}
		}
		public override string Description {
			get { return Resources.Resources.PelbeRenInfo_Description_Provides_live_connection_with_BELRITRO_ARCHICAD; }
		}
		public override Bitmap Icon {
			get { return ImageResources.ACIcon; }
		}
		public override Guid Id {
			get { return new Guid ("b267c457-1b3b-42eb-94d4-a075bfc97888"); }
		}
	}
}
