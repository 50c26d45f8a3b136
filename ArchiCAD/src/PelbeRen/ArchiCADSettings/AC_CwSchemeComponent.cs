/*
 * Builds a curtain wall scheme settings object from five optional inputs: mullion and transom
 * spacing lists, a transom rotation angle, a panel pattern list and a pattern position.
 * SolveInstance reads each input, validates it and copies it into a new CurtainWallSchemeSettings.
 * It then checks that the three lists agree in size and emits the result wrapped as
 * AC_CwSchemeSettings. Any validation failure throws inside the method and becomes an error
 * message with a null output. Read and Write add a version entry under the component key before
 * the base serialization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public sealed class AC_CwSchemeComponent : AC_SettingsComponent
	{
		#region Overriden Properties

		protected override System.Drawing.Bitmap Icon => Resources.Resources.Settings_CWScheme;

		public override System.Guid ComponentGuid => new System.Guid("{06050EB2-9199-4DFF-8F54-D3D27F37557C}");

		#endregion

		#region Fields

		/// <summary>
		/// This version is written by Write under the component key; Read fetches that entry but
		/// does not branch on it.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);
		#endregion

		#region Constructors

		public AC_CwSchemeComponent() : base(
				Resources.Resources.AC_CwSchemeComponent_AC_CwSchemeComponent_CW_Scheme,
				Resources.Resources.AC_CwSchemeComponent_AC_CwSchemeComponent_CWSch,
				Resources.Resources.AC_CwSchemeComponent_AC_CwSchemeComponent_Define_Scheme_Settings_of_ARCHICAD_Curtain_Wall_,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Settings)
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// Input order matters: SolveInstance reads index 0 as mullion, 1 as transom, 2 as
		/// rotation, 3 as panel pattern and 4 as position, and it casts Input[2] to Param_Number.
		/// </summary>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			pManager.AddParameter(new Param_Number() {
				Name = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Mullion_Pattern,
				NickName = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_MP,
				Description = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Mullion_Pattern__Primary_Grid_Lines__of_ARCHICAD_Curtain_Wall_System_,
				Access = GH_ParamAccess.list,
				Optional = true
			});

			pManager.AddParameter(new Param_Number() {
				Name = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Transom_Pattern,
				NickName = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_TP,
				Description = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Transom_Pattern__Secondary_Grid_Lines__of_ARCHICAD_Curtain_Wall_System_,
				Access = GH_ParamAccess.list,
				Optional = true
			});

			// Because this is an angle parameter that can work in degrees, SolveInstance checks
			// UseDegrees before deciding whether to convert the value.
			pManager.AddParameter(new Param_Number() {
				Name = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Transom_Rotation,
				NickName = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_TR,
				Description = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Angle_between_Mullion_and_Transom_Grid_Lines,
				Access = GH_ParamAccess.item,
				AngleParameter = true,
				UseDegrees = true,
				Optional = true
			});

			pManager.AddParameter(new Param_Number() {
				Name = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Panel_Pattern,
				NickName = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_PP,
				Description = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Panel_Pattern_Desc,
				Access = GH_ParamAccess.list,
				Optional = true
			});

			pManager.AddParameter(new Param_Integer() {
				Name = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Pattern_Position,
				NickName = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Ps,
				Description = Resources.Resources.AC_CwSchemeComponent_RegisterInputParams_Panel_Position_Desc,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			// Base inputs are added after these five, so the indices read in SolveInstance stay
			// fixed.
			base.RegisterInputParams(pManager);
		}

		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new AC_CwSchemeSettingsParam());
			base.RegisterOutputParams(pManager);
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			try {
				var _SchemeSettings = new CurtainWallSchemeSettings();

				var mullionPattern = new List<GH_Number>();
				if (DA.GetDataList<GH_Number>(0, mullionPattern)) {
					// Every spacing must be at least 0.01, and one value below that rejects the
					// whole list; for example, {1.2, 0.005} fails.
					if (mullionPattern.Any(number => number.Value < 0.01)) {
						throw new Exception(Resources.Resources.AC_CwSchemeComponent_SolveInstance_Invalid_Mullion_Pattern_value__It_must_be_greater_than_0_01_m_);
					}

					_SchemeSettings.Primary = mullionPattern.Select(p => p.Value).ToList();
				}

				var transomPattern = new List<GH_Number>();
				if (DA.GetDataList<GH_Number>(1, transomPattern)) {
					if (transomPattern.Any(number => number.Value < 0.01)) {
						throw new Exception(Resources.Resources.AC_CwSchemeComponent_SolveInstance_Invalid_Transom_Pattern_value__It_must_be_greater_than_0_01_m_);
					}

					_SchemeSettings.Secondary = transomPattern.Select(p => p.Value).ToList();
				}

				GH_Number angle = null;
				// The 20 to 160 inclusive range is checked on the raw input before conversion; for
				// example, 90 degrees passes and is stored as about 1.5708 radians.
				if (DA.GetData<GH_Number>(2, ref angle)) {
					if (angle.Value > 160 || angle.Value < 20) {
						throw new Exception(Resources.Resources.AC_CwSchemeComponent_SolveInstance_Invalid_Transom_Rotation_value__Value_must_be_within_the_range__20_160__);
					}

					_SchemeSettings.SecGridAngle = ((Param_Number)this.Params.Input[2]).UseDegrees ? RhinoMath.ToRadians(angle.Value) : angle.Value;
				}

				var paternPattern = new List<GH_Boolean>();
				if (DA.GetDataList<GH_Boolean>(3, paternPattern)) {
					// Each boolean becomes a byte, true as 1 and false as 0, and list order is
					// kept.
					_SchemeSettings.Pattern = paternPattern.Select(p => p.Value ? (byte)1 : (byte)0).ToList();
				}

				// If any of the three lists has items, all three must have items; supplying none
				// at all is allowed.
				if (paternPattern.Count + mullionPattern.Count + transomPattern.Count > 0) {
					if (paternPattern.Count == 0 || mullionPattern.Count == 0 || transomPattern.Count == 0) {
						throw new Exception("Invalid Pattern values. Either all three or neither of them should be specified.");
					}
				}

				// The panel count must equal the mullion count times the transom count, so 3
				// mullion and 2 transom values need 6 panel entries. With all lists empty, 0
				// equals 0 times 0 and the check passes.
				if (paternPattern.Count != mullionPattern.Count * transomPattern.Count) {
					throw new Exception("Invalid Pattern values. The product of the length of Mullion and Transom Patterns must be equal of the length of the Panel Pattern.");
				}

				GH_Integer panelPos = null;
				if (DA.GetData<GH_Integer>(4, ref panelPos)) {
					// Only 0, 1, 2 and 3 are accepted.
					if (panelPos.Value > 3 || panelPos.Value < 0) {
						throw new Exception("Invalid Pattern Position value. It is not in the {0, 1, 2, 3} interval.");
					}

					_SchemeSettings.GridOrigPos = panelPos.Value;
				}

				// Output 0 is the AC_CwSchemeSettingsParam added in RegisterOutputParams.
				DA.SetData(0, new AC_CwSchemeSettings(_SchemeSettings));
			} catch (Exception ex) {
				// Every exception thrown by the checks above lands here, so its message is shown
				// on the component and the output is cleared to null.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
				DA.SetData(0, null);
			}
		}

		protected override void FullNamesChanged()
		{
			base.FullNamesChanged();

			// Switches the output nickname between the full type description and the short form
			// whenever the canvas full-names setting changes.
			Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames
				? Resources.Resources.AC_CwSchemeSettings_TypeDescription_CW_Scheme_Settings
				: Resources.Resources.AC_CwSchemeSettingsParam_AC_CwSchemeSettingsParam_S;
		}

		public override bool Read(GH_IReader reader)
		{
			try {
				// The returned version is discarded. A NullReferenceException from this lookup is
				// swallowed so base.Read still runs, while any other exception is rethrown.
				reader.GetVersion("AC_CWSchemeSettingsComponent");
			}
			catch (System.Exception ex) {
				if (ex.GetType() != typeof(System.NullReferenceException)) {
					throw;
				}
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_CWSchemeSettingsComponent", mVersion);

			return base.Write(writer);
		}
		#endregion
	}
}
