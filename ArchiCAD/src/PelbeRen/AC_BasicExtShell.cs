/*
 * Builds the settings for a basic extruded shell in ARCHICAD from optional Grasshopper inputs. The
 * constructor registers twelve optional inputs, at indices 0 to 11, and one settings output.
 * SolveInstance reads each input by its hard-coded index, checks it, converts angles and lengths,
 * and fills one ExtShellSettings object, which it then sends out wrapped in an
 * AC_ExtShellSettings. The indices in SolveInstance must stay in step with the order of
 * registration in the constructor. Any invalid value throws an exception instead of producing
 * output.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;
using GH_IO.Serialization;
using GrassHopperConnection;
using PelbeRen.Resources;
using Grasshopper.Kernel.Parameters;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using System.Drawing.Drawing2D;
using Grasshopper.Kernel.Types;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
	/// <summary>
	/// The structure type is always set to Structure_Basic. Every other field is left at the
	/// ExtShellSettings default unless its input supplies a value.
	/// </summary>
	internal sealed class AC_BasicExtShell : AC_SubComponent
	{
		/// <summary>
		/// Grasshopper matches saved definitions to this component by this Guid, so changing it
		/// would break existing files that use the component.
		/// </summary>
		public override Guid Guid { get { return new Guid ("{1AD1DA43-E692-49B3-9A46-4740873CBAED}"); } }
		public override Bitmap Icon { get { return Resources.Resources.Settings_ExtrudedShell_Basic; } }

		public override string Name { get { return Resources.Resources.AC_BasicExtShell_Name_Shell_Ext__Settings_Basic; } }
		public override string NickName { get { return Resources.Resources.AC_BasicExtShell_NickName_ShellExSetB; } }
		public override string Description { get { return Resources.Resources.AC_BasicExtShell_Description_Define_Settings_of_ARCHICAD_Basic_Extruded_Shell; } }

		/// <summary>
		/// Input indices follow the order of the RegisterInputParam calls. The nested braces only
		/// limit the scope of each local variable and have no effect on that order. Index 0 is the
		/// building material.
		/// </summary>
		public AC_BasicExtShell () : base ()
		{
			RegisterInputParam (new AC_BuildingMaterialPersistentParam () {
				Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
				NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
				Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Building_Material_of_ARCHICAD_Shell,
				Optional = true
			});
			{
				// This is index 1, the thickness. It is given in Grasshopper units and converted
				// in SolveInstance.
				var input = new Param_Number () {
					Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Thickness,
					NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Th,
					Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Thickness_of_ARCHICAD_Shell,
					Optional = true
				};
				RegisterInputParam (input);

				{
					// This is index 2, the flip switch.
					var input2 = new Param_Boolean () {
						Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Flipped,
						NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_F,
						Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Flip_ARCHICAD_Shell__Reverse_Shell_Body___Membrane_,
						Optional = true
					};
					RegisterInputParam (input2);

					{
						// Indices 3 to 5 are angle inputs that default to degrees. A user can
						// switch one of them to radians in the UI, and SolveInstance checks
						// UseDegrees for that case.
						var input6 = new Param_Number () {
							Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Starting_Angle,
							NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_SA,
							Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Starting_Angle_of_ARCHICAD_Shell,
							AngleParameter = true,
							UseDegrees = true,
							Optional = true
						};
						RegisterInputParam (input6);

						{
							var input7 = new Param_Number () {
								Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Distortion_Angle,
								NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_DA,
								Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Distortion_Angle_of_ARCHICAD_Shell,
								AngleParameter = true,
								UseDegrees = true,
								Optional = true
							};
							RegisterInputParam (input7);

							{
								var input8 = new Param_Number () {
									Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Ending_Angle,
									NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_EA,
									Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Ending_Angle_of_ARCHICAD_Shell,
									AngleParameter = true,
									UseDegrees = true,
									Optional = true
								};
								RegisterInputParam (input8);

								// This is index 6, the layer. SolveInstance rejects a layer that
								// is invalid, hidden or locked.
								RegisterInputParam (new AC_LayerPersistentParam () {
									Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Layer,
									NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Ly,
									Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
									Optional = true
								});

								{
									// Index 7, the ID string, is written into the property
									// settings after input 11 has been applied.
									var input10 = new Param_String () {
										Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
										NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
										Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
										Optional = true
									};
									RegisterInputParam (input10);
									{
										// Indices 8 to 10 are integer codes. SolveInstance accepts
										// only 0, 1 or 2 for each of them.
										var input11 = new Param_Integer () {
											Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
											NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
											Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
											Optional = true
										};
										RegisterInputParam (input11);

										{
											var input12 = new Param_Integer () {
												Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
												NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
												Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
												Optional = true
											};
											RegisterInputParam (input12);

											{
												var input13 = new Param_Integer () {
													Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
													NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
													Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
													Optional = true
												};
												RegisterInputParam (input13);

												// This is index 11. It is registered last but read
												// before indices 7 to 10, which lets those single
												// inputs override its values.
												RegisterInputParam (new PropertySettingsParameter () {
													Name = Resources.Resources.PropertySettingsParameter_Name,
													NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
													Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
													Optional = true
												});

												// This is the only output, at index 0. It carries
												// the finished shell settings.
												RegisterOutputParam (new AC_ExtShellSettingsParam () {
													Name = Resources.Resources.AC_ExtShellSettingsComponent_FullNamesChanged_Shell_Settings,
													NickName = Resources.Resources.AC_ExtShellSettingsComponent_FullNamesChanged_S,
													Description = Resources.Resources.AC_ExtShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings
												});
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Each block reads one optional input. DA.GetData returns false when no data is present,
		/// and the field then keeps its default. Because the method throws on the first invalid
		/// value it finds, no output is set in that case.
		/// </summary>
		public override void SolveInstance (IGH_DataAccess DA)
		{
			var shellSettings = new ExtShellSettings ();

			// MODEL STRUCTURE
			shellSettings.StructureType = ModelElemStructureType.Structure_Basic;

			// BUILDING MATERIAL
			ArchiCADAttributes.AC_BuildingMaterial bm = null;
			// A building material that is connected but not valid counts as a missing attribute
			// and stops the whole solve.
			if (DA.GetData (0, ref bm)) {
				if (bm.Value.IsValid) {
					shellSettings.BuildingMaterial = bm.Value;
				} else {
					throw new System.Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
				}
			}

			// THICKNESS
			Grasshopper.Kernel.Types.GH_Number thickness = null;
			if (DA.GetData (1, ref thickness)) {
				// Only negative values are rejected, so a thickness of zero passes. The check runs
				// on the value before Convert_ToAC changes it.
				if (thickness.Value < 0.0) {
					throw new System.Exception (Resources.Resources.AC_BasicExtShell_SolveInstance_Invalid_Thickness_value__Must_be_positive_);
				}

				shellSettings.Thickness = Utility.Geometry.Convert_ToAC (thickness.Value);
			}

			// FLIPPED
			Grasshopper.Kernel.Types.GH_Boolean flipped = null;
			if (DA.GetData (2, ref flipped)) {
				shellSettings.Flipped = flipped.Value;
			}

			// START ANGLE
			Grasshopper.Kernel.Types.GH_Number startAngle = null;
			if (DA.GetData (3, ref startAngle)) {
				// The angle is brought into degrees for the range check. When UseDegrees is on,
				// the raw value is used as it is. When it is off, the value is treated as radians
				// and converted. For example, 0.5 rad becomes about 28.65°, which passes.
				var sa = ((Grasshopper.Kernel.Parameters.Param_Number) this.InputParams [3]).UseDegrees ? startAngle.Value : Rhino.RhinoMath.ToDegrees (startAngle.Value);

				// The bounds are inclusive, so 1 and 179 are accepted while 0.5 and 180 throw.
				if (sa < 1.0 || sa > 179.0) {
					throw new System.Exception (Resources.Resources.AC_BasicExtShell_SolveInstance_Invalid_Starting_Angle_value__Value_must_be_within_the_range__1_179__);
				}

				// The value is stored in radians. In the radian example above, 28.65° is turned
				// back into 0.5.
				shellSettings.BegPlaneTilt = Rhino.RhinoMath.ToRadians (sa);
			}

			// DISTORTION ANGLE
			Grasshopper.Kernel.Types.GH_Number distortionAngle = null;
			if (DA.GetData (4, ref distortionAngle)) {
				// This uses the same degree handling and the 1 to 179 range as the starting angle.
				// Here the value is stored in DistortionAng.
				var da = ((Grasshopper.Kernel.Parameters.Param_Number) this.InputParams [4]).UseDegrees ? distortionAngle.Value : Rhino.RhinoMath.ToDegrees (distortionAngle.Value);

				if (da < 1.0 || da > 179.0) {
					throw new System.Exception (Resources.Resources.AC_BasicExtShell_SolveInstance_Invalid_Distortion_Angle_value__Value_must_be_within_the_range__1_179__);
				}

				shellSettings.DistortionAng = Rhino.RhinoMath.ToRadians (da);
			}

			// END ANGLE
			Grasshopper.Kernel.Types.GH_Number endAngle = null;
			if (DA.GetData (5, ref endAngle)) {
				// This uses the same degree handling and range again, and the value goes to
				// EndPlaneTilt.
				var ea = ((Grasshopper.Kernel.Parameters.Param_Number) this.InputParams [5]).UseDegrees ? endAngle.Value : Rhino.RhinoMath.ToDegrees (endAngle.Value);

				if (ea < 1.0 || ea > 179.0) {
					throw new System.Exception (Resources.Resources.AC_BasicExtShell_SolveInstance_Invalid_Ending_Angle_value__Value_must_be_within_the_range__1_179__);
				}

				shellSettings.EndPlaneTilt = Rhino.RhinoMath.ToRadians (ea);
			}

			// LAYER
			ArchiCADAttributes.AC_Layer layer = null;
			// The checks run in this order: validity, then hidden, then locked. A layer that is
			// both hidden and locked is reported as hidden.
			if (DA.GetData (6, ref layer)) {
				if (layer.Value.IsValid) {
					if (layer.Value.IsHidden) {
						throw new System.Exception (Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					} else if (layer.Value.IsLocked) {
						throw new System.Exception (Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
					} else {
						shellSettings.Layer = layer.Value;
					}
				} else {
					throw new System.Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
				}
			}

			// PROPERTY SETTINGS
			shellSettings.PropertySettings = new PropertySettingsManaged ();

			// GENERAL
			PropertySettingsParamType ps = null;
			// This replaces the default PropertySettingsManaged with one built from the connected
			// value. It has to run before the ID, structural, position and renovation blocks. If
			// it ran after them, the new object would discard the values they set.
			if (DA.GetData (11, ref ps)) {
				shellSettings.PropertySettings = new PropertySettingsManaged(ps.Value);
			}

			// ID
			Grasshopper.Kernel.Types.GH_String id = null;
			if (DA.GetData (7, ref id)) {
				// This overwrites any ID that came in through input 11.
				shellSettings.PropertySettings.ID = id.Value;
			}

			// STRUCTURAL FUNCTION
			Grasshopper.Kernel.Types.GH_Integer structuralFunction = null;
			if (DA.GetData (8, ref structuralFunction)) {
				// Values outside 0 to 2 throw. Because a checked value fits in that range, the
				// cast to short cannot overflow. For example, 3 is rejected and 2 is stored as
				// (short)2.
				if (structuralFunction.Value < 0 || structuralFunction.Value > 2) {
					throw new System.Exception (Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
				} else {
					shellSettings.PropertySettings.StructuralFunction = (short) structuralFunction.Value;
				}
			}

			// POSITION
			Grasshopper.Kernel.Types.GH_Integer position = null;
			if (DA.GetData (9, ref position)) {
				// This uses the same 0 to 2 rule as the structural function. The value is stored
				// in Position.
				if (position.Value < 0 || position.Value > 2) {
					throw new System.Exception (Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
				} else {
					shellSettings.PropertySettings.Position = (short) position.Value;
				}
			}

			// RENOVATION STATUS
			Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
			if (DA.GetData (10, ref renovationStatus)) {
				// The renovation status follows the same 0 to 2 rule. After this block the
				// settings are complete and are wrapped for output index 0.
				if (renovationStatus.Value < 0 || renovationStatus.Value > 2) {
					throw new System.Exception (Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				} else {
					shellSettings.PropertySettings.Renovation = (short) renovationStatus.Value;
				}
			}

			// SET RESULTING SHELL SETTINGS
			DA.SetData (0, new PelbeRen.AC_ExtShellSettings (shellSettings));
		}
	}
}
