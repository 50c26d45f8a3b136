/*
 * Obsolete, hidden curtain-wall scheme settings component. It declares five inputs of its own plus
 * those of AC_SettingsComponent, and a single CurtainWall_Scheme output. Its SolveInstance reads
 * no input and always emits null. On save it stores a 1.0.0 version under
 * AC_CWSchemeSettingsComponent ahead of the base data. On load it probes that key and reads the
 * base data whether or not the probe throws.
 */
namespace ArchiCAD.Components
{
	using System;

	using GH_IO.Serialization;
	using GH_IO.Types;

	using Grasshopper.Kernel;
	using Grasshopper.Kernel.Parameters;
	using Grasshopper.Kernel.Types;

	using PersistentParameters.Settings;
	using Resources;

    [Obsolete]
	public sealed class AC_CurtainWall_Scheme_Settings_V1 : AC_SettingsComponent
	{
		#region Fields

		private readonly GH_Version mVersion;

		#endregion Fields

		#region Properties

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return ImageResources.Settings_CWScheme;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				return new Guid("{06050EB2-9199-4DFF-8F54-D3D27F37557C}");
			}
		}

		public override GH_Exposure Exposure
		{
			get { return GH_Exposure.hidden; }
		}

		#endregion Properties

		#region Contsructors

		public AC_CurtainWall_Scheme_Settings_V1() : base(Resources.AC_CurtainWall_Scheme_Settings_Comp_Name, Resources.AC_CurtainWall_Scheme_Settings_Comp_NickName, Resources.AC_CurtainWall_Scheme_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		#endregion Contsructors

		#region Protcected Methods

		/// <summary>
		/// The component's own inputs come first, at indices 0 to 4. The base.RegisterInputParams
		/// call at the end appends the base inputs after them, starting at index 5.
		/// </summary>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Tree access: this input, the next number and the boolean at index 3 each receive
			// their whole data tree in one solve rather than one item per iteration.
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam1_Name,
				NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam1_NickName,
				Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam1_Description,
				Access = GH_ParamAccess.tree,
				Optional = true
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam2_Name,
				NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam2_NickName,
				Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam2_Description,
				Access = GH_ParamAccess.tree,
				Optional = true
			});

			// Item-access number flagged as an angle given in degrees.
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam3_Name,
				NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam3_NickName,
				Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				AngleParameter = true,
				UseDegrees = true,
				Optional = true
			});

			pManager.AddParameter(new Param_Boolean
			{
				Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam4_Name,
				NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam4_NickName,
				Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam4_Description,
				Access = GH_ParamAccess.tree,
				Optional = true
			});

			// Item-access integer at index 4, the last of this component's own inputs before the
			// base ones.
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam5_Name,
				NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam5_NickName,
				Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam5_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			base.RegisterInputParams(pManager);
		}

		/// <summary>
		/// Unlike RegisterInputParams, this does not call the base method, so the scheme parameter
		/// is the only output and sits at index 0.
		/// </summary>
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new CurtainWall_Scheme
			{
				Name = Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_Name,
				NickName = Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_NickName,
				Description = Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		/// <summary>
		/// Reads none of the registered inputs and sets the single scheme output to null.
		/// </summary>
		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			dataAccess.SetData(0, null);
		}

		#endregion Protcected Methods

		#region Serialization

		public override Boolean Read(GH_IReader reader)
		{
			try
			{
				// The version is not used; a NullReferenceException here is tolerated.
				reader.GetVersion("AC_CWSchemeSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			// The success path and the NullReferenceException path both end in base.Read, so the
			// stored version has no effect on what is loaded.
			return base.Read(reader);
		}

		public override Boolean Write(GH_IWriter writer)
		{
			// Writes the 1.0.0 version from the constructor under the key Read probes, before the
			// base data.
			writer.SetVersion("AC_CWSchemeSettingsComponent", mVersion);

			return base.Write(writer);
		}

		#endregion Serialization
	}
}
