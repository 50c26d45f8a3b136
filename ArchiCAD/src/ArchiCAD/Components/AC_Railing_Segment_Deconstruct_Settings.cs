/*
 * Defines a hidden Grasshopper component that takes one railing segment settings object and splits
 * it into nineteen separate outputs. The outputs are pattern distribution, division, origin and
 * maximum length; height and vertical offset; slanting and skewing angles; skewing option;
 * reference line location and offset; the toprail, handrail and rail settings; the pattern's inner
 * post, baluster set and panel settings; and the property settings with their ID.
 * RegisterOutputParams fixes the output order and SolveInstance writes each value by index, so the
 * two must stay aligned. Write stores a version entry under a fixed key, and Read checks for that
 * key before handing off to the base class.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;

// *** System-IGH Type transition
using AC_RailingSegment_Settings = ArchiCAD.Types.AC_Railing_Segment_Settings;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Railing Settings
    /// </summary>
    public sealed class AC_Railing_Segment_Deconstruct_Settings: AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version written into saved files by Write; being readonly, it can only be set in the
        /// constructor, where it is fixed at 1.0.0.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.ErrorIcon;

        /// <summary>
        /// Fixed identifier that Grasshopper uses to match saved instances to this class; changing
        /// it stops existing definitions from resolving to this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C7C75757-DC75-4827-A833-E9F8E14F75B9}");

        /// <summary>
        /// Hidden exposure keeps the component out of the toolbar panels.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;


        #region Constructors
        /// <summary>
        /// Public Constructor
        /// </summary>
        public AC_Railing_Segment_Deconstruct_Settings()
            : base(Resources.Resources.AC_Decons_Railing_Segment_Settings_Comp_Name,
                  Resources.Resources.AC_Decons_Railing_Segment_Settings_Comp_NickName,
                  Resources.Resources.AC_Decons_Railing_Segment_Settings_Comp_Description,
                  Resources.Resources.AC_ARCHICAD,
                  Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }
        #endregion

        #region Input and Output
        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The single input is the settings object to split, which SolveInstance reads at index
            // 0.
            pManager.AddParameter(new AC_Railing_Settings()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Railing_Segment_Settings_Comp_IParams1_Description
            });
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output indices follow registration order, starting at 0 here, and SolveInstance
            // writes to them by number. Inserting, removing or reordering a parameter therefore
            // requires renumbering every SetData call after it.
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Description
            });

            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Description
            });

            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Description
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Max_Length_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Max_Length_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Max_Length_Param_Description
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Description
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Description
            });

            // Both angle outputs start in degrees; the user can switch UseDegrees off on the
            // output, and SolveInstance reads that flag on every run to decide whether to convert.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Description,
                AngleParameter = true,
                UseDegrees = true
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Description,
                AngleParameter = true,
                UseDegrees = true
            });

            pManager.AddParameter(new Param_Boolean()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Description
            });

            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Description
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Description
            });

            pManager.AddParameter(new AC_Railing_Toprail_Settings()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Description
            });

            pManager.AddParameter(new AC_Railing_Handrail_Settings()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Description
            });

            pManager.AddParameter(new AC_Railing_Rail_Settings()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Description
            });

            pManager.AddParameter(new AC_Railing_InnerPost_Settings()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Description
            });

            pManager.AddParameter(new AC_Railing_BalusterSet_Settings()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Description
            });

            pManager.AddParameter(new AC_Railing_Panel_Settings()
            {
                Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Name,
                NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Nickname,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Description
            });

            // Outputs 17 and 18 are only filled when the segment has property settings; otherwise
            // they stay empty for that solution.
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_ID_Description
            });

            pManager.AddParameter(new AC_Property_Settings()
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }
        #endregion

        #region Solution
        /// <summary>
        /// This is the method that actually does the work
        /// </summary>
        /// <param name="dataAccess"></param>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                AC_RailingSegment_Settings rs = null;
                // No data on input 0 ends the solution with every output left empty and no message
                // added.
                if (!dataAccess.GetData(0, ref rs))
                {
                    return;
                }
                // An invalid settings object is likewise dropped silently, leaving all nineteen
                // outputs empty.
                if (!rs.IsValid)
                {
                    return;
                }

                // Pattern-derived outputs (0 to 3 and 14 to 16) each check for a missing pattern
                // and emit null instead of dereferencing it. The casts to nullable types give both
                // branches of each conditional one shared type.
                dataAccess.SetData(0,
                    (rs.Value.Pattern == null) ? null : rs.Value.Pattern.DistributionName);
                dataAccess.SetData(1,
                    (rs.Value.Pattern == null) ? (int?)null : rs.Value.Pattern.PatternDivision);
                dataAccess.SetData(2,
                    (rs.Value.Pattern == null) ? (int?)null : rs.Value.Pattern.PatternOrigin);
                dataAccess.SetData(3,
                    (rs.Value.Pattern == null) ? (double?)null : rs.Value.Pattern.MaxLength);
                dataAccess.SetData(4, rs.Value.Height);
                dataAccess.SetData(5, rs.Value.VerticalOffset);
                // UseDegrees is read from the output parameter at solve time, so toggling it in
                // the interface changes the emitted number. With the flag on, the stored angle
                // goes through AC_Utility.Math.ToDegrees; with it off, the stored value passes
                // through unchanged.
                dataAccess.SetData(6,
                    ((Param_Number)Params.Output[6]).UseDegrees
                        ? AC_Utility.Math.ToDegrees(rs.Value.SlantingAngle) : rs.Value.SlantingAngle);
                dataAccess.SetData(7,
                    ((Param_Number)Params.Output[7]).UseDegrees
                        ? AC_Utility.Math.ToDegrees(rs.Value.SkewingAngle) : rs.Value.SkewingAngle);
                // Skewing option, reference line location and offset are passed on as stored, with
                // no unit conversion, unlike the two angle outputs above.
                dataAccess.SetData(8, rs.Value.SkewingOption);
                dataAccess.SetData(9, rs.Value.ReflineLocation);
                dataAccess.SetData(10, rs.Value.ReflineOffset);
                // Toprail, handrail and rail settings come straight from the segment and are
                // emitted even without a pattern, while inner post, baluster set and panel are
                // read from the pattern below.
                dataAccess.SetData(11, rs.Value.Toprail);
                dataAccess.SetData(12, rs.Value.Handrail);
                dataAccess.SetData(13, rs.Value.Rail);
                dataAccess.SetData(14,
                    (rs.Value.Pattern == null) ? null : rs.Value.Pattern.InnerPost);
                dataAccess.SetData(15,
                    (rs.Value.Pattern == null) ? null : rs.Value.Pattern.BalusterSet);
                dataAccess.SetData(16,
                    (rs.Value.Pattern == null) ? null : rs.Value.Pattern.Panel);
                // The ID and a new wrapper around the property settings are taken from the same
                // object, so they are written together or not at all.
                if (rs.Value.PropertySettingsManager.PropertySettings != null)
                {
                    dataAccess.SetData(17, rs.Value.PropertySettingsManager.PropertySettings.Id);
                    dataAccess.SetData(18, new Types.AC_PropertySettings(
                        rs.Value.PropertySettingsManager.PropertySettings));
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while extracting values becomes an error message on the
                // component instead of propagating to the Grasshopper solver.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
            }
        }
        #endregion

        #region I/O
        /// <summary>
        /// Read and check the version number.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The returned version is discarded. This call only tests whether the key is
                // present.
                reader.GetVersion("AC_RailingSegmentDeconsSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // A file without the version entry still loads through base.Read.
                return base.Read(reader);
            }
            // When the key is present, loading continues exactly as in the catch branch; the check
            // changes nothing about what base.Read receives.
            return base.Read(reader);
        }

        /// <summary>
        /// Write the current version number
        /// </summary>
        /// <param name="writer"></param>
        /// <returns></returns>
        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read looks for; the version entry is written before the
            // base class writes its own data.
            writer.SetVersion("AC_RailingSegmentDeconsSettingsComponent", mVersion);
            return base.Write(writer);
        }
        #endregion
    }
}
