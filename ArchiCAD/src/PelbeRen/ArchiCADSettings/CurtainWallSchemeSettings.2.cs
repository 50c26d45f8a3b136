/*
 * Holds a curtain wall scheme: mullion and transom spacing lists, the transom angle, the panel
 * pattern bytes and the pattern position. ToManaged converts these to the managed type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelbeRen.ArchiCADAttributes;
using arch = PelbeRen.ArchiCADAttributes;
using GH_IO.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public sealed class CurtainWallSchemeSettings : GenericSettings, IGenericSettings
	{
		#region Properties

		public List<double> Primary { get; set; }

		public List<double> Secondary { get; set; }

		public double? SecGridAngle { get; set; }

		public List<byte> Pattern { get; set; }

		public int? GridOrigPos { get; set; }

		#endregion

		#region Methods

		public override SettingsTypeManaged SettingsType => SettingsTypeManaged.CWScheme;

		/// <summary>
		/// The nested initializer sets Items on the managed object's existing Pattern. The lists
		/// are passed by reference, and ReadOnlyCollection wraps Pattern without copying it, so
		/// later edits to the list show through.
		/// </summary>
		public CWSchemeSettingsManaged ToManaged() =>
			new CWSchemeSettingsManaged() {
				Primary = Primary,
				Secondary = Secondary,
				SecGridAngle = SecGridAngle,
				Pattern = { Items = Pattern == null ? null : new ReadOnlyCollection<byte>(Pattern) },
				GridOrigPos = GridOrigPos
			};

		public GH_Version Version => new GH_Version(1, 0, 0);
		#endregion
	}
}
