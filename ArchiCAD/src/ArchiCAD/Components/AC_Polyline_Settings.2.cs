/*
 * Defines a Grasshopper settings component for polylines that records version 1.0.0 and saves it
 * under its own key. Write stores the version and then hands off to the base writer. Read lets the
 * base reader restore state first, then checks the stored major version. For version 1 it
 * reassigns the names, nicknames and descriptions of five inputs and one output from the resource
 * strings. The key string in Read and Write must stay identical, or Read will not find what Write
 * stored.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    public sealed class AC_Polyline_Settings : AC_SettingsComponent
    {
        public AC_Polyline_Settings() : base(Resources.Resources.AC_Polyline_Settings_Comp_Name, Resources.Resources.AC_Polyline_Settings_Comp_NickName, Resources.Resources.AC_Polyline_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
        {
            // This is the version Write saves. Major 1 is the only value Read's switch accepts, so
            // raising it needs a matching case there.
            mVersion = new GH_Version(1, 0, 0);
        }

        #region Methods

        /// <summary>
        /// General polyline settings icon shown on the canvas.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Settings_PolyLine_General;

        /// <summary>
        /// Grasshopper uses this fixed identity to match saved instances to this class, so it must
        /// not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A1DE8B0B-6C6D-41AB-BA77-50B84224019F}");

        public override bool Read(GH_IReader reader)
        {
            // If the base reader fails, the relabelling is skipped and false is returned.
            if (!base.Read(reader)) return false;

            try
            {
                // The lookup happens only after base.Read, so the label assignments below
                // overwrite whatever the base restored.
                GH_Version version = reader.GetVersion("AC_PolylineSettingsComponent");

                switch (version.major)
                {
                    // Major 1 expects at least five inputs and one output. Indexes 0 to 4 and
                    // output 0 are addressed directly, with no count check.
                    case 1:
                        Params.Input[0].Name = Resources.Resources.AC_Polyline_Settings_Comp_IParam1_Name;
                        // When the canvas full-names option is on, the nickname shows the full
                        // name instead of the short one. The same pattern repeats for every
                        // parameter below.
                        Params.Input[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Settings_Comp_IParam1_Name : Resources.Resources.AC_Polyline_Settings_Comp_IParam1_NickName;
                        Params.Input[0].Description = Resources.Resources.AC_Polyline_Settings_Comp_IParam1_Description;
                        Params.Input[1].Name = Resources.Resources.AC_Polyline_Settings_Comp_IParam2_Name;
                        Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Settings_Comp_IParam2_Name : Resources.Resources.AC_Polyline_Settings_Comp_IParam2_NickName;
                        Params.Input[1].Description = Resources.Resources.AC_Polyline_Settings_Comp_IParam2_Description;
                        Params.Input[2].Name = Resources.Resources.AC_Polyline_Settings_Comp_IParam3_Name;
                        Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Settings_Comp_IParam3_Name : Resources.Resources.AC_Polyline_Settings_Comp_IParam3_NickName;
                        Params.Input[2].Description = Resources.Resources.AC_Polyline_Settings_Comp_IParam3_Description;
                        // Inputs 3 and 4 take the shared settings names and nicknames but
                        // polyline-specific descriptions.
                        Params.Input[3].Name = Resources.Resources.AC_Settings_Comp_LineCategory_Name;
                        Params.Input[3].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_LineCategory_Name : Resources.Resources.AC_Settings_Comp_LineCategory_NickName;
                        Params.Input[3].Description = Resources.Resources.AC_Polyline_Settings_Comp_LineCategory_Description;
                        Params.Input[4].Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name;
                        Params.Input[4].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
                        Params.Input[4].Description = Resources.Resources.AC_Polyline_Settings_Comp_RenovationStatus_Description;
                        // The single output is relabelled the same way as the inputs.
                        Params.Output[0].Name = Resources.Resources.AC_Polyline_Settings_Comp_OParam1_Name;
                        Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Settings_Comp_OParam1_Name : Resources.Resources.AC_Polyline_Settings_Comp_OParam1_NickName;
                        Params.Output[0].Description = Resources.Resources.AC_Polyline_Settings_Comp_OParam1_Description;
                        break;
                    default:
                        // Any major version other than 1 lands here. This exception is not a
                        // NullReferenceException, so the catch below rethrows it to the caller.
                        throw new NotSupportedException();
                }
            }
            catch (Exception exc)
            {
                // The test compares the exact type, so only a NullReferenceException is absorbed.
                // In that case Read still returns true, keeping whatever labels were set before
                // the failure; every other exception propagates.
                if (exc.GetType() != typeof(NullReferenceException)) throw;
            }

            // Reached only when base.Read succeeded and no exception escaped.
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version is written before the base data, under the same key Read queries.
            writer.SetVersion("AC_PolylineSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion
    }
}
