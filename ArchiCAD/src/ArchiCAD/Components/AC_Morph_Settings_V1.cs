/*
 * Builds a Morph settings value from seven optional inputs and sends it to one output; the
 * component is marked obsolete and hidden. Inputs are registered in a fixed order, and
 * SolveInstance reads them back by that same index (0 building material through 6 property
 * settings), so the two lists must stay aligned. Each value is copied onto the settings only when
 * its input supplied data, so the Morph defaults stay in place otherwise. Read and Write keep a
 * version stamp under one key, and the base class handles the rest of the saved state.
 */
using System;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;

using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;

using Morph = ArchiCAD.Model.Settings.Morph;

using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Components
{
    [Obsolete]
	public sealed class AC_Morph_Settings_V1 : AC_SettingsComponent
	{
		/// <summary>
		/// Version written by Write; the constructor sets it to 1.0.0 and nothing changes it
		/// afterwards.
		/// </summary>
		readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon { get { return Resources.ImageResources.MorphSettings; } }
		/// <summary>
		/// The GUID identifies this component in saved Grasshopper documents, so changing it would
		/// stop existing files from matching it.
		/// </summary>
		public override Guid ComponentGuid { get { return new Guid("{9BDA298E-8F89-4604-8962-A2295A50BDC7}"); } }
		public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        public AC_Morph_Settings_V1() : base (AC_Resources.AC_MorphSettings_TypeDescription_Morph_Settings,
			AC_Resources.AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet,
			AC_Resources.AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph,
			AC_Resources.AC_ARCHICAD, AC_Resources.AC_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

		/// <summary>
		/// Registration order fixes the input indices 0 to 6 that SolveInstance reads; every input
		/// is optional, so an unconnected one just leaves the matching Morph field untouched.
		/// </summary>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.BuildingMaterial ()
			{ Name = AC_Resources.AC_Morph_Settings_Comp_IParam1_Name, NickName = AC_Resources.AC_Morph_Settings_Comp_IParam1_NickName,
				Description = AC_Resources.AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph, Optional = true });
			pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer ()
			{ Name = AC_Resources.AC_MorphSettingsComponent_RegisterInputParams_Layer, NickName = AC_Resources.AC_MorphSettingsComponent_RegisterInputParams_Ly,
				Description = AC_Resources.AC_MorphSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Morph_will_be_generated_onto_this_Layer, Optional =true });
			pManager.AddParameter(new Param_String { Name = AC_Resources.AC_Settings_Comp_ID_Name, NickName = AC_Resources.AC_Settings_Comp_ID_NickName,
				Description = AC_Resources.AC_Morph_Settings_Comp_ID_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = AC_Resources.AC_Settings_Comp_StructuralFunction_Name, NickName = AC_Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = AC_Resources.AC_Morph_Settings_Comp_StructuralFunction_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = AC_Resources.AC_Settings_Comp_Position_Name, NickName = AC_Resources.AC_Settings_Comp_Position_NickName,
				Description = AC_Resources.AC_Morph_Settings_Comp_Position_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = AC_Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = AC_Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = AC_Resources.AC_Morph_Settings_Comp_RenovationStatus_Description, Optional = true });
            pManager.AddParameter(new PersistentParams.AC_Property_Settings()
            { Name = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
            Description = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Description, Optional = true });
        }

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Morph ()
			{ Name = AC_Resources.AC_MorphSettings_TypeDescription_Morph_Settings, NickName = AC_Resources.AC_MorphSettingsComponent_RegisterOutputParams_S,
				Description = AC_Resources.AC_MorphSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph_Settings });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				// A new Morph is built on every solve, so no value carries over from an earlier
				// run.
				Morph settings = new Morph ();

				Ref<ArchiCAD.Model.Attributes.BuildingMaterial> buildingMaterial = null;
				// GetData returns false when this optional input has no data, and the property
				// then keeps whatever the Morph constructor gave it.
				if (dataAccess.GetData (0, ref buildingMaterial)) {
					settings.BuildingMaterial = buildingMaterial.Value;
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

				// Index 0 is the single Morph output registered in RegisterOutputParams.
				dataAccess.SetData(0, settings);
			}
			catch (Exception e)
			{
				// Any exception while filling the settings becomes an error on the component, and
				// the output is set to null instead of a half-filled Morph.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                dataAccess.SetData(0, null);
            }
		}
		#region I/O

		/// <summary>
		/// A missing version entry surfaces as NullReferenceException here, and the read still
		/// continues with base.Read.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// The returned version is discarded; the call only probes the entry, and both this
				// path and the catch end in base.Read, whose result is returned.
				reader.GetVersion("AC_MorphSettingsComponent");
			}
			catch (NullReferenceException) { return base.Read(reader); }
			return base.Read(reader);
		}
		public override bool Write(GH_IWriter writer)
		{
			// Stamps 1.0.0 under the key Read probes, before the base class writes its own data.
			writer.SetVersion("AC_MorphSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion
	}
}
