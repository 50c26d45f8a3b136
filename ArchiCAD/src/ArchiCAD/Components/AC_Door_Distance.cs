/*
 * Builds a door from a wall, a distance along it, a point and a flip flag, with optional door
 * settings, and outputs it as a door item. It extends AC_Elem, whose synchronize boolean occupies
 * input 0, so this component's inputs run from index 1 to 5. Solving first runs the base check: a
 * false toggle aborts the solution and clears the output. Any missing or invalid input afterwards
 * leaves the output unset. On save, the "AC_Door" version is written before the base
 * "BaseComponent" chunk.
 */
using System;
using System.Drawing;
using ArchiCAD;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;
using ArchiCAD.Base;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The doors component
    /// </summary>
    public sealed class AC_Door_Distance : AC_Elem
    {
        /// <summary>
        /// Stored under the "AC_Door" key by Write; Read only probes that key and ignores the
        /// value.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// Custom icon
        /// </summary>
        protected override Bitmap Icon => ImageResources.Door_Distance;

        /// <summary>
        /// The component guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{9DA1A40E-4C66-4305-9CEB-687E34FFB636}");

        /// <summary>
        /// Public constructor
        /// </summary>
        public AC_Door_Distance() : base(Resources.Resources.AC_Door_Comp_Name1, Resources.Resources.AC_Door_Comp_NickName1, Resources.Resources.AC_Door_Comp_Description1, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        /// <param name="pManager">The manager</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base adds the synchronize boolean first, which shifts every input here by one;
            // the GetData indices in SolveInstanceInternal rely on this order.
            base.RegisterInputParams(pManager); 
            pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Wall { Name = Resources.Resources.AC_Door_Comp_IParam1_Name, NickName = Resources.Resources.AC_Door_Comp_IParam1_NickName, Description = Resources.Resources.AC_Door_Comp_IParam1_Description, Access = GH_ParamAccess.item });
            // Distance input, read at index 2 and passed to the door constructor as its second
            // argument.
            pManager.AddParameter(new Param_Number { Name = Resources.Resources.AC_Door_Comp_IParam2_Name, NickName = Resources.Resources.AC_Door_Comp_IParam2_NickName, Description = Resources.Resources.AC_Door_Comp_IParam2_Description, Access = GH_ParamAccess.item }); 
            pManager.AddParameter(new Param_Point { Name = Resources.Resources.AC_Door_Comp_IParam5_Name, NickName = Resources.Resources.AC_Door_Comp_IParam5_NickName, Description = Resources.Resources.AC_Door_Comp_IParam5_Description, Access = GH_ParamAccess.item });
            // Flip input at index 4, defaulting to true when nothing is connected.
            pManager.AddBooleanParameter(Resources.Resources.AC_Door_Comp_IParam6_Name, Resources.Resources.AC_Door_Comp_IParam6_NickName, Resources.Resources.AC_Door_Comp_IParam6_Description, GH_ParamAccess.item, true);
            // Optional settings at index 5; when it is empty, the door keeps the settings it was
            // constructed with.
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Door { Name = Resources.Resources.AC_Door_Comp_IParam3_Name, NickName = Resources.Resources.AC_Door_Comp_IParam3_NickName, Description = Resources.Resources.AC_Door_Comp_IParam3_Description, Optional = true });
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Door { Name = Resources.Resources.AC_Door_Comp_OParam1_Name, NickName = Resources.Resources.AC_Door_Comp_OParam1_NickName, Description = Resources.Resources.AC_Door_Comp_OParam1_Description });
        }

        /// <summary>
        /// This is the method where everything happens. This code generate the proceduralized portrayal.
        /// </summary>
        /// <param name="dataAccess">This is the class where you can find all the Inputs/Outputs</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Reads the synchronize toggle at index 0 and throws ArgumentException when it is
            // false; AC_Elem.SolveInstance catches that, aborts the solution and sets output 0 to
            // null.
            base.SolveInstanceInternal(dataAccess);

            ArchiCAD.Types.AC_Wall wall = null;
            // GetData is checked before IsUpdated is read; an unconnected or not-updated wall
            // returns early with no output.
            if (!dataAccess.GetData(1, ref wall) || !wall.IsUpdated) return;

            GH_Number distance = null;
            if (!dataAccess.GetData(2, ref distance) || !distance.IsValid) return;
            
            GH_Point point = null;
            if (!dataAccess.GetData(3, ref point) || !point.IsValid) return;
            
            GH_Boolean flip = null;
            if (!dataAccess.GetData(4, ref flip) || !flip.IsValid) return;

            // The argument order is wall, distance, point, flip; AC_Door_Point uses a different
            // overload taking two points instead.
            var door = new ArchiCAD.Base.AC_Door(wall.Value, distance.Value, point.Value, flip.Value);

            Settings<ArchiCAD.Model.Settings.Door> settings = null;
            // Settings are applied only when data arrived, so an unconnected settings input is not
            // an error.
            if (dataAccess.GetData(5, ref settings))
            {
                door.Settings = settings.Value;
            }

            // Wraps the door in the goo type expected by the door output parameter.
            dataAccess.SetData(0, new ArchiCAD.Types.AC_Door(door));
        }

        /// <summary>
        /// This code do not need to be changed :)
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The returned version is discarded; both the normal and the
                // NullReferenceException paths still read the base data.
                reader.GetVersion("AC_Door");
            }
            catch (NullReferenceException)
            {
                // The base class still reads its own "BaseComponent" chunk.
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// This code do not need to be changed :)
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Written before base.Write adds "BaseComponent", matching the order Read expects.
            writer.SetVersion("AC_Door", mVersion);
            return base.Write(writer);
        }
    }
}
