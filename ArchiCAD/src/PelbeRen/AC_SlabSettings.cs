/*
 * Carries optional ARCHICAD slab settings through Grasshopper and saves them in its files.
 * SlabSettings holds nullable values and the attribute references. AC_SlabSettings wraps a
 * SlabSettings and serializes it: each nullable value becomes an "IsDefined" flag plus the value
 * only when defined, and building material and composite go into named child chunks. Read rebuilds
 * the object from the same keys for major version 1. AC_SlabSettingsParam is the parameter type
 * that carries these objects and creates empty instances of them.
 */
using System;
using System.Drawing;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GrassHopperConnection;
using Grasshopper.Kernel.Types;

namespace PelbeRen
{
    public sealed class SlabSettings : GenericSettings
    {
        /// <summary>
        /// Nullable members mean "not set"; Write records that state with a flag instead of a
        /// default value.
        /// </summary>
        public Double? EdgeAngle { get; set; }
        public Double? Thickness { get; set; }
        public Int32? ReferencePlane { get; set; }
        public CompositeAttributeManaged Composite { get; set; }
        public BuildingMaterialAttributeManaged BuildingMaterial { get; set; }
        public override SettingsTypeManaged SettingsType
        {
            get { return SettingsTypeManaged.Slab; }
        }

        /// <summary>
        /// Returns a new 1.0.0 each time; Write saves it, and Read uses only its major number to
        /// choose a format.
        /// </summary>
        public GH_IO.Types.GH_Version Version
        {
            get { return new GH_IO.Types.GH_Version( 1, 0, 0 ); }
        }
    }

    public sealed class AC_SlabSettings : AC_SettingsGoo<SlabSettings>
    {
        public override Boolean IsValid
        {
            // Validity checks only that a settings object exists, which is why IsValidWhyNot
            // returns the null-element message unconditionally.
            get { return Value != null; }
        }

        public override String IsValidWhyNot
        {
            get { return Resources.Resources.AC_Null_Element; }
        }

        public override String TypeDescription
        {
            get { return Resources.Resources.AC_SlabSettings_TypeDescription_Slab_Settings; }
        }

        public override String TypeName
        {
            get { return Resources.Resources.AC_SlabSettings_TypeDescription_Slab_Settings; }
        }

        /// <summary>
        /// Leaves Value unset; used by InstantiateT and as the target that Read fills.
        /// </summary>
        public AC_SlabSettings()
        {
        }

        public AC_SlabSettings( SlabSettings slabSettings )
          : base( slabSettings )
        {
        }

        public AC_SlabSettings( AC_SlabSettings source )
          : base( source )
        {
        }

        /// <summary>
        /// Returns a new goo built through the copy constructor, which passes this instance to the
        /// base.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new AC_SlabSettings( this );
        }

        public override String ToString()
        {
            return Resources.Resources.AC_SlabSettings_TypeDescription_Slab_Settings;
        }

        public override Boolean Read( GH_IReader reader )
        {
            try
            {
                var componentVersion = reader.GetVersion( "AC_SlabSettings" );
                // Only major version 1 is understood. Any other major leaves Value unchanged and
                // falls through to base.Read.
                switch( componentVersion.major )
                {
                    case 1:
                        // Materials and composite are read from the child chunks that Write
                        // creates under the same names.
                        var ahBuildingMaterial = new AC_BuildingMaterial();
                        ahBuildingMaterial.Read( reader.FindChunk( "AC_SlabSettings_Materials" ) );

                        var ahComposite = new AC_Composite();
                        ahComposite.Read( reader.FindChunk( "AC_SlabSettings_Composite" ) );

                        // Each value is read only when its flag is true and is otherwise null,
                        // which mirrors Write's flag-then-value pairs; for example, a false
                        // "IsThicknessDefined" yields Thickness = null and its double is never
                        // read.
                        Value = new SlabSettings()
                        {
                            Thickness      = ( reader.GetBoolean( "AC_SlabSettings_IsThicknessDefined" ) ) ? (Double?)reader.GetDouble( "AC_SlabSettings_Thickness" ) : null,
                            EdgeAngle      = ( reader.GetBoolean( "AC_SlabSettings_IsEdgeAngleDefined" ) ) ? (Double?)reader.GetDouble( "AC_SlabSettings_EdgeAngle" ) : null,
                            ReferencePlane = ( reader.GetBoolean( "AC_SlabSettings_IsReferencePlaneDefined" ) ) ? (Int32?)reader.GetInt32( "AC_SlabSettings_ReferencePlane" ) : null,
                            BuildingMaterial = ahBuildingMaterial.Value,
                            Composite        = ahComposite.Value,
                        };
                        break;
                    default:
                        break;
                }
            }
            catch( Exception ex )
            {
                // Only a NullReferenceException is tolerated, leaving Value as it was; any other
                // exception propagates to the caller.
                if( ex.GetType() != typeof( NullReferenceException ) )
                    throw;
            }

            return base.Read( reader );
        }

        public override Boolean Write( GH_IWriter writer )
        {
            // With a null Value, neither the version nor any slab field is written, and only the
            // base data is saved.
            if( Value != null )
            {
                writer.SetVersion( "AC_SlabSettings", Value.Version );
                writer.SetBoolean( "AC_SlabSettings_IsThicknessDefined", Value.Thickness.HasValue );
                if( Value.Thickness.HasValue )
                    writer.SetDouble( "AC_SlabSettings_Thickness", Value.Thickness.Value );
                writer.SetBoolean( "AC_SlabSettings_IsEdgeAngleDefined", Value.EdgeAngle.HasValue );
                if( Value.EdgeAngle.HasValue )
                    writer.SetDouble( "AC_SlabSettings_EdgeAngle", Value.EdgeAngle.Value );
                writer.SetBoolean( "AC_SlabSettings_IsReferencePlaneDefined", Value.ReferencePlane.HasValue );
                if( Value.ReferencePlane.HasValue )
                    writer.SetInt32( "AC_SlabSettings_ReferencePlane", Value.ReferencePlane.Value );
                // Both chunks are written whenever Value exists, so Read can always look them up
                // by name.
                new AC_BuildingMaterial( Value.BuildingMaterial ).Write( writer.CreateChunk( "AC_SlabSettings_Materials" ) );
                new AC_Composite( Value.Composite ).Write( writer.CreateChunk( "AC_SlabSettings_Composite" ) );
            }
            
            return base.Write( writer );
        }
    }

    public sealed class AC_SlabSettingsParam : AC_SettingsParam<AC_SlabSettings>
    {
        public AC_SlabSettingsParam()
          : base( Resources.Resources.AC_SlabSettingsParam_AC_SlabSettingsParam_SlabSettings,
                  Resources.Resources.AC_SlabSettingsParam_AC_SlabSettingsParam_SlabSettings,
                  Resources.Resources.AC_SlabSettingsParam_AC_SlabSettingsParam_Contains_a_collection_of_ARCHICAD_Slab_Settings,
                  Resources.Resources.AC_ARCHICAD,
                  Resources.Resources.AC_Setting_Params
          )
        {
        }

        public override Guid ComponentGuid
        {
            get { return new Guid( "{B8FBE758-CA0B-47C4-86FA-A25652877C0B}" ); }
        }

        protected override Bitmap Icon
        {
            get { return Resources.Resources.Param_Settings_Slab; }
        }

        /// <summary>
        /// Supplies empty goo for the parameter to fill, for example during deserialization.
        /// </summary>
        protected override AC_SlabSettings InstantiateT()
        {
            return new AC_SlabSettings();
        }
    }
}
