/*
 * Provides a Grasshopper component that splits an ArchiCAD window into its owner wall, horizontal
 * position, insertion and orientation points, reveal side flag, preview Breps and window settings.
 * One window input is added after the base inputs. Seven outputs are registered, and their order
 * fixes the indices SolveInstanceInternal writes. Outputs are set only for a window that is read
 * and reports IsDeconstructed. Write always stamps version 2.0.0 under AC_DeconstructWindow before
 * the base data. Read loads base data only when that chunk is present.
 */
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Base;
using ArchiCAD.Types;

using ArchiCAD.Resources;
using AC_Type_Window = ArchiCAD.Types.AC_Window;
using ArchiCAD.PersistentParams;
using WindowSettings = ArchiCAD.PersistentParameters.Settings.Window;

namespace ArchiCAD.Components
{
    public sealed class AC_Deconstruct_Window : AC_Deconstruct_Elem
    {
        #region Private Fields
        /// <summary>
        /// Version 2.0.0, written under the AC_DeconstructWindow chunk on every Write.
        /// </summary>
        private readonly GH_Version mVersion;
        #endregion

        #region Properties
        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Window_deco; }
        }

        public override System.Guid ComponentGuid
        {
            // Grasshopper matches saved instances to this component type by this GUID, so it must
            // stay unchanged for existing definitions to load.
            get { return new System.Guid("{BD5D67E5-D844-4419-A8F2-34280BD63A80}"); }
        }
        #endregion

        #region Constructors
        public AC_Deconstruct_Window()
          : base(ArchiCAD.Resources.Resources.AC_Decons_Window_Comp_Name,
            ArchiCAD.Resources.Resources.AC_Decons_Window_Comp_NickName,
            ArchiCAD.Resources.Resources.AC_Decons_Window_Comp_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(2, 0, 0);
        }
        #endregion

        #region Input and output
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            // Access is not assigned here, so this input keeps the default access of the AC_Window
            // parameter type.
            pManager.AddParameter(new PersistentParams.AC_Window() { Name = Resources.Resources.AC_Window_Comp_OParam1_Name, NickName = Resources.Resources.AC_Window_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_Window_Comp_IParam1_Description });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output indices follow this order: 0 owner wall, 1 horizontal position, 2 insertion
            // point, 3 orientation point, 4 reveal side, 5 Brep list, 6 settings. The SetData
            // calls below depend on it.
            pManager.AddParameter(new PersistentParams.AC_Wall() { Name = Resources.Resources.AC_Window_Comp_IParam1_Name, NickName = Resources.Resources.AC_Window_Comp_IParam1_NickName, Description = Resources.Resources.AC_Decons_Window_Comp_OParam1_Description, Access = GH_ParamAccess.item });

            pManager.AddParameter(new Param_Number() { Name = Resources.Resources.AC_Window_Comp_IParam2_Name, NickName = Resources.Resources.AC_Window_Comp_IParam2_NickName, Description = Resources.Resources.AC_Window_Comp_IParam2_Description, Access = GH_ParamAccess.item });

            pManager.AddParameter(new Param_Point() { Name = Resources.Resources.AC_Window_Comp_IParam4_Name, NickName = Resources.Resources.AC_Window_Comp_IParam4_NickName, Description = Resources.Resources.AC_Decons_Window_Comp_OParam3_Description, Access = GH_ParamAccess.item });

            pManager.AddParameter(new Param_Point() { Name = Resources.Resources.AC_Window_Comp_IParam5_Name, NickName = Resources.Resources.AC_Window_Comp_IParam5_NickName, Description = Resources.Resources.AC_Decons_Window_Comp_OParam4_Description, Access = GH_ParamAccess.item });

            // AddBooleanParameter creates the reveal side output directly at index 4 instead of
            // building a parameter object like its neighbours.
            pManager.AddBooleanParameter(Resources.Resources.AC_Window_Comp_IParam6_Name, Resources.Resources.AC_Window_Comp_IParam6_NickName, Resources.Resources.AC_Decons_Window_Comp_OParam5_Description, GH_ParamAccess.item);

            // List access, because index 5 is filled through SetDataList with the window's preview
            // Breps.
            pManager.AddParameter(new Param_Brep() { Name = Resources.Resources.AC_Decons_Window_Comp_OParam6_Name, NickName = Resources.Resources.AC_Decons_Window_Comp_OParam6_NickName, Description = Resources.Resources.AC_Decons_Window_Comp_OParam6_Description, Access = GH_ParamAccess.list });

            // No Access is assigned, so this settings output keeps the WindowSettings parameter's
            // default access.
            pManager.AddParameter(new WindowSettings() { Name = Resources.Resources.AC_Window_Comp_IParam3_Name, NickName = Resources.Resources.AC_Window_Comp_IParam3_NickName, Description = Resources.Resources.AC_Window_Comp_IParam3_Description });
        }
        #endregion

        #region Solve
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            AC_Type_Window window = null;

            // With no window read, or a window that is not deconstructed, all seven outputs stay
            // unset for this iteration. The && skips IsDeconstructed after a failed GetData.
            if (dataAccess.GetData(0, ref window) && window.IsDeconstructed)
            {
                dataAccess.SetData(0, window.Value.OwnerWall);
                dataAccess.SetData(1, window.Value.HorizontalPosition);
                dataAccess.SetData(2, window.Value.InsertionPoint);
                dataAccess.SetData(3, window.Value.OrientationPoint);
                dataAccess.SetData(4, window.Value.RevealSide);
                dataAccess.SetDataList(5, window.Value.GenerateBrepPreview());
                dataAccess.SetData(6, window.Value.Settings);
            }
        }
        #endregion

        #region Serialization
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version value is discarded; the call only checks whether the chunk exists.
                reader.GetVersion("AC_DeconstructWindow");
            }
            catch (System.NullReferenceException)
            {
                // Without the chunk, Read reports failure and skips base.Read, so no base-stored
                // data is restored.
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The chunk name has to match the one Read looks for, or every later Read would return
            // false.
            writer.SetVersion("AC_DeconstructWindow", mVersion);

            return base.Write(writer);
        }
        #endregion
    }
}
