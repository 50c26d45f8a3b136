namespace ArchiCAD.Base
{
    #region Namespace using...

    using System;
    using GH_IO.Serialization;
    using GH_IO.Types;

    #endregion

    /// <summary>
    /// Class <c>AC_Object_Settings</c> defines an object holding ArchiCAD Object element settings.
    /// This class is derived from <c>AC_GDL_Settings</c>.
    /// </summary>
    [Serializable]
    public sealed class AC_Object_Settings : AC_GDL_Settings
    {
        #region Private members...

        // Object angle.
        private double? mAngle;

        // Hold the component version.
        private readonly Version mVersion;

        #endregion

        #region Public properies...

        /// <summary>
        /// Gets or sets object angle.
        /// </summary>
        public double? Angle
        {
            get { return mAngle; }
            set
            {
                // The limit is radians, inclusive ±2π (about ±6.2832). A null value fails both
                // comparisons and clears the angle, while an out-of-range value logs an error and
                // keeps the previous angle.
                if ((value < (-2 * Math.PI)) || (value > (2 * Math.PI)))
                {
                    mRunTimeMessages.Add(
                        new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,Resources.Resources.AC_Object_Settings_Base_Angle_Error1));
                    return;
                }
                mAngle = value;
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
        /// Initializes a new instance of the <c>AC_Object_Settings</c> class.
        /// </summary>
        public AC_Object_Settings()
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
                GH_Version lReadVersion = reader.GetVersion("AC_ObjectSettings");
                int versionMajor = lReadVersion.major;
                if (versionMajor == 1)
                {
                    // The angle passes through the setter, so a stored angle outside ±2π is logged
                    // and discarded rather than causing Read to fail.
                    Angle = reader.GetBoolean("AC_ObjectSettings_IsAngleDefined")
                        ? reader.GetDouble("AC_ObjectSettings_Angle")
                        : (double?) null;
                }
                else
                    throw new ArgumentException("Unsupported version.");
            }
            catch (NullReferenceException)
            {
                return false;
            }

            // The derived settings are read first, then the shared GDL settings in the base class.
            return base.Read(reader);
        }

        #endregion
    }
}
