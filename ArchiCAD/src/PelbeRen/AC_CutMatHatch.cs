/*
 * Builds ARCHICAD hatch settings for the cut fill building-material variant, as one of the
 * sub-component states the hatch settings component switches between. The constructor registers
 * ten optional inputs with a building material in place of a fill pattern, plus one settings
 * output. SolveInstance reads the inputs by the same positions they were registered in, rejects
 * attribute inputs that are not valid, and emits one AC_HatchSettings. The input layout from index
 * 1 onward matches AC_CutHatch.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
	/// <summary>
	/// A new instance is created whenever the cut building material entry is chosen in the hatch
	/// settings component menu.
	/// </summary>
	internal sealed class AC_CutMatHatch : AC_SubComponent
	{
		public override Guid Guid
		{
			get { return new Guid("{76390289-6204-4B89-916D-065980BB539D}"); }
		}

		public override System.Drawing.Bitmap Icon
		{
			get { return Resources.Resources.Settings_Hatch_CutBuildingMaterial; }
		}

		public override string Name
		{
			get { return Resources.Resources.AC_CutMatHatch_Name_Fill_Settings_Material; }
		}

		public override string NickName
		{
			get { return Resources.Resources.AC_CutMatHatch_NickName_FillSetM; }
		}

		public override string Description
		{
			get { return Resources.Resources.AC_CutMatHatch_Description_Define_Settings_of_ARCHICAD_Cut_Fill___Building_Material; }
		}

		#region Constructors

		/// <summary>
		/// Input order fixes the indices SolveInstance uses: 0 building material, 1 show outline, 2
		/// outline type, 3 outline pen, 4 foreground pen, 5 background pen, 6 show area text, 7
		/// layer, 8 ID, 9 renovation. Inserting or reordering a registration shifts every later
		/// index.
		/// </summary>
		public AC_CutMatHatch()
		{
			// Input Parameters *******************************************************************
			RegisterInputParam(new AC_BuildingMaterialPersistentParam()
			{
				Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
				NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
				Description = Resources.Resources.AC_CutMatHatch_AC_CutMatHatch_Building_Material_of_ARCHICAD_Fill_,
				Optional = true
			});

			#region Show Outline

			{
				Param_Boolean param = new Param_Boolean
				{
					Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Show_Outline,
					NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_O_,
					Description = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_,
					Optional = true
				};
				RegisterInputParam(param);
			}

			#endregion

			RegisterInputParam(new AC_LineTypePersistentParam()
			{
				Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Type,
				NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_OT,
				Description = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Type_of_ARCHICAD_Fill_,
				Optional = true
			});
			RegisterInputParam(new AC_PenPersistentParam()
			{
				Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Pen,
				NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_OP,
				Description = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Pen_of_ARCHICAD_Fill_,
				Optional = true
			});
			RegisterInputParam(new AC_PenPersistentParam()
			{
				Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen,
				NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_FP,
				Description = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen_of_ARCHICAD_Fill_,
				Optional = true
			});
			RegisterInputParam(new AC_PenPersistentParam()
			{
				Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Background_Pen,
				NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_BP,
				Description = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Background_Pen_of_ARCHICAD_Fill_,
				Optional = true
			});

			#region Area

			{
				Param_Boolean param = new Param_Boolean
				{
					Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Show_Area_Text,
					NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_A_,
					Description = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_,
					Optional = true
				};
				RegisterInputParam(param);
			}

			#endregion

			RegisterInputParam(new AC_LayerPersistentParam()
			{
				Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Layer,
				NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Ly,
				Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
				Optional = true
			});

			{
				Param_String param = new Param_String
				{
					Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
					NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
					Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
					Optional = true
				};
				RegisterInputParam(param);
			}

			{
				// Only the parameter type is declared here; SolveInstance is what restricts the
				// value to 0 through 2.
				Param_Integer param = new Param_Integer
				{
					Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
					NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
					Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
					Optional = true
				};
				RegisterInputParam(param);
			}

			// Output Parameters ******************************************************************
			RegisterOutputParam(new AC_HatchSettingsParam
			{
				Name = Resources.Resources.AC_HatchSettingsComponent_FullNamesChanged_Hatch_Settings,
				NickName = Resources.Resources.AC_HatchSettingsComponent_FullNamesChanged_S,
				Description = Resources.Resources.AC_HatchSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Hatch_Settings
			});
		}
		#endregion

		/// <summary>
		/// Gathers the inputs into one HatchSettings. Absent inputs leave their members at the
		/// HatchSettings defaults, and present-but-invalid attributes throw before anything is
		/// written to the output.
		/// </summary>
		public override void SolveInstance(IGH_DataAccess DA)
		{
			HatchSettings settings = new HatchSettings();

			#region Input Parameters

			// The one fixed value for this variant; unlike AC_CutHatch, Determination is not
			// assigned here and no FillPattern is read.
			settings.FillType = 1;

			AC_BuildingMaterial inBuildingMaterial = null;
			if (DA.GetData(0, ref inBuildingMaterial))
			{
				// A building material that arrives but is not valid stops the solve with the
				// missing-material message rather than being ignored.
				if (inBuildingMaterial.Value.IsValid)
				{
					settings.BuildingMaterial = inBuildingMaterial.Value;
				}
				else
				{
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
				}
			}

			#region Show Outline

			GH_Boolean showOutlineValue = null;
			if (DA.GetData(1, ref showOutlineValue))
			{
				settings.ShowOutline = showOutlineValue.Value;
			}

			#endregion

			// The outline type gets the same validity check as the building material and throws
			// its own message when invalid.
			AC_LineType inOutlineType = null;
			if (DA.GetData(2, ref inOutlineType))
			{
				if (inOutlineType.Value.IsValid)
				{
					settings.OutlineType = inOutlineType.Value;
				}
				else
				{
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Outline_Type);
				}
			}

			// The three pens pass through unchecked; only their presence decides whether the
			// settings member is assigned.
			AC_Pen inOutlinePen = null;
			if (DA.GetData(3, ref inOutlinePen))
			{
				settings.OutlinePen = inOutlinePen.Value;
			}

			AC_Pen inForegroundPen = null;
			if (DA.GetData(4, ref inForegroundPen))
			{
				settings.ForegroundPen = inForegroundPen.Value;
			}

			AC_Pen inBackgroundPen = null;
			if (DA.GetData(5, ref inBackgroundPen))
			{
				settings.BackgroundPen = inBackgroundPen.Value;
			}

			#region Show Area

			GH_Boolean showAreaValue = null;
			if (DA.GetData(6, ref showAreaValue))
			{
				settings.ShowAreaText = showAreaValue.Value;
			}

			#endregion

			AC_Layer inLayer = null;
			if (DA.GetData(7, ref inLayer))
			{
				// Checks run in order valid, hidden, locked, so each failure gets its own message
				// and a layer that is both hidden and locked reports as hidden.
				if (inLayer.Value.IsValid)
				{
					if (inLayer.Value.IsHidden)
					{
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					}
					if (inLayer.Value.IsLocked)
					{
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
					}

					settings.Layer = inLayer.Value;
				}
				else
				{
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
				}
			}

			// Always assigned, even when inputs 8 and 9 are both empty, so consumers of the output
			// get a PropertySettings object on every solve.
			settings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();
			GH_String param8 = null;
			if (DA.GetData(8, ref param8))
				settings.PropertySettings.ID = param8.Value;

			GH_Integer param9 = null;
			if (DA.GetData(9, ref param9))
			{
				// Allowed values are 0, 1 and 2; an input of 5 throws, while 1 passes and is
				// stored as short 1, which the bounds check keeps lossless.
				if (param9.Value < 0 || param9.Value > 2)
				{
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}
				settings.PropertySettings.Renovation = (short)param9.Value;
			}

			#endregion

			// Wraps the finished settings as the component's only output, at index 0.
			DA.SetData(0, new AC_HatchSettings(settings));
		}

	}
}
