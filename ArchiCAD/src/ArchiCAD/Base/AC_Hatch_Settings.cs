namespace ArchiCAD.Base
{
    #region Namespace using...

    using System;
    using GH_IO.Serialization;
    using GH_IO.Types;

    #endregion

    /// <summary>
    /// Class <c>AC_Hatch_Settings</c> defines an object holding ArchiCAD Hatch element settings.
    /// This class is derived from <c>AC_Settings</c>.
    /// </summary>
    [Serializable]
    public sealed class AC_Hatch_Settings : AC_Settings
    {
        #region Private members...

        // Background pen.
        private AC_Pen mBackgroundPen;

        // Surface material.
        private AC_BuildingMaterial mBuildingMaterial;

        // Fill determination.
        private int? mDetermination;

        // Fill pattern (will be null if fill type is Background)
        private AC_FillPattern mFillPattern;

        // Fill type.
        private int? mFillType;

        // Foreground pen.
        private AC_Pen mForegroundPen;

        // Outline pen.
        private AC_Pen mOutlinePen;

        // Outline pen type.
        private AC_LineType mOutlineType;

        // Show area text.
        private bool? mShowAreaText;

        // If TRUE outline of the hatch will be drawn.
        private bool? mShowOutline;

        // Hold the component version.
        private readonly Version mVersion;

        #endregion

        #region Public properties...

        /// <summary>
        /// Gets or sets fill background pen.
        /// </summary>
        public AC_Pen BackgroundPen
        {
            get { return mBackgroundPen; }
            set
            {
                // A null value is accepted and clears the pen. Only a non-null pen that fails its
                // own validity check is rejected, and it is logged as an error while the previous
                // pen is kept.
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Pen_Type));
                    return;
                }
                mBackgroundPen = value;
            }
        }

        /// <summary>
        /// Gets or sets fill building material.
        /// This value will be NULL if FillType is not Cut Material.
        /// </summary>
        public AC_BuildingMaterial BuildingMaterial
        {
            get
            {
                // The stored material is kept but hidden unless the fill type is
                // cut-with-material. Changing FillType back brings the earlier value back without
                // setting it again.
                if (mFillType != (int) AC_Elem_FillType.AC_Cut_With_Material)
                    return null;
                else
                    return mBuildingMaterial;
            }
            set
            {
                // Validation does not depend on the fill type, so a material can be set before
                // FillType and is kept until it is needed.
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
                    return;
                }
                mBuildingMaterial = value;
            }
        }

        /// <summary>
        /// Gets or sets fill determination.
        /// </summary>
        public int? Determination
        {
            get { return mDetermination; }
            set
            {
                mDetermination = value;
            }
        }

        /// <summary>
        /// Gets or sets fill pattern.
        /// This value will be null, if fill type is not cut or drafting.
        /// </summary>
        public AC_FillPattern FillPattern
        {
            get
            {
                // This returns a value only for the pattern fill type. For every other type,
                // including no fill type at all, the getter returns null even if a pattern has
                // been stored.
                if (mFillType != (int) AC_Elem_FillType.AC_Pattern)
                    return null;
                else
                    return mFillPattern;
            }
            set
            {
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.Missing_Attribute_Settings_Warning_Pattern));
                    return;
                }
                mFillPattern = value;
            }
        }

        /// <summary>
        /// Gets or sets fill type.
        /// </summary>
        public int? FillType
        {
            get { return mFillType; }
            set { mFillType = value; }
        }

        /// <summary>
        /// Gets fill type name.
        /// </summary>
        public string FillTypeName
        {
            get
            {
                // No fill type means no name. Callers get null here, as distinct from the empty
                // string returned for an unrecognised determination.
                if (!mFillType.HasValue)
                    return null;

                if (mFillType == (int) AC_Elem_FillType.AC_Pattern) // Cut or Drafting
                {
                    // Pattern fills are named by their determination. A null determination gives
                    // null, and any value outside drafting, cut and cover gives an empty string.
                    switch (mDetermination)
                    {
                        case null:
                            return null;

                        case (int) AC_Elem_Determination.AC_Drafting:
                            return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Drafting;

                        case (int) AC_Elem_Determination.AC_Cut:
                            return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Cut;

                        case (int) AC_Elem_Determination.AC_Cover:
                            return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Cover;

                        default:
                            return string.Empty;
                    }
                }
                else
                {
                    // Every fill type other than pattern is reported as cut material, whatever its
                    // actual value is.
                    return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Cut_Material;
                }
            }
        }

        /// <summary>
        /// Gets or sets fill pen.
        /// </summary>
        public AC_Pen ForegroundPen
        {
            get { return mForegroundPen; }
            set
            {
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Pen_Type));
                    return;
                }
                mForegroundPen = value;
            }
        }

        /// <summary>
        /// Gets or sets outline pen.
        /// </summary>
        public AC_Pen OutlinePen
        {
            get
            {
                // A null ShowOutline counts as false, so the outline pen reads as null until
                // ShowOutline is explicitly true.
                if (!mShowOutline.GetValueOrDefault())
                    return null;
                else
                    return mOutlinePen;
            }
            set
            {
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Pen_Type));
                    return;
                }
                mOutlinePen = value;
            }
        }

        /// <summary>
        /// Gets or sets outline type.
        /// This value will be NULL if ShowOutline is not true.
        /// </summary>
        public AC_LineType OutlineType
        {
            get
            {
                // This follows the same rule as OutlinePen: the stored line type is hidden unless
                // ShowOutline is true.
                if (!mShowOutline.GetValueOrDefault())
                    return null;
                else
                    return mOutlineType;
            }
            set
            {
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Outline_Type));
                    return;
                }
                mOutlineType = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to show area text.
        /// </summary>
        public bool? ShowAreaText
        {
            get { return mShowAreaText; }
            set { mShowAreaText = value; }
        }

        /// <summary>
        /// Gets or sets whether to show the hatchs outline.
        /// </summary>
        public bool? ShowOutline
        {
            get { return mShowOutline; }
            set { mShowOutline = value; }
        }

        /// <summary>
        /// Gets the version of the serialized data.
        /// </summary>
        public Version Version
        {
            get { return mVersion; }
        }

        #endregion

        #region Constructors/Destructors...

        /// <summary>
        /// Initializes a new instance of the <c>AC_Hatch_settings</c> class.
        /// </summary>
        public AC_Hatch_Settings()
        {
            // This is the version of the object model, not the stored format. Read accepts only
            // stored major version 1.
            mVersion = new Version(2, 0, 0);
        }

        #endregion

        #region De-serialization...

        /// <summary>
        /// De-serialization method to read the object from a .ghx file.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Valid GH_IReader and Version.
                GH_Version lReadVersion = reader.GetVersion("AC_HatchSettings");
                int versionMajor = lReadVersion.major;
                // Only major version 1 is understood. Any other version throws an
                // ArgumentException, which the NullReferenceException handler does not catch, so
                // it reaches the caller.
                if (versionMajor == 1)
                {
                    // These fields are assigned directly rather than through the setters, so
                    // sub-objects that were read are stored without the IsValid check or any
                    // runtime message.
                    mOutlinePen = new AC_Pen();
                    // The three pens share one chunk name and are told apart by index: 0 is
                    // outline, 1 is foreground and 2 is background. Reordering these reads swaps
                    // the pens.
                    mOutlinePen.Read(reader.FindChunk("AC_HatchSettings_Pens", 0));

                    mForegroundPen = new AC_Pen();
                    mForegroundPen.Read(reader.FindChunk("AC_HatchSettings_Pens", 1));

                    mBackgroundPen = new AC_Pen();
                    mBackgroundPen.Read(reader.FindChunk("AC_HatchSettings_Pens", 2));

                    mOutlineType = new AC_LineType();
                    mOutlineType.Read(reader.FindChunk("AC_HatchSettings_OutlineType"));

                    mBuildingMaterial = new AC_BuildingMaterial();
                    mBuildingMaterial.Read(reader.FindChunk("AC_HatchSettings_BuildingMaterial"));

                    mFillPattern = new AC_FillPattern();
                    mFillPattern.Read(reader.FindChunk("AC_HatchSettings_FillPattern"));

                    // Each optional value is stored as a "defined" flag followed by the value.
                    // When the flag is false the value key is not read and the property becomes
                    // null.
                    ShowOutline = reader.GetBoolean("AC_HatchSettings_IsShowOutlineDefined")
                        ? reader.GetBoolean("AC_HatchSettings_ShowOutline")
                        : (bool?) null;

                    ShowAreaText = reader.GetBoolean("AC_HatchSettings_IsShowAreaTextDefined")
                        ? reader.GetBoolean("AC_HatchSettings_ShowAreaText")
                        : (bool?) null;

                    FillType = reader.GetBoolean("AC_HatchSettings_IsFillTypeDefined")
                        ? reader.GetInt32("AC_HatchSettings_FillType")
                        : (int?) null;

                    // The key is read exactly as written, so the spelling must match what the
                    // writer emits, or GetBoolean will not find it.
                    Determination = reader.GetBoolean("AC_HatchSettings_IsDeterminationnDefined")
                        ? reader.GetInt32("AC_HatchSettings_Determination")
                        : (int?) null;
                }
                else
                    throw new ArgumentException("Unsupported version.");
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return base.Read(reader);
        }

        #endregion
    }
}
