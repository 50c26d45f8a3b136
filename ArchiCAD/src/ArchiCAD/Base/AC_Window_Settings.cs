/*
 * Holds window settings on top of the GDL settings: an anchor point limited to -1, 0 or 1, and a
 * sill height stored after ConvertToAc and returned through ConvertToGh. Read restores both from a
 * GH_IReader before the base class reads its part.
 */
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Window_Settings : AC_GDL_Settings
    {
        private Int32? mAnchorPoint;
        private Double? mSillHeight;

        #region InterfaceProperties

        public Int32? AnchorPoint
        {
            get
            {
                return mAnchorPoint;
            }
            set
            {
                // Null clears the anchor point. Any non-null value other than -1, 0 or 1, such as
                // 2, logs an error taken from the door settings resources and keeps the previous
                // value.
                if (value.HasValue)
                {
                    if (value != -1 && value != 0 && value != 1)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Door_Settings_Base_AnchorPoint_Error1));   
                    }
                    else
                    {
                        mAnchorPoint = value;
                    }
                }
                else
                {
                    mAnchorPoint = value;
                }
                 
            }
        }

        public Double? SillHeight
        {
            get
            {
                return AC_Utility.Geometry.ConvertToGh(mSillHeight);
            }
            set
            {
                // No range check applies; negative or null values are passed straight to
                // ConvertToAc.
                mSillHeight = AC_Utility.Geometry.ConvertToAc(value);
            }
        }
        #endregion

        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }

        public AC_Window_Settings()
            : base()
        {
            this.mVersion = new Version(2, 0, 0);
        }
        #region AC_GDL_Object Persistency

        public override Boolean Read(GH_IReader reader)
        {
            GH_Version version;

            try
            {
                version = reader.GetVersion("AC_WindowSettings");

                // Only major version 1 is read; any other throws ArgumentException, which escapes
                // the NullReferenceException handler.
                switch (version.major)
                {
                    case 1:
                        {
                            // Both values go through their setters, so a stored anchor point
                            // outside -1 to 1 is logged and dropped instead of failing Read.
                            this.SillHeight = (reader.GetBoolean("AC_WindowSettings_IsSillHeightDefined")) ? reader.GetDouble("AC_WindowSettings_SillHeight") : ((Double?)null);

                            this.AnchorPoint = (reader.GetBoolean("AC_WindowSettings_IsAnchorPointDefined")) ? reader.GetInt32("AC_WindowSettings_AnchorPoint") : ((Int32?)null);
                       
                            break;
                        }
                    default:
                        {
                            throw new ArgumentException("Unsupported version.");
                        }
                }
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return (base.Read(reader));
        }

        #endregion
    }
}
