/*
 * Holds curtain wall scheme settings: primary and secondary number lists, a byte pattern list, and
 * an optional secondary grid angle and grid origin position, reported to the settings framework as
 * CW_Scheme.
 */
using System;
using System.Collections.Generic;
using GrassHopperConnection;
using GrassHopperConnection.Util;
using GH_IO.Types;
using GH_IO.Serialization;


namespace PelbeRen.ArchiCADSettings
{
	public sealed class CurtainWallSchemeSettings : GenericSettings
	{
		#region Custom

		public List<double> Primary { get; set; }

		public List<double> Secondary { get; set; }

		public List<Byte> Pattern { get; set; }

		public double? SecGridAngle { get; set; }

		public int? GridOrigPos { get; set; }

		#endregion

		#region Properties

		public GH_Version Version
		{
			get { return new GH_Version(1, 0, 0); }
		}

		public override SettingsTypeManaged SettingsType => SettingsTypeManaged.CW_Scheme;

		#endregion

	}
}
