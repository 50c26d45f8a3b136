/*
 * Defines a single-item Grasshopper input parameter whose value is a settings object chosen from
 * ARCHICAD Favorites. mSettings holds the only state: the attributes class sets it through
 * Settings, and Read rebuilds it from a file. On each solve CollectVolatileData_Custom clears the
 * data and, if settings exist, appends the type-specific goo wrapper that CreateSettings builds
 * from the settings type. Write saves a version, the settings type's full name and the favorite's
 * index and name before the base data. Read creates an instance of the stored type by reflection
 * and restores only the favorite reference, then calls base.Read.
 */
using System;
using System.Drawing;
using Grasshopper.GUI;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using PelbeRen.Resources;
using System.ComponentModel;
using PelbeRen.ArchiCADSettings;
using GH_IO.Serialization;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class ArchiCADFavoriteSettingsParameter : AC_Param<IGH_Goo>
	{
        /// <summary>
        /// Null means no favorite has been chosen; it is both the output source and the saved
        /// state.
        /// </summary>
        IGenericSettings mSettings;

        public IGenericSettings Settings
        {
            // Setting this does not expire the solution; the caller does that, as the attributes
            // class does after an OK.
            set { this.mSettings = value; }
            get { return this.mSettings; }
        }

        public ArchiCADFavoriteSettingsParameter() : base(Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
            Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
            Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Represents_a_Favorite_of_your_current_ARCHICAD_project_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Input,
            GH_ParamAccess.item)
		{
		}

        public override Guid ComponentGuid => new Guid("{268029A5-8CFC-45AB-B52C-FB6803EC4AD8}");

        protected override Bitmap Icon => Resources.Resources.Input_Param_Favorites;

        public override void CreateAttributes()
        {
            // Installs the attributes class that draws the favorite name and opens the selector on
            // click.
            m_attributes = new ArchiCADFavoriteSettingsAttribute(this);
        }

        /// <summary>
        /// Chooses the wrapper type from the settings type; the only call passes mSettings itself,
        /// so the argument and the field cast below are the same object.
        /// </summary>
        IGH_Goo CreateSettings(IGenericSettings settings)
        {
            switch (settings.SettingsType)
            {
                case SettingsTypeManaged.BeamSettings:
                    {
                        // Each cast throws InvalidCastException if the object's runtime type does
                        // not match its declared settings type.
                        return new AC_BeamSettings((BeamSettings)mSettings);
                    }

                case SettingsTypeManaged.ColumnSettings:
                    {
                        return new AC_ColumnSettings((ColumnSettings)mSettings);
                    }

                case SettingsTypeManaged.MorphSettings:
                    {
                        return new AC_MorphSettings((MorphSettings)mSettings);
                    }

                case SettingsTypeManaged.PlaneRoofSettings:
                    {
                        return new AC_PlaneRoofSettings((PlaneRoofSettings)mSettings);
                    }

                case SettingsTypeManaged.SlabSettings:
                    {
                        return new AC_SlabSettings((SlabSettings)mSettings);
                    }

                case SettingsTypeManaged.WallSettings:
                    {
                        return new AC_WallSettings((WallSettings)mSettings);
                    }

                case SettingsTypeManaged.MeshSettings:
                    {
                        return new AC_MeshSettings((MeshSettings)mSettings);
                    }

                case SettingsTypeManaged.CurtainWallFrameSettings:
                    {
                        return new AC_CwFrameSettings((CurtainWallFrameSettings)mSettings);
                    }
                
                case SettingsTypeManaged.CurtainWallPanelSettings:
                    {
                        return new AC_CwPanelSettings((CurtainWallPanelSettings)mSettings);
                    }

                case SettingsTypeManaged.CurtainWallSchemeSettings:
                    {
                        return new AC_CwSchemeSettings((CurtainWallSchemeSettings)mSettings);
                    }

                case SettingsTypeManaged.CurtainWallSettings:
                    {
                        return new AC_CurtainWallSettings((CurtainWallSettings)mSettings);
                    }
                
                case SettingsTypeManaged.PolylineSettings:
                    {
                        return new AC_PolylineSettings((PolylineSettings)mSettings);
                    }
                
                case SettingsTypeManaged.HatchSettings:
                    {
                        return new AC_HatchSettings((HatchSettings)mSettings);
                    }
                
                case SettingsTypeManaged.ShellSettings:
                    {
                        return new AC_ShellSettings((ShellSettings)mSettings);
                    }

                case SettingsTypeManaged.SplineSettings:
                    {
                        return new AC_SplineSettings((SplineSettings)mSettings);
                    }

                case SettingsTypeManaged.DoorSettings:
                    {
                        return new AC_DoorSettings((DoorSettings)mSettings);
                    }

                case SettingsTypeManaged.WindowSettings:
                    {
                        return new AC_WindowSettings((WindowSettings)mSettings);
                    }

                case SettingsTypeManaged.ObjectSettings:
                    {
                        return new AC_ObjectSettings((ObjectSettings)mSettings);
                    }

                // Light and zone settings have no wrapper here, so null is returned and
                // CollectVolatileData_Custom appends a null item.
                case SettingsTypeManaged.LightSettings:
                case SettingsTypeManaged.ZoneSettings:
                    {
                        return null;
                    }

                default:
                    // A settings type missing from this switch throws instead of producing data.
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_ARCHICAD_Favorite_Selector,
                Description = Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_Favorite_Selector_is_a_special_interface_object_that_provides_a_list_of_Favorites__named_and_saved_parameter_settings__available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Favorites_in_ARCHICAD_
            };
            formatter.AddRemark(Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_By_using_the_Favorite_Selector_you_reference_a_Favorite_loaded_into_the_Favorite_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
            return formatter.HtmlFormat();
        }

        protected override void CollectVolatileData_Custom()
        {
            // Clearing first means the output reflects only the current choice, and it stays empty
            // when nothing is chosen.
            m_data.Clear();

            if(mSettings != null)
                m_data.Append(CreateSettings(mSettings));
        }

        protected override IGH_Goo InstantiateT()
        {
            // There is no default value of its own, because the concrete wrapper depends on the
            // settings type.
            return null;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Reads this parameter's own chunk first, then base.Read at the end.
                var chunk = reader.GetVersion("AC_FavoriteSettings");

                switch (chunk.major)
                {
                    case 1:
                        var type = reader.GetString("AC_FavoriteSettings_Type");
                        // The type is looked up from the full name Write stored; a name that does
                        // not resolve gives null here, and both that and a non-settings type end
                        // in InvalidCastException.
                        var settingsType = Type.GetType(type);
                        if (settingsType == null || !typeof(IGenericSettings).IsAssignableFrom(settingsType))
                            throw new InvalidCastException();
                        // Needs a public parameterless constructor; only the favorite name and
                        // index are restored, and every other setting keeps its default value.
                        mSettings = (IGenericSettings)Activator.CreateInstance(settingsType);
                        mSettings.Favorite = new SettingsFavoriteManaged()
                        {
                            Name = reader.GetString("AC_FavoriteSettings_Name"),
                            Index = reader.GetInt32("AC_FavoriteSettings_Index")
                        };
                        break;
                    default:
                        // Other major versions are skipped, leaving mSettings as it was before
                        // Read.
                        break;
                }
            }
            catch (Exception e)
            {
                // Any failure clears the settings first, so no half-built object remains.
                mSettings = null;

                // A NullReferenceException is swallowed and reading continues with base.Read;
                // every other exception propagates after mSettings is cleared.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // With no settings, only the base data is written, with no favorite chunk.
            if(mSettings != null)
            { 
                // The version comes from the settings object, and Read only handles major version
                // 1.
                writer.SetVersion("AC_FavoriteSettings", mSettings.Version);
                // Read resolves this full name back to a type, so renaming or moving a settings
                // class changes what saved files can restore.
                writer.SetString("AC_FavoriteSettings_Type", mSettings.GetType().FullName);
                writer.SetInt32("AC_FavoriteSettings_Index", mSettings.Favorite.Index);
                writer.SetString("AC_FavoriteSettings_Name", mSettings.Favorite.Name);
            }

            return base.Write(writer);
        }
    }
}
