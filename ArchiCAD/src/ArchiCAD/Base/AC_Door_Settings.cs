/*
 * Holds door placement settings, an anchor point and a sill height, each nullable with null
 * meaning not set. Read restores them from an archive chunk before reading the base
 * AC_GDL_Settings data. An invalid anchor point is refused with an error in mRunTimeMessages, and
 * the old value is kept.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    #region [Material]
    [Serializable]
    public sealed class AC_Door_Settings : AC_GDL_Settings
    {
        #region [Field]
        readonly private Version mVersion;
        private int? mAnchorPoint;
        private double? mSillHeight;
        #endregion

        #region [Propertise]
        public int? AnchorPoint 
        { 
            get { return this.mAnchorPoint; }
            set
            { 
                // Only -1, 0 and 1 are accepted; any other number, such as 2, is refused, and null
                // clears the field.
                if(value is int number1)
                {
                    if (number1 != -1 && number1 != 0 && number1 != 1)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Door_Settings_Base_AnchorPoint_Error1));
                        return;
                    }
                }

                this.mAnchorPoint = value;
            }
        }
        public double? SillHeight 
        { 
            // Stored after ConvertToAc and returned through ConvertToGh, with no range check.
            get { return AC_Utility.Geometry.ConvertToGh(this.mSillHeight); }
            set { this.mSillHeight = AC_Utility.Geometry.ConvertToAc(value); } 
        }
        public Version Version { get { return this.mVersion; } }
        #endregion

        #region [Constructor]
        public AC_Door_Settings() : base()
        {
            this.mVersion = new System.Version(2, 0, 0);
        }
        #endregion

        #region [Method]
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version mVersion = reader.GetVersion("AC_DoorSettings");
                switch (mVersion.major)
                {
                    case 1:
                        {
                            // Each value is preceded by a defined flag. When the flag is false,
                            // the value key is not read at all and the setting becomes null.
                            this.SillHeight = (reader.GetBoolean("AC_DoorSettings_IsSillHeightDefined")) ? reader.GetDouble("AC_DoorSettings_SillHeight") : (Double?)null;
                            this.AnchorPoint = (reader.GetBoolean("AC_DoorSettings_IsAnchorPointDefined")) ? reader.GetInt32("AC_DoorSettings_AnchorPoint") : (Int32?)null;
                            break;
                        }
                    default:
                        {
                            // Only major version 1 is read; any other throws ArgumentException,
                            // which the NullReferenceException catch below does not handle.
                            throw new ArgumentException("Unsupported version.");
                        }
                }

                return base.Read(reader);
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }
        #endregion
    }
    #endregion
}
