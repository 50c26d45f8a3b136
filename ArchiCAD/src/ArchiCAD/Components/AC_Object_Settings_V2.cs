/*
 * Builds an Object settings value from the library part handled by the GDL settings base plus
 * seven optional inputs: angle, layer, ID, structural function, position category, renovation
 * status and property settings. It is obsolete and hidden and writes version 2.0.0; when Read
 * finds a major version 1 stamp, ReadVersion_1_0 rebuilds the input list, inserting five inputs at
 * indices 2 to 6 when no more than two remain. FullNamesChanged, SolveInstance and
 * VariableParameterMaintenance all address inputs by fixed index, so they depend on the layout
 * RegisterInputParams sets up. The base class runs first in output registration, solving and
 * reading, and this class adds its own part after it.
 */
using System;

using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using Rhino;
using Rhino.Geometry;

using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;

using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;

using Object = ArchiCAD.Model.Settings.Object;

using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Components
{
    [Obsolete]
    public class AC_Object_Settings_V2 : AC_GDL_Settings
	{
		/// <summary>
		/// Version stamped by Write; Read looks only at the major number of what it finds.
		/// </summary>
		readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon { get { return Resources.ImageResources.Settings_Object_General; } }
		public override Guid ComponentGuid { get { return new Guid("{585F77E2-6AEC-4EF1-8357-638D701EBA3E}"); } }
		public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        public AC_Object_Settings_V2() : 
            base (AC_Resources.AC_Object_Settings_Comp_Use_Name, AC_Resources.AC_Object_Settings_Comp_Use_NickName, AC_Resources.AC_Object_Settings_Comp_Use_Description,
				AC_Resources.AC_ARCHICAD, AC_Resources.AC_Settings)
		{
			// Tells the shared GDL settings base which element type this component configures.
			mGDLType = AC_Elem_Type.Object;
            mVersion = new GH_Version(2, 0, 0);
        }

		/// <summary>
		/// Upgrades the input layout after a major version 1 stamp is read. Library-part inputs are
		/// unregistered first; if more than two inputs are still present the layout is left as it
		/// is, otherwise the five inputs are inserted after angle (0) and layer (1).
		/// </summary>
		void ReadVersion_1_0()
		{
			UnregisterLibPartParams ();

			if (Params.Input.Count > 2) { return; }

			// Captured before any input changes and handed to Params.Sync at the end, so the whole
			// restructure is reconciled in one step.
			GH_ComponentParamServer.IGH_SyncObject syncObj = Params.EmitSyncObject ();

            Param_String identifier = new Param_String
			{
				Name = AC_Resources.AC_Settings_Comp_ID_Name,
				NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_ID_Name : AC_Resources.AC_Settings_Comp_ID_NickName,
				Description = AC_Resources.AC_Object_Settings_Comp_ID_Description,
				Optional = true
			};
			// The explicit index puts each input in the same slot RegisterInputParams uses, which
			// SolveInstance reads by number.
			Params.RegisterInputParam(identifier, 2);

            Param_Integer structFunction = new Param_Integer
			{
				Name = AC_Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_StructuralFunction_Name : AC_Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = AC_Resources.AC_Object_Settings_Comp_StructuralFunction_Description,
				Optional = true
			};
			Params.RegisterInputParam(structFunction, 3);

            Param_Integer position = new Param_Integer
			{
				Name = AC_Resources.AC_Settings_Comp_Position_Name,
				NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_Position_Name : AC_Resources.AC_Settings_Comp_Position_NickName,
				Description = AC_Resources.AC_Object_Settings_Comp_Position_Description,
				Optional = true
			};
			Params.RegisterInputParam(position, 4);

            Param_Integer renovation = new Param_Integer
			{
				Name = AC_Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_RenovationStatus_Name : AC_Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = AC_Resources.AC_Object_Settings_Comp_RenovationStatus_Description,
				Optional = true
			};
			Params.RegisterInputParam(renovation, 5);

            PersistentParams.AC_Property_Settings props = new PersistentParams.AC_Property_Settings
			{
				Name = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Name : AC_Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional = true
			};
			Params.RegisterInputParam(props, 6);

			// Raised once after all five insertions, followed by the sync captured before the
			// changes.
			Params.OnParametersChanged();
			Params.Sync(syncObj);
		}

		#region IO overrides
		/// <summary>
		/// Reapplies the nicknames after the base update; it indexes inputs 0 through 6 and output
		/// 0 directly, so all seven inputs must exist when it runs.
		/// </summary>
		protected override void FullNamesChanged()
		{
			base.FullNamesChanged();

			Params.Input [0].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Object_Settings_Comp_IParam1_Name : AC_Resources.AC_Object_Settings_Comp_IParam1_NickName;
			Params.Output [0].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Object_Settings_Comp_OParam1_Name : AC_Resources.AC_Object_Settings_Comp_OParam1_NickName;
			Params.Input [1].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Object_Settings_Comp_IParam2_Name : AC_Resources.AC_Object_Settings_Comp_IParam2_NickName;
			Params.Input [2].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_ID_Name : AC_Resources.AC_Settings_Comp_ID_NickName;
			Params.Input [3].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_StructuralFunction_Name : AC_Resources.AC_Settings_Comp_StructuralFunction_NickName;
			Params.Input [4].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_Position_Name : AC_Resources.AC_Settings_Comp_Position_NickName;
			Params.Input [5].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_RenovationStatus_Name : AC_Resources.AC_Settings_Comp_RenovationStatus_NickName;
			Params.Input [6].NickName = CentralSettings.CanvasFullNames ? AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Name : AC_Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
		}

        /// <summary>
        /// Order defines the indices: 0 angle, 1 layer, 2 ID, 3 structural function, 4 position, 5
        /// renovation status, 6 property settings.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
            // Angle input in degrees by default; SolveInstance converts to radians only while
            // UseDegrees is still set.
            pManager.AddParameter(new Param_Number
			{ 
				Name = AC_Resources.AC_Object_Settings_Comp_IParam1_Name, NickName = AC_Resources.AC_Object_Settings_Comp_IParam1_NickName, Description = AC_Resources.AC_Object_Settings_Comp_IParam1_Description,
				AngleParameter = true, UseDegrees = true, Optional = true
			});
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer
			{
				Name = AC_Resources.AC_Object_Settings_Comp_IParam2_Name, NickName = AC_Resources.AC_Object_Settings_Comp_IParam2_NickName, Description = AC_Resources.AC_Object_Settings_Comp_IParam2_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_String
			{
				Name = AC_Resources.AC_Settings_Comp_ID_Name, NickName = AC_Resources.AC_Settings_Comp_ID_NickName, Description = AC_Resources.AC_Object_Settings_Comp_ID_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{ 
				Name = AC_Resources.AC_Settings_Comp_StructuralFunction_Name, NickName = AC_Resources.AC_Settings_Comp_StructuralFunction_NickName, Description = AC_Resources.AC_Object_Settings_Comp_StructuralFunction_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer 
			{ 
				Name = AC_Resources.AC_Settings_Comp_Position_Name, NickName = AC_Resources.AC_Settings_Comp_Position_NickName, Description = AC_Resources.AC_Object_Settings_Comp_Position_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer 
			{ 
				Name = AC_Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = AC_Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = AC_Resources.AC_Object_Settings_Comp_RenovationStatus_Description,
				Optional = true
			});
            pManager.AddParameter(new PersistentParams.AC_Property_Settings 
            { 
				Name = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_NickName, Description = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Object
			{
				Name = AC_Resources.AC_Object_Settings_Comp_OParam1_Name, NickName = AC_Resources.AC_Object_Settings_Comp_OParam1_NickName, Description = AC_Resources.AC_Object_Settings_Comp_OParam1_Description
			});

			// The Object output is added before the base outputs, so it is output 0, the one
			// SolveInstance writes.
			base.RegisterOutputParams (pManager);
		}

        protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				Object settings = new Object();

				// The base solve runs first, and mLibPart is read only after it, so the settings
				// get whatever library part the base left in that field.
				base.SolveInstance (dataAccess);
				settings.LibPart = mLibPart;

                GH_Number angle = null;
				if (dataAccess.GetData(0, ref angle))
				{
					// The user can switch this input to radians, so the conversion depends on
					// UseDegrees: 90 entered in degrees becomes π/2 ≈ 1.5708, while 1.5708 entered
					// in radians passes through unchanged.
					double ang = ((Param_Number)Params.Input[0]).UseDegrees ? RhinoMath.ToRadians(angle.Value) : angle.Value;
					settings.Angle = ang;
				}
                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(1, ref layer))
				{
					settings.Layer = layer.Value;
				}
				GH_String id = null;
				if (dataAccess.GetData(2, ref id))
				{
					settings.Id = id.Value;
				}
				GH_Integer structFunct = null;
				if (dataAccess.GetData(3, ref structFunct))
                {
					settings.StructuralFunction = structFunct.Value;
				}
				GH_Integer posCateg = null;
				if (dataAccess.GetData(4, ref posCateg))
				{
					settings.PositionCategory = posCateg.Value;
				}
				GH_Integer renStat = null;
				if (dataAccess.GetData(5, ref renStat))
				{
					settings.RenovationStatus = renStat.Value;
				}
				AC_PropertySettings props = null;
				if (dataAccess.GetData(6, ref props))
				{
					settings.PropertySettings = props.Value;
				}

				dataAccess.SetData(0, settings);
			}
			catch (Exception e)
			{
				// On any exception the message is shown as an error and output 0 is set to null
				// rather than a partly filled Object.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                dataAccess.SetData(0, null);
            }
		}
        #endregion

        #region I/O

        public override bool Read(GH_IReader reader)
		{
			try
			{
				// Base data is read first and its return value is ignored; success depends only on
				// whether the version lookup below throws.
				base.Read(reader);

				// Only major version 1 triggers the input upgrade; a 2.x stamp leaves the loaded
				// inputs unchanged.
				GH_Version version = reader.GetVersion("AC_ObjectSettingsComponent");
				if (version.major == 1) ReadVersion_1_0 ();
			}
			catch (NullReferenceException) { return false; }
			return true;
		}
		/// <summary>
		/// After the base maintenance runs, input 0 is flagged as an angle again so the flag holds
		/// whatever the base changed; the cast expects input 0 to be a Param_Number.
		/// </summary>
		public override void VariableParameterMaintenance()
		{
			base.VariableParameterMaintenance ();

            ((Param_Number)Params.Input[0]).AngleParameter = true;
		}
		public override bool Write(GH_IWriter writer)
		{
			// Stamps 2.0.0 under the key Read checks, then passes to the base writer.
			writer.SetVersion("AC_ObjectSettingsComponent", mVersion);
			return base.Write(writer);
		}
        #endregion
    }
}
