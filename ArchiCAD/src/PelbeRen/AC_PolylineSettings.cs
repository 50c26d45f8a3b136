/*
 * Wraps a PolylineSettings value as Grasshopper data and saves and restores it through GH_IO.
 * Write stores a version tag, the pen and line type in their own chunks, and the line category as
 * a flag plus an integer. Read mirrors that layout for version major 1, and both then call the
 * base implementation.
 */
using GH_IO.Serialization;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class AC_PolylineSettings : AC_SettingsGoo<PolylineSettings>
    {
        // Methods.
        public AC_PolylineSettings()
            : base()
        {
        }

        public AC_PolylineSettings(PolylineSettings polyLineSettings)
            : base(polyLineSettings)
        {
        }

        public AC_PolylineSettings(AC_PolylineSettings source)
            : base(source)
        {
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            return new AC_PolylineSettings(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_PolylineSettings_TypeDescription_Polyline_Settings;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The major version picks the layout; any major other than 1 leaves Value
                // unchanged and goes straight on to the base read.
                var pGHVersion = reader.GetVersion("AC_PolylineSettings");

                switch (pGHVersion.major)
                {
                    case 1:
                        var acPen = new ArchiCADAttributes.AC_Pen();
                        acPen.Read(reader.FindChunk("AC_PolylineSettings_Pen"));
                        var acLineType = new ArchiCADAttributes.AC_LineType();
                        acLineType.Read(reader.FindChunk("AC_PolylineSettings_LineType"));

                        // TryGetBoolean gives false when the flag key is absent, so such data
                        // reads back with no line category; only a present, true flag leads to the
                        // integer being read and narrowed to short.
                        bool hasLineCategory = false;
                        Value = new PolylineSettings
                        {
                            Pen = acPen.Value,
                            LineCategory = (reader.TryGetBoolean("AC_PolylineSettings_HasLineCategory", ref hasLineCategory) && hasLineCategory) ? (short?)reader.GetInt32("AC_PolylineSettings_LineCategory") : null,
                            LineType = acLineType.Value
                        };

                        break;
                }
            }
            catch (System.Exception e)
            {
                // Only a NullReferenceException is swallowed so the base read still runs; any
                // other exception is rethrown.
                if (e.GetType() != typeof(System.NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // With a null Value, no version and no fields of this type are written, only the base
            // data.
            if (Value != null)
            {
                writer.SetVersion("AC_PolylineSettings", Value.Version);

                var acPen = new ArchiCADAttributes.AC_Pen(Value.Pen);
                acPen.Write(writer.CreateChunk("AC_PolylineSettings_Pen"));
                var acLineType = new ArchiCADAttributes.AC_LineType(Value.LineType);
                acLineType.Write(writer.CreateChunk("AC_PolylineSettings_LineType"));

                // For example, category 2 writes true and then 2, while null writes only false;
                // Read depends on this pair.
                writer.SetBoolean("AC_PolylineSettings_HasLineCategory", Value.LineCategory != null);
                if (Value.LineCategory != null)
                    writer.SetInt32("AC_PolylineSettings_LineCategory", (int)Value.LineCategory);
            }

            return base.Write(writer);
        }

        // Properties.
        public override bool IsValid => (Value != null);
        public override string IsValidWhyNot => Resources.Resources.AC_Null_Element;
        public override string TypeDescription => Resources.Resources.AC_PolylineSettings_TypeDescription_Polyline_Settings;
        public override string TypeName => Resources.Resources.AC_PolylineSettings_TypeDescription_Polyline_Settings;
    }
}
