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
using Rhino.Geometry;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;
using ArchiCAD.Base;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The doors component
    /// </summary>
    public sealed class AC_Door_Point : AC_Elem
    {
        /// <summary>
        /// Saved under the "AC_Door_Point" key, which differs from the distance variant, so files
        /// from the two components are told apart.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// Custom icon
        /// </summary>
        protected override Bitmap Icon => ImageResources.Door_Point;

        /// <summary>
        /// The component guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{4ABDA76A-63CB-43B8-98B6-40C57B747C07}");

        /// <summary>
        /// Public constructor
        /// </summary>
        public AC_Door_Point() : base(Resources.Resources.AC_Door_Comp_Name2, Resources.Resources.AC_Door_Comp_NickName2, Resources.Resources.AC_Door_Comp_Description2, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            // Version written to file on save; Read only checks that the key can be read.
            mVersion = new GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        /// <param name="pManager">The manager</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base adds synchronize as input 0, so wall is 1, point 2, direction 3, flip 4 and
            // settings 5.
            base.RegisterInputParams(pManager); 
            pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Wall { Name = Resources.Resources.AC_Door_Comp_IParam1_Name, NickName = Resources.Resources.AC_Door_Comp_IParam1_NickName, Description = Resources.Resources.AC_Door_Comp_IParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Point { Name = Resources.Resources.AC_Door_Comp_IParam4_Name, NickName = Resources.Resources.AC_Door_Comp_IParam4_NickName, Description = Resources.Resources.AC_Door_Comp_IParam4_Description, Access = GH_ParamAccess.item }); 
            pManager.AddParameter(new Param_Point { Name = Resources.Resources.AC_Door_Comp_IParam5_Name, NickName = Resources.Resources.AC_Door_Comp_IParam5_NickName, Description = Resources.Resources.AC_Door_Comp_IParam5_Description, Access = GH_ParamAccess.item }); 
            pManager.AddBooleanParameter(Resources.Resources.AC_Door_Comp_IParam6_Name, Resources.Resources.AC_Door_Comp_IParam6_NickName, Resources.Resources.AC_Door_Comp_IParam6_Description, GH_ParamAccess.item, true);
            // Optional settings; when nothing is connected, the door keeps the defaults from its
            // constructor.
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
            // Must run before reading other inputs. It records the synchronize flag and throws to
            // abort when the flag is false.
            base.SolveInstanceInternal(dataAccess);

            ArchiCAD.Types.AC_Wall wall = null;
            // A wall that has not been updated gives no door and no message; the output stays
            // unset.
            if (!dataAccess.GetData(1, ref wall) || !wall.IsUpdated) return;

            GH_Point point = null;
            if (!dataAccess.GetData(2, ref point) || !point.IsValid) return;

            GH_Point direction = null;
            // Direction arrives as a point value and is passed straight to the door constructor.
            if (!dataAccess.GetData(3, ref direction) || !direction.IsValid) return;

            GH_Boolean flip = null;
            if (!dataAccess.GetData(4, ref flip) || !flip.IsValid) return;

            // Same constructor shape as the distance variant, but here the second argument is a
            // point instead of a number.
            var door = new ArchiCAD.Base.AC_Door(wall.Value, point.Value, direction.Value, flip.Value);

            Settings<ArchiCAD.Model.Settings.Door> settings = null;
            // False when the optional input is empty, so Settings is only replaced when data is
            // supplied.
            if (dataAccess.GetData(5, ref settings))
            {
                door.Settings = settings.Value;
            }

            dataAccess.SetData(0, new ArchiCAD.Types.AC_Door(door));
        }

        /// <summary>
        /// This code do not need to be changed :)
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Key must match the one used in Write below, or every saved instance fails to
                // load.
                reader.GetVersion("AC_Door_Point");
            }
            catch (NullReferenceException)
            {
                // A missing entry is tolerated, and the base data is still read.
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// This code do not need to be changed :)
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Written before base.Write adds "BaseComponent", so both versions sit in the same
            // chunk.
            writer.SetVersion("AC_Door_Point", mVersion);
            return base.Write(writer);
        }
    }
}
