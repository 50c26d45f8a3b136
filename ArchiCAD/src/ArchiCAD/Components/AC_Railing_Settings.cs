/*
 * Builds an Archicad railing settings object from optional Grasshopper inputs and outputs it
 * wrapped as a railing settings goo. SolveInstance starts from a fresh Base.AC_Railing_Settings.
 * It assigns segment, node, layer and home story directly from inputs 0 to 3, and routes property
 * settings, ID, structural function, position and renovation status through the object's
 * PropertySettingsManager. Any exception during this becomes an error message and a null output.
 * Write stores a version under the key "AC_RailingSettingsComponent" before the base data, and
 * Read checks that key's major number after the base data has loaded.
 */
using System;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Base;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Hidden settings component whose only per-instance state is the version it writes when saved;
    /// the output is rebuilt from scratch on every solve.
    /// </summary>
    public sealed class AC_Railing_Settings : AC_SettingsComponent
    {
        /// <summary>
        /// Set to 1.0.0 in the constructor and written by Write; Read does not compare against it,
        /// so it only affects what new files record.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return ArchiCAD.Resources.ImageResources.Settings_Railing;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{885D4396-FA15-406C-A15F-8185905C8DD7}"); }
        }

        /// <summary>
        /// Hidden exposure keeps the component off the Grasshopper toolbar, while existing
        /// documents can still load it by its GUID.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        public AC_Railing_Settings()
            : base(Resources.Resources.AC_Railing_Settings_Comp_Name,
                    Resources.Resources.AC_Railing_Settings_Comp_NickName,
                    Resources.Resources.AC_Railing_Settings_Comp_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Settings)
        {
            this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Registration order fixes the input indices that SolveInstance reads by number (segment 0
        /// through property settings 8), so inserting or reordering parameters here requires
        /// updating those GetData indices. Every input is optional, so an unconnected one just
        /// leaves the matching field at its default.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new PersistentParams.AC_Railing_Segment_Settings()
            {
                Name = Resources.Resources.AC_Railing_Settings_Comp_Segment_Param_Name,
                NickName = Resources.Resources.AC_Railing_Settings_Comp_Segment_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Settings_Comp_Segment_Param_Description,
                Optional = true
            });
            pManager.AddParameter(new PersistentParams.AC_Railing_Node_Settings()
            {
                Name = Resources.Resources.AC_Railing_Settings_Comp_Node_Param_Name,
                NickName = Resources.Resources.AC_Railing_Settings_Comp_Node_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Settings_Comp_Node_Param_Description,
                Optional = true
            });
            pManager.AddParameter(new PersistentParams.AC_Layer()
            {
                Name = Resources.Resources.AC_Railing_Settings_Comp_Layer_Param_Name,
                NickName = Resources.Resources.AC_Railing_Settings_Comp_Layer_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Settings_Comp_Layer_Param_Description,
                Optional = true
            });
            pManager.AddParameter(new PersistentParams.AC_StoryItem()
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Railing_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Railing_Settings_Comp_ID_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Railing_Settings_Comp_StructuralFunction_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Railing_Settings_Comp_Position_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Railing_Settings_Comp_RenovationStatus_Description,
                Optional = true
            });
            // Registered last, at index 8, even though SolveInstance reads it before indices 4 to
            // 7.
            pManager.AddParameter(new PersistentParams.AC_Property_Settings()
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                Optional = true
            });
        }

        /// <summary>
        /// The single output at index 0 receives either the assembled settings or null on failure.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new PersistentParams.AC_Railing_Settings()
            {
                Name = Resources.Resources.AC_Railing_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Railing_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Railing_Settings_Comp_OParam1_Description
            });
        }

        /// <summary>
        /// Each input is read in its own block, so the local name value can be reused with a
        /// different type each time.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                Base.AC_Railing_Settings railingSettings = new Base.AC_Railing_Settings();

                {
                    Types.AC_Railing_Segment_Settings value = null;
                    // GetData returns false when nothing is connected or the data cannot be read,
                    // in which case Segment keeps whatever the new object set up.
                    if (dataAccess.GetData(0, ref value))
                    {
                        railingSettings.Segment = value.Value;
                    }
                }

                {
                    Types.AC_Railing_Node_Settings value = null;
                    if (dataAccess.GetData(1, ref value))
                    {
                        railingSettings.Node = value.Value;
                    }
                }

                {
                    Types.AC_Layer value = null;
                    if (dataAccess.GetData(2, ref value))
                    {
                        railingSettings.Layer = value.Value;
                    }
                }

                {
                    Types.AC_StoryItem value = null;
                    if (dataAccess.GetData(3, ref value))
                    {
                        railingSettings.HomeStory = value.Value;
                    }
                }

                {
                    // Property settings from input 8 are added to the manager before the ID,
                    // structural function, position and renovation status calls, so this order of
                    // Add calls is the order the manager receives them in.
                    AC_PropertySettings value = null;
                    if (dataAccess.GetData(8, ref value))
                    {
                        // Added with model-element classification availability; this component
                        // passes no other availability value.
                        railingSettings.PropertySettingsManager.AddPropertySettings(value.Value, AC_ClassificationAvailability.AC_ClassificationAvailability_ModelElement);
                    }
                }

                {
                    GH_String value = null;
                    if (dataAccess.GetData(4, ref value))
                    {
                        railingSettings.PropertySettingsManager.AddId(value.Value);
                    }
                }

                {
                    GH_Integer value = null;
                    if (dataAccess.GetData(5, ref value))
                    {
                        // The integer is handed over unchanged; no range or enum check happens in
                        // this component, so an invalid value only fails if the manager rejects
                        // it.
                        railingSettings.PropertySettingsManager.AddStructuralFunction(value.Value);
                    }
                }

                {
                    GH_Integer value = null;
                    if (dataAccess.GetData(6, ref value))
                    {
                        railingSettings.PropertySettingsManager.AddPosition(value.Value);
                    }
                }

                {
                    GH_Integer value = null;
                    if (dataAccess.GetData(7, ref value))
                    {
                        railingSettings.PropertySettingsManager.AddRenovationStatus(value.Value);
                    }
                }

                // Reached only if no step above threw, so a partial object is never output.
                dataAccess.SetData(0, new Types.AC_Railing_Settings(railingSettings));
            }
            catch (Exception ex)
            {
                // The exception text is shown on the component as an error balloon instead of
                // escaping to the Grasshopper solver.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                // Setting null clears the output, so downstream components do not keep a stale
                // value from an earlier solve.
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// Base data is read first, so a base failure returns false without checking the version.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            if (!base.Read(reader))
            {
                return false;
            }

            try
            {
                // The key name must match the one used in Write for the version check to find the
                // stored value.
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_RailingSettingsComponent");
                // Major versions 1 and 2 are accepted even though this component writes 1.0.0; for
                // example, a stored 3.0.0 reaches the default case and throws
                // NotSupportedException.
                switch (version.major)
                {
                    case 1:
                    case 2:
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                // Only a NullReferenceException is swallowed, so reading succeeds when that is the
                // failure; NotSupportedException and any other exception are rethrown with their
                // original stack.
                if (ex.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }
            return true;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version is written before the base data, and the result of base.Write decides
            // the return value.
            writer.SetVersion("AC_RailingSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
