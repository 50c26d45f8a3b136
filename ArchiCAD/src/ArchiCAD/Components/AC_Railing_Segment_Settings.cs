/*
 * Builds ArchiCAD railing segment settings in Grasshopper. One hidden parent component hosts three
 * interchangeable sub-components, one for each pattern distribution type: divide segment, fixed
 * length and equally distributed. The parent's context menu has a Structure submenu whose three
 * items call SwitchToState with the matching nested type, and a check mark shows whichever type
 * StateManager.ActiveState currently holds. Each sub-component registers sixteen optional inputs
 * and one output in a fixed order. Its SolveInstance reads those inputs back by position, copies
 * every supplied value into a fresh Base.AC_Railing_Segment_Settings whose Pattern is preset to
 * that state's distribution type, and emits the result wrapped in
 * Types.AC_Railing_Segment_Settings. The states differ only in their first input and that
 * distribution type, and serialization stamps a version entry ahead of the base data.
 */
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The ArchiCAD AC_Railing_Segment_Settings Component
    /// </summary>
    public sealed class AC_Railing_Segment_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Version of the component
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// Gets the icon of the component
        /// </summary>
        protected override Bitmap Icon => ImageResources.Settings_RailingSegment;

        /// <summary>
        /// Gets the GUID of the component
        /// </summary>
        public override Guid ComponentGuid => new Guid("{87897156-F9AD-458A-B1D2-8B0DB284AD14}");

        /// <summary>
        /// GH_Exposure.hidden keeps this component off the Grasshopper toolbar panels. Instances
        /// already saved in a definition are still recreated through ComponentGuid, so that literal
        /// must stay fixed for saved files to keep loading this class.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Public constructor
        /// </summary>
        public AC_Railing_Segment_Settings()
          : base(Resources.Resources.AC_Railing_Segment_Settings_Comp_Name,
                Resources.Resources.AC_Railing_Segment_Settings_Comp_NickName,
                Resources.Resources.AC_Railing_Segment_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Settings,
                typeof(Divide_Segment))
        {
            // This is the only assignment to the readonly version field, so every instance stamps
            // 1.0.0 when Write runs. The base constructor above receives the five resource strings
            // plus typeof(Divide_Segment), the same type the first Structure menu item switches
            // to.
            mVersion = new GH_Version(1, 0, 0);
        }

        #region Internal
        /// <summary>
        /// Adds the additional component menu items
        /// </summary>
        /// <param name="menu">The menu in which the items are added</param>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // The base call comes first, so inherited menu entries stay above the separator and
            // Structure submenu added here. Moving it after the appends would put the inherited
            // entries below the state choices.
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);

            // The Structure item gets no click handler of its own. It only serves as the parent
            // whose DropDown receives the three state choices appended next.
            ToolStripMenuItem structureMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Railing_Segment_Settings_Comp_ContextMenu_Structure);

            // Each item is appended with enabled set to true and a checked flag taken from the
            // runtime type of StateManager.ActiveState when the menu is built. The three nested
            // classes are sealed and unrelated, so at most one item shows a check. If ActiveState
            // is null or another type, every `is` test fails and nothing is checked.
            Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Railing_Segment_Settings_Comp_ContextMenu_Divide_Segment, OnDivide_SegmentClicked,
                ImageResources.Settings_RailingSegment_ContextMenu_Divided, true, StateManager.ActiveState is Divide_Segment);

            // The handler and the `is` test on this line must name the same nested type. Otherwise
            // the check mark would appear on a different item than the one whose click selected
            // the state.
            Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Railing_Segment_Settings_Comp_ContextMenu_Fixed_Length, OnFixed_LengthClicked,
                ImageResources.Settings_RailingSegment_ContextMenu_Fixed, true, StateManager.ActiveState is Fixed_Length);

            // This is the last of the three choices. A further state would need its own nested
            // AC_SubComponent, a handler like the three below and another item appended here.
            Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Railing_Segment_Settings_Comp_ContextMenu_Equally_Distributed, OnEqually_DistributedClicked,
                ImageResources.Settings_RailingSegment_ContextMenu_Equal, true, StateManager.ActiveState is Equally_Distributed);
        }
        /// <summary>
        /// Invokation when Structure button in Divide_Segment Segment State is clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        private void OnDivide_SegmentClicked(Object sender, EventArgs e)
        {
            // All three handlers pass the same Structure resource string as SwitchToState's second
            // argument, so only the target type differs. That type matches the one tested for this
            // item's check mark when the menu is built.
            SwitchToState(typeof(Divide_Segment), Resources.Resources.AC_Railing_Segment_Settings_Comp_Structure);
        }
        /// <summary>
        /// Invokation when Structure button in Fixed_Length Segment State is clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        private void OnFixed_LengthClicked(Object sender, EventArgs e)
        {
            // Fixed_Length swaps the first input, an integer division count, for an integer
            // pattern origin. The other fifteen inputs keep the same types and positions as in
            // Divide_Segment.
            SwitchToState(typeof(Fixed_Length), Resources.Resources.AC_Railing_Segment_Settings_Comp_Structure);
        }
        /// <summary>
        /// Invokation when Structure button in Equally_Distributed Segment State is clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        private void OnEqually_DistributedClicked(Object sender, EventArgs e)
        {
            // Equally_Distributed's first input is a Param_Number read into Pattern.MaxLength
            // rather than an integer. Its remaining inputs line up with the other two states.
            SwitchToState(typeof(Equally_Distributed), Resources.Resources.AC_Railing_Segment_Settings_Comp_Structure);
        }

        /// <summary>
        /// Deserializes the component with the specified reader
        /// </summary>
        /// <param name="reader">The reader, which is used for deserialization</param>
        /// <returns>True if the deserialization succeeds otherwise false</returns>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // The value returned by GetVersion is discarded, so this probe never changes what gets
            // loaded. Only a NullReferenceException is swallowed. Any other exception from the
            // reader leaves Read before base.Read runs.
            try
            {
                // The key must match the one Write uses character for character. It spells
                // SegmentSettings without the underscore that appears in the class name, so
                // copying the class name here would probe a different entry.
                reader.GetVersion("AC_Railing_SegmentSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // the version of the component was serialized from the old release and should be ignored
            }
            // base.Read runs whether or not the version entry was found, and its result is
            // returned unchanged. Success therefore depends only on the base deserialization.
            return base.Read(reader);
        }
        /// <summary>
        /// Serializes the component with the specified writer
        /// </summary>
        /// <param name="writer">The writer, which is used for serialization</param>
        /// <returns>True if the serialization succeeds otherwise false</returns>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version entry is written before the base data under the key that Read probes.
            // Read never compares the stored value, so changing mVersion alters only this stamp.
            writer.SetVersion("AC_Railing_SegmentSettingsComponent", mVersion);
            // The base result is returned as is, so a failure in base serialization is still
            // reported as false even though the version entry was already written.
            return base.Write(writer);
        }
        #endregion
        #region Sub Components
        /// <summary>
        /// The ArchiCAD AC_Railing_Segment_Settings 'Divide_Segment' Segment State Component
        /// </summary>
        private sealed class Divide_Segment : AC_SubComponent
        {
            /// <summary>
            /// Divide_Segment takes its description, name, nickname and icon from its own resource
            /// entries, separate from the parent's. This lets each of the three states be labelled
            /// on its own.
            /// </summary>
            public override string Description => Resources.Resources.AC_Railing_Segment_Settings_Comp_Divide_Segment_Description;

            /// <summary>
            /// This Guid is built from a literal on every read, so repeated reads return equal
            /// values. It is distinct from the other two states' Guids and from the parent's
            /// ComponentGuid.
            /// </summary>
            public override Guid Guid => new Guid("{B0CEBD98-4D99-4620-9EB8-4989053484A3}");

            public override Bitmap Icon => ImageResources.Settings_RailingSegment_Divide;

            /// <summary>
            /// Name of the component
            /// </summary>
            public override string Name => Resources.Resources.AC_Railing_Segment_Settings_Comp_Divide_Segment_Name;

            public override string NickName => Resources.Resources.AC_Railing_Segment_Settings_Comp_Divide_Segment_NickName;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="parentGuid">Guid of the parent component, to which this belongs.</param>
            public Divide_Segment(Guid parentGuid) : base(parentGuid)
            {
                // Registration order fixes each input's position, and SolveInstance reads them by
                // index. The positions are: 0 this division count, 1 height, 2 vertical offset, 3
                // slanting angle, 4 skewing angle, 5 skewing option, 6 reference-line location, 7
                // reference-line offset, 8 to 13 toprail, handrail, rail, inner post, baluster set
                // and panel, 14 ID, and 15 property settings. Moving a registration without
                // updating those indices would send values to the wrong fields or break the
                // Param_Number casts on positions 3 and 4.
                Param_Integer pDivisionParam = new Param_Integer();
                {
                    pDivisionParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Name;
                    pDivisionParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Nickname;
                    pDivisionParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Description;
                    // Every input in this constructor is marked Optional, so the component can
                    // solve with nothing connected. GetData then returns false for each missing
                    // input, and the matching field stays as the new settings object created it.
                    pDivisionParam.Optional = true;
                }
                RegisterInputParam(pDivisionParam);

                Param_Number pHeightParam = new Param_Number();
                {
                    pHeightParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Name;
                    pHeightParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Nickname;
                    pHeightParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Description;
                    pHeightParam.Optional = true;
                }
                RegisterInputParam(pHeightParam);

                Param_Number pVerticalOffsetParam = new Param_Number();
                {
                    pVerticalOffsetParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Name;
                    pVerticalOffsetParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Nickname;
                    pVerticalOffsetParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Description;
                    pVerticalOffsetParam.Optional = true;
                }
                RegisterInputParam(pVerticalOffsetParam);

                Param_Number pSlantingAngleParam = new Param_Number();
                {
                    pSlantingAngleParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Name;
                    pSlantingAngleParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Nickname;
                    pSlantingAngleParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Description;
                    // AngleParameter lets Grasshopper offer a degrees/radians toggle on this
                    // input, and UseDegrees starts it in degrees. Because the user can flip that
                    // toggle, SolveInstance reads the flag at run time instead of always
                    // converting.
                    pSlantingAngleParam.AngleParameter = true;
                    pSlantingAngleParam.UseDegrees = true;
                    pSlantingAngleParam.Optional = true;
                }
                RegisterInputParam(pSlantingAngleParam);

                Param_Number pSkewingAngleParam = new Param_Number();
                {
                    pSkewingAngleParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Name;
                    pSkewingAngleParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Nickname;
                    pSkewingAngleParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Description;
                    // The skewing angle uses the same angle setup as the slanting angle, and
                    // SolveInstance converts both the same way. Keep the two in step if either
                    // setup changes.
                    pSkewingAngleParam.AngleParameter = true;
                    pSkewingAngleParam.UseDegrees = true;
                    pSkewingAngleParam.Optional = true;
                }
                RegisterInputParam(pSkewingAngleParam);

                Param_Boolean pSkewingOptionParam = new Param_Boolean();
                {
                    pSkewingOptionParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Name;
                    pSkewingOptionParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Nickname;
                    pSkewingOptionParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Description;
                    pSkewingOptionParam.Optional = true;
                }
                RegisterInputParam(pSkewingOptionParam);

                // The reference-line location is taken as a plain integer. SolveInstance passes
                // whatever integer arrives straight to ReflineLocation with no range check.
                Param_Integer pReflineLocationParam = new Param_Integer();
                {
                    pReflineLocationParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Name;
                    pReflineLocationParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Nickname;
                    pReflineLocationParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Description;
                    pReflineLocationParam.Optional = true;
                }
                RegisterInputParam(pReflineLocationParam);

                Param_Number pReflineOffsetParam = new Param_Number();
                {
                    pReflineOffsetParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Name;
                    pReflineOffsetParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Nickname;
                    pReflineOffsetParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Description;
                    pReflineOffsetParam.Optional = true;
                }
                RegisterInputParam(pReflineOffsetParam);

                // Inputs 8 to 13 use custom persistent parameter types. SolveInstance reads them
                // as the matching Types goo classes and stores each one's Value: toprail, handrail
                // and rail go on the settings object itself, while inner post, baluster set and
                // panel go on its Pattern.
                PersistentParams.AC_Railing_Toprail_Settings mToprailSettingsParam = new PersistentParams.AC_Railing_Toprail_Settings();
                {
                    mToprailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Name;
                    mToprailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Nickname;
                    mToprailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Description;
                    mToprailSettingsParam.Optional = true;
                }
                RegisterInputParam(mToprailSettingsParam);

                PersistentParams.AC_Railing_Handrail_Settings mHandrailSettingsParam = new PersistentParams.AC_Railing_Handrail_Settings();
                {
                    mHandrailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Name;
                    mHandrailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Nickname;
                    mHandrailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Description;
                    mHandrailSettingsParam.Optional = true;
                }
                RegisterInputParam(mHandrailSettingsParam);

                PersistentParams.AC_Railing_Rail_Settings mRailSettingsParam = new PersistentParams.AC_Railing_Rail_Settings();
                {
                    mRailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Name;
                    mRailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Nickname;
                    mRailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Description;
                    mRailSettingsParam.Optional = true;
                }
                RegisterInputParam(mRailSettingsParam);

                PersistentParams.AC_Railing_InnerPost_Settings mInnerPostSettingsParam = new PersistentParams.AC_Railing_InnerPost_Settings();
                {
                    mInnerPostSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Name;
                    mInnerPostSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Nickname;
                    mInnerPostSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Description;
                    mInnerPostSettingsParam.Optional = true;
                }
                RegisterInputParam(mInnerPostSettingsParam);

                PersistentParams.AC_Railing_BalusterSet_Settings mBalusterSetSettingsParam = new PersistentParams.AC_Railing_BalusterSet_Settings();
                {
                    mBalusterSetSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Name;
                    mBalusterSetSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Nickname;
                    mBalusterSetSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Description;
                    mBalusterSetSettingsParam.Optional = true;
                }
                RegisterInputParam(mBalusterSetSettingsParam);

                PersistentParams.AC_Railing_Panel_Settings mPanelSettingsParam = new PersistentParams.AC_Railing_Panel_Settings();
                {
                    mPanelSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Name;
                    mPanelSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Nickname;
                    mPanelSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Description;
                    mPanelSettingsParam.Optional = true;
                }
                RegisterInputParam(mPanelSettingsParam);

                // The ID input is registered before the property settings, so it sits at position
                // 14. SolveInstance reads position 15 first, but the positions stay tied to this
                // registration order, not to the read order.
                Param_String pIdParam = new Param_String();
                {
                    pIdParam.Name = Resources.Resources.AC_Settings_Comp_ID_Name;
                    pIdParam.NickName = Resources.Resources.AC_Settings_Comp_ID_NickName;
                    pIdParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_ID_Description;
                    pIdParam.Optional = true;
                }
                RegisterInputParam(pIdParam);

                // The property settings input is registered last, at position 15. Its value
                // reaches the PropertySettingsManager with model-element classification
                // availability.
                PersistentParams.AC_Property_Settings mIPropertyParam = new PersistentParams.AC_Property_Settings();
                {
                    mIPropertyParam.Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
                    mIPropertyParam.NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
                    mIPropertyParam.Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description;
                    mIPropertyParam.Optional = true;
                }
                RegisterInputParam(mIPropertyParam);

                // This is the only output, registered at position 0 and not marked Optional.
                // SolveInstance fills it with SetData(0, ...) on every solve.
                PersistentParams.AC_Railing_Segment_Settings mOParam = new PersistentParams.AC_Railing_Segment_Settings();
                {
                    mOParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_Name;
                    mOParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_NickName;
                    mOParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_Description;
                }
                RegisterOutputParam(mOParam);
            }

            /// <summary>
            /// This is the method that actually does the work.
            /// </summary>
            /// <param name="dataAccess">
            /// The DataAccess object is used to retrieve from inputs, and store in outputs.
            /// </param>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // A new settings object is built on every solve, so nothing carries over from
                // earlier iterations or solves. Any input left unconnected keeps the value this
                // constructor gives it.
                Base.AC_Railing_Segment_Settings mRailingSettingsBase = new Base.AC_Railing_Segment_Settings();
                {
                    // The Pattern is created and assigned before any input is read, because
                    // positions 0 and 11 to 13 write into it. The distribution type set here is
                    // the only thing, besides input 0, that separates this state's output from the
                    // other two.
                    Base.AC_Railing_Pattern_Settings pPatternSettingsBase = new Base.AC_Railing_Pattern_Settings() { DistributionType = AC_Railing_Pattern_Distribution_Type.AC_Divide_Segment };
                    mRailingSettingsBase.Pattern = pPatternSettingsBase;
                }

                GH_Integer goo0 = null;
                // GetData returns false when this optional input is empty, which leaves
                // PatternDivision untouched. A supplied integer such as 4 is stored as is, with no
                // check against zero or negative counts.
                if (dataAccess.GetData(0, ref goo0))
                {
                    mRailingSettingsBase.Pattern.PatternDivision = goo0.Value;
                }

                GH_Number goo1 = null;
                // Height is copied in whatever units the incoming number uses. No conversion or
                // validation happens here.
                if (dataAccess.GetData(1, ref goo1))
                {
                    mRailingSettingsBase.Height = goo1.Value;
                }

                GH_Number goo2 = null;
                // The vertical offset is copied unchanged, so negative and zero values pass
                // through to VerticalOffset.
                if (dataAccess.GetData(2, ref goo2))
                {
                    mRailingSettingsBase.VerticalOffset = goo2.Value;
                }

                GH_Number goo3 = null;
                if (dataAccess.GetData(3, ref goo3))
                {
                    // The cast assumes position 3 still holds the Param_Number registered as the
                    // slanting angle. With UseDegrees on, an input of 30 becomes
                    // RhinoMath.ToRadians(30), about 0.5236. With it off, the number is stored as
                    // given, so SlantingAngle ends in radians only if the data matches the user's
                    // toggle.
                    if (((Param_Number)InputParams[3]).UseDegrees)
                    {
                        mRailingSettingsBase.SlantingAngle = RhinoMath.ToRadians(goo3.Value);
                    }
                    else
                    {
                        mRailingSettingsBase.SlantingAngle = goo3.Value;
                    }
                }

                GH_Number goo4 = null;
                if (dataAccess.GetData(4, ref goo4))
                {
                    // The skewing angle follows the same rule, reading the live flag of position
                    // 4. With degrees on, 90 becomes about 1.5708. With degrees off, 1.5708 is
                    // stored directly.
                    if (((Param_Number)InputParams[4]).UseDegrees)
                    {
                        mRailingSettingsBase.SkewingAngle = RhinoMath.ToRadians(goo4.Value);
                    }
                    else
                    {
                        mRailingSettingsBase.SkewingAngle = goo4.Value;
                    }
                }

                GH_Boolean goo5 = null;
                if (dataAccess.GetData(5, ref goo5))
                {
                    // SkewingOption takes the boolean as supplied. When position 5 is empty it
                    // keeps its initial value rather than being forced to false.
                    mRailingSettingsBase.SkewingOption = goo5.Value;
                }

                GH_Integer goo6 = null;
                if (dataAccess.GetData(6, ref goo6))
                {
                    // The integer reaches ReflineLocation unchanged, so any mapping of its values
                    // to reference-line positions happens outside this method.
                    mRailingSettingsBase.ReflineLocation = goo6.Value;
                }

                GH_Number goo7 = null;
                if (dataAccess.GetData(7, ref goo7))
                {
                    mRailingSettingsBase.ReflineOffset = goo7.Value;
                }

                Types.AC_Railing_Toprail_Settings goo8 = null;
                if (dataAccess.GetData(8, ref goo8))
                {
                    // The inner Value of the goo wrapper is stored, not the wrapper itself.
                    // Toprail, Handrail and Rail sit on the segment settings, unlike the three
                    // pattern members filled next.
                    mRailingSettingsBase.Toprail = goo8.Value;
                }

                Types.AC_Railing_Handrail_Settings goo9 = null;
                if (dataAccess.GetData(9, ref goo9))
                {
                    mRailingSettingsBase.Handrail = goo9.Value;
                }

                Types.AC_Railing_Rail_Settings goo10 = null;
                if (dataAccess.GetData(10, ref goo10))
                {
                    mRailingSettingsBase.Rail = goo10.Value;
                }

                Types.AC_Railing_InnerPost_Settings goo11 = null;
                if (dataAccess.GetData(11, ref goo11))
                {
                    // The inner post, baluster set and panel writes all go through Pattern. They
                    // rely on the Pattern object assigned at the top of this method.
                    mRailingSettingsBase.Pattern.InnerPost = goo11.Value;
                }

                Types.AC_Railing_BalusterSet_Settings goo12 = null;
                if (dataAccess.GetData(12, ref goo12))
                {
                    mRailingSettingsBase.Pattern.BalusterSet = goo12.Value;
                }

                Types.AC_Railing_Panel_Settings goo13 = null;
                if (dataAccess.GetData(13, ref goo13))
                {
                    mRailingSettingsBase.Pattern.Panel = goo13.Value;
                }

                Types.AC_PropertySettings goo15 = null;
                if (dataAccess.GetData(15, ref goo15))
                {
                    // Property settings are added with model-element classification availability.
                    // This call runs before AddId, so the manager receives the property settings
                    // first and the ID second whenever both inputs carry data.
                    mRailingSettingsBase.PropertySettingsManager.AddPropertySettings(goo15.Value, AC_ClassificationAvailability.AC_ClassificationAvailability_ModelElement);
                }

                GH_String goo14 = null;
                if (dataAccess.GetData(14, ref goo14))
                {
                    // AddId is called only when position 14 has data. Otherwise the manager
                    // receives no ID from this component.
                    mRailingSettingsBase.PropertySettingsManager.AddId(goo14.Value);
                }

                // The finished settings are wrapped in the Types goo and written to output 0. This
                // happens on every solve, however many inputs were connected.
                dataAccess.SetData(0, new Types.AC_Railing_Segment_Settings(mRailingSettingsBase));
            }
        }
        /// <summary>
        /// The ArchiCAD AC_Railing_Segment_Settings 'Fixed_Length' Segment State Component
        /// </summary>
        private sealed class Fixed_Length : AC_SubComponent
        {
            /// <summary>
            /// Fixed_Length mirrors Divide_Segment apart from input 0 and the distribution type.
            /// Its labels and icon come from its own resource entries.
            /// </summary>
            public override string Description => Resources.Resources.AC_Railing_Segment_Settings_Comp_Fixed_Length_Description;

            /// <summary>
            /// This literal Guid differs from Divide_Segment's and Equally_Distributed's, so each
            /// state keeps a separate identity.
            /// </summary>
            public override Guid Guid => new Guid("{8E60E08E-C3FA-4BD8-BF1E-DD7547007223}");

            public override Bitmap Icon => ImageResources.Settings_RailingSegment_Fixed;

            /// <summary>
            /// Name of the component
            /// </summary>
            public override string Name => Resources.Resources.AC_Railing_Segment_Settings_Comp_Fixed_Length_Name;

            public override string NickName => Resources.Resources.AC_Railing_Segment_Settings_Comp_Fixed_Length_NickName;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="parentGuid">Guid of the parent component, to which this belongs.</param>
            public Fixed_Length(Guid parentGuid) : base(parentGuid)
            {
                // Position 0 here is an integer pattern origin, written to Pattern.PatternOrigin.
                // The fifteen registrations that follow match Divide_Segment's in type and order,
                // so a change to one state's later inputs has to be repeated in the other two.
                Param_Integer pPatternOriginParam = new Param_Integer();
                {
                    pPatternOriginParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Name;
                    pPatternOriginParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Nickname;
                    pPatternOriginParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Description;
                    pPatternOriginParam.Optional = true;
                }
                RegisterInputParam(pPatternOriginParam);

                Param_Number pHeightParam = new Param_Number();
                {
                    pHeightParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Name;
                    pHeightParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Nickname;
                    pHeightParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Description;
                    // Height and the inputs after it share resource names with the other states,
                    // so their labels change together when those resources are edited.
                    pHeightParam.Optional = true;
                }
                RegisterInputParam(pHeightParam);

                Param_Number pVerticalOffsetParam = new Param_Number();
                {
                    pVerticalOffsetParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Name;
                    pVerticalOffsetParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Nickname;
                    pVerticalOffsetParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Description;
                    pVerticalOffsetParam.Optional = true;
                }
                RegisterInputParam(pVerticalOffsetParam);

                Param_Number pSlantingAngleParam = new Param_Number();
                {
                    pSlantingAngleParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Name;
                    pSlantingAngleParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Nickname;
                    pSlantingAngleParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Description;
                    pSlantingAngleParam.AngleParameter = true;
                    // The slanting angle again starts in degrees with the toggle available.
                    // SolveInstance checks the flag on position 3 before converting.
                    pSlantingAngleParam.UseDegrees = true;
                    pSlantingAngleParam.Optional = true;
                }
                RegisterInputParam(pSlantingAngleParam);

                Param_Number pSkewingAngleParam = new Param_Number();
                {
                    pSkewingAngleParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Name;
                    pSkewingAngleParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Nickname;
                    pSkewingAngleParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Description;
                    pSkewingAngleParam.AngleParameter = true;
                    pSkewingAngleParam.UseDegrees = true;
                    // The skewing angle is set up the same way, so position 4 is also converted
                    // according to its live UseDegrees flag.
                    pSkewingAngleParam.Optional = true;
                }
                RegisterInputParam(pSkewingAngleParam);

                Param_Boolean pSkewingOptionParam = new Param_Boolean();
                {
                    pSkewingOptionParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Name;
                    pSkewingOptionParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Nickname;
                    pSkewingOptionParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Description;
                    pSkewingOptionParam.Optional = true;
                }
                RegisterInputParam(pSkewingOptionParam);

                Param_Integer pReflineLocationParam = new Param_Integer();
                {
                    pReflineLocationParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Name;
                    pReflineLocationParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Nickname;
                    pReflineLocationParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Description;
                    pReflineLocationParam.Optional = true;
                }
                RegisterInputParam(pReflineLocationParam);

                Param_Number pReflineOffsetParam = new Param_Number();
                {
                    pReflineOffsetParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Name;
                    pReflineOffsetParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Nickname;
                    pReflineOffsetParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Description;
                    pReflineOffsetParam.Optional = true;
                }
                RegisterInputParam(pReflineOffsetParam);

                PersistentParams.AC_Railing_Toprail_Settings mToprailSettingsParam = new PersistentParams.AC_Railing_Toprail_Settings();
                {
                    mToprailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Name;
                    mToprailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Nickname;
                    mToprailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Description;
                    mToprailSettingsParam.Optional = true;
                }
                // The railing part inputs keep positions 8 to 13 here as in the other states.
                // SolveInstance relies on those indices.
                RegisterInputParam(mToprailSettingsParam);

                PersistentParams.AC_Railing_Handrail_Settings mHandrailSettingsParam = new PersistentParams.AC_Railing_Handrail_Settings();
                {
                    mHandrailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Name;
                    mHandrailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Nickname;
                    mHandrailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Description;
                    mHandrailSettingsParam.Optional = true;
                }
                RegisterInputParam(mHandrailSettingsParam);

                PersistentParams.AC_Railing_Rail_Settings mRailSettingsParam = new PersistentParams.AC_Railing_Rail_Settings();
                {
                    mRailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Name;
                    mRailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Nickname;
                    mRailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Description;
                    mRailSettingsParam.Optional = true;
                }
                RegisterInputParam(mRailSettingsParam);

                PersistentParams.AC_Railing_InnerPost_Settings mInnerPostSettingsParam = new PersistentParams.AC_Railing_InnerPost_Settings();
                {
                    mInnerPostSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Name;
                    mInnerPostSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Nickname;
                    mInnerPostSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Description;
                    mInnerPostSettingsParam.Optional = true;
                }
                RegisterInputParam(mInnerPostSettingsParam);

                PersistentParams.AC_Railing_BalusterSet_Settings mBalusterSetSettingsParam = new PersistentParams.AC_Railing_BalusterSet_Settings();
                {
                    mBalusterSetSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Name;
                    mBalusterSetSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Nickname;
                    mBalusterSetSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Description;
                    mBalusterSetSettingsParam.Optional = true;
                }
                RegisterInputParam(mBalusterSetSettingsParam);

                PersistentParams.AC_Railing_Panel_Settings mPanelSettingsParam = new PersistentParams.AC_Railing_Panel_Settings();
                {
                    mPanelSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Name;
                    mPanelSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Nickname;
                    mPanelSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Description;
                    mPanelSettingsParam.Optional = true;
                }
                RegisterInputParam(mPanelSettingsParam);

                Param_String pIdParam = new Param_String();
                {
                    pIdParam.Name = Resources.Resources.AC_Settings_Comp_ID_Name;
                    pIdParam.NickName = Resources.Resources.AC_Settings_Comp_ID_NickName;
                    pIdParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_ID_Description;
                    pIdParam.Optional = true;
                }
                // The ID stays at position 14, ahead of the property settings at 15, exactly as in
                // Divide_Segment.
                RegisterInputParam(pIdParam);

                PersistentParams.AC_Property_Settings mIPropertyParam = new PersistentParams.AC_Property_Settings();
                {
                    mIPropertyParam.Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
                    mIPropertyParam.NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
                    mIPropertyParam.Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description;
                    mIPropertyParam.Optional = true;
                }
                RegisterInputParam(mIPropertyParam);

                PersistentParams.AC_Railing_Segment_Settings mOParam = new PersistentParams.AC_Railing_Segment_Settings();
                {
                    mOParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_Name;
                    mOParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_NickName;
                    mOParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_Description;
                }
                // The output uses the same persistent type as the other states. Every state
                // therefore emits a Types.AC_Railing_Segment_Settings, and downstream parameters
                // see the same data type whichever state is active.
                RegisterOutputParam(mOParam);
            }

            /// <summary>
            /// This is the method that actually does the work.
            /// </summary>
            /// <param name="dataAccess">
            /// The DataAccess object is used to retrieve from inputs, and store in outputs.
            /// </param>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // A fresh settings object per solve means a value from a previous solve, such as
                // an earlier pattern origin, cannot leak into this one.
                Base.AC_Railing_Segment_Settings mRailingSettingsBase = new Base.AC_Railing_Segment_Settings();
                {
                    // AC_Fixed_Length marks the pattern, and PatternDivision is never set in this
                    // state. Only PatternOrigin is filled from input 0.
                    Base.AC_Railing_Pattern_Settings pPatternSettingsBase = new Base.AC_Railing_Pattern_Settings() { DistributionType = AC_Railing_Pattern_Distribution_Type.AC_Fixed_Length };
                    mRailingSettingsBase.Pattern = pPatternSettingsBase;
                }

                GH_Integer goo0 = null;
                // The pattern origin integer is stored without a range check. When position 0 is
                // empty, PatternOrigin keeps the value the new Pattern gave it.
                if (dataAccess.GetData(0, ref goo0))
                {
                    mRailingSettingsBase.Pattern.PatternOrigin = goo0.Value;
                }

                GH_Number goo1 = null;
                if (dataAccess.GetData(1, ref goo1))
                {
                    // Height and vertical offset are copied unchanged, as in the other two states.
                    mRailingSettingsBase.Height = goo1.Value;
                }

                GH_Number goo2 = null;
                if (dataAccess.GetData(2, ref goo2))
                {
                    mRailingSettingsBase.VerticalOffset = goo2.Value;
                }

                GH_Number goo3 = null;
                if (dataAccess.GetData(3, ref goo3))
                {
                    // With UseDegrees on, a slanting input of 45 becomes RhinoMath.ToRadians(45),
                    // about 0.7854. With it off, the raw number is stored.
                    if (((Param_Number)InputParams[3]).UseDegrees)
                    {
                        mRailingSettingsBase.SlantingAngle = RhinoMath.ToRadians(goo3.Value);
                    }
                    else
                    {
                        mRailingSettingsBase.SlantingAngle = goo3.Value;
                    }
                }

                GH_Number goo4 = null;
                if (dataAccess.GetData(4, ref goo4))
                {
                    // The skewing angle is converted by the same rule from position 4's flag, so
                    // 180 in degrees mode is stored as about 3.1416.
                    if (((Param_Number)InputParams[4]).UseDegrees)
                    {
                        mRailingSettingsBase.SkewingAngle = RhinoMath.ToRadians(goo4.Value);
                    }
                    else
                    {
                        mRailingSettingsBase.SkewingAngle = goo4.Value;
                    }
                }

                GH_Boolean goo5 = null;
                if (dataAccess.GetData(5, ref goo5))
                {
                    // The skewing option, reference-line location and reference-line offset are
                    // copied straight across. Unconnected inputs keep their defaults.
                    mRailingSettingsBase.SkewingOption = goo5.Value;
                }

                GH_Integer goo6 = null;
                if (dataAccess.GetData(6, ref goo6))
                {
                    mRailingSettingsBase.ReflineLocation = goo6.Value;
                }

                GH_Number goo7 = null;
                if (dataAccess.GetData(7, ref goo7))
                {
                    mRailingSettingsBase.ReflineOffset = goo7.Value;
                }

                Types.AC_Railing_Toprail_Settings goo8 = null;
                if (dataAccess.GetData(8, ref goo8))
                {
                    // Toprail, handrail and rail values land on the segment settings object, not
                    // on Pattern.
                    mRailingSettingsBase.Toprail = goo8.Value;
                }

                Types.AC_Railing_Handrail_Settings goo9 = null;
                if (dataAccess.GetData(9, ref goo9))
                {
                    mRailingSettingsBase.Handrail = goo9.Value;
                }

                Types.AC_Railing_Rail_Settings goo10 = null;
                if (dataAccess.GetData(10, ref goo10))
                {
                    mRailingSettingsBase.Rail = goo10.Value;
                }

                Types.AC_Railing_InnerPost_Settings goo11 = null;
                if (dataAccess.GetData(11, ref goo11))
                {
                    // These three pattern members depend on the Pattern assigned at the start. The
                    // distribution type already set there is not altered by them.
                    mRailingSettingsBase.Pattern.InnerPost = goo11.Value;
                }

                Types.AC_Railing_BalusterSet_Settings goo12 = null;
                if (dataAccess.GetData(12, ref goo12))
                {
                    mRailingSettingsBase.Pattern.BalusterSet = goo12.Value;
                }

                Types.AC_Railing_Panel_Settings goo13 = null;
                if (dataAccess.GetData(13, ref goo13))
                {
                    mRailingSettingsBase.Pattern.Panel = goo13.Value;
                }

                Types.AC_PropertySettings goo15 = null;
                if (dataAccess.GetData(15, ref goo15))
                {
                    // The property settings go to the manager before the ID, matching the order
                    // used in the other two states.
                    mRailingSettingsBase.PropertySettingsManager.AddPropertySettings(goo15.Value, AC_ClassificationAvailability.AC_ClassificationAvailability_ModelElement);
                }

                GH_String goo14 = null;
                if (dataAccess.GetData(14, ref goo14))
                {
                    mRailingSettingsBase.PropertySettingsManager.AddId(goo14.Value);
                }

                // The single output receives the wrapped settings on every solve, including when
                // no input is connected.
                dataAccess.SetData(0, new Types.AC_Railing_Segment_Settings(mRailingSettingsBase));
            }
        }
        /// <summary>
        /// The ArchiCAD AC_Railing_Segment_Settings 'Equally_Distributed' Segment State Component
        /// </summary>
        private sealed class Equally_Distributed : AC_SubComponent
        {
            /// <summary>
            /// Equally_Distributed has its own description, name, nickname and icon resources,
            /// separate from the parent's and the other states'.
            /// </summary>
            public override string Description => Resources.Resources.AC_Railing_Segment_Settings_Comp_Equally_Distributed_Description;

            /// <summary>
            /// This third literal Guid is distinct from the other two states' Guids and from the
            /// parent's.
            /// </summary>
            public override Guid Guid => new Guid("{1C1B15BC-2B0C-464E-845F-5C986913D50C}");

            public override Bitmap Icon => ImageResources.Settings_RailingSegment_Equal;

            /// <summary>
            /// Name of the component
            /// </summary>
            public override string Name => Resources.Resources.AC_Railing_Segment_Settings_Comp_Equally_Distributed_Name;

            public override string NickName => Resources.Resources.AC_Railing_Segment_Settings_Comp_Equally_Distributed_NickName;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="parentGuid">Guid of the parent component, to which this belongs.</param>
            public Equally_Distributed(Guid parentGuid) : base(parentGuid)
            {
                // Position 0 is a Param_Number, unlike the integer first input of the other
                // states, because it feeds Pattern.MaxLength. A fractional length such as 1.2 is
                // stored as 1.2.
                Param_Number pMaxLengthParam = new Param_Number();
                {
                    pMaxLengthParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Max_Length_Param_Name;
                    pMaxLengthParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Max_Length_Param_Nickname;
                    pMaxLengthParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Max_Length_Param_Description;
                    pMaxLengthParam.Optional = true;
                }
                RegisterInputParam(pMaxLengthParam);

                Param_Number pHeightParam = new Param_Number();
                {
                    pHeightParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Name;
                    pHeightParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Nickname;
                    pHeightParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Height_Param_Description;
                    pHeightParam.Optional = true;
                }
                // From height onward the registrations repeat the other states' order, so
                // positions 1 to 15 read the same fields in all three SolveInstance methods.
                RegisterInputParam(pHeightParam);

                Param_Number pVerticalOffsetParam = new Param_Number();
                {
                    pVerticalOffsetParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Name;
                    pVerticalOffsetParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Nickname;
                    pVerticalOffsetParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Description;
                    pVerticalOffsetParam.Optional = true;
                }
                RegisterInputParam(pVerticalOffsetParam);

                Param_Number pSlantingAngleParam = new Param_Number();
                {
                    pSlantingAngleParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Name;
                    pSlantingAngleParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Nickname;
                    pSlantingAngleParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Description;
                    pSlantingAngleParam.AngleParameter = true;
                    // The slanting angle starts in degrees with the toggle enabled, matching the
                    // other states' setup for position 3.
                    pSlantingAngleParam.UseDegrees = true;
                    pSlantingAngleParam.Optional = true;
                }
                RegisterInputParam(pSlantingAngleParam);

                Param_Number pSkewingAngleParam = new Param_Number();
                {
                    pSkewingAngleParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Name;
                    pSkewingAngleParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Nickname;
                    pSkewingAngleParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Description;
                    pSkewingAngleParam.AngleParameter = true;
                    pSkewingAngleParam.UseDegrees = true;
                    // The skewing angle mirrors the slanting setup, so SolveInstance treats
                    // positions 3 and 4 alike.
                    pSkewingAngleParam.Optional = true;
                }
                RegisterInputParam(pSkewingAngleParam);

                Param_Boolean pSkewingOptionParam = new Param_Boolean();
                {
                    pSkewingOptionParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Name;
                    pSkewingOptionParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Nickname;
                    pSkewingOptionParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Description;
                    pSkewingOptionParam.Optional = true;
                }
                RegisterInputParam(pSkewingOptionParam);

                Param_Integer pReflineLocationParam = new Param_Integer();
                {
                    pReflineLocationParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Name;
                    pReflineLocationParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Nickname;
                    pReflineLocationParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Description;
                    pReflineLocationParam.Optional = true;
                }
                RegisterInputParam(pReflineLocationParam);

                Param_Number pReflineOffsetParam = new Param_Number();
                {
                    pReflineOffsetParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Name;
                    pReflineOffsetParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Nickname;
                    pReflineOffsetParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Description;
                    pReflineOffsetParam.Optional = true;
                }
                RegisterInputParam(pReflineOffsetParam);

                PersistentParams.AC_Railing_Toprail_Settings mToprailSettingsParam = new PersistentParams.AC_Railing_Toprail_Settings();
                {
                    mToprailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Name;
                    mToprailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Nickname;
                    mToprailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Toprail_Param_Description;
                    mToprailSettingsParam.Optional = true;
                }
                RegisterInputParam(mToprailSettingsParam);

                PersistentParams.AC_Railing_Handrail_Settings mHandrailSettingsParam = new PersistentParams.AC_Railing_Handrail_Settings();
                {
                    mHandrailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Name;
                    mHandrailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Nickname;
                    mHandrailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Handrail_Param_Description;
                    mHandrailSettingsParam.Optional = true;
                }
                RegisterInputParam(mHandrailSettingsParam);

                PersistentParams.AC_Railing_Rail_Settings mRailSettingsParam = new PersistentParams.AC_Railing_Rail_Settings();
                {
                    mRailSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Name;
                    mRailSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Nickname;
                    mRailSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Rail_Param_Description;
                    mRailSettingsParam.Optional = true;
                }
                RegisterInputParam(mRailSettingsParam);

                PersistentParams.AC_Railing_InnerPost_Settings mInnerPostSettingsParam = new PersistentParams.AC_Railing_InnerPost_Settings();
                {
                    mInnerPostSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Name;
                    mInnerPostSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Nickname;
                    mInnerPostSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_InnerPost_Param_Description;
                    mInnerPostSettingsParam.Optional = true;
                }
                // The inner post, baluster set and panel inputs, at positions 11 to 13, feed
                // Pattern rather than the segment settings.
                RegisterInputParam(mInnerPostSettingsParam);

                PersistentParams.AC_Railing_BalusterSet_Settings mBalusterSetSettingsParam = new PersistentParams.AC_Railing_BalusterSet_Settings();
                {
                    mBalusterSetSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Name;
                    mBalusterSetSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Nickname;
                    mBalusterSetSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Description;
                    mBalusterSetSettingsParam.Optional = true;
                }
                RegisterInputParam(mBalusterSetSettingsParam);

                PersistentParams.AC_Railing_Panel_Settings mPanelSettingsParam = new PersistentParams.AC_Railing_Panel_Settings();
                {
                    mPanelSettingsParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Name;
                    mPanelSettingsParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Nickname;
                    mPanelSettingsParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_Panel_Param_Description;
                    mPanelSettingsParam.Optional = true;
                }
                RegisterInputParam(mPanelSettingsParam);

                Param_String pIdParam = new Param_String();
                {
                    pIdParam.Name = Resources.Resources.AC_Settings_Comp_ID_Name;
                    pIdParam.NickName = Resources.Resources.AC_Settings_Comp_ID_NickName;
                    pIdParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_ID_Description;
                    pIdParam.Optional = true;
                }
                // The ID is registered at position 14, just before the property settings at 15.
                RegisterInputParam(pIdParam);

                PersistentParams.AC_Property_Settings mIPropertyParam = new PersistentParams.AC_Property_Settings();
                {
                    mIPropertyParam.Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
                    mIPropertyParam.NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
                    mIPropertyParam.Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description;
                    mIPropertyParam.Optional = true;
                }
                RegisterInputParam(mIPropertyParam);

                PersistentParams.AC_Railing_Segment_Settings mOParam = new PersistentParams.AC_Railing_Segment_Settings();
                {
                    mOParam.Name = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_Name;
                    mOParam.NickName = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_NickName;
                    mOParam.Description = Resources.Resources.AC_Railing_Segment_Settings_Comp_OParam1_Description;
                }
                // The output is registered with the same persistent type as the other two states.
                RegisterOutputParam(mOParam);
            }

            /// <summary>
            /// This is the method that actually does the work.
            /// </summary>
            /// <param name="dataAccess">
            /// The DataAccess object is used to retrieve from inputs, and store in outputs.
            /// </param>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // Each solve starts from a new object, so an unconnected input always falls back
                // to the constructor's default rather than a previous solve's value.
                Base.AC_Railing_Segment_Settings mRailingSettingsBase = new Base.AC_Railing_Segment_Settings();
                {
                    // AC_Equally_Distributed is the distribution type, and neither PatternDivision
                    // nor PatternOrigin is written in this state.
                    Base.AC_Railing_Pattern_Settings pPatternSettingsBase = new Base.AC_Railing_Pattern_Settings() { DistributionType = AC_Railing_Pattern_Distribution_Type.AC_Equally_Distributed };
                    mRailingSettingsBase.Pattern = pPatternSettingsBase;
                }

                GH_Number goo0 = null;
                // MaxLength is copied as given with no check for zero or negative lengths. When
                // position 0 is empty it keeps the Pattern's initial value.
                if (dataAccess.GetData(0, ref goo0))
                {
                    mRailingSettingsBase.Pattern.MaxLength = goo0.Value;
                }

                GH_Number goo1 = null;
                if (dataAccess.GetData(1, ref goo1))
                {
                    mRailingSettingsBase.Height = goo1.Value;
                }

                GH_Number goo2 = null;
                if (dataAccess.GetData(2, ref goo2))
                {
                    mRailingSettingsBase.VerticalOffset = goo2.Value;
                }

                GH_Number goo3 = null;
                if (dataAccess.GetData(3, ref goo3))
                {
                    // With UseDegrees on, a slanting input of 60 becomes about 1.0472 radians.
                    // With it off, the number passes through unchanged.
                    if (((Param_Number)InputParams[3]).UseDegrees)
                    {
                        mRailingSettingsBase.SlantingAngle = RhinoMath.ToRadians(goo3.Value);
                    }
                    else
                    {
                        mRailingSettingsBase.SlantingAngle = goo3.Value;
                    }
                }

                GH_Number goo4 = null;
                if (dataAccess.GetData(4, ref goo4))
                {
                    // Position 4 is converted by its own flag, independently of position 3, so the
                    // two angles can arrive in different units if the user toggles only one.
                    if (((Param_Number)InputParams[4]).UseDegrees)
                    {
                        mRailingSettingsBase.SkewingAngle = RhinoMath.ToRadians(goo4.Value);
                    }
                    else
                    {
                        mRailingSettingsBase.SkewingAngle = goo4.Value;
                    }
                }

                GH_Boolean goo5 = null;
                if (dataAccess.GetData(5, ref goo5))
                {
                    // The skewing option and both reference-line values below are stored without
                    // validation.
                    mRailingSettingsBase.SkewingOption = goo5.Value;
                }

                GH_Integer goo6 = null;
                if (dataAccess.GetData(6, ref goo6))
                {
                    mRailingSettingsBase.ReflineLocation = goo6.Value;
                }

                GH_Number goo7 = null;
                if (dataAccess.GetData(7, ref goo7))
                {
                    mRailingSettingsBase.ReflineOffset = goo7.Value;
                }

                Types.AC_Railing_Toprail_Settings goo8 = null;
                if (dataAccess.GetData(8, ref goo8))
                {
                    // The toprail, handrail and rail goo values are unwrapped and stored on the
                    // segment settings.
                    mRailingSettingsBase.Toprail = goo8.Value;
                }

                Types.AC_Railing_Handrail_Settings goo9 = null;
                if (dataAccess.GetData(9, ref goo9))
                {
                    mRailingSettingsBase.Handrail = goo9.Value;
                }

                Types.AC_Railing_Rail_Settings goo10 = null;
                if (dataAccess.GetData(10, ref goo10))
                {
                    mRailingSettingsBase.Rail = goo10.Value;
                }

                Types.AC_Railing_InnerPost_Settings goo11 = null;
                if (dataAccess.GetData(11, ref goo11))
                {
                    // These pattern members rely on the Pattern assigned at the start of this
                    // method.
                    mRailingSettingsBase.Pattern.InnerPost = goo11.Value;
                }

                Types.AC_Railing_BalusterSet_Settings goo12 = null;
                if (dataAccess.GetData(12, ref goo12))
                {
                    mRailingSettingsBase.Pattern.BalusterSet = goo12.Value;
                }

                Types.AC_Railing_Panel_Settings goo13 = null;
                if (dataAccess.GetData(13, ref goo13))
                {
                    mRailingSettingsBase.Pattern.Panel = goo13.Value;
                }

                Types.AC_PropertySettings goo15 = null;
                if (dataAccess.GetData(15, ref goo15))
                {
                    // Property settings precede the ID here too, using model-element
                    // classification availability.
                    mRailingSettingsBase.PropertySettingsManager.AddPropertySettings(goo15.Value, AC_ClassificationAvailability.AC_ClassificationAvailability_ModelElement);
                }

                GH_String goo14 = null;
                if (dataAccess.GetData(14, ref goo14))
                {
                    // AddId runs only when position 14 carries a string.
                    mRailingSettingsBase.PropertySettingsManager.AddId(goo14.Value);
                }

                // The output is written once per solve with the wrapped settings, which complete
                // the Equally_Distributed state.
                dataAccess.SetData(0, new Types.AC_Railing_Segment_Settings(mRailingSettingsBase));
            }
        }
        #endregion
    }
}
