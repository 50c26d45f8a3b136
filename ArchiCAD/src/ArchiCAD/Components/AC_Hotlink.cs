/*
 * Builds a hotlink element from a module, a placement point and optional settings on the
 * Grasshopper canvas. Inputs are registered after the base inputs, so the module, point and
 * settings sit at indices 1, 2 and 3, and AddedToDocument and SolveInstanceInternal address them
 * by those indices. Each solve reads the inputs, wraps a Base.AC_Hotlink in a Types.AC_Hotlink and
 * sets it on output 0. Write stores a version tag under the same key that Read looks up, and both
 * then defer to the base serialization.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Elements;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using GH_IO.Serialization;
using Rhino.Geometry;
using System;
using System.Drawing;

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	public sealed class AC_Hotlink : AC_Elem
	{
		public override Guid ComponentGuid
		{
			get { return new Guid("{C00A1227-A479-4D9C-AF64-F870E39A016B}"); }
		}

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary;
            }
        }

        protected override Bitmap Icon
        {
            get { return ImageResources.Hotlink; }
        }

        /// <summary>
        /// Version that Write stores under the "AC_HotlinkComponent" key; Read fetches that entry
        /// but does not compare it.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        public AC_Hotlink()
            : base(
				Resources.AC_Hotlink_Comp_Name,
				Resources.AC_Hotlink_Comp_NickName,
				Resources.AC_Hotlink_Comp_Description,
				Resources.AC_ARCHICAD,
				Resources.AC_Design
			)
		{
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter format = new GH_HtmlFormatter(this);

			format.AddRemark(
				Resources.AC_Hotlink_Comp_Html_Remark,
				GH_HtmlFormatterPalette.Success, GH_HtmlFormatterPalette.Blue
			);

			return base.HtmlHelp_Source() + format.HtmlFormat();
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Runs first so the base inputs take the low indices, which puts the three inputs
			// added below at 1, 2 and 3.
			base.RegisterInputParams(pManager);

			pManager.AddParameter(new PersistentParams.HotlinkModule()
			{
				Name = Resources.AC_Hotlink_Comp_IParam1_Name,
				NickName = Resources.AC_Hotlink_Comp_IParam1_NickName,
				Description = Resources.AC_Hotlink_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});

			pManager.AddParameter(new Param_Point()
			{
				Name = Resources.AC_Hotlink_Comp_IParam2_Name,
				NickName = Resources.AC_Hotlink_Comp_IParam2_NickName,
				Description = Resources.AC_Hotlink_Comp_IParam2_Description,
				Access = GH_ParamAccess.item
			});

			// Optional, so the solve can still produce a hotlink when nothing is connected here.
			pManager.AddParameter(new PersistentParameters.Settings.Hotlink()
			{
				Name = Resources.AC_Hotlink_Comp_IParam3_Name,
				NickName = Resources.AC_Hotlink_Comp_IParam3_NickName,
				Description = Resources.AC_Hotlink_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new PersistentParams.AC_Hotlink()
			{
				Name = Resources.AC_Hotlink_Comp_OParam1_Name,
				NickName = Resources.AC_Hotlink_Comp_OParam1_NickName,
				Description = Resources.AC_Hotlink_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		public override void AddedToDocument(GH_Document document)
		{
			// Names are set again on placement so that each nickname follows
			// CentralSettings.CanvasFullNames: when that setting is on, the nickname shows the
			// full name instead of the short one.
			Params.Input[1].Name = Resources.AC_Hotlink_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Hotlink_Comp_IParam1_Name : Resources.AC_Hotlink_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.AC_Hotlink_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.AC_Hotlink_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Hotlink_Comp_IParam2_Name : Resources.AC_Hotlink_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.AC_Hotlink_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.AC_Hotlink_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Hotlink_Comp_IParam3_Name : Resources.AC_Hotlink_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.AC_Hotlink_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.AC_Hotlink_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Hotlink_Comp_OParam1_Name : Resources.AC_Hotlink_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.AC_Hotlink_Comp_OParam1_Description;

			base.AddedToDocument(document);
		}

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
		{
			// Base work runs before any input is read; the element is then built from inputs 1 to
			// 3.
			base.SolveInstanceInternal(dataAccess);

			GeneralData<Model.Elements.HotlinkModule> moduleData = null;

			// A missing or invalid module or point ends the solve with nothing set on output 0 and
			// no runtime message.
			if (!dataAccess.GetData(1, ref moduleData))
				return;

			if (!moduleData.IsValid)
				return;

			GH_Point point = null;

			if (!dataAccess.GetData(2, ref point))
				return;

			if (!point.IsValid)
				return;

			Settings<Model.Settings.Hotlink> settings = null;

			// The result is ignored. When no settings are connected, settings stays null and every
			// ?. below yields null, so the hotlink gets null mirroring, null rotation and null
			// Settings.
			dataAccess.GetData(3, ref settings);

			Point3d location = point.Value;
			Model.Elements.HotlinkModule module = moduleData.Value;

			Base.AC_Hotlink hotlink = new Base.AC_Hotlink(location, module, settings?.Value?.Mirrored, settings?.Value?.Rotation);
			// The whole settings object is stored, in addition to the mirrored and rotation values
			// already passed to the constructor.
			hotlink.Settings = settings?.Value;

			dataAccess.SetData(0, new Types.AC_Hotlink(hotlink));
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				// A missing version entry surfaces as a NullReferenceException; such older files
				// still load their base data.
				reader.GetVersion("AC_HotlinkComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// The version tag is written before the base data.
			writer.SetVersion("AC_HotlinkComponent", mVersion);
			return base.Write(writer);
		}
	}
}
