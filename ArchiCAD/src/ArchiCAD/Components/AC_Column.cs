using System;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using GH_IO.Types;
using GH_IO.Serialization;
using ArchiCAD.Base;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Column component creates Column.
    /// </summary>
    public sealed class AC_Column : AC_Elem
    {
        #region Properties

        /// <summary>
        /// Icon which represents this type of component
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Column;

        /// <summary>
        /// Component unique identifier
        /// </summary>
        public override System.Guid ComponentGuid => new System.Guid("{479ea999-5f9f-48f9-aa6c-084e64c315c4}");

        #endregion

        /// <summary>
        /// Component version number
        /// </summary>
        private readonly GH_Version mVersion;

        #region Constructors

        /// <summary>
        /// Component category 
        /// </summary>
        public AC_Column()
          : base(Resources.Resources.AC_Column_Comp_Name,
                Resources.Resources.AC_Column_Comp_NickName,
                Resources.Resources.AC_Column_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Design)
        {
            // Stored under the ColumnComponent key, which has no AC_ prefix unlike the beam key;
            // renaming it would make files saved earlier unreadable.
            mVersion = new GH_Version(1, 0, 0);
        }


        /// <summary>
        /// Generates complete tooltip for this component.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this);
            // Append a remark section.
            formatter.AddRemark(Resources.Resources.AC_Column_Comp_Html_Remark);

            return (base.HtmlHelp_Source() + formatter.HtmlFormat());
        }
        #endregion

        #region Grasshopper methods

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs come first, so the base point, second point and settings are inputs
            // 1, 2 and 3.
            base.RegisterInputParams(pManager);

            // First Point - base of the Column.
            pManager.AddPointParameter(Resources.Resources.AC_Column_Comp_IParam1_Name,
                Resources.Resources.AC_Column_Comp_IParam1_NickName,
                Resources.Resources.AC_Column_Comp_IParam1_Description,
                GH_ParamAccess.item);

            // Optional second point to get height of the Column.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Point()
            {
                Name = Resources.Resources.AC_Column_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Column_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Column_Comp_IParam2_Description,
                Optional = true,
                Access = GH_ParamAccess.item
            });

            //Column settings
            pManager.AddParameter(new PersistentParameters.Settings.Column()
            {
                Name = Resources.Resources.AC_Column_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Column_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Column_Comp_IParam3_Description,
                Access = GH_ParamAccess.item,
                Optional = true
            });
        }

        /// <summary>
        /// RRegisters all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Final Column with input params.   
            pManager.AddParameter(new PersistentParams.AC_Column()
            {
                Name = Resources.Resources.AC_Column_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Column_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Column_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Labels are taken from the resources each time the component is placed, so they replace
        /// any names saved in the file.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            Params.Input[1].Name = Resources.Resources.AC_Column_Comp_IParam1_Name;
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_IParam1_Name : Resources.Resources.AC_Column_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Column_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Column_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_IParam2_Name : Resources.Resources.AC_Column_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Column_Comp_IParam2_Description;

            Params.Input[3].Name = Resources.Resources.AC_Column_Comp_IParam3_Name;
            Params.Input[3].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_IParam3_Name : Resources.Resources.AC_Column_Comp_IParam3_NickName;
            Params.Input[3].Description = Resources.Resources.AC_Column_Comp_IParam3_Description;

            Params.Output[0].Name = Resources.Resources.AC_Column_Comp_OParam1_Name; 
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_OParam1_Name : Resources.Resources.AC_Column_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Column_Comp_OParam1_Description;
            // The base runs last, after all the labels here are set.
            base.AddedToDocument(document);
        }

        /// <summary>
        /// The method that actually performs the work.
        /// Takes three input parameters (first Point, optional second Point and Settings) 
        /// and sets the output parameter Column.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // The base handles its own input 0 before the column inputs are read.
            base.SolveInstanceInternal(dataAccess);

            Grasshopper.Kernel.Types.GH_Point basePoint = null;
            // Without a valid base point nothing is written, so the output stays empty for this
            // iteration.
            if (!dataAccess.GetData(1, ref basePoint) || !basePoint.IsValid)
            {
                return;
            }

            Base.AC_Column column;
            Grasshopper.Kernel.Types.GH_Point secondPoint = null;
            // An unconnected or invalid second point falls back to the single-point constructor.
            if (dataAccess.GetData(2, ref secondPoint) && secondPoint.IsValid)
            {
                column = new Base.AC_Column(basePoint.Value, secondPoint.Value);
            }
            else
            {
                column = new Base.AC_Column(basePoint.Value);
            }

            Types.Settings<Model.Settings.Column> settings = null;
            // Settings are applied only when an item was actually supplied; otherwise the column
            // keeps the defaults from its constructor.
            if (dataAccess.GetData(3, ref settings))
            {
                column.Settings = settings.Value;
            }

            dataAccess.SetData(0, column);
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Method responsible for reading settings.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // A missing version entry from older files is tolerated, and the base data is still
            // read.
            try
            {
                // Get values written in previous version
                reader.GetVersion("ColumnComponent");
            }
            catch (NullReferenceException)
            {
                // This is to allow backwards compatibility
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Method responsible for writing settings.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Set component version
            writer.SetVersion("ColumnComponent", mVersion);
            // The version is written before the base data, matching the order Read expects.
            return base.Write(writer);
        }
        #endregion
    }
}
