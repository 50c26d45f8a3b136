/*
 * Holds revolved shell settings on top of the shared shell settings: an optional revolution angle,
 * an optional distortion angle and a 2D distortion vector. Setting the distortion angle also
 * rewrites the distortion vector, so the two are coupled and the order of assignment matters.
 * Invalid angles add an error to the inherited runtime message list and keep the previous values.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;
using AC_Utility = ArchiCAD.AC_Utility;
using AC_GH = ArchiCAD.Types;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Revolved shell settings class.
    /// </summary>
    [Serializable]
    public sealed class AC_Shell_Revolved_Settings : AC_Shell_Settings
    {
        #region Variables
        private double? mDistortionAng;
        private AC_Vector2D mDisVector;
        private double? mRevAng;
        private readonly Version mVersion;
        #endregion

        #region Properties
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
                    // These bounds are exclusive, unlike the revolution angle: a ToDegrees result
                    // of exactly 0 or 180 is rejected. The early return also leaves mDisVector
                    // untouched.
                    if (valueTmp <= 0 || valueTmp >= 180)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Shell_Revolved_Base_DisAngle_Error1));
                        return;
                    }
                }
                // Exact equality with Math.PI / 2.0 gives (0, 0), and every other accepted value,
                // including null, gives (1, 0). A value that differs from PI/2 only by rounding,
                // e.g. 1.5707963 instead of 1.5707963267948966, yields (1, 0). Assign DisVector
                // after DistortionAng if a custom vector must survive.
                mDisVector = (value == Math.PI / 2.0) ? new AC_Vector2D(0, 0) : new AC_Vector2D(1, 0);
                mDistortionAng = value;
            }
        }
        public AC_Vector2D DisVector
        {
            get
            {
                return mDisVector;
            }
            set
            {
                mDisVector = value;
            }
        }
        public double? RevAng
        {
            get
            {
                return mRevAng;
            }

            set
            {
                if (value != null)
                {
                    double? valueTmp = AC_Utility.Math.ToDegrees(value);
                    // This is a closed range on the ToDegrees result, so 0 and 360 both pass.
                    if (valueTmp < 0 || valueTmp > 360)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Shell_Revolved_Base_RevAngle_Error1));
                        return;
                    }
                }
                mRevAng = value;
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
        public AC_Shell_Revolved_Settings()
        {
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
                GH_IO.Types.GH_Version data = reader.GetVersion("AC_RevShellSettings");
                switch (data.major)
                {
                    case 1:
                        // RevAng and DistortionAng go through their setters, so DistortionAng
                        // resets DisVector during Read; the vector itself is not read from the
                        // archive.
                        RevAng = reader.GetBoolean("AC_RevShellSettings_IsRevAngDefined") ? reader.GetDouble("AC_RevShellSettings_RevAng") : (double?)null;
                        DistortionAng = reader.GetBoolean("AC_RevShellSettings_IsDistortionAngDefined") ? reader.GetDouble("AC_RevShellSettings_DistortionAng") : (double?)null;
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            //If the future wants to write empty setting in Archicad they have to handle it.
            catch (NullReferenceException)
            {
                return false;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
