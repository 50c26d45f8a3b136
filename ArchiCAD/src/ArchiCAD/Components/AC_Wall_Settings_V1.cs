/*
 * A hidden, obsolete Grasshopper component that turns optional inputs into one ArchiCAD wall
 * settings object. The active sub-component comes from the inherited StateManager. Five nested
 * states cover Basic or Composite structure crossed with Slanted or Trapezoid geometry, plus
 * Profile. Each state registers its own input list and, in SolveInstance, fills a new Wall
 * settings object from whichever inputs carry data. The context menu moves between states along
 * the structure and geometry axes independently by calling SwitchToState. Write stamps a version
 * marker before the base data, and Read accepts files with or without it.
 */
using System;
using Object = System.Object;
using System.Windows.Forms;
using System.Drawing;
using Rhino;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The attribute makes the compiler warn wherever this type is referenced directly. Together
    /// with the hidden exposure below, existing instances can still load while new use is
    /// discouraged.
    /// </summary>
    [Obsolete]
    public sealed class AC_Wall_Settings_V1 : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// This is the version stamped by Write under the "AC_WallSettingsComponent" key. Read
        /// fetches that key but never compares it with this field, so raising the number changes
        /// only what is written.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// The toolbar and canvas icon for the component as a whole. Each nested state declares its
        /// own Icon separately.
        /// </summary>
        protected override Bitmap Icon => ImageResources.Settings_Wall_General;

        /// <summary>
        /// Grasshopper uses this GUID to recreate the component when a saved document is opened.
        /// Changing it would stop existing documents from finding this class.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{52085776-E5C7-4F82-8E94-D8BC79BC851B}");

        /// <summary>
        /// Hidden exposure keeps the component out of the toolbar panels. Documents that already
        /// contain it still deserialize and run.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Besides the name, nickname, description, category and subcategory resources, the base
        /// constructor receives the CompositeSlanted state type. Which state the base makes active
        /// first depends on how the base uses that type.
        /// </summary>
        public AC_Wall_Settings_V1()
          : base(Resources.Resources.AC_Wall_Settings_Comp_Name, Resources.Resources.AC_Wall_Settings_Comp_NickName, Resources.Resources.AC_Wall_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings, typeof(CompositeSlanted))
        {
            // Fixed at 1.0.0. The same value is written on every save.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// True only for the two basic states. For Profile, IsBasic and IsComposite are both false,
        /// and so are IsSlanted and IsTrapezoid. The menu handlers rely on that when Profile is
        /// active.
        /// </summary>
        private bool IsBasic()
        {
            return StateManager.ActiveState is BasicSlanted || StateManager.ActiveState is BasicTrapezoid;
        }

        /// <summary>
        /// True only for the two composite states. This is the structure-axis counterpart of
        /// IsBasic, and it is used only to set the check mark on the Composite menu item.
        /// </summary>
        private bool IsComposite()
        {
            return StateManager.ActiveState is CompositeSlanted || StateManager.ActiveState is CompositeTrapezoid;
        }

        /// <summary>
        /// True for both slanted states, whether basic or composite. It drives the check mark on
        /// the Straight geometry item, so "straight" in the menu corresponds to the Slanted state
        /// classes.
        /// </summary>
        private bool IsSlanted()
        {
            return StateManager.ActiveState is BasicSlanted || StateManager.ActiveState is CompositeSlanted;
        }

        /// <summary>
        /// True for both trapezoid states. The structure handlers call it to keep the current
        /// geometry when the structure changes.
        /// </summary>
        private bool IsTrapezoid()
        {
            return StateManager.ActiveState is BasicTrapezoid || StateManager.ActiveState is CompositeTrapezoid;
        }

        /// <summary>
        /// The geometry axis is kept and only the structure changes. For example, from
        /// CompositeTrapezoid this switches to BasicTrapezoid. From CompositeSlanted, or from
        /// Profile (where IsTrapezoid is false), it switches to BasicSlanted.
        /// </summary>
        private void OnBasicWallClicked(Object sender, EventArgs args)
        {
            // Check if current state satisfies the criteria, if not, then switch states
            if (IsTrapezoid())
            {
                // Both structure handlers pass the Structure resource string as the second
                // argument. The geometry handlers pass the Geometry string instead.
                SwitchToState(typeof(BasicTrapezoid), Resources.Resources.AC_Wall_Settings_Comp_Structure, false);
            }
            else
            {
                SwitchToState(typeof(BasicSlanted), Resources.Resources.AC_Wall_Settings_Comp_Structure, false);
            }
        }

        /// <summary>
        /// This mirrors OnBasicWallClicked. The current trapezoid or slanted geometry is kept, and
        /// the composite variant is chosen. From Profile it lands on CompositeSlanted because
        /// Profile counts as neither trapezoid nor slanted.
        /// </summary>
        private void OnCompositeWallClicked(Object sender, EventArgs args)
        {
            if (IsTrapezoid())
            {
                SwitchToState(typeof(CompositeTrapezoid), Resources.Resources.AC_Wall_Settings_Comp_Structure, false);
            }
            else
            {
                SwitchToState(typeof(CompositeSlanted), Resources.Resources.AC_Wall_Settings_Comp_Structure, false);
            }
        }

        /// <summary>
        /// Profile has no slanted or trapezoid variant, so this switches unconditionally to the
        /// single Profile state.
        /// </summary>
        private void OnProfileWallClicked(Object sender, EventArgs args)
        {
            SwitchToState(typeof(Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// The structure axis is kept and the geometry becomes slanted. BasicTrapezoid goes to
        /// BasicSlanted. Anything not basic goes to CompositeSlanted. While Profile is active the
        /// Geometry submenu is disabled, so from the menu the else branch is reached only from a
        /// composite state.
        /// </summary>
        private void OnStraightWallClicked(Object sender, EventArgs args)
        {
            if (IsBasic())
            {
                SwitchToState(typeof(BasicSlanted), Resources.Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
            else
            {
                SwitchToState(typeof(CompositeSlanted), Resources.Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
        }

        /// <summary>
        /// This is the trapezoid counterpart of OnStraightWallClicked. Basic states go to
        /// BasicTrapezoid and composite states go to CompositeTrapezoid. The Profile path into the
        /// else branch is blocked by the disabled Geometry submenu.
        /// </summary>
        private void OnTrapezoidWallClicked(Object sender, EventArgs args)
        {
            if (IsBasic())
            {
                SwitchToState(typeof(BasicTrapezoid), Resources.Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
            else
            {
                SwitchToState(typeof(CompositeTrapezoid), Resources.Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
        }

        /// <summary>
        /// The menu is rebuilt each time it opens. The check marks therefore always reflect the
        /// state that is active at that moment.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // Base items come first. The wall-specific block follows between two separators.
            base.AppendAdditionalComponentMenuItems(menu);
            Menu_AppendSeparator(menu);
            // This is the Structure submenu. Each child uses the overload taking text, click
            // handler, icon, enabled flag and checked flag. Exactly one of Basic, Composite or
            // Profile is checked, because each state satisfies exactly one of IsBasic, IsComposite
            // or the Profile type test.
            ToolStripMenuItem settings_wall = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
            Menu_AppendItem(settings_wall.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, OnBasicWallClicked, ImageResources.Settings_Wall_ContextMenu_Basic, true, IsBasic());
            Menu_AppendItem(settings_wall.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, OnCompositeWallClicked, ImageResources.Settings_Wall_ContextMenu_Composite, true, IsComposite());
            // Profile has no predicate helper, so the type test is written inline here.
            Menu_AppendItem(settings_wall.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, OnProfileWallClicked, ImageResources.Settings_Wall_ContextMenu_Profile, true, StateManager.ActiveState is Profile);
            // This is the Geometry submenu. Its two children are checked by IsSlanted and
            // IsTrapezoid. Under Profile both are false, so neither would be checked.
            ToolStripMenuItem settings_height = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
            // Disabling the parent item makes both geometry entries unreachable while Profile is
            // active. This matches the handlers, which have no Profile-specific geometry target.
            settings_height.Enabled = !(StateManager.ActiveState is Profile);
            Menu_AppendItem(settings_height.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, OnStraightWallClicked, ImageResources.Settings_Wall_ContextMenu_Slanted, true, IsSlanted());
            Menu_AppendItem(settings_height.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, OnTrapezoidWallClicked, ImageResources.Settings_Wall_ContextMenu_Trapezoid, true, IsTrapezoid());
            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// The version marker is read only to probe for it. Both the normal path and the exception
        /// path end in base.Read, so the restored state does not depend on the marker being
        /// present.
        /// </summary>
        public override Boolean Read(GH_IReader reader)
        {
            try
            {
                // The returned version is discarded. If a later change needs to branch on the
                // saved version, it would capture this value and compare it with mVersion.
                reader.GetVersion("AC_WallSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // A missing version marker is treated as an older file, and the base state is still
                // restored.
                return base.Read(reader);
            }

            // When the marker is present the base restores its own data the same way as in the
            // fallback path.
            return base.Read(reader);
        }

        /// <summary>
        /// Write and Read share the same key string. Renaming it in only one of them would send
        /// every later load down the fallback path.
        /// </summary>
        public override Boolean Write(GH_IWriter writer)
        {
            // The marker is written before the base data. Read probes for it first in the same
            // way.
            writer.SetVersion("AC_WallSettingsComponent", mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// This state is a basic structure with slanted geometry. It registers eleven inputs at
        /// indices 0 through 10 and one output. SolveInstance reads them by index, so the
        /// registration order here is the contract for those reads. Inserting or reordering an
        /// input shifts every later index and would require matching edits in SolveInstance.
        /// </summary>
        private sealed class BasicSlanted : AC_SubComponent
        {
            public override String Description => Resources.Resources.AC_Wall_Settings_Comp_Basic_Description;

            /// <summary>
            /// Each state has its own GUID, separate from the component GUID. How the base uses it
            /// for persistence depends on the base class.
            /// </summary>
            public override Guid Guid => new Guid("{B9619238-DA85-43AB-B0CA-DE2123F4DE1F}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override String Name => Resources.Resources.AC_Wall_Settings_Comp_Basic_Name;

            public override String NickName => Resources.Resources.AC_Wall_Settings_Comp_Basic_NickName;

            /// <summary>
            /// The parent GUID is only forwarded to the base. Every input is Optional, so the state
            /// solves even with nothing connected.
            /// </summary>
            public BasicSlanted(Guid parentGuid)
              : base(parentGuid)
            {
                // Index 0 is the building material. The two basic states use this input in the
                // slot where the composite states register a Composite.
                RegisterInputParam(new BuildingMaterial
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description,
                    Optional = true
                });

                // Index 1 is the height. The value is copied straight into Height with no unit
                // conversion.
                Param_Number height = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // Index 2 is the thickness. Only this state and the trapezoid states expose it,
                // while CompositeSlanted leaves it out, which is why indices diverge between the
                // states.
                Param_Number thickness = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                // Index 3 is the outside slant angle. AngleParameter lets the user switch the
                // input between degrees and radians on the canvas, and UseDegrees sets degrees as
                // the starting unit. SolveInstance reads the flag at solve time rather than
                // assuming degrees.
                Param_Number outsideAngle = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                };
                RegisterInputParam(outsideAngle);

                // Index 4 is the inside slant angle. It is configured exactly like the outside
                // angle, and its unit is checked separately in SolveInstance.
                Param_Number insideAngle = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                };
                RegisterInputParam(insideAngle);

                // Index 5 is the layer attribute.
                RegisterInputParam(new Layer
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                // Index 6 is the ID string. The name and nickname resources are shared with other
                // settings components, while the description is wall-specific.
                Param_String id = new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                // Index 7 is the structural function. It is a plain integer passed through
                // unchanged, with no range check here.
                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                // Index 8 is the position category, also an unchecked integer.
                Param_Integer position = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(position);

                // Index 9 is the renovation status, also an unchecked integer.
                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                // Index 10 is the property settings, registered last. In this state SolveInstance
                // reads it out of numeric order, but the index still matches this position.
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The single output at index 0 carries the Wall settings built by SolveInstance.
                RegisterOutputParam(new Wall
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// A fresh settings object is built on every solve. Each field is assigned only when
            /// GetData returns true for its input. Inputs with no data therefore leave the field at
            /// whatever value a newly constructed Wall holds, rather than overwriting it with null
            /// or zero.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                ArchiCAD.Model.Settings.Wall wallSettings = new ArchiCAD.Model.Settings.Wall();
                // StructureType and WallType together identify the state. The two basic states set
                // AC_Basic. The slanted states use WallType 0 and the trapezoid states use 1.
                wallSettings.StructureType = AC_Elem_Structure.AC_Basic;
                wallSettings.WallType = 0;

                Ref<ArchiCAD.Model.Attributes.BuildingMaterial> buildingMaterial = null;
                // GetData fills the ref only on success. Reading .Value inside the if is what
                // keeps a missing input from dereferencing the still-null local.
                if (dataAccess.GetData(0, ref buildingMaterial))
                    wallSettings.BuildingMaterial = buildingMaterial.Value;

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                    wallSettings.Height = height.Value;

                GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                    wallSettings.Thickness = thickness.Value;

                GH_Number outsideAngle = null;
                // The unit is chosen from the parameter's current UseDegrees flag, and the result
                // is stored in radians. An input of 90 with UseDegrees on becomes ToRadians(90) ≈
                // 1.5708. If the user switched the input to radians, 1.5708 passes through as-is.
                if (dataAccess.GetData(3, ref outsideAngle))
                    wallSettings.OutsideSlantAngle = ((Param_Number)InputParams[3]).UseDegrees ? RhinoMath.ToRadians(outsideAngle.Value) : outsideAngle.Value;

                GH_Number insideAngle = null;
                // This is the same conversion applied to the inside angle at index 4. For example,
                // 30 degrees gives about 0.5236 radians.
                if (dataAccess.GetData(4, ref insideAngle))
                    wallSettings.InsideSlantAngle = ((Param_Number)InputParams[4]).UseDegrees ? RhinoMath.ToRadians(insideAngle.Value) : insideAngle.Value;

                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(5, ref layer))
                    wallSettings.Layer = layer.Value;

                AC_PropertySettings propertySettings = null;
                // Property settings are read here, before the ID, but at index 10, which matches
                // the constructor. Each read writes a different field, so the order of reads has
                // no effect on the result.
                if (dataAccess.GetData(10, ref propertySettings))
                    wallSettings.PropertySettings = propertySettings.Value;

                GH_String id = null;
                if (dataAccess.GetData(6, ref id))
                    wallSettings.Id = id.Value;

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(7, ref structuralFunction))
                    wallSettings.StructuralFunction = structuralFunction.Value;

                GH_Integer position = null;
                if (dataAccess.GetData(8, ref position))
                    wallSettings.PositionCategory = position.Value;

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                    wallSettings.RenovationStatus = renovationStatus.Value;

                // The object is emitted on output 0 whether or not any input supplied data.
                dataAccess.SetData(0, wallSettings);
            }
        }

        /// <summary>
        /// This state is a basic structure with trapezoid geometry. It has no slant angles and adds
        /// a second thickness, so its ten inputs are numbered 0 through 9. From the layer onward
        /// every index is one lower than in BasicSlanted.
        /// </summary>
        private sealed class BasicTrapezoid : AC_SubComponent
        {
            public override String Description => Resources.Resources.AC_Wall_Settings_Comp_Basic_Description;

            public override Guid Guid => new Guid("{55EA42C8-561B-45CD-B17B-9C00A0EB32FD}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override String Name => Resources.Resources.AC_Wall_Settings_Comp_Basic_Name;

            public override String NickName => Resources.Resources.AC_Wall_Settings_Comp_Basic_NickName;

            public BasicTrapezoid(Guid parentGuid)
              : base(parentGuid)
            {
                // Index 0 is the building material, the same as in BasicSlanted.
                RegisterInputParam(new BuildingMaterial
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description,
                    Optional = true
                });

                // Index 1 is the height.
                Param_Number height = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // Index 2 is the first thickness, stored in Thickness.
                Param_Number thickness = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                // Index 3 is the second thickness, which SolveInstance stores in
                // ThicknessTrapezoid. It takes the slot the outside angle occupies in
                // BasicSlanted.
                Param_Number thickness2 = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Description,
                    Optional = true
                };
                RegisterInputParam(thickness2);

                // Index 4 is the layer.
                RegisterInputParam(new Layer
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                // Index 5 is the ID string.
                Param_String id = new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                // Index 6 is the structural function.
                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                // Index 7 is the position category.
                Param_Integer position = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(position);

                // Index 8 is the renovation status.
                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                // Index 9 is the property settings, the last input.
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The single output is the Wall settings at index 0.
                RegisterOutputParam(new Wall
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// This follows the same pattern as BasicSlanted.SolveInstance. Each input is applied
            /// only when it has data, the indices follow this state's own registration order, and
            /// no angle conversion is needed.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                ArchiCAD.Model.Settings.Wall wallSettings = new ArchiCAD.Model.Settings.Wall();
                wallSettings.StructureType = AC_Elem_Structure.AC_Basic;
                // WallType 1 marks the trapezoid geometry. The structure is still AC_Basic.
                wallSettings.WallType = 1;

                Ref<ArchiCAD.Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                    wallSettings.BuildingMaterial = buildingMaterial.Value;

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                    wallSettings.Height = height.Value;

                GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                    wallSettings.Thickness = thickness.Value;

                GH_Number thickness2 = null;
                // The second thickness has its own field, ThicknessTrapezoid, so it never
                // overwrites the value from index 2.
                if (dataAccess.GetData(3, ref thickness2))
                    wallSettings.ThicknessTrapezoid = thickness2.Value;

                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                    wallSettings.Layer = layer.Value;

                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                    wallSettings.Id = id.Value;

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                    wallSettings.StructuralFunction = structuralFunction.Value;

                GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                    wallSettings.PositionCategory = position.Value;

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                    wallSettings.RenovationStatus = renovationStatus.Value;

                AC_PropertySettings propertySettings = null;
                // Here the property settings are read last, at index 9, in step with the
                // registration order.
                if (dataAccess.GetData(9, ref propertySettings))
                    wallSettings.PropertySettings = propertySettings.Value;

                // The output is emitted on index 0 even when every input was empty.
                dataAccess.SetData(0, wallSettings);
            }
        }

        /// <summary>
        /// This state is a composite structure with slanted geometry. It takes a Composite instead
        /// of a building material and registers no thickness input, so its ten inputs run 0 through
        /// 9. Because of that, the two angle inputs sit at 2 and 3 rather than 3 and 4 as in
        /// BasicSlanted.
        /// </summary>
        private sealed class CompositeSlanted : AC_SubComponent
        {
            public override String Description => Resources.Resources.AC_Wall_Settings_Comp_Composite_Description;

            public override Guid Guid => new Guid("{3A4DB8A8-4620-4CB6-8738-C132B7A6E38C}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override String Name => Resources.Resources.AC_Wall_Settings_Comp_Composite_Name;

            public override String NickName => Resources.Resources.AC_Wall_Settings_Comp_Composite_NickName;

            public CompositeSlanted(Guid parentGuid)
              : base(parentGuid)
            {
                // Index 0 is the composite attribute, which SolveInstance stores in the Composite
                // field rather than BuildingMaterial.
                RegisterInputParam(new Composite
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_Description,
                    Optional = true
                });

                // Index 1 is the height.
                Param_Number height = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // Index 2 is the outside slant angle. It starts in degrees, and the user can
                // switch it to radians.
                Param_Number outsideAngle = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                };
                RegisterInputParam(outsideAngle);

                // Index 3 is the inside slant angle, configured the same way as the outside angle.
                Param_Number insideAngle = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                };
                RegisterInputParam(insideAngle);

                // Index 4 is the layer.
                RegisterInputParam(new Layer
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                // Index 5 is the ID string.
                Param_String id = new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                // Index 6 is the structural function.
                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                // Index 7 is the position category.
                Param_Integer position = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(position);

                // Index 8 is the renovation status.
                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                // Index 9 is the property settings.
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The single output is the Wall settings at index 0.
                RegisterOutputParam(new Wall
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// Composite states set AC_Composite and fill Composite instead of BuildingMaterial.
            /// With no thickness input, no Thickness field is assigned here.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                ArchiCAD.Model.Settings.Wall wallSettings = new ArchiCAD.Model.Settings.Wall();
                wallSettings.StructureType = AC_Elem_Structure.AC_Composite;
                wallSettings.WallType = 0;

                Ref<ArchiCAD.Model.Attributes.Composite> composite = null;
                // A missing composite leaves the Composite field as constructed, and no other
                // input stands in for it.
                if (dataAccess.GetData(0, ref composite))
                    wallSettings.Composite = composite.Value;

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                    wallSettings.Height = height.Value;

                GH_Number outsideAngle = null;
                // InputParams[2] is used because the outside angle is the third input in this
                // state. Copying the BasicSlanted line with index 3 would read the inside-angle
                // parameter's flag instead. An input of 45 in degrees becomes about 0.7854
                // radians.
                if (dataAccess.GetData(2, ref outsideAngle))
                    wallSettings.OutsideSlantAngle = ((Param_Number)InputParams[2]).UseDegrees ? RhinoMath.ToRadians(outsideAngle.Value) : outsideAngle.Value;

                GH_Number insideAngle = null;
                // The inside angle's unit flag is read from InputParams[3], matching its
                // registration as the fourth input.
                if (dataAccess.GetData(3, ref insideAngle))
                    wallSettings.InsideSlantAngle = ((Param_Number)InputParams[3]).UseDegrees ? RhinoMath.ToRadians(insideAngle.Value) : insideAngle.Value;

                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                    wallSettings.Layer = layer.Value;

                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                    wallSettings.Id = id.Value;

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                    wallSettings.StructuralFunction = structuralFunction.Value;

                GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                    wallSettings.PositionCategory = position.Value;

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                    wallSettings.RenovationStatus = renovationStatus.Value;

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(9, ref propertySettings))
                    wallSettings.PropertySettings = propertySettings.Value;

                // The output is emitted on index 0 even when every input was empty.
                dataAccess.SetData(0, wallSettings);
            }
        }

        /// <summary>
        /// This state is a composite structure with trapezoid geometry. It has the same ten-input
        /// layout as BasicTrapezoid, except that index 0 is a Composite instead of a building
        /// material.
        /// </summary>
        private class CompositeTrapezoid : AC_SubComponent
        {
            public override String Description => Resources.Resources.AC_Wall_Settings_Comp_Composite_Description;

            public override Guid Guid => new Guid("{BD466419-381A-4B20-9593-0AF5D0D5ABF0}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override String Name => Resources.Resources.AC_Wall_Settings_Comp_Composite_Name;

            public override String NickName => Resources.Resources.AC_Wall_Settings_Comp_Composite_NickName;

            public CompositeTrapezoid(Guid parentGuid)
              : base(parentGuid)
            {
                // Index 0 is the composite attribute.
                RegisterInputParam(new Composite
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_Description,
                    Optional = true
                });

                // Index 1 is the height.
                Param_Number height = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // Index 2 is the first thickness. Unlike CompositeSlanted, this composite state
                // does take a thickness input.
                Param_Number thickness = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                // Index 3 is the second thickness, stored in ThicknessTrapezoid.
                Param_Number thickness2 = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Description,
                    Optional = true
                };
                RegisterInputParam(thickness2);

                // Index 4 is the layer.
                RegisterInputParam(new Layer
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                // Index 5 is the ID string.
                Param_String id = new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                // Index 6 is the structural function.
                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                // Index 7 is the position category.
                Param_Integer position = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(position);

                // Index 8 is the renovation status.
                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                // Index 9 is the property settings.
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The single output is the Wall settings at index 0.
                RegisterOutputParam(new Wall
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// This combines the composite handling of CompositeSlanted with the two-thickness
            /// reads of BasicTrapezoid, using the indices registered above.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                ArchiCAD.Model.Settings.Wall wallSettings = new ArchiCAD.Model.Settings.Wall();
                wallSettings.StructureType = AC_Elem_Structure.AC_Composite;
                // The pairing is AC_Composite with WallType 1. CompositeSlanted uses the same
                // structure type with WallType 0.
                wallSettings.WallType = 1;

                Ref<ArchiCAD.Model.Attributes.Composite> composite = null;
                if (dataAccess.GetData(0, ref composite))
                    wallSettings.Composite = composite.Value;

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                    wallSettings.Height = height.Value;

                GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                    wallSettings.Thickness = thickness.Value;

                GH_Number thickness2 = null;
                if (dataAccess.GetData(3, ref thickness2))
                    wallSettings.ThicknessTrapezoid = thickness2.Value;

                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                    wallSettings.Layer = layer.Value;

                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                    wallSettings.Id = id.Value;

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                    wallSettings.StructuralFunction = structuralFunction.Value;

                GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                    wallSettings.PositionCategory = position.Value;

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                    wallSettings.RenovationStatus = renovationStatus.Value;

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(9, ref propertySettings))
                    wallSettings.PropertySettings = propertySettings.Value;

                // The output is emitted on index 0 even when every input was empty.
                dataAccess.SetData(0, wallSettings);
            }
        }

        /// <summary>
        /// This state is a profile structure. It has no slant or trapezoid variant, which is why
        /// the Geometry submenu is disabled while it is active. It registers nine inputs at indices
        /// 0 through 8, with no angles and a single thickness.
        /// </summary>
        private class Profile : AC_SubComponent
        {
            public override String Description => Resources.Resources.AC_Wall_Settings_Comp_Profile_Description;

            public override Guid Guid => new Guid("{1E172F6B-7A5F-47BC-A915-BB62533EB818}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Profile;

            public override String Name => Resources.Resources.AC_Wall_Settings_Comp_Profile_Name;

            public override String NickName => Resources.Resources.AC_Wall_Settings_Comp_Profile_NickName;

            public Profile(Guid parentGuid)
              : base(parentGuid)
            {
                // Index 0 is the parametric profile parameter. SolveInstance reads it into a goo
                // type from ArchiCAD.Types, while the parameter class comes from
                // ArchiCAD.PersistentParameters.
                RegisterInputParam(new ArchiCAD.PersistentParameters.ParametricProfile()
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Profile_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Profile_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Profile_Description,
                    Optional = true
                });

                // Index 1 is the height.
                Param_Number height = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // Index 2 is the thickness.
                Param_Number thickness = new Param_Number
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                // Index 3 is the layer.
                RegisterInputParam(new Layer()
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                // Index 4 is the ID string.
                Param_String id = new Param_String()
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                // Index 5 is the structural function.
                Param_Integer structuralFunction = new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                // Index 6 is the position category.
                Param_Integer position = new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(position);

                // Index 7 is the renovation status.
                Param_Integer renovationStatus = new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                // Index 8 is the property settings, the last input of this state.
                RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The single output is the Wall settings at index 0.
                RegisterOutputParam(new Wall()
                {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// Fixed type fields are set first, then each input is applied only when it has data,
            /// using this state's nine indices. There is no angle handling.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                ArchiCAD.Model.Settings.Wall wallSettings = new ArchiCAD.Model.Settings.Wall();
                // Besides AC_Profile and WallType 0, this is the only state that also sets
                // ProfileType, here to 1. The other states leave it as constructed.
                wallSettings.StructureType = AC_Elem_Structure.AC_Profile;
                wallSettings.WallType = 0;
                wallSettings.ProfileType = 1;

                ArchiCAD.Types.ParametricProfile profileType = null;
                // The profile is stored in the ParametricProfile field only when the input has
                // data. Otherwise that field keeps whatever the new Wall object holds.
                if (dataAccess.GetData(0, ref profileType))
                    wallSettings.ParametricProfile = profileType.Value;

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                    wallSettings.Height = height.Value;

                GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                    wallSettings.Thickness = thickness.Value;

                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                // The layer is at index 3 here, one lower than in the trapezoid and composite
                // states, because the profile state has neither a second thickness nor angles.
                if (dataAccess.GetData(3, ref layer))
                    wallSettings.Layer = layer.Value;

                GH_String id = null;
                if (dataAccess.GetData(4, ref id))
                    wallSettings.Id = id.Value;

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(5, ref structuralFunction))
                    wallSettings.StructuralFunction = structuralFunction.Value;

                GH_Integer position = null;
                if (dataAccess.GetData(6, ref position))
                    wallSettings.PositionCategory = position.Value;

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(7, ref renovationStatus))
                    wallSettings.RenovationStatus = renovationStatus.Value;

                AC_PropertySettings propertySettings = null;
                // Property settings are read at index 8, matching their position as the ninth
                // registered input.
                if (dataAccess.GetData(8, ref propertySettings))
                    wallSettings.PropertySettings = propertySettings.Value;

                // The output is emitted on index 0 even when every input was empty.
                dataAccess.SetData(0, wallSettings);
            }
        }
    }
}
