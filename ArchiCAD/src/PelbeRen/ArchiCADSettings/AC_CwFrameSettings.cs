/*
 * Wraps a CurtainWallFrameSettings as Grasshopper goo and saves it to or restores it from a
 * Grasshopper archive. Write stores the frame type and a material subchunk. It also stores each
 * dimension, gap value and own-material flag that is not null. Read builds a new settings object
 * from the same keys and turns any missing optional item back into null, so a null survives a
 * round trip. Both methods end by delegating to the base class, so the base data is handled after
 * the frame data.
 */
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using arch = PelbeRen.ArchiCADAttributes;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public sealed class AC_CwFrameSettings : AC_SettingsGoo<CurtainWallFrameSettings>
	{
		#region Overriden Properties

		/// <summary>
		/// Validity depends only on whether a settings object is wrapped, and IsValidWhyNot always
		/// returns the null-element message.
		/// </summary>
		public override bool IsValid => Value != null;

		public override string IsValidWhyNot => Resources.Resources.AC_Null_Element;

		public override string TypeDescription => Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings;
		public override string TypeName => Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings;
		#endregion

		#region Constructors

		public AC_CwFrameSettings() { }

		public AC_CwFrameSettings(CurtainWallFrameSettings frameSettings) : base(frameSettings) { }

		public AC_CwFrameSettings(AC_CwFrameSettings source) : base(source) { }
		#endregion

		#region Methods

		/// <summary>
		/// Goes through the copy constructor with this wrapper rather than passing the raw Value.
		/// </summary>
		public override IGH_Goo Duplicate() => new AC_CwFrameSettings(this);

		public override string ToString() => Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings;

		public override bool Read(GH_IReader reader)
		{
			try {
				GH_Version chunkVersion = reader.GetVersion("AC_CwFrameSettings");
				// Only major version 1 is understood; any other major version leaves Value as it
				// was.
				switch (chunkVersion.major) {
					case 1:
						bool useOwnMaterial = false;
						double a1 = 0.0;
						double a2 = 0.0;
						double b1 = 0.0;
						double b2 = 0.0;
						double gapDepth = 0.0;
						double gapWidth = 0.0;

						arch.AC_Material mat = new arch.AC_Material();
						// The material subchunk is read before the settings object is built so
						// that its value can go into the initializer below.
						mat.Read(reader.FindChunk("AC_CwFrameSettings_Material"));

						Value = new CurtainWallFrameSettings {
							FrameType = (AC_CwFrameType)reader.GetInt32("AC_CwFrameSettings_ObjType"),
							A1 = reader.TryGetDouble("AC_CwFrameSettings_A1", ref a1) ? (double?)a1 : null,
							A2 = reader.TryGetDouble("AC_CwFrameSettings_A2", ref a2) ? (double?)a2 : null,
							B1 = reader.TryGetDouble("AC_CwFrameSettings_B1", ref b1) ? (double?)b1 : null,
							B2 = reader.TryGetDouble("AC_CwFrameSettings_B2", ref b2) ? (double?)b2 : null,
							GapDepth = reader.TryGetDouble("AC_CwFrameSettings_GapDepth", ref gapDepth) ? (double?)gapDepth : null,
							GapWidth = reader.TryGetDouble("AC_CwFrameSettings_GapWidth", ref gapWidth) ? (double?)gapWidth : null,
							UseOwnMaterial = reader.TryGetBoolean("AC_CwFrameSettings_UseOwnMaterial", ref useOwnMaterial) ? (bool?)useOwnMaterial : null,
							Material = mat.Value
						};
						break;
				}
			}
			catch (System.Exception ex) {
				// A NullReferenceException raised while reading is swallowed so that base.Read
				// still runs; every other exception is rethrown.
				if (ex.GetType() != typeof(System.NullReferenceException)) {
					throw;
				}
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			if (Value != null) {
				// Value.Version resolves to the Version declared on CurtainWallFrameSettings,
				// currently 1.0.0, which matches the major-1 case in Read.
				writer.SetVersion("AC_CwFrameSettings", Value.Version);
				writer.SetInt32("AC_CwFrameSettings_ObjType", (int)Value.FrameType);

				// Null optional values are skipped rather than written, because Read treats an
				// absent key as null.
				if (Value.A1 != null) {
					writer.SetDouble("AC_CwFrameSettings_A1", (double)Value.A1);
				}

				if (Value.A2 != null) {
					writer.SetDouble("AC_CwFrameSettings_A2", (double)Value.A2);
				}

				if (Value.B1 != null) {
					writer.SetDouble("AC_CwFrameSettings_B1", (double)Value.B1);
				}

				if (Value.B2 != null) {
					writer.SetDouble("AC_CwFrameSettings_B2", (double)Value.B2);
				}

				if (Value.GapDepth != null) {
					writer.SetDouble("AC_CwFrameSettings_GapDepth", (double)Value.GapDepth);
				}

				if (Value.GapWidth != null) {
					writer.SetDouble("AC_CwFrameSettings_GapWidth", (double)Value.GapWidth);
				}

				if (Value.UseOwnMaterial != null) {
					writer.SetBoolean("AC_CwFrameSettings_UseOwnMaterial", (bool)Value.UseOwnMaterial);
				}

				(new arch.AC_Material(Value.Material)).Write(writer.CreateChunk("AC_CwFrameSettings_Material"));
			}

			return base.Write(writer);
		}
		#endregion
	}
}
