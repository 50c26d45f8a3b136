/*
 * Holds one hotlink module in Module, picked through HotlinkModuleRenderer, and outputs it wrapped
 * in GeneralData as the single item at path {0}, index 0. The module is persisted through
 * GeneralData's Read and Write, ahead of the base parameter data. Before output, the module's
 * Location must name an existing file. Otherwise the module is dropped and an error message is
 * added.
 */
using ArchiCAD.Model.Elements;
using ArchiCAD.Parameters.RenderingAttributes;
using ArchiCAD.Resources;
using ArchiCAD.Types;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;

using GH_IO.Serialization;
using System.Drawing;
using System;

using Model = ArchiCAD.Model;
using System.IO;

namespace ArchiCAD.Parameters
{
	public sealed class HotlinkModule : GeneralParameter<GeneralData<ArchiCAD.Model.Elements.HotlinkModule>>
	{
		public ArchiCAD.Model.Elements.HotlinkModule Module { get; set; }

		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_HotlinkModule;
			}
		}

		public override System.Guid ComponentGuid
		{
			get
			{
				return new System.Guid ("{7BCC4DFC-A0A9-43EF-88A9-41674CA2542B}");
			}
		}

		public override GH_Exposure Exposure {
			get {
				// Secondary exposure places the parameter in the panel's second group.
				return GH_Exposure.secondary;
			}
		}

		public HotlinkModule () 
			: base (Resources.Resources.AC_HotlinkModule_Param_Name,  
					Resources.Resources.AC_HotlinkModule_Param_NickName, 
					Resources.Resources.AC_HotlinkModule_Param_Description, 
					Resources.Resources.AC_ARCHICAD,
					Resources.Resources.AC_Input, GH_ParamAccess.item)
		{
		}

		public override void CreateAttributes ()
		{
			m_attributes = new HotlinkModuleRenderer (this);
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			// A NullReferenceException while reading returns false without calling base.Read.
			try {
				GeneralData<ArchiCAD.Model.Elements.HotlinkModule> hotlinkModuleType = new GeneralData<ArchiCAD.Model.Elements.HotlinkModule>();
				hotlinkModuleType.Read (reader);
				Module = hotlinkModuleType.Value;

			} catch (NullReferenceException) { return false; }
			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
			if (Module != null) {
				new GeneralData<ArchiCAD.Model.Elements.HotlinkModule> (Module).Write (writer);
			}
			return base.Write (writer);
		}

		protected override void CollectVolatileData ()
		{
			if (Module == null) {
				return;
			}

			// Clearing Module means a missing file is reported once. The next solution finds
			// Module null and outputs nothing, and Write no longer saves it.
			if (!File.Exists (Module.Location))
			{
				Module = null;
				this.AddRuntimeMessage (GH_RuntimeMessageLevel.Error, Resources.Resources.AC_HotlinkModule_Param_File_Missing);
				return;
			}

			// A fresh GeneralData wrapper is created on every collection.
			AddVolatileData (new GH_Path (0), 0, new GeneralData<ArchiCAD.Model.Elements.HotlinkModule> (Module));
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter htmlFormat = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.AC_HotlinkModule_Param_Html_Title,
				Description = Resources.Resources.AC_HotlinkModule_Param_Html_Description
			};

			htmlFormat.AddRemark (Resources.Resources.AC_HotlinkModule_Param_Html_Remark, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);
			return htmlFormat.HtmlFormat ();
		}
	}

}
