/*
 * Defines a family of hidden Grasshopper parameters that carry ArchiCAD settings objects and
 * report the messages those objects collected as runtime messages on the parameter. The abstract
 * generic base AC_SettingsParam<T> turns off manual value entry: it empties the prompt and
 * collection menu entries, and its two prompt methods report success without touching the value.
 * It also seals the data-collected hook, so every subclass reports messages the same way. Each
 * sealed subclass only binds T to one settings type from ArchiCAD.Types and supplies a fixed GUID,
 * an icon and localized name strings, all in one shared category and subcategory. Messages are
 * reported only when the parameter is a component output, after its volatile data has been
 * collected.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Types;
using ArchiCAD.Base;
using System.Windows.Forms;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_SettingsParam

    /// <summary>
    /// Base for every settings parameter below. T must be a reference type implementing IAC_Goo,
    /// which lets OnVolatileDataCollected read IsValid and RunTimeMessages on each item directly.
    /// Because each subclass fixes T, a parameter only reports messages from items of its own
    /// settings type.
    /// </summary>
    public abstract class AC_SettingsParam<T> : AC_PersistentParam<T> where T : class, IAC_Goo
    {
        /// <summary>
        /// Fallback image for the abstract type; every concrete subclass in this file overrides it
        /// with its own icon.
        /// </summary>
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_Param_General;
        /// <summary>
        /// The abstract type returns Guid.Empty, and every concrete subclass overrides it with its
        /// own fixed GUID. Grasshopper uses that GUID to recognize the parameter type when a saved
        /// definition is opened, so the GUIDs below must stay unchanged and distinct.
        /// </summary>
        public override Guid ComponentGuid => Guid.Empty;
        /// <summary>
        /// No subclass overrides Exposure, so every settings parameter in this file is hidden and
        /// none of them appears on the component toolbar.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        // constructor
        protected AC_SettingsParam(
          string name,
          string nickname,
          string description,
          string category,
          string subcategory)
          : base(new GH_InstanceDescription(name, nickname, description, category, subcategory))
        {

        }

        /// <summary>
        /// These three empty overrides add nothing to the context menu, so a user cannot enter or
        /// manage settings values by hand. Values reach an input through wires, and an output gets
        /// them from its owning component.
        /// </summary>
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }
        protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }
        protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }

        /// <summary>
        /// Returns success without assigning anything, so the list passed by reference comes back
        /// exactly as it was given.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<T> values)
        {
            return GH_GetterResult.success;
        }

        /// <summary>
        /// Singular counterpart of Prompt_Plural with the same rule: it reports success and leaves
        /// the value untouched, so a null value stays null.
        /// </summary>
        protected override GH_GetterResult Prompt_Singular(ref T value)
        {
            return GH_GetterResult.success;
        }

        /// <summary>
        /// Sealed so that no subclass can change how messages are reported. It runs after the
        /// parameter has gathered its volatile data during a solution. The base implementation is
        /// not invoked from here.
        /// </summary>
        protected sealed override void OnVolatileDataCollected()
        {
            // Input parameters skip everything below, including the redraw request. Messages
            // therefore appear only on the output parameter that holds the settings, not again on
            // each input wired to it.
            if (Kind == GH_ParamKind.output)
            {
                // AllData(true) walks every branch of the data tree and skips null entries, and
                // OfType<T> then drops any item that is not this parameter's settings type. For
                // example, a tree holding a null, an item of another goo type and one T item
                // yields just that one T item.
                IEnumerable<T> goos = VolatileData.AllData(true).OfType<T>();
                foreach (T goo in goos)
                {
                    // An invalid item is skipped as a whole, so none of the messages it carries
                    // are shown. Only valid items contribute.
                    if (!goo.IsValid)
                        continue;

                    // iterate through messages!
                    foreach (AC_RuntimeMessage message in goo.RunTimeMessages)
                    {
                        // Only two levels come out of this mapping. Error becomes a Grasshopper
                        // error, and every other message type becomes a warning. For example, an
                        // item holding one Error message and two messages of any other type adds
                        // one error and two warnings.
                        var level = message.Type == AC_RuntimeMessage.MessageType.Error
                            ? GH_RuntimeMessageLevel.Error
                            : GH_RuntimeMessageLevel.Warning;

                        // Messages from all valid items collect on this single parameter, in the
                        // order the tree yields the items and each item lists its messages. The
                        // parameter is not told which item a message came from.
                        AddRuntimeMessage(level, message.Message);
                    }
                }

                // Requests a canvas redraw so the messages just added become visible. For an
                // output it runs once per collection, even when no item carried a message or the
                // tree was empty.
                OnDisplayExpired(true);
            }
        }
    }
    #endregion

    #region Specific Params

    #region AC_Beam_Settings
    /// <summary>
    /// Beam settings parameter. This class and each one below shares its simple name with the goo
    /// type it carries, so the Types. prefix is needed to point T at the goo class rather than at
    /// the parameter class itself.
    /// </summary>
    public sealed class AC_Beam_Settings : AC_SettingsParam<Types.AC_Beam_Settings>
    {
        /// <summary>
        /// Fixed identity of this parameter type in saved definitions. Changing it would stop
        /// existing files from finding this parameter.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{61F38029-CAD5-46E1-A425-4EFF22FEC8D8}");
        /// <summary>
        /// Overrides the base fallback icon, as every class in this region does.
        /// </summary>
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Beam;

        /// <summary>
        /// Name, nickname and description come from localized resources. Category and subcategory
        /// are the same two resource strings in every class here, so all settings parameters group
        /// together.
        /// </summary>
        public AC_Beam_Settings()
          : base(Resources.Resources.AC_Settings_Beam_Param_Name,
                 Resources.Resources.AC_Settings_Beam_Param_Nickname,
                 Resources.Resources.AC_Settings_Beam_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Column_Settings
    /// <summary>
    /// Column settings parameter; apart from T, GUID, icon and resource strings, it is identical to
    /// the beam parameter.
    /// </summary>
    public sealed class AC_Column_Settings : AC_SettingsParam<Types.AC_Column_Settings>
    {
        public override Guid ComponentGuid => new Guid("{C7BBA820-45C8-4664-8E1D-756F909C96FF}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Column;

        public AC_Column_Settings()
          : base(Resources.Resources.AC_Settings_Column_Param_Name,
                 Resources.Resources.AC_Settings_Column_Param_Nickname,
                 Resources.Resources.AC_Settings_Column_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_CurtainWall_Settings
    /// <summary>
    /// Curtain wall settings. It uses the Param_Settings_CW image, and its frame, panel and scheme
    /// parameters below follow the same naming.
    /// </summary>
    public sealed class AC_CurtainWall_Settings : AC_SettingsParam<Types.AC_CurtainWall_Settings>
    {
        public override Guid ComponentGuid => new Guid("{1B87DE79-EF19-47C6-A2B3-6FCA4CF21CDB}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_CW;

        public AC_CurtainWall_Settings()
          : base(Resources.Resources.AC_Settings_CurtainWall_Param_Name,
                 Resources.Resources.AC_Settings_CurtainWall_Param_Nickname,
                 Resources.Resources.AC_Settings_CurtainWall_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_CurtainWall_Frame_Settings
    /// <summary>
    /// Curtain wall frame settings, carried as Types.AC_CurtainWall_Frame_Settings with its own
    /// GUID and the Param_Settings_CWFrame icon.
    /// </summary>
    public sealed class AC_CurtainWall_Frame_Settings : AC_SettingsParam<Types.AC_CurtainWall_Frame_Settings>
    {
        public override Guid ComponentGuid => new Guid("{7FC5924C-EA74-44E6-8712-B62123B31645}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_CWFrame;

        public AC_CurtainWall_Frame_Settings()
          : base(Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Name,
                 Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Nickname,
                 Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_CurtainWall_Panel_Settings
    /// <summary>
    /// Curtain wall panel settings, using the Param_Settings_CWPanel icon.
    /// </summary>
    public sealed class AC_CurtainWall_Panel_Settings : AC_SettingsParam<Types.AC_CurtainWall_Panel_Settings>
    {
        public override Guid ComponentGuid => new Guid("{E33FFE64-FF0F-4EE9-B441-D151C2E8150D}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_CWPanel;

        public AC_CurtainWall_Panel_Settings()
          : base(Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Name,
                 Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Nickname,
                 Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_CurtainWall_Scheme_Settings
    /// <summary>
    /// Curtain wall scheme settings, using the Param_Settings_CWScheme icon.
    /// </summary>
    public sealed class AC_CurtainWall_Scheme_Settings : AC_SettingsParam<Types.AC_CurtainWall_Scheme_Settings>
    {
        public override Guid ComponentGuid => new Guid("{439333B0-0057-4C6E-8AD9-CEA17F872913}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_CWScheme;

        public AC_CurtainWall_Scheme_Settings()
          : base(Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Name,
                 Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Nickname,
                 Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Door_Settings
    /// <summary>
    /// Door settings parameter; messages from door settings items surface through the sealed base
    /// hook.
    /// </summary>
    public sealed class AC_Door_Settings : AC_SettingsParam<Types.AC_Door_Settings>
    {
        public override Guid ComponentGuid => new Guid("{19A2515D-E5B3-4EA1-BB5E-0AE08F1C6299}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Door;

        public AC_Door_Settings()
          : base(Resources.Resources.AC_Settings_Door_Param_Name,
                 Resources.Resources.AC_Settings_Door_Param_Nickname,
                 Resources.Resources.AC_Settings_Door_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Hatch_Settings
    /// <summary>
    /// Hatch settings parameter. Its icon resource is Param_Settings_Fill, not a Hatch-named image,
    /// so search the resources by that name when changing it.
    /// </summary>
    public sealed class AC_Hatch_Settings : AC_SettingsParam<Types.AC_Hatch_Settings>
    {
        public override Guid ComponentGuid => new Guid("{98C28EAD-DD96-401C-B2D5-E009F93A4CF5}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Fill;

        public AC_Hatch_Settings()
          : base(Resources.Resources.AC_Settings_Hatch_Param_Name,
                 Resources.Resources.AC_Settings_Hatch_Param_Nickname,
                 Resources.Resources.AC_Settings_Hatch_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Mesh_Settings
    /// <summary>
    /// Mesh settings parameter with its own GUID and the Param_Settings_Mesh icon.
    /// </summary>
    public sealed class AC_Mesh_Settings : AC_SettingsParam<Types.AC_Mesh_Settings>
    {
        public override Guid ComponentGuid => new Guid("{8835DBB9-C1FA-4DBC-9010-7D92365232BF}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Mesh;

        public AC_Mesh_Settings()
          : base(Resources.Resources.AC_Settings_Mesh_Param_Name,
                 Resources.Resources.AC_Settings_Mesh_Param_Nickname,
                 Resources.Resources.AC_Settings_Mesh_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Morph_Settings
    /// <summary>
    /// Morph settings parameter with its own GUID and the Param_Settings_Morph icon.
    /// </summary>
    public sealed class AC_Morph_Settings : AC_SettingsParam<Types.AC_Morph_Settings>
    {
        public override Guid ComponentGuid => new Guid("{DC8D8D56-AB7C-495E-87E8-3CCB6246DFF0}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Morph;

        public AC_Morph_Settings()
          : base(Resources.Resources.AC_Settings_Morph_Param_Name,
                 Resources.Resources.AC_Settings_Morph_Param_Nickname,
                 Resources.Resources.AC_Settings_Morph_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Object_Settings
    /// <summary>
    /// Object settings parameter; like all others, it cannot be edited through prompts or the
    /// context menu.
    /// </summary>
    public sealed class AC_Object_Settings : AC_SettingsParam<Types.AC_Object_Settings>
    {
        public override Guid ComponentGuid => new Guid("{0A0051E8-B434-48C8-95B6-25BAF829B616}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Object;

        public AC_Object_Settings()
          : base(Resources.Resources.AC_Settings_Object_Param_Name,
                 Resources.Resources.AC_Settings_Object_Param_Nickname,
                 Resources.Resources.AC_Settings_Object_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Polyline_Settings
    /// <summary>
    /// Polyline settings parameter with its own GUID and the Param_Settings_Polyline icon.
    /// </summary>
    public sealed class AC_Polyline_Settings : AC_SettingsParam<Types.AC_Polyline_Settings>
    {
        public override Guid ComponentGuid => new Guid("{F129B3DC-A1C5-418A-B6D5-ABFCF41CB900}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Polyline;

        public AC_Polyline_Settings()
          : base(Resources.Resources.AC_Settings_Polyline_Param_Name,
                 Resources.Resources.AC_Settings_Polyline_Param_Nickname,
                 Resources.Resources.AC_Settings_Polyline_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Roof_Settings
    /// <summary>
    /// Roof settings parameter with its own GUID and the Param_Settings_Roof icon.
    /// </summary>
    public sealed class AC_Roof_Settings : AC_SettingsParam<Types.AC_Roof_Settings>
    {
        public override Guid ComponentGuid => new Guid("{898BD58B-19AC-4B79-A593-8B5E05801FCB}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Roof;

        public AC_Roof_Settings()
          : base(Resources.Resources.AC_Settings_Roof_Param_Name,
                 Resources.Resources.AC_Settings_Roof_Param_Nickname,
                 Resources.Resources.AC_Settings_Roof_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Shell_Extruded_Settings
    /// <summary>
    /// Extruded shell settings, using the Param_Settings_ShellExtr icon.
    /// </summary>
    public sealed class AC_Shell_Extruded_Settings : AC_SettingsParam<Types.AC_Shell_Extruded_Settings>
    {
        public override Guid ComponentGuid => new Guid("{5CC0AF80-3FFD-47F4-AD8B-344947FAC29C}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_ShellExtr;

        public AC_Shell_Extruded_Settings()
          : base(Resources.Resources.AC_Settings_Shell_Extruded_Param_Name,
                 Resources.Resources.AC_Settings_Shell_Extruded_Param_Nickname,
                 Resources.Resources.AC_Settings_Shell_Extruded_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Shell_Revolved_Settings
    /// <summary>
    /// Revolved shell settings, using the Param_Settings_ShellRev icon.
    /// </summary>
    public sealed class AC_Shell_Revolved_Settings : AC_SettingsParam<Types.AC_Shell_Revolved_Settings>
    {
        public override Guid ComponentGuid => new Guid("{EE31EAB5-0F8D-4728-88F8-FF03A6E51AE4}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_ShellRev;

        public AC_Shell_Revolved_Settings()
          : base(Resources.Resources.AC_Settings_Shell_Revolved_Param_Name,
                 Resources.Resources.AC_Settings_Shell_Revolved_Param_Nickname,
                 Resources.Resources.AC_Settings_Shell_Revolved_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Shell_Ruled_Settings
    /// <summary>
    /// Ruled shell settings. Unlike the other two shell kinds, it uses the plain
    /// Param_Settings_Shell icon.
    /// </summary>
    public sealed class AC_Shell_Ruled_Settings : AC_SettingsParam<Types.AC_Shell_Ruled_Settings>
    {
        public override Guid ComponentGuid => new Guid("{2B7D93AD-B051-4EF7-BEE2-0A107E8CD7F8}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Shell;

        public AC_Shell_Ruled_Settings()
          : base(Resources.Resources.AC_Settings_Shell_Ruled_Param_Name,
                 Resources.Resources.AC_Settings_Shell_Ruled_Param_Nickname,
                 Resources.Resources.AC_Settings_Shell_Ruled_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Slab_Settings
    /// <summary>
    /// Slab settings parameter with its own GUID and the Param_Settings_Slab icon.
    /// </summary>
    public sealed class AC_Slab_Settings : AC_SettingsParam<Types.AC_Slab_Settings>
    {
        public override Guid ComponentGuid => new Guid("{B8FBE758-CA0B-47C4-86FA-A25652877C0B}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Slab;

        public AC_Slab_Settings()
          : base(Resources.Resources.AC_Settings_Slab_Param_Name,
                 Resources.Resources.AC_Settings_Slab_Param_Nickname,
                 Resources.Resources.AC_Settings_Slab_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Stair_Settings
    /// <summary>
    /// Stair settings parameter. The stair part parameters in the last region carry separate
    /// settings types and are separate classes.
    /// </summary>
    public sealed class AC_Stair_Settings : AC_SettingsParam<Types.AC_Stair_Settings>
    {
        public override Guid ComponentGuid => new Guid("{F889850F-F856-4B87-B8FC-EB76AB820906}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Stair;

        public AC_Stair_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Railing_Settings
    /// <summary>
    /// Railing settings parameter. The baluster and baluster set parameters in the last region
    /// carry their own settings types.
    /// </summary>
    public sealed class AC_Railing_Settings : AC_SettingsParam<Types.AC_Railing_Settings>
    {
        public override Guid ComponentGuid => new Guid("{8278C144-D188-44FC-A985-1C23035EA9D7}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Railing;

        public AC_Railing_Settings()
          : base(Resources.Resources.AC_Settings_Railing_Param_Name,
                 Resources.Resources.AC_Settings_Railing_Param_Nickname,
                 Resources.Resources.AC_Settings_Railing_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Zone_Settings
    /// <summary>
    /// Zone settings parameter with its own GUID and the Param_Settings_Zone icon.
    /// </summary>
    public sealed class AC_Zone_Settings : AC_SettingsParam<Types.AC_Zone_Settings>
    {
        public override Guid ComponentGuid => new Guid("{6788EF83-5301-4269-A3F7-3D9B427136C8}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Zone;

        public AC_Zone_Settings()
          : base(Resources.Resources.AC_Settings_Zone_Param_Name,
                 Resources.Resources.AC_Settings_Zone_Param_Nickname,
                 Resources.Resources.AC_Settings_Zone_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Spline_Settings
    /// <summary>
    /// Spline settings parameter with its own GUID and the Param_Settings_Spline icon.
    /// </summary>
    public sealed class AC_Spline_Settings : AC_SettingsParam<Types.AC_Spline_Settings>
    {
        public override Guid ComponentGuid => new Guid("{EE68BBBA-A623-43A7-8B40-5E7CBA18EC92}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Spline;

        public AC_Spline_Settings()
          : base(Resources.Resources.AC_Settings_Spline_Param_Name,
                 Resources.Resources.AC_Settings_Spline_Param_Nickname,
                 Resources.Resources.AC_Settings_Spline_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Wall_Settings
    /// <summary>
    /// Wall settings parameter with its own GUID and the Param_Settings_Wall icon.
    /// </summary>
    public sealed class AC_Wall_Settings : AC_SettingsParam<Types.AC_Wall_Settings>
    {
        public override Guid ComponentGuid => new Guid("{607BFD80-0513-4A8B-AF99-2D60867B6DE8}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Wall;

        public AC_Wall_Settings()
          : base(Resources.Resources.AC_Settings_Wall_Param_Name,
                 Resources.Resources.AC_Settings_Wall_Param_Nickname,
                 Resources.Resources.AC_Settings_Wall_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #region AC_Window_Settings
    /// <summary>
    /// Window settings parameter, the last one in this region with a dedicated icon.
    /// </summary>
    public sealed class AC_Window_Settings : AC_SettingsParam<Types.AC_Window_Settings>
    {
        public override Guid ComponentGuid => new Guid("{B835DA0B-35FC-4674-B954-D51211A2B928}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Param_Settings_Window;

        public AC_Window_Settings()
          : base(Resources.Resources.AC_Settings_Window_Param_Name,
                 Resources.Resources.AC_Settings_Window_Param_Nickname,
                 Resources.Resources.AC_Settings_Window_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion

    #endregion

    #region Test Params
    /// <summary>
    /// Landing underside structure settings for stairs. It follows the same pattern as above, but
    /// every class in this region uses the generic ErrorIcon image as its icon.
    /// </summary>
    public sealed class AC_Stair_Structure_UnderSide_Landing_Settings : AC_SettingsParam<Types.AC_Stair_Structure_UnderSide_Landing_Settings>
    {
        public override Guid ComponentGuid => new Guid("{774779A8-2C66-43C6-B16D-A1B789992CE7}");
        /// <summary>
        /// ErrorIcon is shared by all eight classes in this region, so their icons do not tell them
        /// apart on the canvas. Only the names and GUIDs do.
        /// </summary>
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_UnderSide_Landing_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Flight underside structure settings; the GUID is distinct from the landing variant even
    /// though the icon and pattern are the same.
    /// </summary>
    public sealed class AC_Stair_Structure_UnderSide_Flight_Settings : AC_SettingsParam<Types.AC_Stair_Structure_UnderSide_Flight_Settings>
    {
        public override Guid ComponentGuid => new Guid("{698DC3D4-3770-4E59-8EA0-EDD28FD1A48B}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_UnderSide_Flight_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Landing stringer settings, carried as Types.AC_Stair_Structure_Stringers_Landing_Settings.
    /// </summary>
    public sealed class AC_Stair_Structure_Stringers_Landing_Settings : AC_SettingsParam<Types.AC_Stair_Structure_Stringers_Landing_Settings>
    {
        public override Guid ComponentGuid => new Guid("{477886A2-8664-4F57-9973-54F1CE2547F4}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_Stringers_Landing_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Flight stringer settings; the counterpart of the landing stringer parameter, with its own
    /// GUID.
    /// </summary>
    public sealed class AC_Stair_Structure_Stringers_Flight_Settings : AC_SettingsParam<Types.AC_Stair_Structure_Stringers_Flight_Settings>
    {
        public override Guid ComponentGuid => new Guid("{183A4AF8-0840-479A-B167-863FFE15C108}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Structure_Stringers_Flight_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Structure_Stringers_Flight_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Flight_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Structure_Stringers_Flight_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Stair riser settings parameter; it is hidden like every other class here and reports
    /// messages only as an output.
    /// </summary>
    public sealed class AC_Stair_Riser_Settings : AC_SettingsParam<Types.AC_Stair_Riser_Settings>
    {
        public override Guid ComponentGuid => new Guid("{42C2EC48-F260-4B59-B27E-DCEE2507F67A}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Riser_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Riser_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Riser_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Riser_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Stair tread settings parameter, registered in the same category and subcategory as the main
    /// settings parameters.
    /// </summary>
    public sealed class AC_Stair_Tread_Settings : AC_SettingsParam<Types.AC_Stair_Tread_Settings>
    {
        public override Guid ComponentGuid => new Guid("{F704FC03-69E7-4B4B-B103-5CCB883BDAC8}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Stair_Tread_Settings()
          : base(Resources.Resources.AC_Settings_Stair_Tread_Param_Name,
                 Resources.Resources.AC_Settings_Stair_Tread_Param_Nickname,
                 Resources.Resources.AC_Settings_Stair_Tread_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Single railing baluster settings, kept apart from the baluster set parameter below through a
    /// different T and GUID.
    /// </summary>
    public sealed class AC_Railing_Baluster_Settings : AC_SettingsParam<Types.AC_Railing_Baluster_Settings>
    {
        public override Guid ComponentGuid => new Guid("{3E7AB08A-C4EC-46BE-8416-4A4305E33EDB}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Railing_Baluster_Settings()
          : base(Resources.Resources.AC_Settings_Railing_Baluster_Param_Name,
                 Resources.Resources.AC_Settings_Railing_Baluster_Param_Nickname,
                 Resources.Resources.AC_Settings_Railing_Baluster_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }

    /// <summary>
    /// Baluster set settings for railings, the last class in this file. Its messages are reported
    /// in the same way as every other settings parameter.
    /// </summary>
    public sealed class AC_Railing_BalusterSet_Settings : AC_SettingsParam<Types.AC_Railing_BalusterSet_Settings>
    {
        public override Guid ComponentGuid => new Guid("{F8DF44A9-586F-43BB-8417-2B87BB0B0EB7}");
        protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.ErrorIcon;

        public AC_Railing_BalusterSet_Settings()
          : base(Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Name,
                 Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Nickname,
                 Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Setting_Params)
        { }
    }
    #endregion
}
