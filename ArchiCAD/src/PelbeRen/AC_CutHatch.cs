/*
 * Builds ARCHICAD hatch settings for the cut fill variant as a selectable sub-component state. The
 * constructor registers ten optional inputs and one output, and SolveInstance reads those inputs
 * by position, checks the attribute inputs, and writes one AC_HatchSettings. The positions
 * SolveInstance reads follow the registration order in the constructor, so the two must always
 * change together. Fill type and determination are fixed in code rather than read from any input.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
	/// <summary>
	/// AC_HatchSettingsComponent creates a new instance of this state each time the user picks the
	/// cut fill entry in its context menu.
	/// </summary>
	internal sealed class AC_CutHatch : AC_SubComponent
	{
		public override Guid Guid
		{
			get { return new Guid("{3AB0C3A9-88A0-4FDE-BB28-988534E6B971}"); }
		}

		public override System.Drawing.Bitmap Icon
		{
			get { return Resources.Resources.Settings_Hatch_Cut; }
		}

		public override string Name
		{
			get { return Resources.Resources.AC_CutHatch_Name_Fill_Settings_Cut; }
		}

		public override string NickName
		{
			get { return Resources.Resources.AC_CutHatch_NickName_FillSetT; }
		}

		public override string Description
		{
			get { return Resources.Resources.AC_CutHatch_Description_Define_Settings_of_ARCHICAD_Cut_Fill; }
		}

		#region Constructors

		/// <summary>
		/// Registration order defines the input indices 0 to 9 that SolveInstance reads: pattern,
		/// show outline, outline type, outline pen, foreground pen, background pen, show area text,
		/// layer, ID and renovation. Every input is optional, so any of them can be left
		/// unconnected.
		/// </summary>
		public AC_CutHatch()
		{
			// Input Parameters *******************************************************************
			RegisterInputParam(new AC_FillPatternPersistentParam()
			{
				Name = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Pattern,
				NickName = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_P,
				Description = Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Pattern_of_ARCHICAD_Fill_,
				Optional = true
			});

			#region Show Outline

			{
				// The Show Outline and Show Area Text booleans share the same description
				// resource.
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
				// The parameter itself accepts any integer; the range 0 to 2 is enforced only when
				// SolveInstance runs.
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
		/// Reads each input by index. An input with no data leaves the matching HatchSettings
		/// member at whatever HatchSettings holds by default, while an attribute input that is
		/// present but invalid throws, so no output is set on that solve.
		/// </summary>
		public override void SolveInstance(IGH_DataAccess DA)
		{
			HatchSettings settings = new HatchSettings();

			#region Input Parameters

			// Set on every solve regardless of inputs; AC_CutMatHatch sets FillType to 1 and
			// leaves Determination alone.
			settings.FillType = 0;
			settings.Determination = 1;

			AC_FillPattern inFillPattern = new AC_FillPattern();
			// A supplied pattern that is not valid is an error, not a skip: it throws with the
			// missing-pattern message instead of falling back to a default.
			if (DA.GetData(0, ref inFillPattern))
			{
				if (inFillPattern.Value.IsValid)
				{
					settings.FillPattern = inFillPattern.Value;
				}
				else
				{
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Pattern);
				}
			}

			#region Show Outline

			GH_Boolean showOutlineValue = null;
			if (DA.GetData(1, ref showOutlineValue))
			{
				settings.ShowOutline = showOutlineValue.Value;
			}

			#endregion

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

			// Pens are copied as given with no IsValid check, unlike the pattern, outline type and
			// layer inputs.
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
				// Validity is tested first, then hidden, then locked. A valid layer that is both
				// hidden and locked therefore reports the hidden message, because that test comes
				// first.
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

			// Created on every solve, so the output always carries a PropertySettings object even
			// when neither ID nor renovation is supplied.
			settings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();
			GH_String param8 = null;
			if (DA.GetData(8, ref param8))
				settings.PropertySettings.ID = param8.Value;

			GH_Integer param9 = null;
			if (DA.GetData(9, ref param9))
			{
				// Accepts 0, 1 or 2 inclusive; for example 3 or -1 throws, while 2 passes and is
				// narrowed to short 2. The range check means the cast to short cannot lose data.
				if (param9.Value < 0 || param9.Value > 2)
				{
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}
				settings.PropertySettings.Renovation = (short)param9.Value;
			}

			#endregion

			// The one output, at index 0, wraps the settings assembled above.
			DA.SetData(0, new AC_HatchSettings(settings));
		}
	}
}
