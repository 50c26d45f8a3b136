/*
 * Holds a curtain wall frame's settings: its type, four nullable dimensions, gap sizes, an
 * optional own-material flag and a material, along with the library part inherited from
 * GDLSettings. ToManaged copies these into a CWFrameSettingsManaged and passes the frame type as
 * its integer value.
 */
using PelbeRen.ArchiCADAttributes;
using GH_IO.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public sealed class CurtainWallFrameSettings : GDLSettings
	{
		#region Properties

		/// <summary>
		/// Defining whether a frame is used to create a panel frame or a mullion or a trasom.
		/// </summary>
		public AC_CwFrameType FrameType { get; set; }

		/// <summary>
		/// A null dimension means the value is unspecified: AC_CwFrameSettings.Write skips it and
		/// Read restores it as null.
		/// </summary>
		public double? A1
		{
			get; set;
		}

		public double? A2
		{
			get; set;
		}

		public double? B1
		{
			get; set;
		}

		public double? B2
		{
			get; set;
		}

		public double? GapDepth
		{
			get; set;
		}

		public double? GapWidth
		{
			get; set;
		}

		public bool? UseOwnMaterial
		{
			get; set;
		}

		public MaterialAttributeManaged Material { get; set; }

		/// <summary>
		/// Hides the inherited Version with its own 1.0.0, which is the value
		/// AC_CwFrameSettings.Write stores.
		/// </summary>
		public new GH_Version Version => new GH_Version(1, 0, 0);
		#endregion

		#region Methods

		public override SettingsTypeManaged SettingsType => SettingsTypeManaged.CWFrame;

		public CWFrameSettingsManaged ToManaged() =>
			new CWFrameSettingsManaged(){
				A1 = A1,
				A2 = A2,
				B1 = B1,
				B2 = B2,
				GapDepth = GapDepth,
				GapWidth = GapWidth,
				UseOwnMaterial = UseOwnMaterial,
				ObjectType = (int)FrameType,
				Material = Material,
				PropertySettings = PropertySettings,
				LibPart = LibPart
			};

		#endregion
	}
}
