/*
 * Exposes a curtain wall scheme settings value as five Grasshopper outputs: two number lists, an
 * angle, a boolean list and an integer. The angle output is an angle parameter that starts in
 * degrees. On every run, SolveInstance checks that parameter's current unit setting to decide
 * whether to convert the stored angle. Input registration runs the base registration first, then
 * adds the scheme parameter that SolveInstance reads at index 0. Write stores a version under a
 * fixed key ahead of the base data, and Read tolerates a NullReferenceException while reading it
 * back.
 */
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System.Drawing;
using System;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components {
	public sealed class AC_Deconstruct_CurtainWall_Scheme_Settings : AC_Deconstruct_SettingsComponent {
		private readonly GH_Version mVersion;

		override protected Bitmap Icon {
			get { return ImageResources.Settings_CWScheme_extract; }
		}

		/// <summary>
		/// Saved definitions locate this component by this GUID, so it must not change.
		/// </summary>
		override public Guid ComponentGuid {
			get { return new Guid("{892C98EB-8932-43E6-9B6F-302CE3E5F0B2}"); }
		}

		public AC_Deconstruct_CurtainWall_Scheme_Settings () :
			base (
				Resources.Resources.AC_Decons_CWScheme_Settings_Comp_Name,
				Resources.Resources.AC_Decons_CWScheme_Settings_Comp_NickName,
				Resources.Resources.AC_Decons_CWScheme_Settings_Comp_Description,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings
			)
		{
			mVersion = new GH_Version (1, 0, 0);
		}

		override protected void RegisterInputParams (GH_Component.GH_InputParamManager pManager) {
			// The base inputs are registered first. SolveInstance reads input 0, so this relies on
			// the base adding no input ahead of the scheme parameter.
			base.RegisterInputParams (pManager);
			pManager.AddParameter (new AC_CurtainWall_Scheme_Settings () {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_CurtainWall_Scheme_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// Outputs 0, 1 and 3 are lists filled with SetDataList; outputs 2 and 4 are single items
		/// filled with SetData.
		/// </summary>
		override protected void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager) {
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam1_Description,
				Access = GH_ParamAccess.list
			});
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam2_Description,
				Access = GH_ParamAccess.list
			});
			// This output starts in degrees, but the user can switch the angle unit on the
			// parameter. That is why SolveInstance reads UseDegrees at run time instead of
			// assuming it.
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam3_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				AngleParameter = true,
				UseDegrees = true
			});
			pManager.AddParameter (new Param_Boolean () {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam4_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam4_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam4_Description,
				Access = GH_ParamAccess.list
			});
			pManager.AddParameter (new Param_Integer () {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam5_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam5_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam5_Description,
				Access = GH_ParamAccess.item
			});
		}

		override protected void SolveInstance (IGH_DataAccess dataAccess) {
			try {
				AC_CurtainWall_Scheme_Settings scheme = null;
				if (!dataAccess.GetData<AC_CurtainWall_Scheme_Settings> (0, ref scheme) ||
					!scheme.IsValid)
				{
					return;
				}
				dataAccess.SetDataList (0, scheme.Value.Primary);
				dataAccess.SetDataList (1, scheme.Value.Secondary);
				// The cast relies on output 2 being the Param_Number registered above; any other
				// type there would throw, and the error would be reported on the component. The
				// stored angle goes through AC_Utility.Math.ToDegrees only when degrees are
				// selected; otherwise it is output unchanged.
				dataAccess.SetData (2, (((Param_Number) Params.Output[2]).UseDegrees) ? AC_Utility.Math.ToDegrees (scheme.Value.SecGridAngle) : scheme.Value.SecGridAngle);
				dataAccess.SetDataList (3, scheme.Value.Pattern);
				dataAccess.SetData (4, scheme.Value.GridOrigPos);
			}
			catch (Exception exception) {
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, exception.Message);
			}
		}

		override public bool Read (GH_IReader reader) {
			// The returned version is discarded. Both the normal path and the
			// NullReferenceException path go on to base.Read.
			try {
				reader.GetVersion ("AC_CWScheme_DeconstructSettingsComponent");
			}
			catch (NullReferenceException) {
				return base.Read (reader);
			}

			return base.Read (reader);
		}

		override public bool Write (GH_IWriter writer) {
			// This key must match the one Read passes to GetVersion. The base component's data is
			// written after it.
			writer.SetVersion ("AC_CWScheme_DeconstructSettingsComponent", mVersion);
			return base.Write (writer);
		}
	}
}
