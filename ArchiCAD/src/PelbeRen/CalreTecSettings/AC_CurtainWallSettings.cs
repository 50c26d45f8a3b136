/*
 * Wraps a CurtainWallSettings value as Grasshopper goo, so it can flow through parameters such as
 * AC_CurtainWallSettingsParam and be saved with a definition. Write stores a version, the two
 * optional doubles and eight named sub-chunks, each written through its own wrapper type. Read
 * reverses this for major version 1 and builds a new settings object from the same keys. The key
 * strings must match exactly between the two methods. Both methods then pass the same reader or
 * writer on to the base class.
 */
using System;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using GH_IO.Serialization;
using PelbeRen.CalreTecAttributes;

namespace PelbeRen.CalreTecSettings
{
    /// <summary>
    /// CurtainWallSettings object containing all information about settings for curtain wall.
    /// </summary>
    public sealed class AC_CurtainWallSettings : AC_SettingsGoo<CurtainWallSettings>
    {
        /// <summary>
        /// <para>
        /// Gets whether the data is valid.
        /// </para>
        /// <para>Data is not valid when it contains not valid curtain wall settings.</para>
        /// </summary>
        override public bool IsValid
        {
            // A wrapper built with the default constructor or with a null settings value reports
            // invalid; nothing inside the settings object is checked.
            get
            {
                return Value != null;
            }
        }

        /// <summary>
        /// <para>
        /// Gets the reason why the data is not valid.
        /// </para>
        /// </summary>
        override public string IsValidWhyNot
        {
            get
            {
                // Returns the null-element message in every case, since a null Value is the only
                // case IsValid rejects.
                return Resources.Resources.AC_Null_Element;
            }
        }

        /// <summary>
        /// Gets the value type description.
        /// </summary>
        override public string TypeDescription
        {
            get { return Resources.Resources.AC_CurtainWallSettings_TypeDescription_Curtain_Wall_Settings; }
        }

