/*
 * Holds zone settings on top of the shared settings base: category, room name and number, subfloor
 * thickness and height. Category and height are validated in their setters, which refuse bad
 * values with an error in the inherited runtime message list and keep the previous value. Names
 * and subfloor thickness are stored as given. Lengths are kept in ConvertToAc form and converted
 * back with ConvertToGh on read. Read only checks the archive version before handing over to the
 * base reader.
 */
using Grasshopper.Kernel;
using System;
using AC_Utility = ArchiCAD.AC_Utility;
using AC_GH = ArchiCAD.Types;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Zone settings class.
    /// </summary>
    [Serializable]
    public sealed class AC_Zone_Settings : AC_Settings
    {
        #region Variables
        private AC_ZoneCategory mCategory;
        /// <summary>
        /// Names are free text, and null and empty strings are stored unchanged.
        /// </summary>
        private string mRoomName;
        private string mRoomNumber;
        private double? mSubfloorThickness;
        private double? mHeight;
        private readonly Version mVersion;
        #endregion

        #region Properties
        public AC_ZoneCategory Category
        {
            get
            {
                return mCategory;
            }
            set
            {
                // Null clears the category; only a non-null category whose IsValid is false is
                // refused.
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_ZoneCategory));
                    return;
                }
                mCategory = value;
            }
        }
        public string RoomName
        {
            get
            {
                return mRoomName;
            }
            set
            {
                mRoomName = value;
            }
        }
        public string RoomNumber
        {
            get
            {
                return mRoomNumber;
            }
            set
            {
                mRoomNumber = value;
            }
        }
        public double? SubfloorThickness
        {
            get
            {
                return AC_Utility.Geometry.ConvertToGh(mSubfloorThickness, 1);
            }
            set
            {
                // There is no range check, unlike Height, so a negative subfloor thickness is
                // kept.
                mSubfloorThickness = AC_Utility.Geometry.ConvertToAc(value, 1);
            }
        }
        public double? Height
        {
            get
            {
                return AC_Utility.Geometry.ConvertToGh(mHeight, 1);
            }
            set
            {
                if (value != null)
                {
                    // Zero height passes; only negative values are refused.
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Wall_Settings_Base_Height_Error1));
                        return;
                    }
                }
                mHeight = AC_Utility.Geometry.ConvertToAc(value, 1);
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
        public AC_Zone_Settings()
        {
            // Fixed at 1.0.0 when constructed.
            mVersion = new Version(1, 0, 0);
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
                GH_IO.Types.GH_Version data = reader.GetVersion("AC_ZoneSettings");
                switch (data.major)
                {
                    // Major version 1 reads nothing, so the zone members keep their current
                    // values. Other majors throw ArgumentException, which is not caught here.
                    case 1:
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            //If the future wants to write empty setting in Archicad they have to handle it.
            catch (NullReferenceException)
            {
                // Returns false and skips the base reader.
                return false;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
