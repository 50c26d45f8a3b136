/*
 * Splits a door element into its owner wall, horizontal position, insertion point, orientation
 * point, reveal side flag, preview breps and settings, and sends them to seven outputs.
 * Grasshopper calls the base SolveInstance, which runs SolveInstanceInternal here inside a catch
 * that turns any exception into an error runtime message. The only input is at index 0, because
 * the base registers none. The output indexes in SolveInstanceInternal follow the order of the
 * registration calls. Saving writes this class's version key and then the base key; reading probes
 * this key and then always defers to the base read.
 */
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
    /// AC_Component which allows you to decompose a <see cref="AC_Door"/> into a <see cref="Rhino.Geometry.Point3d"/>.
    /// </summary>
    public sealed class AC_Deconstruct_Door : AC_Deconstruct_Elem
    {
        // The GH_Version.
        private readonly GH_Version mVersion;

        /// <summary>
        /// AC_Deconstruct_Door class's constructor.
        /// </summary>
        public AC_Deconstruct_Door()
          : base(Resources.AC_Decons_Door_Comp_Name,
                 Resources.AC_Decons_Door_Comp_NickName,
                 Resources.AC_Decons_Door_Comp_Description,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Deconstruct)
        {
            // Written under this class's key on save; Read never compares it with the version held
            // in an archive.
            mVersion = new GH_Version(2, 0, 0);
        }

        #region IGH_Component implementation

        /// <summary>
        /// This procedure registers all input parameters of this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Adds nothing, since the base method is empty, so the door param below becomes input
            // index 0.
            base.RegisterInputParams(pManager);

            // No Access is assigned here, so the param keeps its own default;
            // SolveInstanceInternal reads it with a single-item GetData.
            pManager.AddParameter(new PersistentParams.AC_Door
            {
                Name = Resources.AC_Door_Comp_OParam1_Name,
                NickName = Resources.AC_Door_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Door_Comp_IParam1_Description
            });
        }

        /// <summary>
        /// This procedure registers all output parameters of this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Index 0 uses the wall param type so that the door's OwnerWall can flow into other
            // components that take walls.
            pManager.AddParameter(new PersistentParams.AC_Wall
            {
                Name = Resources.AC_Door_Comp_IParam1_Name,
                NickName = Resources.AC_Door_Comp_IParam1_NickName,
                Description = Resources.AC_Decons_Door_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });

            // Index 1 carries HorizontalPosition as one number.
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Door_Comp_IParam2_Name,
                NickName = Resources.AC_Door_Comp_IParam2_NickName,
                Description = Resources.AC_Door_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });

            // Indexes 2 and 3 receive InsertionPoint and OrientationPoint in that order.
            pManager.AddParameter(new Param_Point
            {
                Name = Resources.AC_Door_Comp_IParam4_Name,
                NickName = Resources.AC_Door_Comp_IParam4_NickName,
                Description = Resources.AC_Decons_Door_Comp_OParam3_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Point
            {
                Name = Resources.AC_Door_Comp_IParam5_Name,
                NickName = Resources.AC_Door_Comp_IParam5_NickName,
                Description = Resources.AC_Decons_Door_Comp_OParam4_Description,
                Access = GH_ParamAccess.item
            });

            // Registered through the convenience method instead of an initializer; it still lands
            // at index 4, where RevealSide is written.
            pManager.AddBooleanParameter(Resources.AC_Door_Comp_IParam6_Name,
                        Resources.AC_Door_Comp_IParam6_NickName,
                        Resources.AC_Decons_Door_Comp_OParam5_Description,
                        GH_ParamAccess.item);

            // List access, because GenerateBrepPreview is written with SetDataList at index 5.
            pManager.AddParameter(new Param_Brep
            {
                Name = Resources.AC_Decons_Door_Comp_OParam6_Name,
                NickName = Resources.AC_Decons_Door_Comp_OParam6_NickName,
                Description = Resources.AC_Decons_Door_Comp_OParam6_Description,
                Access = GH_ParamAccess.list
            });

            // Index 6, the last output, receives the door's Settings object.
            pManager.AddParameter(new PersistentParameters.Settings.Door
            {
                Name = Resources.AC_Door_Comp_IParam3_Name,
                NickName = Resources.AC_Door_Comp_IParam3_NickName,
                Description = Resources.AC_Door_Comp_IParam3_Description
            });
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Door ghDoor = null;
            // Stops with all outputs empty when input 0 holds no door or the door is not
            // deconstructed. IsDeconstructed is read only after GetData has succeeded.
            if (!dataAccess.GetData(0, ref ghDoor) || !ghDoor.IsDeconstructed)
            {
                return;
            }

            var door = ghDoor.Value;
            // These indexes must match the registration order above, from the wall at 0 through
            // the settings at 6. Moving one registration without changing the index here would
            // send values to the wrong outputs.
            dataAccess.SetData(0, door.OwnerWall);
            dataAccess.SetData(1, door.HorizontalPosition);
            dataAccess.SetData(2, door.InsertionPoint);
            dataAccess.SetData(3, door.OrientationPoint);
            dataAccess.SetData(4, door.RevealSide);
            dataAccess.SetDataList(5, door.GenerateBrepPreview());
            dataAccess.SetData(6, door.Settings);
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
                // The base state is still read when the door key is absent.
                reader.GetVersion("AC_DeconstructDoor");
            }
            catch(NullReferenceException)
            {
                // A missing key is tolerated, and the base state is still read.
                return base.Read(reader);
            }

            // Reached after a successful probe; the returned version is not used.
            return base.Read(reader);
        }

        /// <summary>
        /// This procedure is called when an archive is saved.
        /// </summary>
        /// <param name="writer">The writer which is used to write the archive.</param>
        public override bool Write(GH_IWriter writer)
        {
            // Must be the same string Read probes, or the probe would never find the key written
            // here.
            writer.SetVersion("AC_DeconstructDoor", mVersion);

            // The base then writes its own version key after this one.
            return base.Write(writer);
        }

        protected override Bitmap Icon
        {
            get
            {
                return ImageResources.Door_deco;
            }
        }
        
        public override Guid ComponentGuid
        {
            get
            {
                // A fixed GUID that replaces the base's Guid.Empty. Saved definitions are matched
                // to this component by it, so it must stay unchanged.
                return new System.Guid("{CC36B987-B52B-42D7-A6D8-332604593156}");
            }
        }
    }
}
