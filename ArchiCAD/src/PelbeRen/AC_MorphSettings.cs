/*
 * Wraps ARCHICAD morph settings, which carry only a building material, as Grasshopper goo and
 * exposes them through a parameter. Write stores a version key and the material as a child chunk,
 * and Read rebuilds MorphSettings from that chunk when the stored major version is 1; both then
 * hand over to the base class.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
    public sealed class MorphSettings : GenericSettings
    {
        public BuildingMaterialAttributeManaged BuildingMaterial { get; set; }

        public override SettingsTypeManaged SettingsType { get { return SettingsTypeManaged.Morph; } }

        /// <summary>
        /// Created anew as 1.0.0 on each access; Read accepts only major version 1, so a new major
        /// needs a new case there.
        /// </summary>
        public GH_Version Version { get { return new GH_Version(1, 0, 0); } }
    }

    public sealed class AC_MorphSettings : AC_SettingsGoo<MorphSettings>
    {
        /// <summary>
        /// A MorphSettings with a null BuildingMaterial still counts as valid; only a null Value
        /// does not.
        /// </summary>
        public override bool IsValid => (Value != null);
        public override string IsValidWhyNot => PelbeRen.Resources.Resources.AC_Null_Element;
        public override string TypeDescription => PelbeRen.Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings;
        public override string TypeName => PelbeRen.Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings;

        public AC_MorphSettings() {}

        public AC_MorphSettings(MorphSettings morphSettings) : base(morphSettings) {}

        public AC_MorphSettings(AC_MorphSettings source) : base(source) {}

        public override IGH_Goo Duplicate()
        {
            return new AC_MorphSettings(this);
        }

        public override string ToString()
        {
            return PelbeRen.Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Any major other than 1 matches no case, so Value keeps its previous content and
                // only base.Read restores data.
                GH_IO.Types.GH_Version objectVersion = reader.GetVersion("AC_MorphSettings");
                switch (objectVersion.major)
                {
                    case 1:
                        AC_BuildingMaterial materialWrapper = new AC_BuildingMaterial();
                        // The material chunk is read through a temporary wrapper whose Value
                        // becomes the only field of the new settings.
                        materialWrapper.Read(reader.FindChunk("AC_MorphSettings_Materials"));
                        Value = new MorphSettings {BuildingMaterial = materialWrapper.Value};
                        break;
                }
            }
            catch (Exception ex)
            {
                // A NullReferenceException from this block is swallowed so base.Read still runs;
                // other exceptions propagate to the caller.
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // A null Value writes no version key or material chunk, only base data.
            if (Value != null)
            {
                writer.SetVersion("AC_MorphSettings", Value.Version);

                var materialWrapper = new AC_BuildingMaterial(Value.BuildingMaterial);
                materialWrapper.Write(writer.CreateChunk("AC_MorphSettings_Materials"));
            }

            return base.Write(writer);
        }
    }

    public sealed class AC_MorphSettingsParam : AC_SettingsParam<AC_MorphSettings>
    {
        public AC_MorphSettingsParam()
            : base(PelbeRen.Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings, PelbeRen.Resources.Resources.AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet, PelbeRen.Resources.Resources.AC_MorphSettingsParam_AC_MorphSettingsParam_Contains_a_collection_of_ARCHICAD_Morph_Settings, PelbeRen.Resources.Resources.AC_ARCHICAD, PelbeRen.Resources.Resources.AC_Setting_Params) {}

        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper matches saved parameters to this type by this GUID, so it must never
                // change.
                return new Guid("{DC8D8D56-AB7C-495E-87E8-3CCB6246DFF0}");
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return PelbeRen.Resources.Resources.Param_Settings_Morph;
            }
        }

        protected override AC_MorphSettings InstantiateT()
        {
            return new AC_MorphSettings();
        }
    }
}
