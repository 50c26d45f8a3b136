/*
 * Holds the three optional angles of an extruded shell (beginning plane tilt, distortion angle,
 * end plane tilt) on top of the shared shell settings. Each setter converts a non-null value with
 * ToDegrees and rejects it unless the result lies in 1..179 inclusive. A rejected value adds an
 * error to the inherited runtime message list and leaves the previous value in place, while null
 * always clears the angle. Read pulls each angle from the archive through these same setters, so
 * stored values are validated the same way as direct input.
 */
using Grasshopper.Kernel;
using System;
using AC_Utility = ArchiCAD.AC_Utility;
using AC_GH = ArchiCAD.Types;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Extruded shell settings class.
    /// </summary>
    [Serializable]
    public sealed class AC_Shell_Extruded_Settings : AC_Shell_Settings
    {
        #region Variables
        /// <summary>
        /// Null means the angle is not defined. Values are kept as passed to the setter, and only
        /// the range check uses the ToDegrees result.
        /// </summary>
        private double? mBegPlaneTilt;
        private double? mDistortionAng;
        private double? mEndPlaneTilt;
        private readonly Version mVersion;
        #endregion

        #region Properties
        public double? BegPlaneTilt
        {
            get
            {
                return mBegPlaneTilt;
            }

            set
            {
                if (value != null)
                {
                    double? valueTmp = AC_Utility.Math.ToDegrees(value);
                    // The bounds are inclusive, so exactly 1 or 179 is accepted. No exception is
                    // thrown; the caller only sees the added message.
                    if (valueTmp < 1 || valueTmp > 179)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Shell_Extruded_Base_BegPlane_Error1));
                        return;
                    }
                }
                mBegPlaneTilt = value;
            }
        }
        public double? DistortionAng
        {
            get
            {
                return mDistortionAng;
            }

            set
            {
                if (value != null)
                {
                    double? valueTmp = AC_Utility.Math.ToDegrees(value);
                    if (valueTmp < 1 || valueTmp > 179)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Shell_Extruded_Base_DisAngle_Error1));
                        return;
                    }
                }
                mDistortionAng = value;
            }
        }
        public double? EndPlaneTilt
        {
            get
            {
                return mEndPlaneTilt;
            }

            set
            {
                if (value != null)
                {
                    double? valueTmp = AC_Utility.Math.ToDegrees(value);
                    if (valueTmp < 1 || valueTmp > 179)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Shell_Extruded_Base_EndPlane_Error1));
                        return;
                    }
                }
                mEndPlaneTilt = value;
            }
        }
        public Version Version
        {
            get
            {
                return mVersion;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AC_Shell_Extruded_Settings()
        {
            // Fixed at 2.0.0 and never changed. Read checks the archive's own version entry, not
            // this field.
            mVersion = new Version(2, 0, 0);
        }
        #endregion

        #region Reading and writing
        /// <summary>
        /// Read method.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version data = reader.GetVersion("AC_ExtShellSettings");
                switch (data.major)
                {
                    case 1:
                        // Each angle is stored as a defined flag plus a value, and when the flag
                        // is false the setter receives null and clears the angle. An out-of-range
                        // stored value is dropped with an error message and Read continues.
                        DistortionAng = reader.GetBoolean("AC_ExtShellSettings_IsDistortionAngDefined") ? reader.GetDouble("AC_ExtShellSettings_DistortionAng") : (double?)null;
                        BegPlaneTilt = reader.GetBoolean("AC_ExtShellSettings_IsBegPlaneTiltDefined") ? reader.GetDouble("AC_ExtShellSettings_BegPlaneTilt") : (double?)null;
                        EndPlaneTilt = reader.GetBoolean("AC_ExtShellSettings_IsEndPlaneTiltDefined") ? reader.GetDouble("AC_ExtShellSettings_EndPlaneTilt") : (double?)null;
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            //If the future wants to write empty setting in Archicad they have to handle it.
            catch (NullReferenceException)
            {
                // A NullReferenceException while reading ends Read with false before the base
                // reader runs, so the base settings stay unread.
                return false;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
