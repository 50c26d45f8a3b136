/*
 * A Grasshopper component that turns a host wall, a horizontal distance and optional window
 * settings into a single AC_Window item. SolveInstance records the wall's identity in OwnerGuid
 * and OwnerIndex, which AC_Window later uses to find the wall for its preview. It also copies
 * placement and library fields from the settings. A missing wall or distance input, or any
 * exception, gives a null output, and an exception also adds an error message.
 */
using System;
using System.Drawing;

using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using GrassHopperConnection;
using PelbeRen.ArchiCADSettings;
using PelbeRen.Resources;

namespace PelbeRen
{
    /// <summary>
    /// Class representing a ARCHICAD window component in Grasshopper.
    /// </summary>
    public sealed class AC_WindowComponent : AC_Component
    {
        protected override Bitmap Icon
        {
            get { return Resources.Resources.Window; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{2AEA1B20-46AA-4818-B111-864EE71D5C6B}"); }
        }

        /// <summary>
        /// The version written under the "AC_Window" key by Write; Read fetches that key but does
        /// not use the result.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        public AC_WindowComponent()
            : base(Resources.Resources.AC_Window_ToString_Window,
                Resources.Resources.AC_Window_ToString_Window,
                Resources.Resources.AC_WindowComponent_AC_WindowComponent_Insert_an_ARCHICAD_Window_into_a_selected_ARCHICAD_Wall_,
                Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
        }
        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Inputs added here come after the base inputs. SolveInstance reads them at indices 1,
            // 2 and 3, so it relies on the base adding exactly one input first.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new AC_WallPersistentGeometryParam());

            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_WindowComponent_RegisterInputParams_Horizontal_Distance,
                NickName = Resources.Resources.AC_WindowComponent_RegisterInputParams_HD,
                Description = Resources.Resources.AC_WindowComponent_RegisterInputParams_Distance_between_the_Window_insertion_point_and_the_Wall_s_endpoint_along_the_Wall_reference_line_,
                Access = GH_ParamAccess.item
            });

            // This input is optional, so a window is still produced when no settings are
            // connected.
            pManager.AddParameter(new AC_WindowSettingsParam
            {
                Name = Resources.Resources.AC_WindowComponent_RegisterInputParams_Window_Settings,
                NickName = Resources.Resources.AC_WindowComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_WindowComponent_RegisterInputParams_Settings_of_ARCHICAD_Window_,
                Optional = true
            });
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_WindowParam
            {
                Name = Resources.Resources.AC_Window_ToString_Window,
                NickName = Resources.Resources.AC_WindowComponent_RegisterOutputParams_W,
                Description = Resources.Resources.AC_WindowComponent_RegisterOutputParams_Resulting_ARCHICAD_Window
            });
        }
        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object can be used to retrieve data from input parameters and 
        /// to store data in output parameters.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // A new window is created on every solve, before the base solve runs, from this
                // component's InstanceGuid and the current RunCount.
                var window = new AC_Window(new WindowManaged(InstanceGuid.ToString(), string.Empty, RunCount));
                base.SolveInstance(DA);

                AC_Wall owner = null;
                if (DA.GetData(1, ref owner))
                {
                    // A wall with an empty ACElementGuid is referred to by its component guid
                    // instead. Together with OwnerIndex, this is the pair that
                    // AC_Window.CalculatePreview uses to find the host wall on the canvas.
                    window.Value.OwnerGuid = owner.Value.ACElementGuid.Equals(string.Empty) ? owner.Value.ComponentGuid : owner.Value.ACElementGuid;
                    window.Value.OwnerIndex = owner.Value.Index;

                    // HD
                    GH_Number hDistance = null;
                    if (DA.GetData(2, ref hDistance))
                    {
                        // The distance is stored in ArchiCAD units; AC_Window converts HPosition
                        // back to Grasshopper units when it draws the preview.
                        window.Value.HPosition = Utility.Geometry.Convert_ToAC(hDistance.Value);

                        // WS
                        AC_WindowSettings _settings = null;
                        // Without settings, the sill height, anchor point, library part and the
                        // other copied fields keep whatever the WindowManaged constructor gave
                        // them.
                        if (DA.GetData(3, ref _settings))
                        {
                            window.Value.SillHeight = _settings.Value.SillHeight;
                            window.Value.AnchorPoint = _settings.Value.AnchorPoint;
                            window.Value.LibPart = _settings.Value.LibPart;
                            window.Value.Favorite = _settings.Value.Favorite;
                            window.Value.StructureType = _settings.Value.StructureType;
                            window.Value.PropertySettings = _settings.Value.PropertySettings;
                        }

                        DA.SetData(0, window);
                    }
                    else
                        DA.SetData(0, null);
                }
                else
                    DA.SetData(0, null);
            }
            catch (Exception ex)
            {
                // Any failure is reported as an error on the component, and the output is set to
                // null.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                DA.SetData(0, null);
                return;
            }
        }
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_Window", mVersion);
            return base.Write(writer);
        }
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version _versionComponent = default(GH_IO.Types.GH_Version);
                // The version is read into a local and then discarded, and a
                // NullReferenceException is ignored so that base.Read still runs.
                reader.TryGetVersion("AC_Window", ref _versionComponent);
            }
            catch (Exception ex)
            {
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }
    }
}
