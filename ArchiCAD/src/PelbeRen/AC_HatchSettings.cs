/*
 * Holds the optional options of a hatch fill and wraps them as Grasshopper data, so they can pass
 * between components and be saved in a document. HatchSettings is a plain property bag.
 * AC_HatchSettings carries one as its Value, duplicates it, names it and serialises it. Write
 * stores each nullable scalar as a "defined" flag plus its value, and each attribute as a child
 * chunk. Read reverses this for major version 1, then hands on to the base class for its own data.
 */
using GH_IO.Serialization;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using System;

namespace PelbeRen
{
    public sealed class HatchSettings : GenericSettings
    {
        #region Properties

        /// <summary>
        /// These are nullable scalars: null means the option is left unset, and Write and Read keep
        /// that distinction through a paired IsXDefined flag.
        /// </summary>
        public int? FillType { get; set; }
        public int? Determination { get; set; }
        public bool? ShowOutline { get; set; }
        public bool? ShowAreaText { get; set; }

        /// <summary>
        /// Write serialises only one of FillPattern and BuildingMaterial, chosen by FillType, so
        /// after a save only the chosen one was written.
        /// </summary>
        public FillPatternAttributeManaged FillPattern { get; set; }
        public BuildingMaterialAttributeManaged BuildingMaterial { get; set; }
        public PenAttributeManaged OutlinePen { get; set; }
        public LineTypeAttributeManaged OutlineType { get; set; }
        public PenAttributeManaged ForegroundPen { get; set; }
        public PenAttributeManaged BackgroundPen { get; set; }

        #endregion

        #region Overriden Properties

        public override SettingsTypeManaged SettingsType
        {
            get { return SettingsTypeManaged.Hatch; }
        }
        /// <summary>
        /// Write stores this as the chunk version, and Read switches on its major number, so a new
        /// major number needs a matching case in Read.
        /// </summary>
        public GH_IO.Types.GH_Version Version
        {
            get { return new GH_IO.Types.GH_Version(1, 0, 0); }
        }

        #endregion
    }
    public sealed class AC_HatchSettings : AC_SettingsGoo<HatchSettings>
    {
        /// <summary>
        /// Only a null Value counts as invalid, so IsValidWhyNot returns the null-element message
        /// in every case.
        /// </summary>
        public override bool IsValid
        {
            get { return Value != null; }
        }

        public override string IsValidWhyNot
        {
            get { return Resources.Resources.AC_Null_Element; }
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_HatchSettings_TypeDescription_Fill_Settings; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_HatchSettings_TypeDescription_Fill_Settings; }
        }

        #region Constructors
        public AC_HatchSettings() { }

        public AC_HatchSettings(HatchSettings hatchSettings) : base(hatchSettings) { }

        /// <summary>
        /// Duplicate uses this copy constructor, and the copying itself is left to the base
        /// constructor.
        /// </summary>
        public AC_HatchSettings(AC_HatchSettings source)
            : base(source)
        {
        }
        #endregion

