/*
 * Builds an ARCHICAD window settings value from optional Grasshopper inputs and sends it to output
 * 0. Each solve first runs the inherited SolveInstance, then clones mLibPart into a fresh result
 * and applies sill height, anchor point and property settings. A supplied property settings object
 * is copied first, and the ID, structural function, position and renovation inputs then overwrite
 * single fields of that copy. Read and Write handle a version tag stored under the same key before
 * deferring to the base archive logic.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Geometry.SpatialTrees;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Expressions;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.GUI.HTML;

using GH_IO.Serialization;
using GH_IO.Types;

using Rhino;
using Rhino.Geometry;
using Rhino.Collections;
using Rhino.DocObjects;

using Grasshopper;

// $codepro.audit.disable explicitThisExpressionReview, memberVisibility
namespace PelbeRen.ArchiCADSettings
{
	/// <summary>
	/// Inputs are addressed by index, fixed by registration order: 0 sill height, 1 anchor point, 2
	/// ID, 3 structural function, 4 position, 5 renovation, 6 property settings. SolveInstance and
	/// FullNamesChanged rely on these indices, so reordering registrations requires matching
	/// changes in both.
	/// </summary>
	public class AC_WindowSettingsComponent : AC_GDLSettingsComponent
	{
		/// <summary>
		/// Returns the custom icon of this particular settings's component.
		/// </summary>
		protected override System.Drawing.Bitmap Icon =>
			Resources.Resources.Settings_Window_General;

		/// <summary>
		/// The GUID of the component within the project
		/// </summary>
		public override Guid ComponentGuid => new Guid("{C1E22FE2-80EC-46A7-B81E-D50F2A1FF967}");

		/// <summary>
		/// The libpart's type of this component.
		/// </summary>
		// $codepro.audit.disable unnecessaryDeclaration
		protected override API_ElemTypeID LibPartType => API_ElemTypeID.API_WindowID;
        /// <summary>
        /// The offset from the component's bottom where the first parameter will be shown on the canvas
        /// </summary>
        // $codepro.audit.disable unnecessaryDeclaration
        protected override int ParamOffsetToBottom => 0;

		/// <summary>
		/// Version 1.0.0 is what Write stores under the "AC_WindowSettingsComponent" key and what
		/// Read looks up under that same key.
		/// </summary>
		private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        /// <summary>
        /// Component constructor, using the corresponding category icon, component icon, positioning in the toolbar and name.
        /// </summary>
        public AC_WindowSettingsComponent() : base(Resources.Resources.AC_WindowSettings_TypeDescription_Window_Settings, Resources.Resources.AC_WindowSettingsComponent_AC_WindowSettingsComponent_WindowSet, Resources.Resources.AC_WindowSettingsComponent_AC_WindowSettingsComponent_Define_Settings_of_ARCHICAD_Window, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
		{
        }

		/// <summary>
		/// Input parameter registration method.
		/// </summary>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Input 0; because it is optional, a missing value leaves the sill height of the new
            // WindowSettings untouched.
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_Sill_Height,
                NickName = Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_SH,
                Description = Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_Sill_Height__vertical_position_from_the_Wall_base__of_ARCHICAD_Window,
                Optional = true
            });
            // Input 1; any value is accepted here, and SolveInstance rejects everything except -1,
            // 0 and 1.
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_Anchor_Point,
                NickName = Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_AP,
                Description = Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_,
                Optional = true
            });


            // Inputs 2 to 5 are registered in this order; SolveInstance reads them as ID (2),
            // structural function (3), position (4) and renovation (5).
            pManager.AddParameter(new Param_String { Name = Resources.Resources.PropertySettings_InputParam_ID_Name, NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName, Description = Resources.Resources.PropertySettings_InputParam_ID_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_Structural_Name, NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName, Description = Resources.Resources.PropertySettings_InputParam_Structural_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_Position_Name, NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName, Description = Resources.Resources.PropertySettings_InputParam_Position_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name, NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName, Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description, Optional = true });

			// Input 6 is registered last but read before inputs 2 to 5, so it only supplies the
			// starting values that those inputs may override.
			pManager.AddParameter(new PropertySettingsParameter { Name = Resources.Resources.PropertySettingsParameter_Name, NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName, Description = Resources.Resources.PropertySettings_InputParam_Property_Description, Optional = true });
        }

        /// <summary>
        /// Output parameter registration method.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Registered before the base outputs, so the window settings always sit at output
            // index 0, the index SolveInstance and FullNamesChanged use.
            pManager.AddParameter(new AC_WindowSettingsParam { Name = Resources.Resources.AC_WindowSettings_TypeDescription_Window_Settings, NickName = Resources.Resources.AC_WindowSettingsComponent_RegisterOutputParams_S, Description = Resources.Resources.AC_WindowSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Window_Settings });
			base.RegisterOutputParams(pManager);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // A new result object is built on every solve, so values set here never reach results
            // passed on by earlier solves.
            var resultParam = new AC_WindowSettings(new WindowSettings());

            // Must run before the next line, which reads mLibPart after this call.
            base.SolveInstance(DA);

            resultParam.Value.LibPart = mLibPart.Clone();

            GH_Number I_SillHeight = null;
            if (DA.GetData(0, ref I_SillHeight))
            {
                // The Grasshopper number is passed through Utility.Geometry.Convert_ToAC before
                // being stored as the sill height.
                resultParam.Value.SillHeight = Utility.Geometry.Convert_ToAC(I_SillHeight.Value);
            }

            GH_Integer I_AnchorPoint = null;
            if (DA.GetData(1, ref I_AnchorPoint))
            {
                // Only -1, 0 and 1 pass. For example, 2 adds an error message, sets output 0 to
                // null and returns, so inputs 2 to 6 are never read.
                if (I_AnchorPoint.Value != -1 && I_AnchorPoint.Value != 0 && I_AnchorPoint.Value != 1)
                {
                    this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.AC_WindowSettingsComponent_SolveInstance_Invalid_Anchor_Point_value__Must_be__1__0_or_1_);
                    DA.SetData(0, null);
                    return;
                }

                resultParam.Value.AnchorPoint = I_AnchorPoint.Value;
            }

            // An empty settings object is the default when input 6 has no data, so the field
            // writes below always have a target.
            resultParam.Value.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();
			PropertySettingsParamType I_PropertySettings = null;
			if (DA.GetData(6, ref I_PropertySettings))
			{
				// The incoming object is copied, so the field writes below leave the object held
				// by the upstream parameter unchanged.
				resultParam.Value.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(I_PropertySettings.Value);
			}

			// Reading inputs 2 to 5 after input 6 is what lets these individual values override
			// fields of a supplied property settings object.
			GH_String I_ID = null;
			if (DA.GetData(2, ref I_ID))
			{
				resultParam.Value.PropertySettings.ID = I_ID.Value;
			}

			GH_Integer I_StructuralFunction = null;
			if (DA.GetData(3, ref I_StructuralFunction))
			{
				// Accepts 0, 1 or 2 inclusive. Unlike the anchor point check, an invalid value
				// throws instead of adding a runtime message and returning.
				if (I_StructuralFunction.Value < 0 || I_StructuralFunction.Value > 2)
				{
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
				}
				// The cast to short cannot overflow because the range check above limits the value
				// to 0 through 2.
				resultParam.Value.PropertySettings.StructuralFunction = (short)I_StructuralFunction.Value;
			}

			GH_Integer I_Position = null;
			if (DA.GetData(4, ref I_Position))
			{
				// Same 0 to 2 rule as structural function; for example, 3 throws before the
				// position field is written.
				if (I_Position.Value < 0 || I_Position.Value > 2)
				{
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
				}
				resultParam.Value.PropertySettings.Position = (short)I_Position.Value;
			}

			GH_Integer I_Renovation = null;
			if (DA.GetData(5, ref I_Renovation))
			{
				// Same 0 to 2 rule; an out-of-range renovation value throws, so no output is set.
				if (I_Renovation.Value < 0 || I_Renovation.Value > 2)
				{
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}
				resultParam.Value.PropertySettings.Renovation = (short)I_Renovation.Value;
			}

			// Reached only when no check above returned early or threw, so output 0 gets a fully
			// populated result.
			DA.SetData(0, resultParam);
        }


        /// <summary>
        /// Called when the full names setting of Grasshopper is changed. Updates the inputs
        /// </summary>
        protected override void FullNamesChanged()
        {
            base.FullNamesChanged();
            // Toggles inputs 0 and 1 and output 0 between their full names and short nicknames;
            // these indices must match the registration order.
            Params.Input[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_Sill_Height : Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_SH;
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_Anchor_Point : Resources.Resources.AC_WindowSettingsComponent_RegisterInputParams_AP;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_WindowSettings_TypeDescription_Window_Settings : Resources.Resources.AC_WindowSettingsComponent_RegisterOutputParams_S;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_Version componentVersion = default(GH_Version);
                // The key must match the one written in Write; when no version entry is found,
                // reading goes straight on to base.Read.
                if (reader.TryGetVersion("AC_WindowSettingsComponent", ref componentVersion)) 
                {
                    var major = componentVersion.major;
                    // here you can use componentVersion.major, .minor and .build to add backward compatibility
                }
            }
            catch (Exception e)
            {
                // Only a NullReferenceException is tolerated and falls through to base.Read. Any
                // other exception is rethrown with its original stack trace.
                if (e.GetType() != typeof(NullReferenceException)) throw;
                // Old project, fall through to normal read
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Overridden to save custom version
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Stores the component version under the same key that Read queries, before the base
            // class writes its own data.
            writer.SetVersion("AC_WindowSettingsComponent", this.mVersion);
            return base.Write(writer);
        }

        public override void VariableParameterMaintenance()
        {
        }
    }
}
