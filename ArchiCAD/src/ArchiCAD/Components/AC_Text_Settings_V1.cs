/*
 * Builds a text settings object from up to ten optional Grasshopper inputs and sends it out on a
 * single output. SolveInstance creates a fresh Text settings object and reads each input by index.
 * Only inputs that return data overwrite the matching property, so unconnected inputs keep the
 * object's defaults. The indices used in SolveInstance must match the order in which
 * RegisterInputParams adds the parameters. Any exception thrown while solving becomes an error
 * message and a null output, and Read and Write handle a version entry under a fixed key before
 * passing on to the base class.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using GH_IO.Serialization;

using ArchicadModel = ArchiCAD.Model;
using ArchicadTypes = ArchiCAD.Types;

using ArchiCAD.Resources;

using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Hidden exposure keeps the component off the toolbar, while the fixed ComponentGuid still
    /// lets saved definitions that contain it resolve to this class.
    /// </summary>
    [Obsolete]
    public sealed class AC_Text_Settings_V1 : AC_SettingsComponent
    {
        /// <summary>
        /// Version stored with the component's saved data; it is set to 1.0.0 in the constructor
        /// and only Write uses it.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;
        protected override Bitmap Icon
        {
            get
            {
                return ImageResources.Settings_Text;
            }
        }
        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper matches saved component instances to this class by this GUID, so
                // changing it would stop existing definitions from loading this component.
                return new Guid("{A509F4B9-FAE7-46C7-BFBC-8FDA38B9809F}");
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.hidden;
            }
        }
        public AC_Text_Settings_V1() : base(
            Resources.Resources.AC_Text_Settings_Comp_Name,
            Resources.Resources.AC_Text_Settings_Comp_NickName,
            Resources.Resources.AC_Text_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Settings
            )
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Registration order sets the input indices 0 to 9 that SolveInstance reads with GetData,
        /// so inserting or reordering a parameter shifts every later index. Every input is
        /// Optional, so the component still solves with any subset connected.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new AC_Font()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam0_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam0_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam0_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam1_Description,
                Optional = true
            });

            pManager.AddParameter(new ArchiCAD.PersistentParameters.Pen()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam2_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam3_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam4_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam4_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam4_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam5_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam5_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam5_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam6_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam6_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam6_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam7_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam7_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam7_Description,
                Optional = true
            });

            pManager.AddParameter(new Layer()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_IParam8_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_IParam8_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_IParam8_Description,
                Optional = true
            });

            // Index 9 carries the renovation status as a plain integer; this component applies no
            // range check to it.
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Settings_Comp_RenovationStatus_Description,
                Optional = true
            });

        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Text()
            {
                Name = Resources.Resources.AC_Text_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Text_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Text_Settings_Comp_OParam1_Description
            });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // A new object is built on every solve, so values from an earlier solution cannot
                // carry over when an input is disconnected.
                ArchicadModel.Settings.Text text = new ArchicadModel.Settings.Text();

                ArchicadTypes.AC_Font font = null;
                // GetData returns false when the input holds no data, and the property then keeps
                // the default from the constructor.
                if (dataAccess.GetData(0, ref font)) { text.FontName = font.Value; }

                GH_Number size = null;
                if (dataAccess.GetData(1, ref size)) { text.FontSize = size.Value; }

                ArchicadTypes.GeneralData<ArchicadModel.Pen> penId = null;
                // Only the pen's Index is kept, stored as FontPenId.
                if (dataAccess.GetData(2, ref penId)) { text.FontPenId = penId.Value.Index; }

                GH_Integer fontStyle = null;
                // The integer is narrowed to Int16; under C#'s default unchecked arithmetic a
                // value outside that range wraps, e.g. 70000 becomes 70000 − 65536 = 4464.
                if (dataAccess.GetData(3, ref fontStyle)) { text.FontStyle = (Int16)fontStyle.Value; }

                GH_Integer alignment = null;
                // Alignment is narrowed to Int16 in the same way as the font style.
                if (dataAccess.GetData(4, ref alignment)) { text.Alignment = (Int16)alignment.Value; }

                GH_Number leading = null;
                if (dataAccess.GetData(5, ref leading)) { text.Leading = leading.Value; }

                GH_Number widthScale = null;
                if (dataAccess.GetData(6, ref widthScale)) { text.WidthScale = widthScale.Value; }

                GH_Number spacingScale = null;
                if (dataAccess.GetData(7, ref spacingScale)) { text.SpacingScale = spacingScale.Value; }

                ArchicadTypes.Ref<ArchicadModel.Attributes.Layer> layer = null;
                // The layer arrives wrapped in a Ref, and its Value is what the settings object
                // stores.
                if (dataAccess.GetData(8, ref layer)) { text.Layer = layer.Value; }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus)) { text.RenovationStatus = renovationStatus.Value; }

                dataAccess.SetData(0, text);
            }
            catch (Exception e)
            {
                // The error message shows on the component itself so the user sees why no settings
                // were produced.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                // Setting the output to null means downstream components get nothing instead of a
                // partly filled settings object.
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// The version is read but its value is not used; a NullReferenceException from the reader
        /// is ignored so that loading still reaches the base Read.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                //Version
                reader.GetVersion("AC_TextSettingsComponent");
            }
            catch (NullReferenceException) { }

            return base.Read(reader);
        }
        public override bool Write(GH_IWriter writer)
        {
            // This key must match the one Read passes to GetVersion, and the version is written
            // before the base class writes its own data.
            writer.SetVersion("AC_TextSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
