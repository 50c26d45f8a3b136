/*
 * Wraps a CurtainWallSchemeSettings as Grasshopper goo and serializes it. Write stores each of the
 * three lists as a count entry followed by that many indexed values under one key. It stores the
 * angle and grid position only when they are not null. Read reads each count first and then loops
 * over the indexed items, building a new settings object and mapping an absent angle or position
 * back to null. The key names used by Read and Write must match exactly, including casing, for a
 * round trip to work.
 */
using System.Collections.Generic;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public sealed class AC_CwSchemeSettings : AC_SettingsGoo<CurtainWallSchemeSettings>
	{
		#region Overriden Properties

		public override bool IsValid => Value != null;

		public override string IsValidWhyNot => Resources.Resources.AC_Null_Element;

		public override string TypeDescription => Resources.Resources.AC_CwSchemeSettings_TypeDescription_CW_Scheme_Settings;
		public override string TypeName => Resources.Resources.AC_CwSchemeSettings_TypeDescription_CW_Scheme_Settings;
		#endregion

		#region Constructors

		/// <summary>
		/// Starts with no settings, so IsValid is false until Value is assigned.
		/// </summary>
		public AC_CwSchemeSettings() =>
			Value = null;

		public AC_CwSchemeSettings(CurtainWallSchemeSettings val) : base(val)
		{
		}

		public AC_CwSchemeSettings(AC_CwSchemeSettings val) : base(val)
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Passes the wrapped settings object to the value constructor rather than passing this
		/// wrapper to the copy constructor.
		/// </summary>
		public override IGH_Goo Duplicate() =>
			new AC_CwSchemeSettings(Value);

		public override string ToString() =>
			Resources.Resources.AC_CwSchemeSettings_ToString_CurtainWallScheme;

		public override bool Read(GH_IReader reader)
		{
			try {
				GH_Version chunkVersion = reader.GetVersion("AC_CwSchemeSettings");
				// Only major version 1 is handled; other versions leave Value unchanged.
				switch (chunkVersion.major) {
					case 1:

						List<double> primarGrid = new List<double>();
						List<double> secondarGrid = new List<double>();
						List<byte> patterns = new List<byte>();

						double angle = 0.0;
						int gridPos = 0;

						// The count must be read first because the indexed items carry no length
						// of their own; for example, a count of 3 reads indices 0, 1 and 2.
						int primaryCount = reader.GetInt32("AC_CWSchemeSettings_Primary_Count");
						for (int i = 0; i < primaryCount; ++i) {
							primarGrid.Add(reader.GetDouble("AC_CWSchemeSettings_Primary", i));
						}

						int secondaryCount = reader.GetInt32("AC_CWSchemeSettings_Secondary_Count");
						for (int i = 0; i < secondaryCount; ++i) {
							secondarGrid.Add(reader.GetDouble("AC_CWSchemeSettings_Secondary", i));
						}

						int patternCount = reader.GetInt32("AC_CWSchemeSettings_Pattern_Count");
						for (int i = 0; i < patternCount; ++i) {
							patterns.Add(reader.GetByte("AC_CWSchemeSettings_Pattern", i));
						}

						Value = new CurtainWallSchemeSettings {
							Primary = primarGrid,
							Secondary = secondarGrid,
							SecGridAngle = reader.TryGetDouble("AC_CWSchemeSettings_Angle", ref angle) ? (double?)angle : null,
							Pattern = patterns,
							GridOrigPos = reader.TryGetInt32("AC_CWSchemeSettings_Pos", ref gridPos) ? (int?)gridPos : null
						};
						break;
				}
			}
			catch (System.Exception ex) {
				// A NullReferenceException is swallowed so that base.Read still runs; any other
				// exception is rethrown.
				if (ex.GetType() != typeof(System.NullReferenceException)) {
					throw;
				}
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			if (Value != null) {
				// Uses CurtainWallSchemeSettings.Version, currently 1.0.0, which matches the
				// major-1 branch in Read.
				writer.SetVersion("AC_CwSchemeSettings", Value.Version);

				// The counts come from the lists themselves, so Primary, Secondary and Pattern
				// must all be set when Value is written.
				int primaryCount = Value.Primary.Count;
				writer.SetInt32("AC_CWSchemeSettings_Primary_Count", primaryCount);
				for (int i = 0; i < primaryCount; ++i) {
					writer.SetDouble("AC_CWSchemeSettings_Primary", i, Value.Primary[i]);
				}

				int secondaryCount = Value.Secondary.Count;
				writer.SetInt32("AC_CWSchemeSettings_Secondary_Count", secondaryCount);
				for (int i = 0; i < secondaryCount; ++i) {
					writer.SetDouble("AC_CWSchemeSettings_Secondary", i, Value.Secondary[i]);
				}

				int patternCount = Value.Pattern.Count;
				writer.SetInt32("AC_CWSchemeSettings_Pattern_Count", patternCount);
				for (int i = 0; i < patternCount; ++i) {
					writer.SetByte("AC_CWSchemeSettings_Pattern", i, Value.Pattern[i]);
				}

				if (Value.SecGridAngle != null) {
					writer.SetDouble("AC_CWSchemeSettings_Angle", (double)Value.SecGridAngle);
				}

				if (Value.GridOrigPos != null) {
					writer.SetInt32("AC_CWSchemeSettings_Pos", (int)Value.GridOrigPos);
				}
			}

			return base.Write(writer);
		}

		#endregion
	}
}
