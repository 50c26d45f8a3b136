/*
 * Builds door settings from optional inputs: sill height, anchor point, ID, structural function,
 * position, renovation and a property settings object. SolveInstance first runs the base
 * component, then copies its library part, then lays the inputs over it. Property settings start
 * as a copy of the incoming object, or as a new one when there is none. The ID, structural
 * function, position and renovation inputs then overwrite the matching fields. Out-of-range
 * integers throw, and the exception is reported as an error with a null output. Write and Read
 * keep a version entry for the component.
 */
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using System;
using System.Drawing;
using PelbeRen.ArchiCADSettings;
using GrassHopperConnection;
using Utility;

namespace PelbeRen.ArchiCADSettings
{
	public class AC_DoorSettingsComponent : AC_GDLSettingsComponent
	{
		protected override Bitmap Icon
		{
			get
			{
				return Resources.Resources.Settings_Door_General;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				return new Guid("{9BCE3947-3E18-4E11-95F9-AE251E46D1AB}");
			}
		}

		protected override API_ElemTypeID LibPartType
		{
			get
			{
				return API_ElemTypeID.API_DoorID;
			}
		}

		protected override int ParamOffsetToBottom
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The version that Write stores under the key "AC_DoorSettingsComponent" and that Read
		/// checks.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);


		public AC_DoorSettingsComponent()
			: base(Resources.Resources.AC_DoorSettings_TypeDescription_Door_Settings,
				   Resources.Resources.AC_DoorSettingsComponent_AC_DoorSettingsComponent_DoorSet,
				   Resources.Resources.AC_DoorSettingsComponent_AC_DoorSettingsComponent_Define_Settings_of_ARCHICAD_Door,
				   Resources.Resources.AC_ARCHICAD,
				   Resources.Resources.AC_Settings)
		{
		}


		/// <summary>
		/// Registers all the input parameters for this component.
		/// </summary>
		/// <param name="pManager">The parameter manager for this component</param>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The order of registration fixes the indices used in SolveInstance: 0 sill height, 1
			// anchor point, 2 ID, 3 structural function, 4 position, 5 renovation, 6 property
			// settings. Reordering here means updating those GetData indices and FullNamesChanged.
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_Sill_Height,
				NickName = Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_SH,
				Description = Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_Sill_Height__vertical_position_from_the_Wall_base__of_ARCHICAD_Door,
				Optional = true
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_Anchor_Point,
				NickName = Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_AP,
				Description = Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_,
				Optional = true
			});
			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
				Optional = true
			});
			pManager.AddParameter(new PropertySettingsParameter
			{
				Name = Resources.Resources.PropertySettingsParameter_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
				Optional = true
			});
		}

		/// <summary>
		/// Registers all the output parameters for this component.
		/// </summary>
		/// <param name="pManager">the output parameters for this component</param>
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// The door settings are added before the base outputs so that they sit at index 0,
			// which SolveInstance and FullNamesChanged rely on.
			pManager.AddParameter(new AC_DoorSettingsParam(),
								  Resources.Resources.AC_DoorSettings_TypeDescription_Door_Settings,
								  Resources.Resources.AC_DoorSettingsComponent_RegisterOutputParams_S,
								  Resources.Resources.AC_DoorSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Door_Settings,
								  GH_ParamAccess.item);

			base.RegisterOutputParams(pManager);
		}


		protected override void SolveInstance(IGH_DataAccess DA)
		{
			try
			{
				var doorSettings = new DoorSettings();

				// mLibPart is read just after this call, so the base solve must run first. A clone
				// is stored rather than the field itself.
				base.SolveInstance(DA);
				doorSettings.LibPart = mLibPart.Clone();
				GH_Number GHDouble = null;
				if (DA.GetData(0, ref GHDouble))
				{
					doorSettings.SillHeight = ((double)GHDouble.Value).Convert_ToAC();
				}
				GH_Integer GHInt = null;
				// Only -1, 0 and 1 are accepted. A value of 2, for example, throws, and the
				// component then outputs null.
				if (DA.GetData(1, ref GHInt))
				{
					if (GHInt.Value != -1 &&
						GHInt.Value != 0 &&
						GHInt.Value != 1)
					{
						throw new Exception(Resources.Resources.AC_DoorSettingsComponent_SolveInstance_Invalid_Anchor_Point_value__Must_be__1__0_or_1_);
					}
					doorSettings.AnchorPoint = GHInt.Value;
				}

				// A fresh object is created first so that the ID and integer inputs can still be
				// applied when input 6 is empty.
				doorSettings.PropertySettings = new PropertySettingsManaged();
				PropertySettingsParamType propertySettings = null;
				if (DA.GetData(6, ref propertySettings))
				{
					// This stores a copy of the incoming object, so the setters below leave the
					// upstream object unchanged.
					doorSettings.PropertySettings = new PropertySettingsManaged(propertySettings.Value);
				}

				GH_String GHString = null;
				// Inputs 2 to 5 are applied after the property settings object is copied, so they
				// override its fields.
				if (DA.GetData(2, ref GHString))
				{
					doorSettings.PropertySettings.ID = GHString.Value;
				}
				// GHInt is reused from the anchor point. When input 3 has no data, GetData returns
				// false and the old value is not applied. Only 0 to 2 is accepted, so 3 throws.
				if (DA.GetData(3, ref GHInt))
				{
					if (GHInt.Value < 0 ||
						GHInt.Value > 2)
					{
						throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
					}
					doorSettings.PropertySettings.StructuralFunction = (short)GHInt.Value;
				}
				// Same 0 to 2 range as the structural function.
				if (DA.GetData(4, ref GHInt))
				{
					if (GHInt.Value < 0 ||
						GHInt.Value > 2)
					{
						throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
					}
					doorSettings.PropertySettings.Position = (short)GHInt.Value;
				}
				// Same 0 to 2 range. A value of -1, for example, throws.
				if (DA.GetData(5, ref GHInt))
				{
					if (GHInt.Value < 0 ||
						GHInt.Value > 2)
					{
						throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
					}
					doorSettings.PropertySettings.Renovation = (short)GHInt.Value;
				}


				DA.SetData(0, new AC_DoorSettings(doorSettings));
			}
			catch (Exception ex)
			{
				// Every failure, including the range checks above, becomes an error message on the
				// component, and output 0 is cleared to null.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
				DA.SetData(0, null);
			}
		}

		protected override void FullNamesChanged()
		{
			base.FullNamesChanged();

			// Switches between full names and short nicknames according to the canvas setting, for
			// the first two inputs and the output.
			Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_Sill_Height : Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_SH;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_Anchor_Point : Resources.Resources.AC_DoorSettingsComponent_RegisterInputParams_AP;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_DoorSettings_TypeDescription_Door_Settings : Resources.Resources.AC_DoorSettingsComponent_RegisterOutputParams_S;
		}

		public override bool Write(GH_IWriter writer)
		{
			// This key must match the one that Read looks up.
			writer.SetVersion("AC_DoorSettingsComponent", mVersion);

			return base.Write(writer);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = reader.GetVersion("AC_DoorSettingsComponent");
				// Version 1 has no extra data to read. A NullReferenceException is ignored, and
				// base.Read always runs afterwards.
				switch (version.major)
				{
					case 1:
						break;
				}
			}
			catch (NullReferenceException)
			{
			}

			return base.Read(reader);
		}
	}
}
