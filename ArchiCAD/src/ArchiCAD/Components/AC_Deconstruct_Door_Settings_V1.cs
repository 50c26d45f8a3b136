/*
 * Unpacks a door settings value from its single input into separate outputs: the library part
 * name, SillHeight, AnchorPoint, Id, StructuralFunction, PositionCategory and RenovationStatus.
 * SolveInstance writes results by output index rather than by name, so it depends on the order in
 * which RegisterOutputParams adds outputs. The constructor fixes a 1.0.0 version. Write stores it
 * under a named chunk ahead of the base component data, and Read asks for that chunk before
 * reading the base data.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    /// <summary>
    /// With Obsolete and hidden exposure together, the class stays available so saved definitions
    /// that reference its GUID still load, but it is kept off the component toolbar.
    /// </summary>
    [Obsolete]
    public class AC_Deconstruct_Door_Settings_V1 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// The version recorded by Write. It is set once in the constructor, and being readonly it
        /// cannot change afterwards.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_Door_extract;

        /// <summary>
        /// Saved definitions are matched to this class by this GUID. The string is parsed on each
        /// get, so the value stays constant, and editing it would stop existing files from
        /// resolving to this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8786FF0C-B8D6-4F35-BD68-0B70A1D66508}");

        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Deconstruct_Door_Settings_V1()
            : base(
                Resources.Resources.AC_Decons_Door_Settings_Comp_Name,
                Resources.Resources.AC_Decons_Door_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Door_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct_Settings)
        {
            // Whatever is set here is what Write records in the file.
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Index 0 is the only input and is read by GetData(0, ...) in SolveInstance. Item access
        /// means one settings value is handled per solve.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(
                new ArchiCAD.PersistentParameters.Settings.Door
                {
                    Name = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_OParam1_Name,
                    NickName = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_OParam1_NickName,
                    Description = Resources.Resources.AC_Decons_Door_Settings_Comp_IParams1_Description,
                    Access = GH_ParamAccess.item
                }
            );
        }

        /// <summary>
        /// SolveInstance fills outputs 0 to 6 in exactly the sequence added here. Inserting or
        /// reordering an AddParameter call would shift every later value onto the wrong output,
        /// with no error raised.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Index 0 receives LibPart.Name, or null when the settings carry no library part.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String
            {
                Name = ArchiCAD.Resources.Resources.AC_GDL_Settings_Comp_OParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_GDL_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_GDL_Settings_Comp_OParam1_Description
            });
            // Index 1, filled from SillHeight.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number
            {
                Name = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_IParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_IParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_IParam1_Description
            });
            // Index 2, filled from AnchorPoint.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_IParam2_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_IParam2_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_IParam2_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Door_Settings_Comp_RenovationStatus_Description
            });
            pManager.AddParameter(new PersistentParams.AC_Property_Settings
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }

        /// <summary>
        /// Runs on every solve. It reads the settings, copies seven fields to outputs and then adds
        /// a Remark. Any exception thrown along the way is turned into an Error message instead of
        /// escaping the component.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try {
                Settings<ArchiCAD.Model.Settings.Door> settings = null;

                // The || short-circuits, so IsValid is read only after GetData has succeeded. When
                // the input is empty or the settings are invalid, the method returns with no
                // outputs set and no message added.
                if (!dataAccess.GetData(0, ref settings) || !settings.IsValid) {
                    return;
                }

                // LibPart is checked before Name is read, so settings without a library part
                // produce a null output rather than a NullReferenceException.
                dataAccess.SetData(0, settings.Value.LibPart != null ? settings.Value.LibPart.Name : null);
                dataAccess.SetData(1, settings.Value.SillHeight);
                dataAccess.SetData(2, settings.Value.AnchorPoint);
                dataAccess.SetData(3, settings.Value.Id);
                dataAccess.SetData(4, settings.Value.StructuralFunction);
                dataAccess.SetData(5, settings.Value.PositionCategory);
                dataAccess.SetData(6, settings.Value.RenovationStatus);

                // This line runs only after all seven SetData calls, so the Remark shows on each
                // successful solve and never after the early return.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Resources.Warning_PropertySettingsOutputRemoved);
            } catch (Exception e) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
        }

        /// <summary>
        /// Both paths return base.Read's result. An exception from GetVersion other than
        /// NullReferenceException is not caught and leaves Read.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try {
                // The chunk name must match the one in Write exactly. If GetVersion throws
                // NullReferenceException, the base data is still read.
                reader.GetVersion("AC_DoorSettingsDeconstructComponent");
            } catch (NullReferenceException) {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version chunk is written before the base data, which is the same order Read
            // follows.
            writer.SetVersion("AC_DoorSettingsDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
