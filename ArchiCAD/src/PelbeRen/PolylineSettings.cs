/*
 * Holds the settings of a polyline element: a pen, a line type and a line category, plus a fixed
 * settings type tag that marks it as a polyline among GenericSettings kinds. All three values are
 * plain get/set properties that start unset, and LineCategory is nullable, so an unassigned
 * category stays null rather than 0.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;

namespace PelbeRen
{
	/// <summary>
	/// Polyline element settings for ARCHICAD.
	/// </summary>
	public sealed class PolylineSettings : GenericSettings
	{
		//==========================================================================================================
		//==========================================================================================================
		//==========================================================================================================
		// GenericSettings overrides

		/// <summary>
		/// Always returns SettingsType.PolyLineSettings.
		/// </summary>
		public override SettingsTypeManaged SettingsType
		{
			// The tag is fixed, so every PolylineSettings reports PolyLineSettings whatever values
			// it holds.
			get { return SettingsTypeManaged.PolyLineSettings; }
		}

		/// <summary>
		/// Always returns AC connection version.
		/// </summary>
		public GH_Version Version
		{
			// Returns a new 1.0.0 instance on every read, so no caller shares or changes a stored
			// version object.
			get { return new GH_Version(1, 0, 0); }
		}

		//==========================================================================================================
		public PenAttributeManaged Pen { get; set; }
		//==========================================================================================================
		public LineTypeAttributeManaged LineType { get; set; }
		//==========================================================================================================
		public Int16? LineCategory { get; set; }
		//==========================================================================================================
		//==========================================================================================================
		public PolylineSettings()
		{
		}
	}
}