        /// <summary>
        /// Gets the value type name.
        /// </summary>
        override public string TypeName
        {
            // TypeName reuses the type-description resource, so both properties show the same
            // text.
            get { return Resources.Resources.AC_CurtainWallSettings_TypeDescription_Curtain_Wall_Settings; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AC_CurtainWallSettings()
            : base()
        {
            // Leaves the wrapper empty, so IsValid stays false until Value is set or Read fills
            // it.
            this.Value = null;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="val">Curtain wall settings.</param>
        public AC_CurtainWallSettings(CurtainWallSettings val)
        {
            this.Value = val;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="val">Curtain wall settings.</param>
        public AC_CurtainWallSettings(AC_CurtainWallSettings val)
        {
            // Copies only the reference, so the new wrapper and the source point at the same
            // CurtainWallSettings instance, and a property change made through one is visible
            // through the other.
            this.Value = val.Value;
        }

        /// <summary>
        /// <para>
        /// IGH_Goo overrides
        /// </para>
        /// </summary>
        /// <returns>Structure.</returns>
        override public IGH_Goo Duplicate()
        {
            // Duplicate likewise shares the settings instance rather than cloning it, so a later
            // change to that settings object also affects this goo.
            return new AC_CurtainWallSettings(this.Value);
        }

        /// <summary>
        /// <para>
        /// IGH_Goo overrides
        /// </para>
        /// </summary>
        /// <returns>Structure.</returns>
        override public string ToString()
        {
            return Resources.Resources.AC_CurtainWallSettings_ToString_CurtainWall;
        }

        /// <summary>
        /// Read an <see cref="AC_CurtainWallSettings"/> from a Grasshopper binary archive.
        /// </summary>
        /// <param name="reader">Binary archive to read from.</param>
        /// <returns>True on success, false on failure.</returns>
        override public bool Read(GH_IReader reader)
        {

            try
            {
                // The version key is the one Write sets from Value.Version, which
                // CurtainWallSettings fixes at 1.0.0, so archives written by this class land in
                // case 1.
                GH_Version majorVersion = reader.GetVersion("AC_CurtainWallSettings");

                switch(majorVersion.major)
                {
                    case 1:
                    {
                        double offLoaded = 0.0;
                        double threLoaded = 0.0;

                        // Each sub-setting is read from its named chunk through its own goo
                        // wrapper and then unwrapped; the chunk names must match those used in
                        // Write.
                        AC_BuildingMaterial data1 = new AC_BuildingMaterial();
                        data1.Read(reader.FindChunk("AC_CurtainWallSettings_Frame"));
                        var frameMatLoaded = data1.Value;

                        AC_BuildingMaterial data2 = new AC_BuildingMaterial();
                        data2.Read(reader.FindChunk("AC_CurtainWallSettings_Panel"));
                        var panelMatLoaded = data2.Value;

                        AC_CwSchemeSettings data3 = new AC_CwSchemeSettings();
                        data3.Read(reader.FindChunk("AC_CurtainWallSettings_Scheme"));
                        CurtainWallSchemeSettings schemeLoaded = data3.Value;

                        AC_CwFrameSettings data4 = new AC_CwFrameSettings();
                        data4.Read(reader.FindChunk("AC_CurtainWallSettings_Boundary"));
                        CurtainWallFrameSettings boundaryLoaded = data4.Value;

                        AC_CwFrameSettings data5 = new AC_CwFrameSettings();
                        data5.Read(reader.FindChunk("AC_CurtainWallSettings_Mullion"));
                        CurtainWallFrameSettings mullionLoaded = data5.Value;

                        AC_CwFrameSettings data6 = new AC_CwFrameSettings();
                        data6.Read(reader.FindChunk("AC_CurtainWallSettings_Trans"));
                        CurtainWallFrameSettings transLoaded = data6.Value;

                        AC_CwPanelSettings data7 = new AC_CwPanelSettings();
                        data7.Read(reader.FindChunk("AC_CurtainWallSettings_Main"));
                        CurtainWallPanelSettings mainLoaded = data7.Value;

                        AC_CwPanelSettings data8 = new AC_CwPanelSettings();
                        data8.Read(reader.FindChunk("AC_CurtainWallSettings_Distinct"));
                        CurtainWallPanelSettings distinctLoaded = data8.Value;

                        // Value is replaced only after every chunk has been read, so an exception
                        // earlier in the block leaves the previous Value in place. Offset and
                        // Thickness become null when their item is missing, matching Write, which
                        // skips null values; for example, a stored Offset of 0.5 reads back as 0.5
                        // and a skipped one reads back as null.
                        Value = new CurtainWallSettings
                        {
                            Offset = reader.TryGetDouble("AC_CurtainWallSettings_Offset", ref offLoaded) ? (double?)offLoaded : null,
                            Thickness = reader.TryGetDouble("AC_CurtainWallSettings_Thickness", ref threLoaded) ? (double?)threLoaded : null,
                            FrameMaterial = frameMatLoaded,
                            PanelMaterial = panelMatLoaded,
                            Scheme = schemeLoaded,
                            Boundary = boundaryLoaded,
                            Mullion = mullionLoaded,
                            Trans = transLoaded,
                            Main = mainLoaded,
                            Distinct = distinctLoaded
                        };
                    }
                    break;
                    // Any other major version is ignored, and Value keeps whatever it held before
                    // the call.
                    default:
                    break;
                }
            }
            catch (Exception e)
            {
                // A NullReferenceException from anywhere in the block is swallowed so that reading
                // still falls through to base.Read; any other exception type propagates to the
                // caller.
                if (e.GetType() != typeof(System.NullReferenceException))
                {
                    throw;
                }
            }

            // The base class reads its own data from the same reader after this class has
            // finished.
            return base.Read(reader);
        }

        /// <summary>
        /// Write an <see cref="AC_CurtainWallSettings"/> to am Grasshopper binary archive.
        /// </summary>
        /// <param name="writer">Binary archive to create object chunks in.</param>
        /// <returns>True on success, false on failure.</returns>
        override public bool Write(GH_IWriter writer)
        {
            // Save only when value is valid.
            if (Value != null)
            {
                // Storing Value.Version, which is 1.0.0 for CurtainWallSettings, is what lets Read
                // take its case 1 branch.
                writer.SetVersion("AC_CurtainWallSettings", Value.Version);

                // Null Offset and Thickness are omitted rather than written.
                if (Value.Offset != null)
                {
                    writer.SetDouble("AC_CurtainWallSettings_Offset", (double)Value.Offset);
                }

                if (Value.Thickness != null)
                {
                    writer.SetDouble("AC_CurtainWallSettings_Thickness", (double)Value.Thickness);
                }

                // Every sub-setting gets its own chunk, and the chunk is created whether or not
                // the property is null.
                AC_BuildingMaterial frameSettingsSave = new AC_BuildingMaterial(Value.FrameMaterial);
                frameSettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Frame"));

                AC_BuildingMaterial panelSettingsSave = new AC_BuildingMaterial(Value.PanelMaterial);
                panelSettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Panel"));

                AC_CwSchemeSettings schemeSettingsSave = new AC_CwSchemeSettings(Value.Scheme);
                schemeSettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Scheme"));

                AC_CwFrameSettings boundarySettingsSave = new AC_CwFrameSettings(Value.Boundary);
                boundarySettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Boundary"));

                AC_CwFrameSettings mullionSettingsSave = new AC_CwFrameSettings(Value.Mullion);
                mullionSettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Mullion"));

                AC_CwFrameSettings transSettingsSave = new AC_CwFrameSettings(Value.Trans);
                transSettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Trans"));

                AC_CwPanelSettings mainSettingsSave = new AC_CwPanelSettings(Value.Main);
                mainSettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Main"));

                AC_CwPanelSettings distinctSettingsSave = new AC_CwPanelSettings(Value.Distinct);
                distinctSettingsSave.Write(writer.CreateChunk("AC_CurtainWallSettings_Distinct"));
            }

            // When Value is null, none of the keys above are written, but the base class still
            // writes its own data.
            return base.Write(writer);
        }
    }
}
