/*
 * Builds object settings for placing library-part objects, in one of two switchable sub-component
 * states. Generator turns input geometry and a name into new library parts. Gdl wraps an existing
 * library part, either the default one or one picked in a selector dialog. The context menu moves
 * between the states through SwitchToState. In Generator, each SolveInstance queues one
 * builder-and-settings pair. AfterSolveInstance then creates the whole batch asynchronously
 * through AC_LibPartManager, writes the outputs as volatile data and expires downstream
 * recipients. Gdl fills its outputs directly inside each SolveInstance. Read and Write wrap the
 * base serialization with a version chunk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino.Geometry;
using Rhino;
using Bitmap = System.Drawing.Bitmap;
using Mesh = Rhino.Geometry.Mesh;
using Settings = ArchiCAD.Model.Settings;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The Generator type handed to the base constructor and the two nested sub-component classes
    /// are the states this component switches between.
    /// </summary>
    public class AC_Object_Settings : AC_StructuralSettingsComponent
    {
        #region Overrides

        protected override Bitmap Icon => ImageResources.Settings_Object_General;

        public override Guid ComponentGuid => new Guid("{0F036C5F-136C-4807-B78D-DFF5866B2661}");

        #endregion

        #region Constructor

        public AC_Object_Settings() : base(Resources.Resources.AC_Object_Settings_Comp_Name,
            Resources.Resources.AC_Object_Settings_Comp_NickName,
            Resources.Resources.AC_Object_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Settings,
            typeof(Generator))
        {
            // Written to the file by Write under the key "AC_ObjectSettingsComponent"; Read looks
            // for that key but does not keep the value.
            mVersion = new GH_Version(3, 0, 0);
        }

        #endregion

        #region Component events

        /// <summary>
        /// Menu handler for the create-new item; unlike the other handlers it passes no library
        /// part, because Generator builds its own parts from the inputs.
        /// </summary>
        private void OnObjectGeneratorClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Generator), Resources.Resources.AC_ConnectionBreaker_Text_LibraryPart);
        }

        /// <summary>
        /// The handler is async void, so the menu returns before the lookup finishes. If no default
        /// object library part comes back, the current state is left as it is.
        /// </summary>
        private async void OnObjectGdlClicked(object sender, EventArgs args)
        {
            // The same element type, AC_Elem_Type.Object, is used here, in the selector and in the
            // name-uniqueness check in Generator.
            AC_LibPart libPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(AC_Elem_Type.Object);
            if (libPart != null)
                SwitchToState(typeof(Gdl), libPart, Resources.Resources.AC_ConnectionBreaker_Text_LibraryPart);
        }

        /// <summary>
        /// The cast assumes the active state is a GDL sub-component. The menu item wired to this
        /// handler is enabled only when Gdl is active and already holds a library part. The
        /// selector opens with that part preselected.
        /// </summary>
        private async void OnSelectLibPartClick(object sender, EventArgs args)
        {
            AC_LibPart_Selector libPartSelector = new AC_LibPart_Selector(AC_Elem_Type.Object,
                ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart);
            AC_Selector_Result selectorResult = await libPartSelector.ShowAsync();
            // Any result other than Cancel switches state, even when the same part is chosen
            // again, so Gdl is rebuilt with libPartSelector.Selected.
            if (selectorResult != AC_Selector_Result.Cancel)
                SwitchToState(typeof(Gdl), libPartSelector.Selected, Resources.Resources.AC_ConnectionBreaker_Text_LibraryPart);
        }

        /// <summary>
        /// The last argument of each item marks it as checked, so the checked item shows which
        /// state is active.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            // Always enabled; checked while Generator is active.
            Menu_AppendItem(menu, Resources.Resources.AC_Object_Settings_Comp_ContextMenu_CreateLibPart, OnObjectGeneratorClicked, ImageResources.Settings_Object_ContextMenu_CreateNew, true, StateManager.ActiveState is Generator);
            // Enabled only while IsConnectionEnabled is true; checked while Gdl is active.
            Menu_AppendItem(menu, Resources.Resources.AC_Object_Settings_Comp_ContextMenu_UseExisting, OnObjectGdlClicked, ImageResources.Settings_CW_Context_LibPart, IsConnectionEnabled, StateManager.ActiveState is Gdl);
            Menu_AppendSeparator(menu);
            // Enabled only when the connection is enabled, Gdl is active and its LibPart is not
            // null. This makes the cast in OnSelectLibPartClick hold.
            Menu_AppendItem(menu, Resources.Resources.AC_GDL_Settings_Comp_ContextMenuSelectLibPart, OnSelectLibPartClick, IsConnectionEnabled && StateManager.ActiveState is Gdl && ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart != null);

        }

        #endregion
        #region Serialization / Deserialization

        /// <summary>
        /// If the version chunk is missing, as in older files, base.Read still runs.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // The version value is discarded. Both branches end in the same base.Read call, so the
            // version does not change how the rest of the data is read.
            try
            {
                reader.GetVersion("AC_ObjectSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version chunk is written before the base data, under the same key that Read
            // queries.
            writer.SetVersion("AC_ObjectSettingsComponent", mVersion);
            return base.Write(writer);
        }

        #endregion

        #region Attributes
        /// <summary>
        /// Set once to 3.0.0 in the constructor and read only by Write.
        /// </summary>
        private readonly GH_Version mVersion;
        #endregion

        #region Subcomponents

        /// <summary>
        /// State that creates new library parts from geometry. Library parts are created in a batch
        /// after the solve, not during it, so outputs arrive late and downstream objects are
        /// expired by hand.
        /// </summary>
        private sealed class Generator : AC_SubComponent
        {
            #region Attributes

            /// <summary>
            /// Holds one entry per SolveInstance call that passed validation, in solve order.
            /// BeforeSolveInstance clears it; AfterSolveInstance takes a snapshot of it and later
            /// compares against it.
            /// </summary>
            private readonly List<LibpartHelper> mLibParts;

            #endregion
            #region Overrides

            public override string Description => Resources.Resources.AC_Object_Settings_Comp_Create_Description;

            public override Guid Guid => new Guid("2C96F55B-83E4-47D8-8831-F2F8D7A5F186");

            public override Bitmap Icon => ImageResources.Settings_Object_CreateNew;

            public override string Name => Resources.Resources.AC_Object_Settings_Comp_Create_Name;

            public override string NickName => Resources.Resources.AC_Object_Settings_Comp_Create_NickName;


            #endregion
            #region Constructor

            /// <summary>
            /// Registration order sets the indices SolveInstance reads: 0 geometry list, 1 name, 2
            /// angle, 3 layer, 4 story, 5 ID, 6 structural function, 7 position, 8 renovation
            /// status, 9 property settings. Geometry and name are the only inputs not marked
            /// Optional, so BeforeSolveInstance treats them as required.
            /// </summary>
            public Generator(Guid parentGuid) : base(parentGuid)
            {
                mLibParts = new List<LibpartHelper>();

                RegisterInputParam(new Param_Geometry
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_IParam3_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_IParam3_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_IParam3_Description,
                    Access = GH_ParamAccess.list
                });
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_IParam4_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_IParam4_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_IParam4_Description
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_IParam1_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_IParam1_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_IParam1_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_IParam2_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_IParam2_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_IParam2_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Object_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_Position_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // Output 0 receives the settings and output 1 the created part's name; both are
                // filled only in AfterSolveInstance.
                RegisterOutputParam(new PersistentParameters.Settings.Object
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_OParam1_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_OParam1_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_OParam1_Description
                });
                RegisterOutputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.Resources.AC_GDLSettingsComponent__Comp_OParams2_Description
                });
            }

            ~Generator()
            {
            }

            #endregion
            #region Private methods

            /// <summary>
            /// Checks run from specific to general, so primitives such as rectangles, arcs, circles
            /// and lines become NURBS curves before the general Curve case. A box becomes a mesh
            /// with one face per side.
            /// </summary>
            private GeometryBase GetGeometry(IGH_GeometricGoo geometricGoo)
            {
                if (geometricGoo.CastTo(out Rectangle3d rectangle3d))
                    return rectangle3d.ToNurbsCurve();

                if (geometricGoo.CastTo(out Box box))
                    return Mesh.CreateFromBox(box, 1, 1, 1);

                // The plane becomes a single-face mesh spanning from the plane origin along its
                // axes. With unit-length X and Y axes the result is a 1 by 1 quad.
                if (geometricGoo.CastTo(out Plane plane))
                    return Mesh.CreateFromPlane(
                        plane,
                        new Interval(
                            0,
                            plane.XAxis.Length),
                        new Interval(
                            0,
                            plane.YAxis.Length),
                        1, 1);

                if (geometricGoo.CastTo(out Arc arc))
                    return arc.ToNurbsCurve();

                if (geometricGoo.CastTo(out Circle circle))
                    return circle.ToNurbsCurve();

                if (geometricGoo.CastTo(out Line line))
                    return line.ToNurbsCurve();

                // General curves, meshes and breps are duplicated, so later changes to the input
                // goo do not reach the builder's geometry.
                if (geometricGoo.CastTo(out Curve curve))
                    return curve.Duplicate();

                if (geometricGoo.CastTo(out Mesh mesh))
                    return mesh.Duplicate();

                if (geometricGoo.CastTo(out Surface surface))
                    return surface.ToBrep();

                if (geometricGoo.CastTo(out Brep brep))
                    return brep.Duplicate();

                // The exact-type comparison excludes subclasses of GH_Point. The fallback to a
                // default Point3d (the origin) is reached only if the cast yields null.
                if (geometricGoo.GetType() == typeof(GH_Point))
                    return new Point((geometricGoo as GH_Point)?.Value ?? new Point3d());

                // Any other geometry type throws, with the goo's TypeName in the message.
                throw new Exception(string.Format(Resources.Resources.AC_Object_Settings_Comp_Create_Error1, geometricGoo.TypeName));

            }

            /// <summary>
            /// The projection is lazy. GetGeometry runs, and can throw, only when the returned
            /// sequence is enumerated, not when this method returns.
            /// </summary>
            private IEnumerable<GeometryBase> GetGeometries(IEnumerable<IGH_GeometricGoo> geometricGoos)
            {
                return geometricGoos.Select(geometry => GetGeometry(geometry));
            }

            /// <summary>
            /// Calls ExpireSolution(true) on every recipient of every output. This makes downstream
            /// objects recompute and read the volatile data that AfterSolveInstance added after the
            /// regular solve had finished.
            /// </summary>
            private void UpdateOutputParameters()
            {
                foreach (IGH_Param outputParam in OutputParams)
                {
                    foreach (IGH_Param recipient in outputParam.Recipients)
                    {
                        recipient.ExpireSolution(true);
                    }
                }
            }

            #endregion
            #region Public methods

            /// <summary>
            /// This is async void, so it returns to the caller at the first await while creation
            /// continues. An empty batch returns at once, and nothing is created or expired.
            /// </summary>
            public override async void AfterSolveInstance()
            {
                if (mLibParts.Count == 0)
                    return;

                // A copy is taken because BeforeSolveInstance may clear mLibParts while the
                // creation call is awaited.
                List<LibpartHelper> libParts = mLibParts.ToList();
                IEnumerable<AC_LibPart.Builder> builders = libParts.Select(libpartHelper => libpartHelper.LibPartBuilder);
                // All builders go in one call, tagged with the parent component's guid.
                // DeleteLibPartsAsync later uses that guid to remove them.
                List<AC_LibPart> createdLibParts = await AC_LibPartManager.Instance.CreateLibPartsAsync(builders, this.mParentGuid);
                // A newer solve has queued its own helpers meanwhile; its own pass delivers the outputs.
                if (!mLibParts.SequenceEqual(libParts))
                    return;
                // A null result writes no outputs, adds no messages and expires no recipients.
                if (createdLibParts != null)
                {
                    // Results are paired with helpers by index, and the loop stops at the shorter
                    // list. An invalid part leaves its index empty: with three helpers where the
                    // second fails, items 0 and 2 are written at path {0}.
                    for (int i = 0; i < libParts.Count && i < createdLibParts.Count; i++)
                    {
                        if (createdLibParts[i].IsValid)
                        {
                            // The created part is stored into the same settings instance that goes
                            // to output 0.
                            libParts[i].Settings.LibPart = createdLibParts[i];
                            OutputParams[0].AddVolatileData(new GH_Path(0), i, libParts[i].Settings);
                            OutputParams[1].AddVolatileData(new GH_Path(0), i, new GH_String(libParts[i].Settings.LibPart.Name));
                        }
                    }

                    // All object library parts are fetched, so that each new part's name can be
                    // compared against the whole set.
                    List<AC_LibPart> libPart = await AC_LibPartManager.Instance.GetLibPartsAsync((int)AC_Elem_Type.Object);
                    
                    foreach (AC_LibPart libPart1 in  createdLibParts)
                    {
                        // Warn when the library part name is not unique
                        if (libPart.Count(l => l.Name == libPart1.Name) > 1)
                        {
                            // Messages go to the parent component looked up by guid, because the
                            // sub-component has no runtime messages of its own. The display is
                            // refreshed after each message.
                            IGH_ActiveObject activeObject = (IGH_ActiveObject)AC_ObjectManager.Instance.GetObjectByGuid(this.mParentGuid, true);
                            activeObject.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_Object_Settings_Comp_Error1);
                            activeObject.OnDisplayExpired(true);
                        }

                        // Each message a created part carries is reported on the parent as an
                        // error, whether or not that part was valid.
                        foreach (AC_RuntimeMessage libPartRunTimeMessage in libPart1.RunTimeMessages)
                        {
                            IGH_ActiveObject activeObject = (IGH_ActiveObject)AC_ObjectManager.Instance.GetObjectByGuid(this.mParentGuid, true);
                            activeObject.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, libPartRunTimeMessage.Message);
                            activeObject.OnDisplayExpired(true);
                        }
                    }

                    // Recipients are expired last, after all outputs and messages are in place.
                    UpdateOutputParameters();
                }
            }

            /// <summary>
            /// At this point mLibParts still holds the previous solve's entries. If that solve
            /// queued parts and a required input is now empty, the parts created for this parent
            /// are deleted. The delete call is not awaited. The list is cleared in every case.
            /// </summary>
            public override void BeforeSolveInstance()
            {
                if (InputParams.Any(param => !param.Optional && param.VolatileData.IsEmpty) && mLibParts.Count != 0)
                {
                    AC_LibPartManager.Instance.DeleteLibPartsAsync(mParentGuid);
                }

                mLibParts.Clear();
            }

			/// <summary>
			/// With no active canvas or document, this returns before deleting parts, and the base
			/// InstanceDeactivated is not called either.
			/// </summary>
			public override void InstanceDeactivated()
			{
                if (Grasshopper.Instances.ActiveCanvas == null || Grasshopper.Instances.ActiveCanvas.Document == null )
                    return;

                // The deletion is started without awaiting it, and then the base deactivation
                // runs.
                AC_LibPartManager.Instance.DeleteLibPartsAsync(mParentGuid);
	            base.InstanceDeactivated();
            }

            /// <summary>
            /// Does nothing. Downstream objects are expired by UpdateOutputParameters once the
            /// asynchronous creation has filled the outputs.
            /// </summary>
            public override void ExpireDownStreamObjects()
            {
            }

            /// <summary>
            /// Never writes outputs itself; it only queues a helper for AfterSolveInstance. A
            /// missing geometry list, any null or invalid item, or a missing or invalid name ends
            /// the iteration without queuing anything.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Settings.Object settings = new Settings.Object();
                List<IGH_GeometricGoo> geometricGoos = new List<IGH_GeometricGoo>();
                if (!dataAccess.GetDataList(0, geometricGoos))
                    return;

                if (geometricGoos.Any(g => g == null || g.IsValid == false))
                    return;

                GH_String inputName = null;

                if (!dataAccess.GetData(1, ref inputName) || inputName.IsValid == false)
                    return;

                // Optional inputs that supply no data leave the matching settings property at its
                // default.
                GH_Number angle = null;
                if (dataAccess.GetData(2, ref angle))
                {
                    // Conversion
                    double outAngle = ((Param_Number)InputParams[2]).UseDegrees ? RhinoMath.ToRadians(angle.Value) : angle.Value;
                    settings.Angle = outAngle;
                }
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(3, ref layer))
                {
                    settings.Layer = layer.Value;
                }
                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(4, ref homeStory))
                {
                    settings.HomeStory = homeStory.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                {
                    settings.Id = id.Value;
                }
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                {
                    settings.StructuralFunction = structuralFunction.Value;
                }
                GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                {
                    settings.PositionCategory = position.Value;
                }
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                {
                    settings.RenovationStatus = renovationStatus.Value;
                }
                AC_PropertySettings inputPropertySettings = null;
                if (dataAccess.GetData(9, ref inputPropertySettings))
                {
                    settings.PropertySettings = inputPropertySettings.Value;
                }


                // settings.LibPart is left unset here; AfterSolveInstance fills it once the part
                // exists.
                mLibParts.Add(new LibpartHelper(new AC_LibPart.Builder(inputName.Value, GetGeometries(geometricGoos)), settings));
            }

            #endregion
            #region Helpers
            /// <summary>
            /// Ties each builder to the settings from the same iteration, so AfterSolveInstance can
            /// put each created part into the matching settings by index.
            /// </summary>
            private class LibpartHelper
            {
                private readonly AC_LibPart.Builder mLibPartBuilder;
                private readonly Settings.Object mSettings;
                public AC_LibPart.Builder LibPartBuilder => mLibPartBuilder;
                public Settings.Object Settings => mSettings;

                public LibpartHelper(AC_LibPart.Builder builder, Settings.Object settings)
                {
                    mLibPartBuilder = builder;
                    mSettings = settings;
                }
            }
            #endregion
        }

        /// <summary>
        /// State that places an existing library part. It has no geometry or name inputs, so the
        /// shared inputs start at index 0 instead of 2.
        /// </summary>
        private sealed class Gdl : AC_SubComponent_GDL
        {
            #region Overrides

            public override string Description => Resources.Resources.AC_Object_Settings_Comp_Use_Description;

            public override Guid Guid => new Guid("FAE41D17-CCF7-4E4F-9906-7A5054E9A2BB");

            public override Bitmap Icon => ImageResources.Settings_Object_UseExisting;

            public override string Name => Resources.Resources.AC_Object_Settings_Comp_Use_Name;

            public override string NickName => Resources.Resources.AC_Object_Settings_Comp_Use_NickName;

            #endregion

            #region Constructor
            /// <summary>
            /// Without a library part, LibPart stays null. The settings then carry no part, and
            /// output 1 is an empty string.
            /// </summary>
            public Gdl(Guid parentGuid) : this(parentGuid, null)
            { }

            /// <summary>
            /// Eight optional inputs in the same order as Generator's inputs 2 to 9, so
            /// SolveInstance reads them at indices 0 to 7.
            /// </summary>
            public Gdl(Guid parentGuid, AC_LibPart libPart) : base(parentGuid)
            {
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_IParam1_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_IParam1_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_IParam1_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_IParam2_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_IParam2_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_IParam2_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Object_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_Position_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                RegisterOutputParam(new PersistentParameters.Settings.Object
                {
                    Name = Resources.Resources.AC_Object_Settings_Comp_OParam1_Name,
                    NickName = Resources.Resources.AC_Object_Settings_Comp_OParam1_NickName,
                    Description = Resources.Resources.AC_Object_Settings_Comp_OParam1_Description
                });
                RegisterOutputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.Resources.AC_GDLSettingsComponent__Comp_OParams2_Description
                });
                // Assigned after the parameters are registered; SolveInstance reads it on every
                // run.
                LibPart = libPart;
            }
            #endregion
            #region Public methods
            /// <summary>
            /// The base SolveInstance runs first, and LibPart is read only after it returns. Unlike
            /// Generator, outputs are set synchronously within the same iteration.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                base.SolveInstance(dataAccess);

                Settings.Object settings = new Settings.Object();
                settings.LibPart = LibPart;
                GH_Number angle = null;
                if (dataAccess.GetData(0, ref angle))
                {
                    // Conversion
                    double outAngle = ((Param_Number)InputParams[0]).UseDegrees ? RhinoMath.ToRadians(angle.Value) : angle.Value;
                    settings.Angle = outAngle;
                }
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(1, ref layer))
                {
                    settings.Layer = layer.Value;
                }
                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(2, ref homeStory))
                {
                    settings.HomeStory = homeStory.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(3, ref id))
                {
                    settings.Id = id.Value;
                }
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(4, ref structuralFunction))
                {
                    settings.StructuralFunction = structuralFunction.Value;
                }
                GH_Integer position = null;
                if (dataAccess.GetData(5, ref position))
                {
                    settings.PositionCategory = position.Value;
                }
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(6, ref renovationStatus))
                {
                    settings.RenovationStatus = renovationStatus.Value;
                }
                AC_PropertySettings inputPropertySettings = null;
                if (dataAccess.GetData(7, ref inputPropertySettings))
                {
                    settings.PropertySettings = inputPropertySettings.Value;
                }


                dataAccess.SetData(0, settings);
                // Falls back to an empty string when no part is held, so output 1 always gets a
                // value.
                dataAccess.SetData(1, new GH_String(LibPart == null ? String.Empty : LibPart.Name));
            }

            #endregion

        }
        #endregion
    }
}
