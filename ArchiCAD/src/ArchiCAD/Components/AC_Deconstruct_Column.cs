using System;
using System.Drawing;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using Parameters = ArchiCAD.PersistentParameters.Settings;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// AC_Component which allows you to decompose a <see cref="AC_Column"/> into a <see cref="Rhino.Geometry.Point3d"/>.
    /// </summary>
    public sealed class AC_Deconstruct_Column : AC_Deconstruct_Brep
    {
        /// <summary>
        /// Version written into saved definitions under this component's own key, separate from the
        /// version each base class writes under its key.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// AC_Deconstruct_Column class's constructor.
        /// </summary>
        public AC_Deconstruct_Column()
          : base(Resources.AC_Deconstruct_Column_Comp_Name,
                 Resources.AC_Deconstruct_Column_Comp_NickName,
                 Resources.AC_Deconstruct_Column_Comp_Description,
                 Resources.AC_ARCHICAD, 
                 Resources.AC_Deconstruct)
        {
            // Written by Write and checked for presence in Read; raising it changes only what new
            // saves record, since Read never compares the value.
            mVersion = new GH_Version(2, 0, 0);
        }

        #region IGH_Component implementation

        /// <summary>
        /// This method will be called when the user select the component,
        /// in a ribbon or Canvas tab, inside the HTML help. 
        /// Source code can be plain text or HTML or a combination. 
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter fmt = new GH_HtmlFormatter(this);

            // The column remark is appended after whatever help the base classes produce, so it
            // always appears last.
            fmt.AddRemark(Resources.AC_Column_Comp_Html_Remark);

            return base.HtmlHelp_Source() + fmt.HtmlFormat();
        }

        /// <summary>
        /// This procedure registers all input parameters of this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs are registered first, so the column input's index depends on how many
            // the base adds.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Column
            {
                Name = Resources.AC_Column_Comp_OParam1_Name,
                NickName = Resources.AC_Column_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Column_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// This procedure registers all output parameters of this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new Param_Point
            {
                Name = Resources.AC_Column_Comp_IParam1_Name,
                NickName = Resources.AC_Column_Comp_IParam1_NickName,
                Description = Resources.AC_Column_Comp_IParam1_Description,
                Access = GH_ParamAccess.item,
            });

            pManager.AddParameter(new Param_Point
            {
                Name = Resources.AC_Column_Comp_IParam2_Name,
                NickName = Resources.AC_Column_Comp_IParam2_NickName,
                Description = Resources.AC_Column_Comp_IParam2_Description,
                Access = GH_ParamAccess.item,
            });

            pManager.AddParameter(new Param_Brep
            {
                Name = Resources.AC_Decons_Column_Comp_OParam3_Name,
                NickName = Resources.AC_Decons_Column_Comp_OParam3_NickName,
                Description = Resources.AC_Decons_Column_Comp_OParam3_Description,
                Access = GH_ParamAccess.list
            });

            // Output indices 0 to 3 here must match the SetData calls in SolveInstanceInternal;
            // reordering outputs without updating them misroutes data.
            pManager.AddParameter(new PersistentParameters.Settings.Column
            {
                Name = Resources.AC_Column_Comp_IParam3_Name,
                NickName = Resources.AC_Column_Comp_IParam3_NickName,
                Description = Resources.AC_Column_Comp_IParam3_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterSurfaceTypes()
        {
            base.RegisterSurfaceTypes();

            // Registration order may decide the order surface types are listed in, so new types
            // belong at the end.
            RegisterSurfaceType(Resources.SurfaceType_Column_1);
            RegisterSurfaceType(Resources.SurfaceType_Column_2);
            RegisterSurfaceType(Resources.SurfaceType_Column_3);
            RegisterSurfaceType(Resources.SurfaceType_Column_4);
            RegisterSurfaceType(Resources.SurfaceType_Column_5);
            RegisterSurfaceType(Resources.SurfaceType_Column_6);
            RegisterSurfaceType(Resources.SurfaceType_Column_7);
            RegisterSurfaceType(Resources.SurfaceType_Column_8);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // The base solve runs before the early return below, so its work happens even when no
            // column is connected.
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Column ghCol = null;
            // Stops with outputs unset when no item arrives or the column is not marked
            // deconstructed; IsDeconstructed is only read after GetData succeeds.
            if (!dataAccess.GetData(0, ref ghCol) || !ghCol.IsDeconstructed)
            {
                return;
            }

            var col = ghCol.Value;
            dataAccess.SetData(0, col.CenterPoint);
            dataAccess.SetData(1, col.EndPoint);
            // The preview can hold several breps, which is why this output is a list.
            dataAccess.SetDataList(2, col.GenerateBrepPreview());
            dataAccess.SetData(3, col.Settings);
        }
        #endregion

        /// <summary>
        /// This procedure is called when an archive is opened.
        /// </summary>
        /// <param name="reader">The reader which is used to read the archive.</param>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only probes the key; a definition saved without it still has its base state
                // loaded.
                reader.GetVersion("ColumnDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// This procedure is called when an archive is saved.
        /// </summary>
        /// <param name="writer">The writer which is used to write the archive.</param>
        public override bool Write(GH_IWriter writer)
        {
            // The key must stay identical to the one Read asks for.
            writer.SetVersion("ColumnDeconstructComponent", mVersion);

            return base.Write(writer);
        }

        protected override Bitmap Icon
        {
            get
            {
                return ImageResources.Column_deco;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper identifies saved instances by this GUID, so it must never change.
                return new System.Guid("{C07B4F48-FC7E-4E81-B489-F8453A4F9207}");
            }
        }

        public override string MenuName
        {
            get
            {
                return Resources.AC_Deconstruct_Column_Comp_Menu_Name;
            }
        }

        public override string SelectorName
        {
            get
            {
                return Resources.AC_Deconstruct_Column_Comp_Selector_Name;
            }
        }

        public override Bitmap SelectorImage
        {
            get
            {
                return ImageResources.AC_Deconstruct_Column_Comp_Selector_Image;
            }
        }
    }
}
