/*
 * Holds spline settings and wraps them as Grasshopper data that can be saved and loaded.
 * SplineSettings keeps the closed and Bezier flags and the line category as nullable values, so
 * "not set" stays distinct from false or zero. AC_SplineSettings writes each nullable as a
 * "defined" flag, followed by the value only when it is present, and Read mirrors that layout to
 * restore nulls. Pen and line type go into their own child chunks through AC_Pen and AC_LineType.
 */
using System;

using GH_IO.Serialization;
using GH_IO.Types;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino.Geometry;

using GrassHopperConnection;

using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;

namespace PelbeRen
{
	public sealed class SplineSettings : GenericSettings
	{
		public bool? IsClosed { get; set; }
		public bool? IsBezier { get; set; }
		public short? LineCategory{ get; set; }
		public PenAttributeManaged Pen { get; set; }
		public LineTypeAttributeManaged LineType { get; set; }

		public override SettingsTypeManaged SettingsType { get { return SettingsTypeManaged.Spline; } }

		/// <summary>
		/// A new instance is built on each call. Write stores it, and Read only rebuilds the value
		/// when the major number is 1.
		/// </summary>
		public GH_Version Version { get { return new GH_Version (1, 0, 0); } }
	}

	public sealed class AC_SplineSettings : AC_SettingsGoo <SplineSettings>
	{
		/// <summary>
		/// Validity only tracks whether a value exists; the contents of the settings are not
		/// checked.
		/// </summary>
		public override bool IsValid	{ get { return Value != null; } }

		public override string IsValidWhyNot { get { return PelbeRen.Resources.Resources.AC_Null_Element; } }
		public override string TypeDescription { get { return PelbeRen.Resources.Resources.AC_SplineSettings_TypeDescription_Spline_Settings; } }
		public override string TypeName { get { return PelbeRen.Resources.Resources.AC_SplineSettings_TypeDescription_Spline_Settings; } }

		public AC_SplineSettings ()
		{
		}

		public AC_SplineSettings (SplineSettings settings) : base (settings)
		{
		}

		public AC_SplineSettings (AC_SplineSettings source) : base (source)
		{
		}

		public override IGH_Goo Duplicate ()
		{
			return new AC_SplineSettings (this);
		}

		public override string ToString ()
		{
			return PelbeRen.Resources.Resources.AC_SplineSettings_TypeDescription_Spline_Settings;
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				GH_Version version = reader.GetVersion ("AC_SplineSettings");
				// For any other major version, Value is left as it was and only the base data is
				// read.
				if (version.major == 1) {
					AC_Pen penParam = new AC_Pen ();
					penParam.Read (reader.FindChunk ("AC_SplineSettings_Pen"));

					AC_LineType lineTypeParam = new AC_LineType ();
					lineTypeParam.Read (reader.FindChunk ("AC_SplineSettings_LineType"));

					bool hasLineCategory = false;
					// LineCategory uses TryGetBoolean, so data without its flag loads as null.
					// IsClosed and IsBezier read their flags with GetBoolean and so expect them to
					// be present.
					Value = new SplineSettings () {
						IsClosed	= reader.GetBoolean ("AC_SplineSettings_IsClosedDefined") ? reader.GetBoolean ("AC_SplineSettings_IsClosed") : (bool?)null,
						IsBezier	= reader.GetBoolean ("AC_SplineSettings_IsBezierDefined") ? reader.GetBoolean ("AC_SplineSettings_IsBezier") : (bool?)null,
						LineCategory	= reader.TryGetBoolean ("AC_SplineSettings_HasLineCategory", ref hasLineCategory) && hasLineCategory ? (short)reader.GetInt32("AC_SplineSettings_LineCategory") : (short?)null,
						Pen = penParam.Value,
						LineType	= lineTypeParam.Value,
					};
				}
			} catch (Exception e) {
				// Only a NullReferenceException is absorbed here, letting base.Read still run;
				// other failures propagate.
				if (e.GetType() != typeof(NullReferenceException)) {
					throw;
				}
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// With a null Value, no spline keys or chunks are written and only the base data is
			// saved.
			if (Value != null) {
				writer.SetVersion ("AC_SplineSettings", Value.Version);

				writer.SetBoolean ("AC_SplineSettings_IsClosedDefined", Value.IsClosed.HasValue);
				if (Value.IsClosed.HasValue) {
					writer.SetBoolean ("AC_SplineSettings_IsClosed", (bool)Value.IsClosed);
				}

				writer.SetBoolean ("AC_SplineSettings_IsBezierDefined", Value.IsBezier.HasValue);
				if (Value.IsBezier.HasValue) {
					writer.SetBoolean ("AC_SplineSettings_IsBezier", (bool)Value.IsBezier);
				}

				writer.SetBoolean ("AC_SplineSettings_HasLineCategory", Value.LineCategory.HasValue);
				if (Value.LineCategory.HasValue) {
					writer.SetInt32 ("AC_SplineSettings_LineCategory", Value.LineCategory.Value);
				}

				new AC_Pen(Value.Pen).Write (writer.CreateChunk ("AC_SplineSettings_Pen"));
				new AC_LineType(Value.LineType).Write (writer.CreateChunk ("AC_SplineSettings_LineType"));
			}
			return base.Write (writer);
		}
	}
}
