/*
 * Builds one railing node settings value from up to fourteen optional inputs and emits it as a
 * single typed output item. The work is done by two nested sub-components, Automatic and Manual,
 * which the user switches between from the context menu; the base constructor receives
 * typeof(Automatic). Both modes register the same inputs at the same indices except index 4, which
 * is a Boolean tilted-post flag in Automatic and a number connecting node offset in Manual. Each
 * solve starts from a fresh Base.AC_Railing_Node_Settings, sets TangentialConnection according to
 * the mode, copies in only the inputs that deliver data and wraps the result for output 0. Read
 * and Write add a named version entry around the base class serialization.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.PersistentParams;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Types;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Outer component that owns the two mode sub-components and the menu that switches between
    /// them; it defines no SolveInstance of its own, so solving is handled by the active
    /// sub-component through the base class.
    /// </summary>
    public sealed class AC_Railing_Node_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Set once in the constructor and only written out by Write under the key
        /// "AC_Railing_NodeSettingsComponent"; Read fetches that key but neither compares nor
        /// stores the result, so this field is not updated from a file.
        /// </summary>
        private readonly GH_Version mVersion;

        #region Overrides of AC_Component

        protected override Bitmap Icon
        {
            get {return Resources.ImageResources.ErrorIcon;}
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved component instances to their class through this GUID, so
            // changing it stops existing definitions from finding this component; a new Guid is
            // built from the same literal on every call, so the value never varies.
            get { return new Guid("{8AF8B12B-95E8-4279-A459-BF46E9204BF7}"); }
        }

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar tabs, but definitions that already
        /// contain it still load and run.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Passes name, nickname, description, category and subcategory resources to the base, plus
        /// the Automatic type, which is the one mode type handed over at construction; Manual is
        /// reached only through the menu handler.
        /// </summary>
        public AC_Railing_Node_Settings()
            : base(Resources.Resources.AC_Railing_Node_Settings_Comp_Name, Resources.Resources.AC_Railing_Node_Settings_Comp_NickName, Resources.Resources.AC_Railing_Node_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings, typeof(Automatic))
        {
            // Version 1.0.0 is the value Write stores; there is no branching anywhere in this
            // class on a version read back from a file.
            mVersion = new GH_Version (1, 0, 0);
        }

        /// <summary>
        /// Adds a separator and a submenu after the base class items, so the base entries always
        /// appear first in the context menu.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            Menu_AppendSeparator(menu);
            // This item only acts as the parent of the submenu; it has no click handler itself,
            // and the two mode entries are added to its DropDown.
            var modes = Menu_AppendItem(menu, Resources.Resources.AC_Railing_Node_Settings_Comp_ContextMenu_Tangential_Connection);
            // The last argument sets the check mark from StateManager.ActiveState at the moment
            // the menu is built, so the tick follows whichever mode is active when the user opens
            // the menu; the entry before it keeps the item enabled.
            Menu_AppendItem(modes.DropDown, Resources.Resources.AC_Railing_Node_Settings_Comp_ContextMenu_Automatic, OnAutomaticClicked, Resources.ImageResources.ErrorIcon, true, StateManager.ActiveState is Automatic);
            // Same pattern as the Automatic entry, but the tick is tested against Manual; the two
            // type checks cannot both be true, so at most one entry is ticked.
            Menu_AppendItem(modes.DropDown, Resources.Resources.AC_Railing_Node_Settings_Comp_ContextMenu_Manual, OnManualClicked, Resources.ImageResources.ErrorIcon, true, StateManager.ActiveState is Manual);
        }

        /// <summary>
        /// The sender and event arguments are ignored; the handler only triggers a switch to the
        /// Automatic sub-component type.
        /// </summary>
        private void OnAutomaticClicked(object _,EventArgs e)
        {
            // The Automatic and Manual handlers pass the same structure resource string as the
            // second argument and differ only in the type they request.
            SwitchToState(typeof(Automatic), Resources.Resources.AC_Railing_Node_Settings_Comp_Structure);
        }

        private void OnManualClicked(object _, EventArgs e)
        {
            SwitchToState(typeof(Manual), Resources.Resources.AC_Railing_Node_Settings_Comp_Structure);
        }

        /// <summary>
        /// Mode that emits settings with TangentialConnection set to true and accepts a tilted-post
        /// flag at input index 4.
        /// </summary>
        private sealed class Automatic : AC_SubComponent
        {
            #region Overrides of AC_SubComponent

            public override string Description
            {
                get { return Resources.Resources.AC_Railing_Node_Settings_Comp_Automatic_Description; }
            }

            public override Guid Guid
            {
                // Differs from both the Manual sub-component's GUID and the outer ComponentGuid,
                // which keeps the two modes apart from each other and from the parent component.
                get { return new Guid("{77F86FF9-F352-482A-883B-7B72369D18DE}"); }
            }

            public override Bitmap Icon
            {
                get { return Resources.ImageResources.ErrorIcon; }
            }

            public override string Name
            {
                get { return Resources.Resources.AC_Railing_Node_Settings_Comp_Automatic_Name; }
            }

            public override string NickName
            {
                get { return Resources.Resources.AC_Railing_Node_Settings_Comp_Automatic_NickName; }
            }

            /// <summary>
            /// Registration order fixes the input indices that SolveInstance reads: 0 post number,
            /// 1 post offset, 2 ending node offset, 3 pattern continuity, 4 tilted post, 5 post
            /// settings, 6 toprail connection, 7 and 8 the two handrail connections, 9 rail
            /// connection, 10 toprail end, 11 and 12 the two handrail ends, 13 rail end. Reordering
            /// these calls without changing the GetData indices would feed values into the wrong
            /// properties.
            /// </summary>
            public Automatic(Guid parentGuid)
                : base(parentGuid)
            {                
                //input parameters
                Param_Integer ipParam1 = new Param_Integer();
                ipParam1.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Number_Param_Name;
                ipParam1.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Number_Param_Nickname;
                ipParam1.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Number_Param_Description;
                // With the input optional, an unconnected or empty input does not block the solve;
                // GetData simply returns false for that index.
                ipParam1.Optional = true;
                RegisterInputParam(ipParam1);

                Param_Number ipParam2 = new Param_Number();
                ipParam2.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Offset_Param_Name;
                ipParam2.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Offset_Param_Nickname;
                ipParam2.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Offset_Param_Description;
                ipParam2.Optional = true;
                RegisterInputParam(ipParam2);

                Param_Number ipParam3 = new Param_Number();
                ipParam3.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Name;
                ipParam3.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Nickname;
                ipParam3.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Description;
                ipParam3.Optional = true;
                RegisterInputParam(ipParam3);

                Param_Boolean ipParam4 = new Param_Boolean();
                ipParam4.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Name;
                ipParam4.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Nickname;
                ipParam4.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Description;
                ipParam4.Optional = true;
                RegisterInputParam(ipParam4);

                // Despite its variable name, this is the fifth registered input and is read at
                // index 4.
                Param_Boolean ipParam9 = new Param_Boolean();
                ipParam9.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Name;
                ipParam9.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Nickname;
                ipParam9.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Description;
                ipParam9.Optional = true;
                RegisterInputParam(ipParam9);

                // The nine composite inputs take settings values produced by other components;
                // they are all optional like the simple inputs above.
                RegisterInputParam(new PersistentParams.AC_Railing_Post_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Param_Description, Optional = true});
                RegisterInputParam(new PersistentParams.AC_Railing_ToprailConnection_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Description, Optional = true});
                // This input and the next use the same parameter type and are told apart only by
                // their name resources and their positions, 7 and 8, which SolveInstance maps to
                // HandrailConnection1 and HandrailConnection2.
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailConnection_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Description, Optional = true});
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailConnection_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Description, Optional = true});
                RegisterInputParam(new PersistentParams.AC_Railing_RailConnection_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_RailConnection_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_RailConnection_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_RailConnection_Param_Description, Optional = true});
                RegisterInputParam(new PersistentParams.AC_Railing_ToprailEnd_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Description, Optional = true});
                // Same pairing as the handrail connections: indices 11 and 12 share a type and are
                // mapped to HandrailEnd1 and HandrailEnd2 by position alone.
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailEnd_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Description, Optional = true});
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailEnd_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Description, Optional = true});
                RegisterInputParam(new PersistentParams.AC_Railing_RailEnd_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_RailEnd_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_RailEnd_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_RailEnd_Param_Description, Optional = true});

                // The single output, index 0, which SolveInstance fills with the assembled
                // settings.
                RegisterOutputParam(new PersistentParams.AC_Railing_Node_Settings() {Name = Resources.Resources.AC_Railing_Node_Settings_Comp_OParam1_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_OParam1_NickName, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_OParam1_Description});

            }

            /// <summary>
            /// Each input is read into a wrapper variable; a property is assigned only when GetData
            /// reports success, otherwise it keeps whatever the settings constructor gave it. For
            /// example, with only the post number connected and set to 4, the result has PostNumber
            /// 4, TangentialConnection true and every other property at its constructed value.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // A new settings object is created on every call, so nothing from an earlier solve
                // iteration carries over into the next one.
                Base.AC_Railing_Node_Settings railingNodeSettings = new Base.AC_Railing_Node_Settings();
                // Set before any input is read and never changed by the inputs; this flag is what
                // tells Automatic output apart from Manual output.
                railingNodeSettings.TangentialConnection = true;
                GH_Integer postNumber = null;
                // The wrapper starts as null and is only dereferenced inside the if, so a missing
                // input never reaches .Value.
                if (dataAccess.GetData(0, ref postNumber)) { railingNodeSettings.PostNumber = postNumber.Value; }
                GH_Number postOffset = null;
                if (dataAccess.GetData(1, ref postOffset)) { railingNodeSettings.PostOffset = postOffset.Value; }
                GH_Number endingNodeOffset = null;
                if (dataAccess.GetData(2, ref endingNodeOffset)) { railingNodeSettings.EndingNodeOffset = endingNodeOffset.Value; }
                GH_Boolean patterContinuity = null;
                if (dataAccess.GetData(3, ref patterContinuity)) { railingNodeSettings.PatterContinuity = patterContinuity.Value; }
                GH_Boolean tiltedPost = null;
                // Automatic is the only mode that reads index 4 as a Boolean and writes
                // TiltedPost; ConnectingNodeOffset is never assigned here.
                if (dataAccess.GetData(4, ref tiltedPost)) { railingNodeSettings.TiltedPost = tiltedPost.Value; }
                Types.AC_Railing_Post_Settings post= null;
                // From index 5 onward the wrapped Value is assigned directly as the matching
                // property of the settings object.
                if (dataAccess.GetData(5, ref post)) { railingNodeSettings.Post = post.Value; }
                Types.AC_Railing_ToprailConnection_Settings toprailConnection= null;
                if (dataAccess.GetData(6, ref toprailConnection)) { railingNodeSettings.ToprailConnection = toprailConnection.Value; }
                Types.AC_Railing_HandrailConnection_Settings handrailConnection1= null;
                if (dataAccess.GetData(7, ref handrailConnection1)) { railingNodeSettings.HandrailConnection1 =handrailConnection1.Value; }
                Types.AC_Railing_HandrailConnection_Settings handrailConnection2 = null;
                if(dataAccess.GetData(8, ref handrailConnection2)) { railingNodeSettings.HandrailConnection2 = handrailConnection2.Value; }
                Types.AC_Railing_RailConnection_Settings railConnection = null;
                if (dataAccess.GetData(9, ref railConnection)) { railingNodeSettings.RailConnection = railConnection.Value; }
                Types.AC_Railing_ToprailEnd_Settings toprailEnd = null;
                if (dataAccess.GetData(10, ref toprailEnd)) { railingNodeSettings.ToprailEnd = toprailEnd.Value; }
                Types.AC_Railing_HandrailEnd_Settings handrailEnd1 = null;
                if (dataAccess.GetData(11, ref handrailEnd1)) { railingNodeSettings.HandrailEnd1 = handrailEnd1.Value; }
                Types.AC_Railing_HandrailEnd_Settings handrailEnd2 = null;
                if (dataAccess.GetData(12, ref handrailEnd2)) { railingNodeSettings.HandrailEnd2 = handrailEnd2.Value; }
                Types.AC_Railing_RailEnd_Settings railEnd= null;
                if (dataAccess.GetData(13, ref railEnd)) { railingNodeSettings.RailEnd = railEnd.Value; }

                // Wraps the finished settings in the Types wrapper so it can travel on the
                // registered output parameter at index 0.
                dataAccess.SetData(0, new Types.AC_Railing_Node_Settings(railingNodeSettings));
            }
            #endregion
        }

        /// <summary>
        /// Mode that emits settings with TangentialConnection set to false and accepts a connecting
        /// node offset at input index 4.
        /// </summary>
        private sealed class Manual : AC_SubComponent
        {
            #region Overrides of AC_SubComponent

            public override string Description
            {
                get { return Resources.Resources.AC_Railing_Node_Settings_Comp_Manual_Description; }
            }

            public override Guid Guid
            {
                get { return new Guid("{BB1AEAAF-C6FE-4983-ADB1-C66F6380C40D}"); }
            }

            public override Bitmap Icon
            {
                get { return Resources.ImageResources.ErrorIcon; }
            }

            public override string Name
            {
                get { return Resources.Resources.AC_Railing_Node_Settings_Comp_Manual_Name; }
            }

            public override string NickName
            {
                get { return Resources.Resources.AC_Railing_Node_Settings_Comp_Manual_NickName; }
            }

            /// <summary>
            /// Registers the same inputs at the same indices as Automatic, except that index 4 is a
            /// number for the connecting node offset rather than the tilted-post Boolean.
            /// </summary>
            public Manual(Guid parentGuid)
                : base(parentGuid)
            {                
                //input parameters
                Param_Integer ipParam1 = new Param_Integer();
                ipParam1.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Number_Param_Name;
                ipParam1.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Number_Param_Nickname;
                ipParam1.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Number_Param_Description;
                ipParam1.Optional = true;
                RegisterInputParam(ipParam1);

                Param_Number ipParam2 = new Param_Number();
                ipParam2.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Offset_Param_Name;
                ipParam2.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Offset_Param_Nickname;
                ipParam2.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Offset_Param_Description;
                ipParam2.Optional = true;
                RegisterInputParam(ipParam2);

                Param_Number ipParam3 = new Param_Number();
                ipParam3.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Name;
                ipParam3.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Nickname;
                ipParam3.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Description;
                ipParam3.Optional = true;
                RegisterInputParam(ipParam3);

                Param_Boolean ipParam4 = new Param_Boolean();
                ipParam4.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Name;
                ipParam4.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Nickname;
                ipParam4.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Description;
                ipParam4.Optional = true;
                RegisterInputParam(ipParam4);

                // Occupies index 4, the position that holds the tilted-post flag in Automatic, so
                // index 4 carries a different meaning and type in each mode.
                Param_Number ipParam5 = new Param_Number();
                ipParam5.Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Connecting_Offset_Param_Name;
                ipParam5.NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Connecting_Offset_Param_Nickname;
                ipParam5.Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Connecting_Offsett_Param_Description;
                ipParam5.Optional = true;
                RegisterInputParam(ipParam5);
                
                RegisterInputParam(new PersistentParams.AC_Railing_Post_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_Post_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_ToprailConnection_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailConnection_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailConnection_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_RailConnection_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_RailConnection_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_RailConnection_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_RailConnection_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_ToprailEnd_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailEnd_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_HandrailEnd_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Description, Optional = true });
                RegisterInputParam(new PersistentParams.AC_Railing_RailEnd_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_RailEnd_Param_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_RailEnd_Param_Nickname, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_RailEnd_Param_Description, Optional = true });

                // The output parameter is identical to Automatic's, so downstream components
                // receive the same value type from either mode.
                RegisterOutputParam(new PersistentParams.AC_Railing_Node_Settings() { Name = Resources.Resources.AC_Railing_Node_Settings_Comp_OParam1_Name, NickName = Resources.Resources.AC_Railing_Node_Settings_Comp_OParam1_NickName, Description = Resources.Resources.AC_Railing_Node_Settings_Comp_OParam1_Description });

            }

            /// <summary>
            /// Same fill-only-if-present pattern as Automatic. TangentialConnection is set to
            /// false here, so the two modes emit different values for it.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Base.AC_Railing_Node_Settings railingNodeSettings = new Base.AC_Railing_Node_Settings();
                railingNodeSettings.TangentialConnection = false;
                GH_Integer postNumber = null;
                if (dataAccess.GetData(0, ref postNumber)) { railingNodeSettings.PostNumber = postNumber.Value; }
                GH_Number postOffset = null;
                if (dataAccess.GetData(1, ref postOffset)) { railingNodeSettings.PostOffset = postOffset.Value; }
                GH_Number endingNodeOffset = null;
                if (dataAccess.GetData(2, ref endingNodeOffset)) { railingNodeSettings.EndingNodeOffset = endingNodeOffset.Value; }
                GH_Boolean patterContinuity = null;
                if (dataAccess.GetData(3, ref patterContinuity)) { railingNodeSettings.PatterContinuity = patterContinuity.Value; }
                GH_Number connectingNodeOffset = null;
                // Index 4 here is read as a number into ConnectingNodeOffset; TiltedPost is never
                // assigned in this mode.
                if (dataAccess.GetData(4, ref connectingNodeOffset)) { railingNodeSettings.ConnectingNodeOffset = connectingNodeOffset.Value; }
                Types.AC_Railing_Post_Settings post = null;
                if (dataAccess.GetData(5, ref post)) { railingNodeSettings.Post = post.Value; }
                Types.AC_Railing_ToprailConnection_Settings toprailConnection = null;
                if (dataAccess.GetData(6, ref toprailConnection)) { railingNodeSettings.ToprailConnection = toprailConnection.Value; }
                Types.AC_Railing_HandrailConnection_Settings handrailConnection1 = null;
                if (dataAccess.GetData(7, ref handrailConnection1)) { railingNodeSettings.HandrailConnection1 = handrailConnection1.Value; }
                Types.AC_Railing_HandrailConnection_Settings handrailConnection2 = null;
                if (dataAccess.GetData(8, ref handrailConnection2)) { railingNodeSettings.HandrailConnection2 = handrailConnection2.Value; }
                Types.AC_Railing_RailConnection_Settings railConnection = null;
                if (dataAccess.GetData(9, ref railConnection)) { railingNodeSettings.RailConnection = railConnection.Value; }
                Types.AC_Railing_ToprailEnd_Settings toprailEnd = null;
                if (dataAccess.GetData(10, ref toprailEnd)) { railingNodeSettings.ToprailEnd = toprailEnd.Value; }
                Types.AC_Railing_HandrailEnd_Settings handrailEnd1 = null;
                if (dataAccess.GetData(11, ref handrailEnd1)) { railingNodeSettings.HandrailEnd1 = handrailEnd1.Value; }
                Types.AC_Railing_HandrailEnd_Settings handrailEnd2 = null;
                if (dataAccess.GetData(12, ref handrailEnd2)) { railingNodeSettings.HandrailEnd2 = handrailEnd2.Value; }
                Types.AC_Railing_RailEnd_Settings railEnd = null;
                if (dataAccess.GetData(13, ref railEnd)) { railingNodeSettings.RailEnd = railEnd.Value; }

                // Same output path as Automatic: the settings are wrapped and written to output 0.
                dataAccess.SetData(0, new Types.AC_Railing_Node_Settings(railingNodeSettings));
            }

            #endregion
        }

        #endregion

        #region IO

        /// <summary>
        /// The version entry is fetched and its value discarded; a NullReferenceException raised by
        /// the lookup is caught so base.Read still runs, while any other exception propagates, and
        /// the returned value is whatever base.Read returns.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try{reader.GetVersion("AC_Railing_NodeSettingsComponent");}catch (NullReferenceException){}
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version is written under the same key that Read looks up, before the base class
            // writes its own data.
            writer.SetVersion("AC_Railing_NodeSettingsComponent",mVersion);
            return base.Write(writer);
        }
        #endregion
    }
}