        #region Methods
        public override IGH_Goo Duplicate()
        {
            return new AC_HatchSettings(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_HatchSettings_TypeDescription_Fill_Settings;
        }
        #endregion
        #region Serialization

        /// <summary>
        /// Rebuilds Value from the keys and chunks that Write produced. Each key string here must
        /// match its counterpart in Write exactly, including the spelling of the Determination flag
        /// key. A major version other than 1 leaves Value untouched.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion("AC_HatchSettings");
                switch (version.major)
                {
                    case 1:
                        // The three pen chunks share one name and are told apart by index: 0 is
                        // the outline pen, 1 the foreground pen and 2 the background pen, the same
                        // order Write uses.
                        var Outlinepen = new AC_Pen();
                        Outlinepen.Read(reader.FindChunk("AC_HatchSettings_Pens", 0));
                        var ForeGroundPen = new AC_Pen();
                        ForeGroundPen.Read(reader.FindChunk("AC_HatchSettings_Pens", 1));

                        var BackGroundPen = new AC_Pen();
                        BackGroundPen.Read(reader.FindChunk("AC_HatchSettings_Pens", 2));

                        var type = new AC_LineType();
                        type.Read(reader.FindChunk("AC_HatchSettings_OutlineType"));

                        // Both the building material chunk and the fill pattern chunk are looked
                        // up, although Write creates only one of them per save.
                        var material = new AC_BuildingMaterial();
                        material.Read(reader.FindChunk("AC_HatchSettings_BuildingMaterial"));

                        var pattern = new AC_FillPattern();
                        pattern.Read(reader.FindChunk("AC_HatchSettings_FillPattern"));

                        // For each nullable scalar the defined flag is read first, and the value
                        // key is read only when the flag is true; otherwise the property is set to
                        // null. For example, a FillType saved as null gives IsFillTypeDefined
                        // false and comes back as null.
                        var settings = new HatchSettings
                        {
                            ShowOutline = reader.GetBoolean("AC_HatchSettings_IsShowOutlineDefined") ? reader.GetBoolean("AC_HatchSettings_ShowOutline") : (bool?)null,
                            ShowAreaText = reader.GetBoolean("AC_HatchSettings_IsShowAreaTextDefined") ? reader.GetBoolean("AC_HatchSettings_ShowAreaText") : (bool?)null,
                            FillType = reader.GetBoolean("AC_HatchSettings_IsFillTypeDefined") ? reader.GetInt32("AC_HatchSettings_FillType") : (int?)null,
                            Determination = reader.GetBoolean("AC_HatchSettings_IsDeterminationnDefined") ? reader.GetInt32("AC_HatchSettings_Determination") : (int?)null,
                            ForegroundPen = ForeGroundPen.Value,
                            BackgroundPen = BackGroundPen.Value,
                            OutlinePen = Outlinepen.Value,
                            OutlineType = type.Value,
                            BuildingMaterial = material.Value,
                            FillPattern = pattern.Value
                        };
                        Value = settings;
                        break;

                }
            }
            catch (Exception e)
            {
                // Only the exact NullReferenceException type is swallowed; any other exception
                // propagates to the caller.
                if (e.GetType() == typeof(NullReferenceException))
                {
                    //empty reader -> component was just created
                }
                else
                {
                    throw;
                }
            }
            return base.Read(reader);
        }
        /// <summary>
        /// When Value is null, nothing of this class is written and only the base data is stored.
        /// Otherwise the order is version, then flag/value pairs, then attribute chunks.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                writer.SetVersion("AC_HatchSettings", Value.Version);
                writer.SetBoolean("AC_HatchSettings_IsFillTypeDefined", Value.FillType != null);
                if (Value.FillType != null)
                    writer.SetInt32("AC_HatchSettings_FillType", (int)Value.FillType);
                writer.SetBoolean("AC_HatchSettings_IsDeterminationnDefined", Value.Determination != null);
                if (Value.Determination != null)
                    writer.SetInt32("AC_HatchSettings_Determination", (int)Value.Determination);
                writer.SetBoolean("AC_HatchSettings_IsShowOutlineDefined", Value.ShowOutline != null);
                if (Value.ShowOutline != null)
                    writer.SetBoolean("AC_HatchSettings_ShowOutline", (bool)Value.ShowOutline);
                writer.SetBoolean("AC_HatchSettings_IsShowAreaTextDefined", Value.ShowAreaText != null);
                if (Value.ShowAreaText != null)
                    writer.SetBoolean("AC_HatchSettings_ShowAreaText", (bool)Value.ShowAreaText);

                new AC_Pen(Value.OutlinePen).Write(writer.CreateChunk("AC_HatchSettings_Pens", 0));
                new AC_Pen(Value.ForegroundPen).Write(writer.CreateChunk("AC_HatchSettings_Pens", 1));
                new AC_Pen(Value.BackgroundPen).Write(writer.CreateChunk("AC_HatchSettings_Pens", 2));
                new AC_LineType(Value.OutlineType).Write(writer.CreateChunk("AC_HatchSettings_OutlineType"));

                // A FillType of 1 selects the building material chunk; any other value, including
                // null, writes the fill pattern chunk instead. For example, FillType 0 writes only
                // AC_HatchSettings_FillPattern.
                if (Value.FillType == 1 && Value.FillType != null)
                {
                    new AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_HatchSettings_BuildingMaterial"));
                }
                else
                {
                    new AC_FillPattern(Value.FillPattern).Write(writer.CreateChunk("AC_HatchSettings_FillPattern"));
                }
            }
            return base.Write(writer);
        }
        #endregion
    }
}
