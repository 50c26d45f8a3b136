/*
 * Holds spline settings: nullable Bezier and closed flags, a line type, a pen and a line category,
 * each null until set. The line type, pen and line category setters check their input. When they
 * reject a value, they add an error to mRunTimeMessages and keep the previous value. Read restores
 * the settings from a GH_IReader and then hands the reader to the base class.
 */
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Spline_Settings : AC_Settings
    {
        private Boolean? mIsBezier;
        private Boolean? mIsClosed;
        private AC_LineType mLineType;
        private Int32? mLineCategory;
        private AC_Pen mPen;

        #region InterfaceProperties

        public Boolean? IsBezier
        {
            get
            {
                return mIsBezier;
            }

            set
            {
                mIsBezier = value;
            }
        }

        public Boolean? IsClosed
        {
            get
            {
                return mIsClosed;
            }

            set
            {
                mIsClosed = value;
            }
        }

        public AC_LineType LineType
        {
            get
            {
                return mLineType;
            }
            set
            {
                // Null is accepted and clears the line type; a non-null one must report IsValid or
                // it is logged and dropped.
                if (value != null && !value.IsValid)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Line_Type));
                }
                else
                {
                    mLineType = value;
                }
                
            }

        }

        public Int32? LineCategory
        {
            get
            {
                return mLineCategory;
            }
            set
            {
                // Only null, 0, 1 and 2 are stored; for example 3 or -1 logs an error and leaves
                // the category unchanged.
                if (value.HasValue == true && value != 0 && value != 1 && value != 2)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Settings_LineCategory_Error));
                }
                else
                {
                    mLineCategory = value;
                }
                
            }

        }

        public AC_Pen Pen
        {
            get
            {
                return mPen;
            }
            set
            {
                // Same rule as LineType: null clears the pen, and an invalid pen is logged and
                // dropped.
                if (value != null &&!value.IsValid)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Pen_Type));
                }
                else
                {
                    mPen = value;
                }
            }
        }

        #endregion

        private readonly Version mVersion;

        public Version Version
        {
            get { return mVersion; }
        }

        public AC_Spline_Settings() : base()
        {
            // This is the version the instance reports; Read checks the major version found in the
            // stored data instead.
            this.mVersion = new Version(2, 0, 0);
        }

        #region AC_GDL_Object Persistency

        public override Boolean Read(GH_IReader reader)
        {
            GH_Version version;

            try
            {
                version = reader.GetVersion("AC_SplineSettings");

                // Only major version 1 is read; any other throws ArgumentException, which the
                // NullReferenceException handler does not catch.
                switch (version.major)
                {
                    case 1:
                        {
                            // Pen and line type are read into new objects and assigned to the
                            // fields directly, so the IsValid checks in their setters are skipped.
                            this.mPen = new AC_Pen();
                            this.mPen.Read(reader.FindChunk("AC_SplineSettings_Pen"));

                            this.mLineType = new AC_LineType();
                            this.mLineType.Read(reader.FindChunk("AC_SplineSettings_LineType"));

                            Boolean res = false;
                            // Each flag is read only if its Defined companion is true; otherwise
                            // it becomes null.
                            this.IsClosed = (reader.GetBoolean("AC_SplineSettings_IsClosedDefined")) ? reader.GetBoolean("AC_SplineSettings_IsClosed") : ((bool?)null);

                            this.IsBezier = (reader.GetBoolean("AC_SplineSettings_IsBezierDefined")) ? reader.GetBoolean("AC_SplineSettings_IsBezier") : ((bool?)null);

                            {
                                    // TryGetBoolean reports whether the HasLineCategory entry
                                    // exists; if it is missing or false, the category stays null.
                                    // The stored Int32 passes through a short? before reaching the
                                    // LineCategory setter, which then applies its 0 to 2 check.
                                    short? value = (reader.TryGetBoolean("AC_SplineSettings_HasLineCategory", ref res) && res) ? (short?)reader.GetInt32("AC_SplineSettings_LineCategory") : ((short?)null);
                                    this.LineCategory = (value == null) ? ((int?)null) : (int)value;
                            }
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
                // Returns false without reading the base part; fields assigned before the
                // exception keep their new values.
                return false;
            }

            // The base settings are read last, and their result becomes Read's result.
            return (base.Read(reader));
        }

        #endregion
    }
}
