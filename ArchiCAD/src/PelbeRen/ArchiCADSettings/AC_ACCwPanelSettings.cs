/*
 * Holds the settings of a curtain wall panel, converts them into the managed settings object, and
 * wraps them as Grasshopper goo that can be saved to and loaded from a GH_IO archive. The generic
 * GDL goo saves a version and the library part. The panel goo adds the panel type, the optional
 * thickness and flag, and three material chunks. On load, the panel goo first builds a new Value
 * from the archive and only then calls the base Read, which puts the library part into that new
 * Value. Each Read swallows a NullReferenceException and rethrows any other exception.
 */
using System;
using C4dConnection;
using GrassHopperConnection;
using Grasshopper.Kernel.Types;
using Utility;
using GH_IO.Serialization;
using GH_IO.Types;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen.ArchiCADSettings
{
    /// <summary>
    /// Thickness and UseOwnMaterial are nullable, so "not set" survives a save and load: Write
    /// leaves out a null value, and Read turns a missing item back into null.
    /// </summary>
    public sealed class CurtainWallPanelSettings : GDLSettings
    {
        public AC_CwPanelType PanelType           { get; set; }
        public double?        Thickness           { get; set; }
        public bool?          UseOwnMaterial      { get; set; }
        public MaterialAttributeManaged OuterSurfaceMaterial { get; set; }
        public MaterialAttributeManaged InnerSurfaceMaterial { get; set; }
        public MaterialAttributeManaged CutSurfaceMaterial   { get; set; }

        public override SettingsTypeManaged SettingsType
        {
            get { return SettingsTypeManaged.CurtainWallPanelSettings; }
        }

		/// <summary>
		/// Always 1.0.0, and major version 1 is the only case the Read methods handle, so raising
		/// the major number without adding a case would make loading skip the stored fields.
		/// </summary>
		public GH_IO.Types.GH_Version Version
		{
			get { return new GH_IO.Types.GH_Version(1, 0, 0); }
		}

        /// <summary>
        /// Copies the fields one to one, except that the PanelType enum is cast to the int
        /// ObjectType; PropertySettings and LibPart come from the GDLSettings base.
        /// </summary>
        public CWPanelSettingsManaged ToManaged()
        {
            return new CWPanelSettingsManaged
            {
                Thickness            = this.Thickness,
                ObjectType           = (int) PanelType,
                CutSurfaceMaterial   = this.CutSurfaceMaterial,
                InnerSurfaceMaterial = this.InnerSurfaceMaterial,
                OuterSurfaceMaterial = this.OuterSurfaceMaterial,
                UseOwnMaterial       = this.UseOwnMaterial,
                PropertySettings     = this.PropertySettings,
                LibPart              = this.LibPart
            };
        }
    }

    /// <summary>
    /// Shared goo base for GDL-based settings that saves and restores only the library part, then
    /// hands the remaining work to AC_SettingsGoo.
    /// </summary>
    public abstract class AC_GDLSettingsGoo<T> : AC_SettingsGoo<T> where T: class, IGDLSettings
    {
		public override bool IsValid { get { return Value != null; } }

		public override string TypeDescription
		{
			get { return Resources.Resources.AC_GDLSettingsGoo_TypeDescription_GDL_Settings; }
		}

		public override string TypeName
		{
			get { return Resources.Resources.AC_GDLSettingsGoo_TypeDescription_GDL_Settings; }
		}

		protected AC_GDLSettingsGoo() { }

        protected AC_GDLSettingsGoo(T acGDLSettings) : base(acGDLSettings) { }

        protected AC_GDLSettingsGoo(AC_GDLSettingsGoo<T> acGDLSettingsSettings) : base(acGDLSettingsSettings) { }

        public override string ToString()
        {
            return Resources.Resources.AC_GDLSettingsGoo_TypeDescription_GDL_Settings;
        }

        /// <summary>
        /// The version and the LibPart chunk are written only when Value exists, but base.Write is
        /// always called, so a null Value still gets the base data.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_GDLSettings",          Value.Version);

                writer.CreateChunk("AC_GDLSettings_LibPart").Write(Value.LibPart);
            }

            return base.Write(writer);
        }

        /// <summary>
        /// The LibPart is written into the current Value, so Value must already exist, as it does
        /// when a subclass such as AC_CwPanelSettings builds it before calling this.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_GDLSettings");
                // Only major version 1 reads the library part; any other version leaves
                // Value.LibPart unchanged.
                switch (version.major)
                {
                    case 1:
                        // If Value is null, this assignment raises the NullReferenceException that
                        // the handler below swallows.
                        Value.LibPart = reader.FindChunk("AC_GDLSettings_LibPart").Read<LibPartManaged>();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                // The exact type is compared, so only a plain NullReferenceException is ignored;
                // the bare throw rethrows every other exception with its stack trace kept.
                if (exception.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            // Reached whether or not the library part could be read.
            return base.Read(reader);
        }
    }

    /// <summary>
    /// Goo for curtain wall panel settings that saves each panel field under its own
    /// "AC_CurtainWallPanel_" key, in addition to what the GDL base saves.
    /// </summary>
    public sealed class AC_CwPanelSettings : AC_GDLSettingsGoo<CurtainWallPanelSettings>
    {
        public override bool IsValid
        {
            get { return Value == null ? false : true; }
        }

        /// <summary>
        /// Returns the null-element message whatever the state, so it is only meaningful when
        /// IsValid is false.
        /// </summary>
        public override string IsValidWhyNot
        {
            get { return Resources.Resources.AC_Null_Element; }
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_CwPanelSettings_TypeDescription_CW_Panel_Settings; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_CwPanelSettings_TypeDescription_CW_Panel_Settings; }
        }

        public AC_CwPanelSettings() { }

        public AC_CwPanelSettings(CurtainWallPanelSettings panelSettings) : base(panelSettings) { }

        public AC_CwPanelSettings(AC_CwPanelSettings source) : base(source) { }

        public override IGH_Goo Duplicate()
        {
            return new AC_CwPanelSettings(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_CwPanelSettings_TypeDescription_CW_Panel_Settings;
        }

        /// <summary>
        /// Builds a new Value before calling base.Read, which then fills the library part into it;
        /// reversing the order would set the LibPart on the old Value, or fail on a null Value.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_CurtainWallPanelSettings");
                switch (version.major)
                {
                    case 1:
                        // These locals only receive a value through TryGet; when an item is
                        // missing, the ternary below stores null instead of the 0 or false
                        // default.
                        double thickness = 0;
                        bool useOwnMaterial = false;
                        // Chunk indexes 0, 1 and 2 hold the outer, inner and cut materials, the
                        // same order Write uses.
                        var outerSurfaceMaterial = new AC_Material();
                        outerSurfaceMaterial.Read(reader.FindChunk("AC_CurtainWallPanel_Materials", 0));
                        var innerSurfaceMaterial = new AC_Material();
                        innerSurfaceMaterial.Read(reader.FindChunk("AC_CurtainWallPanel_Materials", 1));
                        var cutSurfaceMaterial = new AC_Material();
                        cutSurfaceMaterial.Read(reader.FindChunk("AC_CurtainWallPanel_Materials", 2));

                        // Replaces Value completely, so settings not read here, such as
                        // PropertySettings, are not set by this method.
                        Value = new CurtainWallPanelSettings
                        {
                            PanelType           = (AC_CwPanelType) reader.GetInt32("AC_CurtainWallPanel_PanelType"),
                            Thickness           = reader.TryGetDouble("AC_CurtainWallPanel_Thickness", ref thickness) ? thickness : (double?) null,
                            UseOwnMaterial      = reader.TryGetBoolean("AC_CurtainWallPanel_UseOwnMaterial", ref useOwnMaterial) ? useOwnMaterial : (bool?) null,
                            OuterSurfaceMaterial= outerSurfaceMaterial.Value,
                            InnerSurfaceMaterial= innerSurfaceMaterial.Value,
                            CutSurfaceMaterial  = cutSurfaceMaterial.Value,
                        };

                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                if (exception.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writes the panel type always, the nullable fields only when set, and then the outer,
        /// inner and cut materials to chunks 0, 1 and 2, all before the base data.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            if (this.Value != null)
            {
                // Uses its own version key, separate from "AC_GDLSettings" written by the base, so
                // each layer checks its own version.
                writer.SetVersion("AC_CurtainWallPanelSettings", Value.Version);
                writer.SetInt32("AC_CurtainWallPanel_PanelType", (Int32)Value.PanelType);

                // Leaving the key out, rather than writing a default, is what lets Read restore a
                // null thickness.
                if (Value.Thickness.HasValue)
                {
                    writer.SetDouble("AC_CurtainWallPanel_Thickness", Value.Thickness.Value);
                }

                if (Value.UseOwnMaterial.HasValue)
                {
                    writer.SetBoolean("AC_CurtainWallPanel_UseOwnMaterial", Value.UseOwnMaterial.Value);
                }

                (new AC_Material(Value.OuterSurfaceMaterial)).Write(writer.CreateChunk("AC_CurtainWallPanel_Materials", 0));
                (new AC_Material(Value.InnerSurfaceMaterial)).Write(writer.CreateChunk("AC_CurtainWallPanel_Materials", 1));
                (new AC_Material(Value.CutSurfaceMaterial)).Write(writer.CreateChunk("AC_CurtainWallPanel_Materials", 2));
            }

            // Adds the GDL version and the library part chunk through the base class.
            return base.Write(writer);
        }
    }
}
