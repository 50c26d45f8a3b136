namespace ArchiCAD.Base
{
    #region Namespace using...

    using System;
    using GH_IO.Serialization;
    using GH_IO.Types;

    #endregion

    /// <summary>
    /// Class <c>AC_Polyline_Settings</c> defines an object holding ArchiCAD Polyline element settings.
    /// This class is derived from <c>AC_Settings</c>.
    /// </summary>
    [Serializable]
    public sealed class AC_Polyline_Settings : AC_Settings
    {
        #region Private members...

        // Line type.
        private AC_LineType mLineType;

        // Line category.
        private int? mLineCategory;

        // Pen type.
        private AC_Pen mPen;

        // Hold the component version.
        private readonly Version mVersion;

        #endregion

        #region Public properties...

        /// <summary>
        /// Gets or sets line type.
        /// </summary>
        public AC_LineType LineType
        {
            get { return mLineType; }
            set
            {
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Line_Type));
                    return;
                }
                mLineType = value;
            }
        }

        /// <summary>
        /// Gets or sets line category.
        /// </summary>
        public int? LineCategory
        {
            get { return mLineCategory; }
            set
            {
                // Only cut, cover and drafting are accepted. Null clears the category, and any
                // other value logs an error and leaves the category unchanged.
                if (value.HasValue && (value != ((int) AC_Elem_LineCategory.AC_Cut) &&
                                       value != ((int) AC_Elem_LineCategory.AC_Cover) &&
                                       value != ((int) AC_Elem_LineCategory.AC_Drafting)))
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Settings_LineCategory_Error));
                    return;
                }
                mLineCategory = value;
            }
        }

        /// <summary>
        /// Gets or sets pen type.
        /// </summary>
        public AC_Pen Pen
        {
            get { return mPen; }
            set
            {
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Pen_Type));
                    return;
                }
                mPen = value;
            }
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
        /// Initializes a new instance of the <c>AC_Polyline_Settings</c> class.
        /// </summary>
        public AC_Polyline_Settings()
        {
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
                GH_Version lReadVersion = reader.GetVersion("AC_PolylineSettings");
                int versionMajor = lReadVersion.major;
                if (versionMajor == 1)
                {
                    bool hasLineCategory = false;
                    // This key is optional. TryGetBoolean returning false, or a false flag, gives
                    // a null category instead of an error.
                    LineCategory = reader.TryGetBoolean("AC_PolylineSettings_HasLineCategory", ref hasLineCategory) &&
                        hasLineCategory
                            ? (short) reader.GetInt32("AC_PolylineSettings_LineCategory")
                            : (int?) null;
                    // The pen and line type are assigned to their fields without the IsValid
                    // checks their setters apply.
                    mPen = new AC_Pen();
                    mPen.Read(reader.FindChunk("AC_PolylineSettings_Pen"));

                    mLineType = new AC_LineType();
                    mLineType.Read(reader.FindChunk("AC_PolylineSettings_LineType"));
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
