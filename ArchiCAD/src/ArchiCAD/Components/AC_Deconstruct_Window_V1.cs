/*
 * Turns one Archicad window value into its parts: the owner wall, horizontal position, insertion
 * and orientation points, reveal side flag and settings. RegisterOutputParams fixes six output
 * slots, and SolveInstanceInternal fills them by index 0 to 5, so the two methods must keep the
 * same order. On save the component writes a 1.0.0 version stamp under a fixed key before the base
 * state. On load it looks that key up, ignores the value and lets the base class restore the rest.
 */
using System;
using System.Linq;
using System.Drawing;

using GH_IO.Serialization;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;

using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
	/// Archicad Window-Deconstruct from Element Component
	/// </summary>
	[System.Obsolete]
    public sealed class AC_Deconstruct_Window_V1 : AC_Deconstruct_Elem
	{
        /// <summary>
        /// Component Icon
        /// </summary>
        protected override Bitmap Icon { get { return ImageResources.Window_deco; } }

        /// <summary>
        /// Component GUID
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{0F84F8D3-F284-47EF-A116-E3284EE162B5}"); } }
		/// <summary>
		/// Component Exposure
		/// </summary>
		public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

		/// <summary>
		/// Version stamp that only Write uses. It is set once in the constructor, and Read never
		/// assigns it, so a loaded component always saves 1.0.0 again.
		/// </summary>
		private readonly GH_Version mVersion;

        /// <summary>
        /// Window Component Constructor
        /// </summary>
        public AC_Deconstruct_Window_V1() : base(Resources.Resources.AC_Decons_Window_Comp_Name, Resources.Resources.AC_Decons_Window_Comp_NickName, Resources.Resources.AC_Decons_Window_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Input Parameters registration
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // No Access is set on this input, unlike most parameters here, so it keeps its default
            // access. SolveInstanceInternal reads it as a single item at index 0.
            pManager.AddParameter(new PersistentParams.AC_Window
            {
                Name = Resources.Resources.AC_Window_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Window_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Window_Comp_IParam1_Description
            });
        }

        /// <summary>
        /// Output Parameters registration
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output order is the contract with SolveInstanceInternal: 0 OwnerWall, 1
            // HorizontalPosition, 2 InsertionPoint, 3 OrientationPoint, 4 RevealSide, 5 Settings.
            // Inserting or moving a parameter here shifts every later SetData index, so each value
            // would land in the wrong slot.
            pManager.AddParameter(new PersistentParams.AC_Wall
            {
                Name = Resources.Resources.AC_Window_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Decons_Window_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
            // Slot 1 is a number and receives HorizontalPosition.
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_Window_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Window_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
            // Slot 2 receives InsertionPoint.
            pManager.AddParameter(new Param_Point
            {
                Name = Resources.Resources.AC_Window_Comp_IParam4_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam4_NickName,
                Description = Resources.Resources.AC_Decons_Window_Comp_OParam3_Description,
                Access = GH_ParamAccess.item
            });
            // Slot 3 receives OrientationPoint.
            pManager.AddParameter(new Param_Point
            {
                Name = Resources.Resources.AC_Window_Comp_IParam5_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam5_NickName,
                Description = Resources.Resources.AC_Decons_Window_Comp_OParam4_Description,
                Access = GH_ParamAccess.item
            });
            // Slot 4 is a boolean for RevealSide, added through the helper rather than an object
            // initializer.
            pManager.AddBooleanParameter(Resources.Resources.AC_Window_Comp_IParam6_Name, Resources.Resources.AC_Window_Comp_IParam6_NickName, Resources.Resources.AC_Decons_Window_Comp_OParam5_Description, GH_ParamAccess.item);
            // Slot 5 carries the window settings and, like the input, is registered without an
            // explicit Access.
            pManager.AddParameter(new Window
            {
                Name = Resources.Resources.AC_Window_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Window_Comp_IParam3_Description
            });
        }

        /// <summary>
        /// SolveInstanceInternal override
        /// </summary>
        /// <param name="dataAccess">Grasshopper Data Access</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Window acWindow = null;

            // Because of the ||, IsDeconstructed is read only after GetData has succeeded. If the
            // input is missing or the window is not deconstructed, the method returns before any
            // SetData, so no output gets a value in this solve.
            if (!dataAccess.GetData(0, ref acWindow) || !acWindow.IsDeconstructed)
            {
                return;
            }

            // Each index here matches the registration order in RegisterOutputParams.
            dataAccess.SetData(0, acWindow.Value.OwnerWall);
            dataAccess.SetData(1, acWindow.Value.HorizontalPosition);
            dataAccess.SetData(2, acWindow.Value.InsertionPoint);
            dataAccess.SetData(3, acWindow.Value.OrientationPoint);
            dataAccess.SetData(4, acWindow.Value.RevealSide);
            dataAccess.SetData(5, acWindow.Value.Settings);
        }

        /// <summary>
        /// Reading the Version
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The stored version is read and then discarded. The lookup's only effect is that
                // a NullReferenceException sends control to the catch, and both paths end in
                // base.Read.
                reader.GetVersion("AC_DeconstructWindow");
            }
            catch (NullReferenceException)
            {
                // Still runs the base Read, so the component's other saved state is restored.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writing the Version
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // This key must match the one Read looks up. Changing it in only one place breaks the
            // pairing for saved files.
            writer.SetVersion("AC_DeconstructWindow", mVersion);

            // The version stamp is written before base.Write stores the rest of the component's
            // state.
            return base.Write(writer);
        }
    }
}
