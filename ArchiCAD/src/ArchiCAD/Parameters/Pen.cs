/*
 * Holds one model pen in PenData, picked through PenRenderer, and outputs it as the single item at
 * path {0}, index 0. Before output, the pen is refreshed from the project's active model pen table
 * by index. It is persisted through GeneralData, ahead of the base data. Any change to the pen
 * table raises ModelPenTableChanged, which expires the solution so the pen is looked up again.
 * That subscription is made on add and open and dropped on removal, close and finalization.
 */
using ArchiCAD.Model;
using ArchiCAD.Parameters.RenderingAttributes;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using System.Drawing;
using System;
using ArchiCAD.Environment;

namespace ArchiCAD.Parameters
{
	public sealed class Pen : GeneralParameter<GeneralData<ArchiCAD.Model.Pen>>
	{
        public ArchiCAD.Model.Pen PenData { get; set; }

		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_Pen;
			}
		}

		public override System.Guid ComponentGuid
		{
			get
			{
				return new System.Guid ("{3ACCC4D6-DBE5-451C-A8AD-BA5ED68FE815}");
			}
		}

		public Pen () : 
			base (Resources.Resources.AC_Pen_Param_Name, 
                  Resources.Resources.AC_Pen_Param_NickName, 
                  Resources.Resources.AC_Pen_Param_Description, 
                  Resources.Resources.AC_ARCHICAD, 
                  Resources.Resources.AC_Input, 
                  GH_ParamAccess.item)
		{
		}

		public override void AddedToDocument (GH_Document document)
		{
			base.AddedToDocument (document);
			// Removing before adding leaves one subscription, even when the document is reopened
			// or the parameter is added twice.
			ArchiCAD.Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
			ArchiCAD.Environment.Environment.Project.ModelPenTableChanged += ModelPenTableChanged;
		}

		public override void RemovedFromDocument (GH_Document document)
		{
			ArchiCAD.Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
			base.RemovedFromDocument (document);
		}

		public override void DocumentContextChanged (GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged (document, context);
			if (context == GH_DocumentContext.Close) {
				ArchiCAD.Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
			} else if (context == GH_DocumentContext.Open) {
				ArchiCAD.Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
				ArchiCAD.Environment.Environment.Project.ModelPenTableChanged += ModelPenTableChanged;
			}
		}

        ~Pen ()
        {
            ArchiCAD.Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
        }

		public override void CreateAttributes ()
		{
			m_attributes = new PenRenderer (this);
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			// A NullReferenceException while reading returns false and skips base.Read.
			try {
				GeneralData<ArchiCAD.Model.Pen> penType = new GeneralData<ArchiCAD.Model.Pen>();
				penType.Read (reader);
                PenData = penType.Value;

			} catch (NullReferenceException) { return false; }
			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
			if (PenData != null) {
                new GeneralData<ArchiCAD.Model.Pen> (PenData).Write (writer);
			}
			return base.Write (writer);
		}

		protected override void CollectVolatileData ()
		{
            if (PenData == null) {
				return;
			}

            // Only the stored pen's Index is used for the lookup. For example, a saved pen with
            // Index 5 resolves to whatever entry 5 of ActiveModelPens now holds.
            ArchiCAD.Model.Pen currentPen = ArchiCAD.Environment.Environment.Project.AttributeProvider.ActiveModelPens [PenData.Index];
            if (currentPen == null)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.Missing_Attribute_Param_Warning_Pen);
                // Unlike a null PenData, a pen missing from the table still outputs a null item
                // alongside the error.
                AddVolatileData(new GH_Path(0), 0, null as GeneralData<ArchiCAD.Model.Pen>);
                return;
            }
            // Replacing PenData with the table's pen means later writes save the project's current
            // pen rather than the one read from the file.
            PenData = currentPen;

            AddVolatileData (new GH_Path (0), 0, new GeneralData<ArchiCAD.Model.Pen> (PenData));
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter htmlFormat = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.AC_Pen_Param_Html_Title,
				Description = Resources.Resources.AC_Pen_Param_Html_Description
			};

			htmlFormat.AddRemark (Resources.Resources.AC_Pen_Param_Html_Remark, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);
			return htmlFormat.HtmlFormat ();
		}

        void ModelPenTableChanged(object sender, ModelPenTableEventArgs eventArgs)
        {
            // The expiry goes through AC_Utility.Invoke rather than being called directly from the
            // event handler.
            AC_Utility.Invoke(new Action(() => this.ExpireSolution(true)));
        }
    }

}
